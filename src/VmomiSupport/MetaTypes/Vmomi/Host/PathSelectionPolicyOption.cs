// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type with a single member, giving paths a way to reach the ElementDescription held under
   /// "policy".
   /// </summary>
   public class PathSelectionPolicyOption : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PathSelectionPolicyOption);
      public PathSelectionPolicyOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PathSelectionPolicyOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PathSelectionPolicyOption(MirroredType, ""); }
      }
      /// <summary>
      /// From the root, the path is _Resolver + "policy". Any ElementDescription member then
      /// appends its own _Resolver-prefixed segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription Policy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + this._Resolver + "policy"); }
      }
   }
   /// <summary>
   /// Array companion whose only path is "length".
   /// </summary>
   public class PathSelectionPolicyOptionArray : global::VmomiSupport.PropertyContainer {
      public PathSelectionPolicyOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
