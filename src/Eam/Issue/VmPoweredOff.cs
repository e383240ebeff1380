namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is powered off.
   /// </summary>
   /// <remarks>
   ///  SYSTEM_MANAGED and MARKED_AS_TEMPLATE virtual machines are not powered on
   ///  automatically by ESX Agent Manager and so they should be powered on by
   ///  the user.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmPoweredOff : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmPoweredOff NewInstance()
         { return (VmPoweredOff)QuabeVia.DataObject.New(typeof(VmPoweredOff)); }

      /// <summary>
      /// No fields of its own; the affected machine comes from the inherited Vm.
      /// </summary>
      public VmPoweredOff()
      { /* No default constructor logic required */ }

   }

}
