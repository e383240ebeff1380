// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for the mirrored ConfigOption type that reads no values. Each member getter
   /// returns a new object on every call, passing this._Provider on unchanged and extending the
   /// path with _Resolver followed by the member's wire name.
   /// </summary>
   public class ConfigOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Returned by GetMyType and passed as the first constructor argument of the root that
      /// PropertyPath creates.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.ConfigOption);
      public ConfigOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starting point of every ConfigOption chain, with an empty path: PropertyPath.Version
      /// yields "" + _Resolver + "version", and PropertyPath.Capabilities then adds its own
      /// _Resolver and member name after "capabilities".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigOption(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability Capabilities {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability(this._Provider, this._Path + this._Resolver + "capabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceArray DefaultDevice {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceArray(this._Provider, this._Path + this._Resolver + "defaultDevice"); }
      }
      public global::QuabeVia.PropertyPath GuestOSDefaultIndex {
         // This is a leaf: the third argument records the member's value type, here a non-nullable
         // int. Nested members such as HardwareOptions return builders instead, so the chain can
         // go on.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestOSDefaultIndex", typeof(int)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestOsDescriptorArray GuestOSDescriptor {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestOsDescriptorArray(this._Provider, this._Path + this._Resolver + "guestOSDescriptor"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardwareOption HardwareOptions {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.VirtualHardwareOption(this._Provider, this._Path + this._Resolver + "hardwareOptions"); }
      }
      public global::QuabeVia.PropertyPath SupportedMonitorType {
         // A list member is recorded as one StringArray leaf, so the path stops here with no
         // per-entry step.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supportedMonitorType", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length, so no path to a single ConfigOption element can be
   /// built from it.
   /// </summary>
   public class ConfigOptionArray : global::VmomiSupport.PropertyContainer {
      public ConfigOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Unlike the typed leaves, Length is built without a value-type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
