/*
 * Keeps VibRequiresHostReboot issues in a QuabeVia.ArrayObject, with typed members over the base
 * storage. Reads go through GetElement and are cast to VibRequiresHostReboot. Append, Insert and
 * Remove forward their arguments unchanged, so Insert(2, issue) reaches the base as Insert(2,
 * issue).
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VibRequiresHostRebootArray : global::QuabeVia.ArrayObject
   {
      public VibRequiresHostRebootArray() {}
      public VibRequiresHostRebootArray(global::System.Int32 capacity) : base (capacity) {}
      public VibRequiresHostRebootArray(global::Eam.Issue.VibRequiresHostReboot[] c) : base (c) {}
      /// <summary>
      /// Lets a VibRequiresHostReboot[] be assigned where this list type is expected, by way of the
      /// array constructor.
      /// </summary>
      public static implicit operator VibRequiresHostRebootArray(Eam.Issue.VibRequiresHostReboot[] rhs) { return new VibRequiresHostRebootArray(rhs); }

      public new global::Eam.Issue.VibRequiresHostReboot this[global::System.Int32 index] { get { return (global::Eam.Issue.VibRequiresHostReboot) GetElement(index); } }
      public void Append(global::Eam.Issue.VibRequiresHostReboot item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VibRequiresHostReboot val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VibRequiresHostReboot item) { base.Remove(item); }
   }
}
