// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for boot device data. Its device list reuses the array builder nested in
   /// BootDeviceSystem.
   /// </summary>
   public class BootDeviceInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.BootDeviceInfo);
      public BootDeviceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDeviceArray BootDevices {
         // Returns BootDeviceSystem.BootDeviceArray on this path plus _Resolver and "bootDevices".
         // Indexing that array picks a device by its string Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.BootDeviceArray(this._Provider, this._Path + this._Resolver + "bootDevices"); }
      }
      public global::QuabeVia.PropertyPath CurrentBootDeviceKey {
         // A string leaf. It holds a key, not a device builder, so the path can't continue into a
         // device from here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentBootDeviceKey", typeof(string)); }
      }
   }
   public class BootDeviceInfoArray : global::VmomiSupport.PropertyContainer {
      public BootDeviceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Only Length, without a value type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
