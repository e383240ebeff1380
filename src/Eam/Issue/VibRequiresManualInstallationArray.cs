/*
 * Collects VibRequiresManualInstallation issues, each with its own Bulletin string list, in a
 * QuabeVia.ArrayObject. Constructors and the implicit array conversion pass their argument to the
 * base. The typed indexer casts each stored element back, and Append, Insert and Remove limit
 * callers of these members to VibRequiresManualInstallation values.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VibRequiresManualInstallationArray : global::QuabeVia.ArrayObject
   {
      public VibRequiresManualInstallationArray() {}
      /// <summary>
      /// The capacity goes to the base constructor as given, and this class adds no check of its
      /// own.
      /// </summary>
      public VibRequiresManualInstallationArray(global::System.Int32 capacity) : base (capacity) {}
      public VibRequiresManualInstallationArray(global::Eam.Issue.VibRequiresManualInstallation[] c) : base (c) {}
      public static implicit operator VibRequiresManualInstallationArray(Eam.Issue.VibRequiresManualInstallation[] rhs) { return new VibRequiresManualInstallationArray(rhs); }

      public new global::Eam.Issue.VibRequiresManualInstallation this[global::System.Int32 index] { get { return (global::Eam.Issue.VibRequiresManualInstallation) GetElement(index); } }
      public void Append(global::Eam.Issue.VibRequiresManualInstallation item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VibRequiresManualInstallation val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VibRequiresManualInstallation item) { base.Remove(item); }
   }
}
