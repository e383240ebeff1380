namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is powered on, but should be powered off.
   /// </summary>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmPoweredOn : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmPoweredOn NewInstance()
         { return (VmPoweredOn)QuabeVia.DataObject.New(typeof(VmPoweredOn)); }

      /// <summary>
      /// No fields of its own; the affected machine comes from the inherited Vm.
      /// </summary>
      public VmPoweredOn()
      { /* No default constructor logic required */ }

   }

}
