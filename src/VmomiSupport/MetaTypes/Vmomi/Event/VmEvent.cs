// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   public class VmEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmEvent);
      public VmEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent(MirroredType, ""); }
      }
   }
   public class VmEventArray : global::VmomiSupport.PropertyContainer {
      public VmEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent this[global::Vmomi.Event.VmEvent key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
