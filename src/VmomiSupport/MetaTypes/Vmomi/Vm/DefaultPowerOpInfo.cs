// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Mirror with seven string leaves and no composites, so every member ends a path.
   /// </summary>
   public class DefaultPowerOpInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.DefaultPowerOpInfo);
      public DefaultPowerOpInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty-path root; DefaultPowerOpInfo.PropertyPath.SuspendType gives "" + _Resolver +
      /// "suspendType".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DefaultPowerOpInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DefaultPowerOffType {
         // Each default* leaf and its unprefixed counterpart (powerOffType, resetType,
         // suspendType) is a separate segment. Picking the wrong member builds a path to a
         // different server field.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultPowerOffType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DefaultResetType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultResetType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DefaultSuspendType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultSuspendType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PowerOffType {
         // The unprefixed PowerOffType, ResetType and SuspendType form the second half of the
         // pairs begun above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "powerOffType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ResetType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "resetType", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath StandbyAction {
         // StandbyAction has no default-prefixed partner among these members.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "standbyAction", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SuspendType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "suspendType", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror; its Length path is untyped like every other Length here.
   /// </summary>
   public class DefaultPowerOpInfoArray : global::VmomiSupport.PropertyContainer {
      public DefaultPowerOpInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
