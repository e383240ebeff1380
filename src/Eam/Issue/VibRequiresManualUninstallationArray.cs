/*
 * Keeps a typed list of VibRequiresManualUninstallation issues over QuabeVia.ArrayObject. The base
 * stores the elements, and this class only narrows parameter and return types. It casts in the
 * indexer and forwards Append, Insert and Remove, so a subclass instance is also accepted and
 * comes back typed as VibRequiresManualUninstallation.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VibRequiresManualUninstallationArray : global::QuabeVia.ArrayObject
   {
      public VibRequiresManualUninstallationArray() {}
      public VibRequiresManualUninstallationArray(global::System.Int32 capacity) : base (capacity) {}
      public VibRequiresManualUninstallationArray(global::Eam.Issue.VibRequiresManualUninstallation[] c) : base (c) {}
      public static implicit operator VibRequiresManualUninstallationArray(Eam.Issue.VibRequiresManualUninstallation[] rhs) { return new VibRequiresManualUninstallationArray(rhs); }

      public new global::Eam.Issue.VibRequiresManualUninstallation this[global::System.Int32 index] { get { return (global::Eam.Issue.VibRequiresManualUninstallation) GetElement(index); } }
      public void Append(global::Eam.Issue.VibRequiresManualUninstallation item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VibRequiresManualUninstallation val) { base.Insert(index, val); }
      /// <summary>
      /// Forwards to the base Remove, so how the item is matched is decided there.
      /// </summary>
      public void Remove(global::Eam.Issue.VibRequiresManualUninstallation item) { base.Remove(item); }
   }
}
