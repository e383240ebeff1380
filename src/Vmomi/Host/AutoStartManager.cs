// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Managed-object proxy for one config property and a Reconfigure call, plus the nested data
   /// types they carry. GetConfig returns a Config and Reconfigure takes the same Config type as
   /// its spec. A caller can therefore read the config, change SystemDefaults or the per-machine
   /// AutoPowerInfo entries, and send it back.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AutoStartManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Construction is limited to this assembly and subclasses.
      /// </summary>
      protected internal AutoStartManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      public global::Vmomi.Host.AutoStartManager.Config GetConfig() {
         // Reads the config property by its MetaTypes path and casts it to the nested Config. A
         // wrong type throws InvalidCastException, and null passes through.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.PropertyPath.Config_);
         return (global::Vmomi.Host.AutoStartManager.Config)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("config")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // Async read: the value reaches handler h, and the PropertyInvocation is returned at
         // once.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.PropertyPath.Config_);
      }
      public void Reconfigure(global::Vmomi.Host.AutoStartManager.Config spec) {
         // The spec is the only argument. The blocking form discards InvokeMethod's result.
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Reconfigure, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Reconfigure(global::Vmomi.Host.AutoStartManager.Config spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         // Async form returns the MethodInvocation so the caller can track the call, with
         // completion reported to h.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Reconfigure, args);
      }
      /// <summary>
      /// Config has two optional parts, both references that start as null: host-wide defaults and
      /// the list of per-machine power entries.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.AutoStartManager.Config NewInstance() {
            return (global::Vmomi.Host.AutoStartManager.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.AutoStartManager.Config));
         }
         protected global::Vmomi.Host.AutoStartManager.SystemDefaults mDefaults;
         /// <summary>
         /// Null leaves the list out entirely, which differs from an empty AutoPowerInfoArray.
         /// </summary>
         protected global::Vmomi.Host.AutoStartManager.AutoPowerInfoArray mPowerInfo;
         [global::QuabeVia.FilteredAsAttribute("defaults")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.AutoStartManager.SystemDefaults Defaults {
            get { return this.mDefaults; }
            set { this.mDefaults = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("powerInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.AutoStartManager.AutoPowerInfoArray PowerInfo {
            get { return this.mPowerInfo; }
            set { this.mPowerInfo = value; }
         }
      }
      /// <summary>
      /// Host-wide defaults. Every field is nullable and Optional, so null means the value is not
      /// given.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SystemDefaults : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.AutoStartManager.SystemDefaults NewInstance() {
            return (global::Vmomi.Host.AutoStartManager.SystemDefaults)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.AutoStartManager.SystemDefaults));
         }
         protected bool? mEnabled;
         protected int? mStartDelay;
         /// <summary>
         /// This string has no initializer and starts null, unlike StartAction and StopAction in
         /// AutoPowerInfo.
         /// </summary>
         protected string mStopAction;
         protected int? mStopDelay;
         protected bool? mWaitForHeartbeat;
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startDelay")]
         [global::QuabeVia.OptionalAttribute()]
         public int? StartDelay {
            get { return this.mStartDelay; }
            set { this.mStartDelay = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stopAction")]
         [global::QuabeVia.OptionalAttribute()]
         public string StopAction {
            get { return this.mStopAction; }
            set { this.mStopAction = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stopDelay")]
         [global::QuabeVia.OptionalAttribute()]
         public int? StopDelay {
            get { return this.mStopDelay; }
            set { this.mStopDelay = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("waitForHeartbeat")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? WaitForHeartbeat {
            get { return this.mWaitForHeartbeat; }
            set { this.mWaitForHeartbeat = value; }
         }
      }
      /// <summary>
      /// One entry per virtual machine, keyed by a VirtualMachine reference. No field here is
      /// Optional, so every value is always present.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AutoPowerInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.AutoStartManager.AutoPowerInfo NewInstance() {
            return (global::Vmomi.Host.AutoStartManager.AutoPowerInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.AutoStartManager.AutoPowerInfo));
         }
         /// <summary>
         /// Starts null until a VirtualMachine reference is assigned.
         /// </summary>
         protected global::Vmomi.VirtualMachine mKey;
         protected int mStartOrder;
         protected int mStartDelay;
         /// <summary>
         /// An enum field defaults to its 0 member, so a new entry reads
         /// WaitHeartbeatSetting.enabled until it is set.
         /// </summary>
         protected global::Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting mWaitForHeartbeat;
         /// <summary>
         /// Start and stop actions are plain strings that start empty, not values of the Action
         /// enum declared below.
         /// </summary>
         protected string mStartAction = "";
         protected int mStopDelay;
         protected string mStopAction = "";
         [global::QuabeVia.FilteredAsAttribute("key")]
         public global::Vmomi.VirtualMachine Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startOrder")]
         public int StartOrder {
            get { return this.mStartOrder; }
            set { this.mStartOrder = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startDelay")]
         public int StartDelay {
            get { return this.mStartDelay; }
            set { this.mStartDelay = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("waitForHeartbeat")]
         public global::Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting WaitForHeartbeat {
            get { return this.mWaitForHeartbeat; }
            set { this.mWaitForHeartbeat = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("startAction")]
         public string StartAction {
            get { return this.mStartAction; }
            set { this.mStartAction = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stopDelay")]
         public int StopDelay {
            get { return this.mStopDelay; }
            set { this.mStopDelay = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("stopAction")]
         public string StopAction {
            get { return this.mStopAction; }
            set { this.mStopAction = value; }
         }
         /// <summary>
         /// Members are numbered from 0 in order: enabled is 0, disabled is 1 and systemDefault is
         /// 2.
         /// </summary>
         public enum WaitHeartbeatSetting {
            enabled,
            disabled,
            systemDefault,
         }
      }
      /// <summary>
      /// Typed ArrayObject wrapper for the PowerInfo list. The implicit operator lets an
      /// AutoPowerInfo[] be assigned straight to Config.PowerInfo.
      /// </summary>
      [System.Serializable]
      public class AutoPowerInfoArray : global::QuabeVia.ArrayObject {
         public AutoPowerInfoArray() {
         }
         public AutoPowerInfoArray(int capacity) : base(capacity) {
         }
         public AutoPowerInfoArray(global::Vmomi.Host.AutoStartManager.AutoPowerInfo[] c) : base(c) {
         }
         public static implicit operator AutoPowerInfoArray(global::Vmomi.Host.AutoStartManager.AutoPowerInfo[] rhs) {
            return new AutoPowerInfoArray(rhs);
         }
         public new global::Vmomi.Host.AutoStartManager.AutoPowerInfo this[int index] {
            get { return (global::Vmomi.Host.AutoStartManager.AutoPowerInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.AutoStartManager.AutoPowerInfo item) {
            // The object cast picks the base Append. Without it, this method would call itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.AutoStartManager.AutoPowerInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.AutoStartManager.AutoPowerInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Numbered from 0 in declaration order, so none is 0 and suspend is 5.
      /// </summary>
      public enum Action {
         none,
         systemDefault,
         powerOn,
         powerOff,
         guestShutdown,
         suspend,
      }
   }
   [System.Serializable]
   public class AutoStartManagerArray : global::QuabeVia.ManagedObjectArray {
      public AutoStartManagerArray() {
      }
      public AutoStartManagerArray(int capacity) : base(capacity) {
      }
      public AutoStartManagerArray(global::Vmomi.Host.AutoStartManager[] c) : base(c) {
      }
      /// <summary>
      /// ToArray copies the collection first, and a null collection throws ArgumentNullException. A
      /// non-AutoStartManager entry fails only when read through the typed indexer.
      /// </summary>
      public AutoStartManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AutoStartManagerArray(global::Vmomi.Host.AutoStartManager[] rhs) {
         return new AutoStartManagerArray(rhs);
      }
      public new global::Vmomi.Host.AutoStartManager this[int index] {
         get { return (global::Vmomi.Host.AutoStartManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.AutoStartManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.AutoStartManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.AutoStartManager item) {
         Remove((object)item);
      }
   }
}
