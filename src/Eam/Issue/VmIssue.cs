namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   /// Base of the issues tied to one virtual machine; subclasses add only their type or location
   /// fields.
   /// </summary>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmIssue : AgentIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmIssue NewInstance()
         { return (VmIssue)QuabeVia.DataObject.New(typeof(VmIssue)); }

      /// <summary>
      /// Null until set; subclasses rely on this field to name the affected machine.
      /// </summary>
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      ///  There is a problem with virtual machine.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("vm")]
      public global::Vmomi.VirtualMachine Vm {
         // Returns the stored reference as is.
         get { return mVm; }
         set { mVm = value; }
      }

      public VmIssue()
      { /* No default constructor logic required */ }

   }

}
