namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is marked as a template.
   /// </summary>
   /// <remarks>
   ///  A SYSTEM_MANAGED or MARKED_AS_TEMPLATE virtual machine is not supposed to 
   ///  be marked as a template because the user can
   ///  then move it and break the conditions required for its proper operation.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmMarkedAsTemplate : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmMarkedAsTemplate NewInstance()
         { return (VmMarkedAsTemplate)QuabeVia.DataObject.New(typeof(VmMarkedAsTemplate)); }

      /// <summary>
      /// No fields of its own; the affected machine comes from the inherited Vm.
      /// </summary>
      public VmMarkedAsTemplate()
      { /* No default constructor logic required */ }

   }

}
