// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   /// <summary>
   /// Wraps a property path that ends at a VirtualDiskAntiAffinityRuleSpec. It builds on the
   /// RuleInfo wrapper and adds only DiskId, so members from both levels extend the same _Path.
   /// </summary>
   public class VirtualDiskAntiAffinityRuleSpec : global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo {
      /// <summary>
      /// This is the server type that GetMyType reports. Because GetMyType is virtual, code in the
      /// base wrapper that calls it gets this most-derived type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec);
      public VirtualDiskAntiAffinityRuleSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec PropertyPath {
         // Each call builds a new root with an empty path, so chains started here begin from ""
         // and never share an instance.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DiskId {
         // The leaf is typed IntArray, so this path names the whole list of disk ids rather than
         // one id.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskId", typeof(global::QuabeVia.IntArray)); }
      }
   }
   public class VirtualDiskAntiAffinityRuleSpecArray : global::VmomiSupport.PropertyContainer {
      public VirtualDiskAntiAffinityRuleSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec this[global::Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec key] {
         // QK(key.Key) is appended straight onto _Path with no _Resolver, unlike named members. A
         // null key throws NullReferenceException when key.Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
