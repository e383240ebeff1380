// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path class for clone settings. Three members return nested path classes, so callers can reach
   /// deep fields, and two return boolean leaves.
   /// </summary>
   public class CloneSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.CloneSpec);
      public CloneSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a clone-spec chain with an empty path prefix.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.CloneSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.CloneSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a `ConfigSpec` path, the same class that `VirtualMachineImportSpec` returns for
      /// "configSpec", so both share its members under different prefixes.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Returns a path typed by `Customization.Specification`. The member string is simply
      /// "customization".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification Customization {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification(this._Provider, this._Path + this._Resolver + "customization"); }
      }
      /// <summary>
      /// Worked path: `CloneSpec.PropertyPath.Location` gives "" + `_Resolver` + "location", and
      /// members of the returned `RelocateSpec` then add `_Resolver` and their own names.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec Location {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec(this._Provider, this._Path + this._Resolver + "location"); }
      }
      /// <summary>
      /// `PowerOn` and `Template` are typed as plain `bool`, not nullable.
      /// </summary>
      public global::QuabeVia.PropertyPath PowerOn {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "powerOn", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Template {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "template", typeof(bool)); }
      }
   }
   /// <summary>
   /// Only `Length` is offered for clone-spec arrays.
   /// </summary>
   public class CloneSpecArray : global::VmomiSupport.PropertyContainer {
      public CloneSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
