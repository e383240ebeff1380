// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the AutoStartManager server object. Nested classes model its config,
   /// defaults and per-VM power entries, and a path can be chained through them, for example root,
   /// Config_, PowerInfo, an element, then StartOrder.
   /// </summary>
   public class AutoStartManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.AutoStartManager);
      /// <summary>
      /// Starts null and is set in the static constructor, which C# runs before first use of the
      /// type, so readers see the looked-up name.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public AutoStartManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager(MirroredType, ""); }
      }
      static AutoStartManager() {
         // MirroredType is already set here, because field initializers run before the static
         // constructor body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
      }
      /// <summary>
      /// Named with a trailing underscore because a member can't share the name of the nested class
      /// Config in the same type. It appends _Resolver and "config" to this path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Config Config_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Config(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Nested path builder for the manager's configuration data. Its private MirroredType hides
      /// the outer one, so its GetMyType reports the Config type, not the manager.
      /// </summary>
      public class Config : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.AutoStartManager.Config);
         public Config(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Config PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.Config(MirroredType, ""); }
         }
         /// <summary>
         /// Appends _Resolver and "defaults". From the manager root, the path reads _Resolver
         /// "config" _Resolver "defaults".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.SystemDefaults Defaults {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.SystemDefaults(this._Provider, this._Path + this._Resolver + "defaults"); }
         }
         /// <summary>
         /// Returns an array builder. Indexing it with a power entry selects one entry by that
         /// entry's Key.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfoArray PowerInfo {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfoArray(this._Provider, this._Path + this._Resolver + "powerInfo"); }
         }
      }
      /// <summary>
      /// Offers only Length, so configs in such an array can't be picked one by one.
      /// </summary>
      public class ConfigArray : global::VmomiSupport.PropertyContainer {
         public ConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Path builder for the host-wide start and stop settings. Every member here is a leaf
      /// PropertyPath.
      /// </summary>
      public class SystemDefaults : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.AutoStartManager.SystemDefaults);
         public SystemDefaults(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.SystemDefaults PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.SystemDefaults(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            // Nullable bool, so the path's value type admits null. The same holds for
            // WaitForHeartbeat below.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath StartDelay {
            // Declared as int? here, while AutoPowerInfo's StartDelay is plain int.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startDelay", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath StopAction {
            // Plain string. Nothing in this class restricts which action strings are valid.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopAction", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath StopDelay {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopDelay", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath WaitForHeartbeat {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "waitForHeartbeat", typeof(bool?)); }
         }
      }
      public class SystemDefaultsArray : global::VmomiSupport.PropertyContainer {
         public SystemDefaultsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Length is the only member, and it carries no value type.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Path builder for one per-VM power entry. Its Key is a VirtualMachine builder rather than a
      /// leaf, so a path can continue into that VM's members.
      /// </summary>
      public class AutoPowerInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.AutoStartManager.AutoPowerInfo);
         public AutoPowerInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Key {
            // Appends _Resolver and "key" and hands back a VirtualMachine builder on the same
            // _Provider.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "key"); }
         }
         public global::QuabeVia.PropertyPath StartOrder {
            // Typed as int and not nullable, unlike the delays in SystemDefaults.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startOrder", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath StartDelay {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startDelay", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath WaitForHeartbeat {
            // Typed with the server's WaitHeartbeatSetting type instead of bool?, which is what
            // SystemDefaults uses for the same wire name.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "waitForHeartbeat", typeof(global::Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting)); }
         }
         public global::QuabeVia.PropertyPath StartAction {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startAction", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath StopDelay {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopDelay", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath StopAction {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "stopAction", typeof(string)); }
         }
      }
      public class AutoPowerInfoArray : global::VmomiSupport.PropertyContainer {
         public AutoPowerInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfo this[global::Vmomi.Host.AutoStartManager.AutoPowerInfo key] {
            // Selects an entry by QK of the entry's Key, the VM, appended directly to _Path. The
            // argument must be non-null, since its Key is read before QK runs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager.AutoPowerInfo(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            // Gives the array's length path. Like the other Length members, it carries no value
            // type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array of whole manager objects. Its elements are addressed by the object itself.
   /// </summary>
   public class AutoStartManagerArray : global::VmomiSupport.PropertyContainer {
      public AutoStartManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager this[global::Vmomi.Host.AutoStartManager key] {
         // QK gets the manager object itself. No _Resolver is inserted between the array path and
         // the element.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
