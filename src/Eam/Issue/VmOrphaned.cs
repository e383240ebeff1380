namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is orphaned.
   /// </summary>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmOrphaned : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmOrphaned NewInstance()
         { return (VmOrphaned)QuabeVia.DataObject.New(typeof(VmOrphaned)); }

      /// <summary>
      /// No fields of its own; the affected machine comes from the inherited Vm.
      /// </summary>
      public VmOrphaned()
      { /* No default constructor logic required */ }

   }

}
