// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Every member here is a flat leaf. Each getter appends one wire name to the current path and
   /// gives it a value type, with no nested containers.
   /// </summary>
   public class FlagInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FlagInfo);
      public FlagInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo PropertyPath {
         // Root with an empty path. Chains that reach FlagInfo through another mirror get a longer
         // prefix instead.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FlagInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DisableAcceleration {
         // The value type is bool?, so the flag is declared nullable. The bool leaves in
         // GuestOsDescriptor are not.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disableAcceleration", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath EnableLogging {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enableLogging", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath HtSharing_ {
         // The property name ends in an underscore, but the appended wire name is "htSharing"
         // without it. Only the string decides the path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "htSharing", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath MonitorType_ {
         // Typed string, like the other underscore-suffixed members in this class.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "monitorType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RecordReplayEnabled {
         // Another nullable bool leaf. Only the wire name "recordReplayEnabled" differs from its
         // neighbours.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recordReplayEnabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath RunWithDebugInfo {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "runWithDebugInfo", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath SnapshotDisabled {
         // Typed bool?, like the other on/off flags here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "snapshotDisabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath SnapshotPowerOffBehavior {
         // Typed string, unlike SnapshotDisabled above, which is bool?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "snapshotPowerOffBehavior", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VirtualExecUsage_ {
         // The wire name is "virtualExecUsage", without the trailing underscore, and the value
         // type is string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualExecUsage", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VirtualMmuUsage_ {
         // The last leaf here. It follows the same pattern as VirtualExecUsage_, with the wire
         // name "virtualMmuUsage".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualMmuUsage", typeof(string)); }
      }
   }
   /// <summary>
   /// Exposes only Length, so elements cannot be stepped into from here.
   /// </summary>
   public class FlagInfoArray : global::VmomiSupport.PropertyContainer {
      public FlagInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
