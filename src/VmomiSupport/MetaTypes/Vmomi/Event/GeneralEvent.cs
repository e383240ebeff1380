// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.GeneralEvent and adds a single string-typed Message member to the members
   /// inherited from Event.
   /// </summary>
   public class GeneralEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.GeneralEvent);
      public GeneralEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.GeneralEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.GeneralEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Message {
         // The third argument records that the value at this path is a string. The path itself is
         // the parent path, _Resolver and "message"; for example, under GeneralEventArray[e] it is
         // _Path + QK(e.Key) + _Resolver + "message".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "message", typeof(string)); }
      }
   }
   public class GeneralEventArray : global::VmomiSupport.PropertyContainer {
      public GeneralEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.GeneralEvent this[global::Vmomi.Event.GeneralEvent key] {
         // The returned element keeps this array's _Provider, so members chained from it stay tied
         // to the same provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.GeneralEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
