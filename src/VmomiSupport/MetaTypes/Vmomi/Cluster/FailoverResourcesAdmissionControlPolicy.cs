// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy, a DasAdmissionControlPolicy
   /// subclass. Its two configured percentages have the same non-nullable int type as the current
   /// values in the matching info class.
   /// </summary>
   public class FailoverResourcesAdmissionControlPolicy : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlPolicy {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy);
      public FailoverResourcesAdmissionControlPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CpuFailoverResourcesPercent {
         // A non-nullable int leaf. No bound on the percentage is enforced, because only a path
         // string is composed.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuFailoverResourcesPercent", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath MemoryFailoverResourcesPercent {
         // A sibling of the CPU leaf under the same parent path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryFailoverResourcesPercent", typeof(int)); }
      }
   }
   /// <summary>
   /// Only Length is addressable for lists of this policy type.
   /// </summary>
   public class FailoverResourcesAdmissionControlPolicyArray : global::VmomiSupport.PropertyContainer {
      public FailoverResourcesAdmissionControlPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
