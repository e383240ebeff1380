// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Two string-typed leaf paths for the host's CPU power management data. The class has no nested
   /// meta types, so chains from here end after one more segment.
   /// </summary>
   public class CpuPowerManagementInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.CpuPowerManagementInfo);
      public CpuPowerManagementInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.CpuPowerManagementInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuPowerManagementInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CurrentPolicy {
         // The literal "currentPolicy" is the wire name, and the recorded value type is string, as
         // it also is for HardwareSupport.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentPolicy", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath HardwareSupport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hardwareSupport", typeof(string)); }
      }
   }
   /// <summary>
   /// Container that offers only Length, with no typed value recorded.
   /// </summary>
   public class CpuPowerManagementInfoArray : global::VmomiSupport.PropertyContainer {
      public CpuPowerManagementInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
