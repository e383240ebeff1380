// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds property paths into the mirrored HardwareInfo type. Each getter creates a new object
   /// on every call and caches nothing. The new object's path is this instance's _Path, then
   /// _Resolver, then the member's literal name.
   /// </summary>
   public class HardwareInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Read by GetMyType and also passed as the first constructor argument of the static root, so
      /// both report the same mirrored type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HardwareInfo);
      public HardwareInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareInfo PropertyPath {
         // The root gets the mirrored type and an empty path string. From there,
         // PropertyPath.BiosInfo passes _Path + _Resolver + "biosInfo" to a new BIOSInfo, whose
         // own getters append after that.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath MemorySize {
         // The typeof(long) tells the resulting path what value the member holds. Nested records
         // such as BiosInfo get no type argument; they return a meta type that can be extended
         // instead.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memorySize", typeof(long)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.BIOSInfo BiosInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BIOSInfo(this._Provider, this._Path + this._Resolver + "biosInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuPowerManagementInfo CpuPowerManagementInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuPowerManagementInfo(this._Provider, this._Path + this._Resolver + "cpuPowerManagementInfo"); }
      }
      /// <summary>
      /// A list member: the returned array object is itself a container whose getters extend the
      /// "pciDevice" path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciDeviceArray PciDevice {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciDeviceArray(this._Provider, this._Path + this._Resolver + "pciDevice"); }
      }
   }
   /// <summary>
   /// Collection form of HardwareInfo; only its length can be addressed, and there is no indexer
   /// for single elements.
   /// </summary>
   public class HardwareInfoArray : global::VmomiSupport.PropertyContainer {
      public HardwareInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
