/*
 * Wraps QuabeVia.ArrayObject as a list of VibRequiresHostInMaintenanceMode issues. Each
 * constructor hands its argument straight to the base, and the implicit conversion builds a new
 * list from a plain array. Append, Insert and Remove accept only this issue type and pass it on to
 * the base methods.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VibRequiresHostInMaintenanceModeArray : global::QuabeVia.ArrayObject
   {
      public VibRequiresHostInMaintenanceModeArray() {}
      public VibRequiresHostInMaintenanceModeArray(global::System.Int32 capacity) : base (capacity) {}
      public VibRequiresHostInMaintenanceModeArray(global::Eam.Issue.VibRequiresHostInMaintenanceMode[] c) : base (c) {}
      public static implicit operator VibRequiresHostInMaintenanceModeArray(Eam.Issue.VibRequiresHostInMaintenanceMode[] rhs) { return new VibRequiresHostInMaintenanceModeArray(rhs); }

      /// <summary>
      /// Hides the base indexer with a read-only one. The cast throws InvalidCastException if a
      /// stored element is not a VibRequiresHostInMaintenanceMode.
      /// </summary>
      public new global::Eam.Issue.VibRequiresHostInMaintenanceMode this[global::System.Int32 index] { get { return (global::Eam.Issue.VibRequiresHostInMaintenanceMode) GetElement(index); } }
      public void Append(global::Eam.Issue.VibRequiresHostInMaintenanceMode item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VibRequiresHostInMaintenanceMode val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VibRequiresHostInMaintenanceMode item) { base.Remove(item); }
   }
}
