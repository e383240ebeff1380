// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds paths into a host's health runtime record, which links two nested records: system
   /// health info and hardware status info.
   /// </summary>
   public class HealthSystemRuntime : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HealthSystemRuntime);
      public HealthSystemRuntime(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HealthSystemRuntime PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HealthSystemRuntime(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.SystemHealthInfo SystemHealthInfo {
         // SystemHealthInfo is another meta type; this getter only hands it the combined path
         // ending in "systemHealthInfo".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemHealthInfo(this._Provider, this._Path + this._Resolver + "systemHealthInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo HardwareStatusInfo {
         // For example, PropertyPath.HardwareStatusInfo.MemoryStatusInfo appends
         // "hardwareStatusInfo" and then "memoryStatusInfo". Each name is preceded by the
         // _Resolver of the object that appends it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareStatusInfo(this._Provider, this._Path + this._Resolver + "hardwareStatusInfo"); }
      }
   }
   /// <summary>
   /// Collection form with only Length.
   /// </summary>
   public class HealthSystemRuntimeArray : global::VmomiSupport.PropertyContainer {
      public HealthSystemRuntimeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
