// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the boot device server object. It carries two method names, and its nested
   /// classes describe a device and an array of devices.
   /// </summary>
   public class BootDeviceSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.BootDeviceSystem);
      /// <summary>
      /// Both fields start null and are set in the static constructor below before any static
      /// member of the type can be read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryBootDevices = null;
      public static readonly global::QuabeVia.MethodName UpdateBootDevice = null;
      public BootDeviceSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem(MirroredType, ""); }
      }
      static BootDeviceSystem() {
         // Builds one provider on the mirrored type and reuses it for both lookups.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryBootDevices = mnp["QueryBootDevices", "QueryBootDevices"];
         UpdateBootDevice = mnp["UpdateBootDevice", "UpdateBootDevice"];
      }
      /// <summary>
      /// Nested device builder. Its own private MirroredType shadows the outer one, so GetMyType
      /// reports BootDevice.
      /// </summary>
      public class BootDevice : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.BootDeviceSystem.BootDevice);
         public BootDevice(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDevice PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDevice(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            // A string key. BootDeviceArray uses it to select an element.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            // Appends _Resolver and "description", typed as string.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      public class BootDeviceArray : global::VmomiSupport.PropertyContainer {
         public BootDeviceArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDevice this[global::Vmomi.Host.BootDeviceSystem.BootDevice key] {
            // Reads the device's Key and passes it to QK, then appends the result straight to
            // _Path. A null device throws NullReferenceException before QK runs.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDevice(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class BootDeviceSystemArray : global::VmomiSupport.PropertyContainer {
      public BootDeviceSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem this[global::Vmomi.Host.BootDeviceSystem key] {
         // Here the whole system object goes to QK, not a member of it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
