namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is not deployed.
   /// </summary>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmNotDeployed : AgentIssue {
      /// <summary>
      /// Derives from the agent issue, not the virtual machine issue, so it has no Vm field.
      /// </summary>
      public new static VmNotDeployed NewInstance()
         { return (VmNotDeployed)QuabeVia.DataObject.New(typeof(VmNotDeployed)); }

      /// <summary>
      /// No fields of its own; the problem is conveyed by the type alone.
      /// </summary>
      public VmNotDeployed()
      { /* No default constructor logic required */ }

   }

}
