// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class AffinityInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.AffinityInfo);
      public AffinityInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.AffinityInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AffinitySet {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "affinitySet", typeof(global::QuabeVia.IntArray)); }
      }
   }
   public class AffinityInfoArray : global::VmomiSupport.PropertyContainer {
      public AffinityInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
