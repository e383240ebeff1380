namespace  Eam.Issue {
   using System;
   using VI = QuabeVia;
   using Vmomi = Vmomi;
   using Mor = QuabeVia.ManagedObjectReference;

   /// <summary>
   ///  The virtual machine is located in the wrong resource pool.
   /// </summary>
   /// <remarks>
   ///  SYSTEM_MANAGED and MARKED_AS_TEMPLATE virtual machines are expected to be in a specific
   ///  resource pool for their proper operation.
   /// </remarks>
   [global::System.Serializable]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class VmWrongResourcePool : VmIssue {
      /// <summary>
      /// Built by the data object factory; the cast holds because the requested type is this class.
      /// </summary>
      public new static VmWrongResourcePool NewInstance()
         { return (VmWrongResourcePool)QuabeVia.DataObject.New(typeof(VmWrongResourcePool)); }

      /// <summary>
      /// Null until set; nothing here makes it differ from the required pool, so the two may be
      /// compared but that is not enforced.
      /// </summary>
      protected global::Vmomi.ResourcePool mCurrentResourcePool;
      /// <summary>
      ///  The current resource pool in which this virtual machine is located.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("currentResourcePool")]
      public global::Vmomi.ResourcePool CurrentResourcePool {
         get { return mCurrentResourcePool; }
         set { mCurrentResourcePool = value; }
      }

      /// <summary>
      /// Null until set; this is the target pool a corrective move would use, and it is stored
      /// separately from the current pool.
      /// </summary>
      protected global::Vmomi.ResourcePool mRequiredResourcePool;
      /// <summary>
      ///  The required resource pool in which this virtual machine must be located.
      /// </summary>
      [QuabeVia.FilteredAsAttribute("requiredResourcePool")]
      public global::Vmomi.ResourcePool RequiredResourcePool {
         get { return mRequiredResourcePool; }
         set { mRequiredResourcePool = value; }
      }

      /// <summary>
      /// Both pool references start null; readers must allow for either being unset.
      /// </summary>
      public VmWrongResourcePool()
      { /* No default constructor logic required */ }

   }

}
