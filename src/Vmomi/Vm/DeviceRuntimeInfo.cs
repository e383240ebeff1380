// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Pairs a device Key with a VirtualEthernetCardRuntimeState. DeviceRuntimeInfoArray below gives
   /// a typed list of these pairs.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DeviceRuntimeInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.DeviceRuntimeInfo NewInstance() {
         return (global::Vmomi.Vm.DeviceRuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.DeviceRuntimeInfo));
      }
      /// <summary>
      /// An int with no OptionalAttribute, so it reads 0 until it is assigned.
      /// </summary>
      protected int mKey;
      /// <summary>
      /// A reference field without OptionalAttribute; it stays null until a
      /// VirtualEthernetCardRuntimeState is assigned.
      /// </summary>
      protected global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState mRuntimeState;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public int Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("runtimeState")]
      public global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState RuntimeState {
         get { return this.mRuntimeState; }
         set { this.mRuntimeState = value; }
      }
      /// <summary>
      /// Holds an active flag plus optional reason data. The two reason lists are StringArrays, and
      /// nested enums with the bare names sit beside them.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VirtualEthernetCardRuntimeState : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState NewInstance() {
            return (global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState));
         }
         /// <summary>
         /// A plain bool without OptionalAttribute, so it reads false until set.
         /// </summary>
         protected bool mVmDirectPathGen2Active;
         protected string mVmDirectPathGen2InactiveReasonExtended;
         /// <summary>
         /// The trailing underscore is needed because C# forbids a member and a nested type with
         /// the same name in one class, and the enums below take the bare names. The FilteredAs
         /// string keeps the name without the underscore.
         /// </summary>
         protected global::QuabeVia.StringArray mVmDirectPathGen2InactiveReasonOther_;
         protected global::QuabeVia.StringArray mVmDirectPathGen2InactiveReasonVm_;
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2Active")]
         public bool VmDirectPathGen2Active {
            get { return this.mVmDirectPathGen2Active; }
            set { this.mVmDirectPathGen2Active = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonExtended")]
         [global::QuabeVia.OptionalAttribute()]
         public string VmDirectPathGen2InactiveReasonExtended {
            get { return this.mVmDirectPathGen2InactiveReasonExtended; }
            set { this.mVmDirectPathGen2InactiveReasonExtended = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonOther")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray VmDirectPathGen2InactiveReasonOther_ {
            get { return this.mVmDirectPathGen2InactiveReasonOther_; }
            set { this.mVmDirectPathGen2InactiveReasonOther_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmDirectPathGen2InactiveReasonVm")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray VmDirectPathGen2InactiveReasonVm_ {
            get { return this.mVmDirectPathGen2InactiveReasonVm_; }
            set { this.mVmDirectPathGen2InactiveReasonVm_ = value; }
         }
         /// <summary>
         /// Not used as the element type of VmDirectPathGen2InactiveReasonOther_, which holds
         /// strings. A caller converts each value; for example, vmNptIncompatibleNetwork.ToString()
         /// gives "vmNptIncompatibleNetwork", which is value 1.
         /// </summary>
         public enum VmDirectPathGen2InactiveReasonOther {
            vmNptIncompatibleHost,
            vmNptIncompatibleNetwork,
         }
         /// <summary>
         /// Values run from 0 (vmNptIncompatibleGuest) to 12 (vmNptOutOfIntrVector) in declared
         /// order. As with the other enum, the matching property stores names as strings.
         /// </summary>
         public enum VmDirectPathGen2InactiveReasonVm {
            vmNptIncompatibleGuest,
            vmNptIncompatibleGuestDriver,
            vmNptIncompatibleAdapterType,
            vmNptDisabledOrDisconnectedAdapter,
            vmNptIncompatibleAdapterFeatures,
            vmNptIncompatibleBackingType,
            vmNptInsufficientMemoryReservation,
            vmNptFaultToleranceOrRecordReplayConfigured,
            vmNptConflictingIOChainConfigured,
            vmNptMonitorBlocks,
            vmNptConflictingOperationInProgress,
            vmNptRuntimeError,
            vmNptOutOfIntrVector,
         }
      }
   }
   /// <summary>
   /// Typed wrapper over ArrayObject for DeviceRuntimeInfo; the implicit operator lets a
   /// DeviceRuntimeInfo[] be assigned directly.
   /// </summary>
   [System.Serializable]
   public class DeviceRuntimeInfoArray : global::QuabeVia.ArrayObject {
      public DeviceRuntimeInfoArray() {
      }
      public DeviceRuntimeInfoArray(int capacity) : base(capacity) {
      }
      public DeviceRuntimeInfoArray(global::Vmomi.Vm.DeviceRuntimeInfo[] c) : base(c) {
      }
      public static implicit operator DeviceRuntimeInfoArray(global::Vmomi.Vm.DeviceRuntimeInfo[] rhs) {
         return new DeviceRuntimeInfoArray(rhs);
      }
      /// <summary>
      /// Read-only; it hides the base indexer and casts the GetElement result, so an element of
      /// another type throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Vm.DeviceRuntimeInfo this[int index] {
         get { return (global::Vmomi.Vm.DeviceRuntimeInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.DeviceRuntimeInfo item) {
         // The cast to object chooses the base overload; without it this method would call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.DeviceRuntimeInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.DeviceRuntimeInfo item) {
         Remove((object)item);
      }
   }
}
