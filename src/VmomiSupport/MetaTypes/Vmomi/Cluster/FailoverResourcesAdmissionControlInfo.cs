// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverResourcesAdmissionControlInfo, a DasAdmissionControlInfo
   /// subclass. It carries separate CPU and memory figures.
   /// </summary>
   public class FailoverResourcesAdmissionControlInfo : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverResourcesAdmissionControlInfo);
      public FailoverResourcesAdmissionControlInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverResourcesAdmissionControlInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverResourcesAdmissionControlInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CurrentCpuFailoverResourcesPercent {
         // Both percentages are typed int, not int?. The CPU and memory getters differ only in the
         // name appended.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentCpuFailoverResourcesPercent", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath CurrentMemoryFailoverResourcesPercent {
         // Built from the same _Path and _Resolver as the CPU leaf, so the two paths are siblings
         // under one parent.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentMemoryFailoverResourcesPercent", typeof(int)); }
      }
   }
   /// <summary>
   /// A list container with only a Length path.
   /// </summary>
   public class FailoverResourcesAdmissionControlInfoArray : global::VmomiSupport.PropertyContainer {
      public FailoverResourcesAdmissionControlInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
