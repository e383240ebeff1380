// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sps.Profile {
   /// <summary>
   /// Extends Vmomi.Profile.ComplianceManager with storage checks. It covers compliance per entity,
   /// per VM disk and rolled up per VM, and finds datastores or storage pods matching given VMs.
   /// Each call packs parameters in declared order into an object array and casts the result. Each
   /// async overload reuses the same descriptor and arguments, with the handler kept outside the
   /// array.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceManager : global::Vmomi.Profile.ComplianceManager {
      protected internal ComplianceManager() {
      }
      /// <summary>
      /// profile and entity are both Optional and both go into the array in that order, null
      /// included. The result is the base ComplianceResultArray, not the disk-specific type.
      /// </summary>
      public global::Vmomi.Profile.ComplianceResultArray CheckStorageProfileCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {profile, entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckStorageProfileCompliance, args);
         return (global::Vmomi.Profile.ComplianceResultArray)rv;
      }
      /// <summary>
      /// The handler h goes to InvokeMethod beside the argument array, so the array keeps exactly
      /// the two slots the blocking overload sends.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckStorageProfileCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckStorageProfileCompliance, args);
      }
      /// <summary>
      /// Has the same arguments and result type as QueryComplianceStatusForVmDisk. Here the two
      /// differ only in the descriptor sent, so exchanging one for the other raises no type error,
      /// and the choice must be made on purpose.
      /// </summary>
      public global::Sps.Profile.ComplianceResultForVmDiskArray CheckComplianceForVmDisk([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.VirtualMachineDiskArray vmDisk) {
         object[] args = new object[] {profile, vmDisk};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckComplianceForVmDisk, args);
         return (global::Sps.Profile.ComplianceResultForVmDiskArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckComplianceForVmDisk([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.VirtualMachineDiskArray vmDisk, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, vmDisk};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckComplianceForVmDisk, args);
      }
      /// <summary>
      /// Each element of the result is a ComplianceResultForVmDisk. Its VmDisk property is the only
      /// field it adds to ComplianceResult, so read it through this array's typed indexer rather
      /// than as the base type.
      /// </summary>
      public global::Sps.Profile.ComplianceResultForVmDiskArray QueryComplianceStatusForVmDisk([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.VirtualMachineDiskArray vmDisk) {
         object[] args = new object[] {profile, vmDisk};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryComplianceStatusForVmDisk, args);
         return (global::Sps.Profile.ComplianceResultForVmDiskArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryComplianceStatusForVmDisk([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Sps.Profile.VirtualMachineDiskArray vmDisk, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, vmDisk};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryComplianceStatusForVmDisk, args);
      }
      /// <summary>
      /// vm is not marked Optional, unlike the parameters of the profile-based checks. It is the
      /// only argument, and the result is a RollupComplianceResultArray.
      /// </summary>
      public global::Sps.Profile.RollupComplianceResultArray CheckRollupCompliance(global::Vmomi.VirtualMachineArray vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckRollupCompliance, args);
         return (global::Sps.Profile.RollupComplianceResultArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckRollupCompliance(global::Vmomi.VirtualMachineArray vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.CheckRollupCompliance, args);
      }
      /// <summary>
      /// Pairs with CheckRollupCompliance: same single VirtualMachineArray argument and same result
      /// type, differing only in descriptor.
      /// </summary>
      public global::Sps.Profile.RollupComplianceResultArray QueryRollupComplianceStatus(global::Vmomi.VirtualMachineArray vm) {
         object[] args = new object[] {vm};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryRollupComplianceStatus, args);
         return (global::Sps.Profile.RollupComplianceResultArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryRollupComplianceStatus(global::Vmomi.VirtualMachineArray vm, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryRollupComplianceStatus, args);
      }
      /// <summary>
      /// vm is required and datastore is Optional. They are packed in that order, and the result is
      /// cast to DatastoreArray.
      /// </summary>
      public global::Vmomi.DatastoreArray QueryMatchingDatastore(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.DatastoreArray datastore) {
         object[] args = new object[] {vm, datastore};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryMatchingDatastore, args);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryMatchingDatastore(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.DatastoreArray datastore, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, datastore};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryMatchingDatastore, args);
      }
      /// <summary>
      /// Mirrors QueryMatchingDatastore for storage pods: vm is required, pod is Optional, and the
      /// result is a StoragePodArray.
      /// </summary>
      public global::Vmomi.StoragePodArray QueryMatchingStoragePod(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.StoragePodArray pod) {
         object[] args = new object[] {vm, pod};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryMatchingStoragePod, args);
         return (global::Vmomi.StoragePodArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryMatchingStoragePod(global::Vmomi.VirtualMachineArray vm, [global::QuabeVia.OptionalAttribute()]global::Vmomi.StoragePodArray pod, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vm, pod};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager.QueryMatchingStoragePod, args);
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray. The typed indexer casts each element and throws
   /// InvalidCastException on anything that is not this ComplianceManager type.
   /// </summary>
   [System.Serializable]
   public class ComplianceManagerArray : global::QuabeVia.ManagedObjectArray {
      public ComplianceManagerArray() {
      }
      public ComplianceManagerArray(int capacity) : base(capacity) {
      }
      public ComplianceManagerArray(global::Sps.Profile.ComplianceManager[] c) : base(c) {
      }
      public ComplianceManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ComplianceManagerArray(global::Sps.Profile.ComplianceManager[] rhs) {
         return new ComplianceManagerArray(rhs);
      }
      public new global::Sps.Profile.ComplianceManager this[int index] {
         get { return (global::Sps.Profile.ComplianceManager)GetElement(index); }
      }
      /// <summary>
      /// The object cast keeps this overload from being chosen again and recursing.
      /// </summary>
      public void Append(global::Sps.Profile.ComplianceManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Sps.Profile.ComplianceManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Sps.Profile.ComplianceManager item) {
         Remove((object)item);
      }
   }
}
