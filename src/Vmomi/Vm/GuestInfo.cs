// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Holds a virtual machine's guest details: host name, IP address, a list of network adapters
   /// and three tools status values. Instances come from NewInstance. Callers then read and write
   /// plain properties that store straight into protected fields with no checks. Every property is
   /// marked OptionalAttribute, so each may be null or unset. Net holds a NicInfoArray, the typed
   /// ArrayObject wrapper for the nested NicInfo items, and the nested enums sit beside the status
   /// properties.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GuestInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Passes this exact type to DataObject.New and casts the result, so callers get a GuestInfo
      /// without a cast of their own.
      /// </summary>
      public static new global::Vmomi.Vm.GuestInfo NewInstance() {
         return (global::Vmomi.Vm.GuestInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.GuestInfo));
      }
      protected string mHostName;
      protected string mIpAddress;
      protected global::Vmomi.Vm.GuestInfo.NicInfoArray mNet;
      protected string mToolsRunningStatus_;
      /// <summary>
      /// Nullable, so an unset status reads as null rather than as toolsNotInstalled, which is the
      /// enum's zero value.
      /// </summary>
      protected global::Vmomi.Vm.GuestInfo.ToolsStatus? mToolsStatus_;
      protected string mToolsVersionStatus2;
      [global::QuabeVia.FilteredAsAttribute("hostName")]
      [global::QuabeVia.OptionalAttribute()]
      public string HostName {
         get { return this.mHostName; }
         set { this.mHostName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipAddress")]
      [global::QuabeVia.OptionalAttribute()]
      public string IpAddress {
         get { return this.mIpAddress; }
         set { this.mIpAddress = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("net")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.GuestInfo.NicInfoArray Net {
         get { return this.mNet; }
         set { this.mNet = value; }
      }
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member named like a nested type of
      /// the same class, here the ToolsRunningStatus enum. ToolsStatus_ has the same reason.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("toolsRunningStatus")]
      [global::QuabeVia.OptionalAttribute()]
      public string ToolsRunningStatus_ {
         get { return this.mToolsRunningStatus_; }
         set { this.mToolsRunningStatus_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("toolsStatus")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.GuestInfo.ToolsStatus? ToolsStatus_ {
         get { return this.mToolsStatus_; }
         set { this.mToolsStatus_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("toolsVersionStatus2")]
      [global::QuabeVia.OptionalAttribute()]
      public string ToolsVersionStatus2 {
         get { return this.mToolsVersionStatus2; }
         set { this.mToolsVersionStatus2 = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NicInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.GuestInfo.NicInfo NewInstance() {
            return (global::Vmomi.Vm.GuestInfo.NicInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.GuestInfo.NicInfo));
         }
         /// <summary>
         /// A plain bool, so an unset value and false read the same even though Connected is marked
         /// optional.
         /// </summary>
         protected bool mConnected;
         protected global::QuabeVia.StringArray mIpAddress;
         [global::QuabeVia.FilteredAsAttribute("connected")]
         [global::QuabeVia.OptionalAttribute()]
         public bool Connected {
            get { return this.mConnected; }
            set { this.mConnected = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipAddress")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray IpAddress {
            get { return this.mIpAddress; }
            set { this.mIpAddress = value; }
         }
      }
      [System.Serializable]
      public class NicInfoArray : global::QuabeVia.ArrayObject {
         public NicInfoArray() {
         }
         public NicInfoArray(int capacity) : base(capacity) {
         }
         public NicInfoArray(global::Vmomi.Vm.GuestInfo.NicInfo[] c) : base(c) {
         }
         public static implicit operator NicInfoArray(global::Vmomi.Vm.GuestInfo.NicInfo[] rhs) {
            return new NicInfoArray(rhs);
         }
         public new global::Vmomi.Vm.GuestInfo.NicInfo this[int index] {
            get { return (global::Vmomi.Vm.GuestInfo.NicInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Vm.GuestInfo.NicInfo item) {
            // The cast to object makes overload resolution pick the inherited object overload.
            // Without it this call would resolve to this very method and recurse until the stack
            // overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.GuestInfo.NicInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.GuestInfo.NicInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Declaration order fixes the numbers: guestToolsNotRunning is 0, guestToolsRunning 1,
      /// guestToolsExecutingScripts 2. ToolsRunningStatus_ itself holds a string and is never
      /// converted to this enum here.
      /// </summary>
      public enum ToolsRunningStatus {
         guestToolsNotRunning,
         guestToolsRunning,
         guestToolsExecutingScripts,
      }
      public enum ToolsStatus {
         toolsNotInstalled,
         toolsOk,
         toolsOld,
      }
      public enum ToolsVersionStatus {
         guestToolsNotInstalled,
         guestToolsNeedUpgrade,
         guestToolsCurrent,
         guestToolsUnmanaged,
         guestToolsTooOld,
         guestToolsSupportedOld,
         guestToolsSupportedNew,
         guestToolsTooNew,
         guestToolsBlacklisted,
         guestToolsNewer,
         guestToolsNeedUpgradeRuntimeAssist,
      }
   }
}
