// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Adds three group-name members to the RuleInfo paths. Inherited members such as Name and
   /// Enabled build their paths from this instance's _Path in the same way.
   /// </summary>
   public class VmHostRuleInfo : global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfo {
      /// <summary>
      /// A separate copy is needed because RuleInfo's copy is private. Overriding GetMyType with it
      /// means base-class calls on an instance of this class report the VmHostRuleInfo type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.VmHostRuleInfo);
      public VmHostRuleInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmHostRuleInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmHostRuleInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath VmGroupName {
         // The three group names below are plain string leaves.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmGroupName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath AffineHostGroupName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "affineHostGroupName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath AntiAffineHostGroupName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "antiAffineHostGroupName", typeof(string)); }
      }
   }
   public class VmHostRuleInfoArray : global::VmomiSupport.PropertyContainer {
      public VmHostRuleInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmHostRuleInfo this[global::Vmomi.Cluster.VmHostRuleInfo key] {
         // The indexer returns VmHostRuleInfo rather than RuleInfo, so the group-name members stay
         // reachable after an element is selected. The key's Key is appended with no separator,
         // and a null key throws.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.VmHostRuleInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // An untyped leaf, as in the other arrays.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
