// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for the mirrored ConfigOptionDescriptor; like its siblings it only joins names
   /// into a path and never reads a value.
   /// </summary>
   public class ConfigOptionDescriptor : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigOptionDescriptor);
      public ConfigOptionDescriptor(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOptionDescriptor PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOptionDescriptor(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CreateSupported {
         // Both flags are recorded as plain bool, not bool?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "createSupported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DefaultConfigOption {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultConfigOption", typeof(bool)); }
      }
      /// <summary>
      /// This returns an array builder, so the path continues with HostSystemArray's own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
   }
   public class ConfigOptionDescriptorArray : global::VmomiSupport.PropertyContainer {
      public ConfigOptionDescriptorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects an element by its Key string rather than by position. The segment QK(key.Key) is
      /// appended straight to _Path with no _Resolver in between. The key must not be null, since
      /// key.Key is read first. Two descriptors with equal Key values give the same path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOptionDescriptor this[global::Vmomi.Vm.ConfigOptionDescriptor key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOptionDescriptor(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length has no value-type argument, unlike the typed leaves above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
