namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is suspended, consider power cycling it.
   /// </summary>
   /// <remarks>
   ///  SYSTEM_MANAGED and MARKED_AS_TEMPLATE virtual machines are not supposed to be suspended
   ///  because that would likely break a running in-guest agent
   ///  which cannot be restarted because these virtual machines are not
   ///  powered on automatically by ESX Agent Manager.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmSuspended : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmSuspended NewInstance()
         { return (VmSuspended)QuabeVia.DataObject.New(typeof(VmSuspended)); }

      /// <summary>
      /// No fields of its own; the affected machine comes from the inherited Vm.
      /// </summary>
      public VmSuspended()
      { /* No default constructor logic required */ }

   }

}
