// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Supplies the property paths and method names of a managed entity, the base that Network
   /// extends. Static state is set once: MirroredType first, then the static constructor fills
   /// Destroy and Rename from a MethodNameProvider over that type. Instance getters each return a
   /// new node whose path is _Path + _Resolver + a property name. Scalar fields become typed
   /// PropertyPath leaves. List and reference fields return container types that can be extended
   /// further; Parent even returns another ManagedEntity.
   /// </summary>
   public class ManagedEntity : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.ManagedEntity);
      /// <summary>
      /// Both method names are declared null and assigned only in the static constructor. C# runs
      /// that constructor before any static member is first used, so outside readers never see the
      /// null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Destroy = null;
      public static readonly global::QuabeVia.MethodName Rename = null;
      public ManagedEntity(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(MirroredType, ""); }
      }
      /// <summary>
      /// Static field initializers run before this body, so MirroredType is already set when the
      /// provider is built from it.
      /// </summary>
      static ManagedEntity() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Destroy = mnp["Destroy", "Destroy"];
         Rename = mnp["Rename", "Rename"];
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Parent {
         // Returns a ManagedEntity rather than a leaf, so parent steps chain. From path P,
         // Parent.Parent.Name yields P, "parent", "parent", "name", with each node's _Resolver
         // placed before each name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "parent"); }
      }
      public global::QuabeVia.PropertyPath OverallStatus {
         // The leaf's value type is the client enum Vmomi.ManagedEntity.Status, not a string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "overallStatus", typeof(global::Vmomi.ManagedEntity.Status)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray CustomValue {
         // CustomValue, ConfigIssue, the two alarm-state lists, Permission and RecentTask all
         // return array containers from other mirrored types, so Length or further steps can
         // follow them.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomFieldsManager.ValueArray(this._Provider, this._Path + this._Resolver + "customValue"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventArray ConfigIssue {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventArray(this._Provider, this._Path + this._Resolver + "configIssue"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmStateArray DeclaredAlarmState {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmStateArray(this._Provider, this._Path + this._Resolver + "declaredAlarmState"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmStateArray TriggeredAlarmState {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmStateArray(this._Provider, this._Path + this._Resolver + "triggeredAlarmState"); }
      }
      public global::QuabeVia.PropertyPath AlarmActionsEnabled {
         // Typed bool? rather than bool, so the leaf admits an unset value.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "alarmActionsEnabled", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PermissionArray Permission {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PermissionArray(this._Provider, this._Path + this._Resolver + "permission"); }
      }
      public global::QuabeVia.PropertyPath EffectiveRole {
         // EffectiveRole and DisabledMethod are leaves typed as whole IntArray and MethodNameArray
         // values. Unlike the container properties, they offer no Length or element steps.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "effectiveRole", typeof(global::QuabeVia.IntArray)); }
      }
      public global::QuabeVia.PropertyPath DisabledMethod {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disabledMethod", typeof(global::QuabeVia.MethodNameArray)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskArray RecentTask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskArray(this._Provider, this._Path + this._Resolver + "recentTask"); }
      }
   }
   public class ManagedEntityArray : global::VmomiSupport.PropertyContainer {
      public ManagedEntityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity this[global::Vmomi.ManagedEntity key] {
         // Same selection scheme as the other managed-object arrays: QK(key) is appended to _Path
         // without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
