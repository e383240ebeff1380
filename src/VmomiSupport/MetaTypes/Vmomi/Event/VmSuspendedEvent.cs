// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Gives Vmomi.Event.VmSuspendedEvent a typed path builder that inherits its properties from
   /// VmEvent and declares none of its own. A chain begins at PropertyPath, which has an empty
   /// path. In the array class, the indexer picks an element through QK of the given event's Key.
   /// Length appends _Resolver and "length" in the same way the named members of these types do.
   /// </summary>
   public class VmSuspendedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmSuspendedEvent);
      public VmSuspendedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmSuspendedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmSuspendedEvent(MirroredType, ""); }
      }
   }
   public class VmSuspendedEventArray : global::VmomiSupport.PropertyContainer {
      public VmSuspendedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element segment is appended directly to _Path, so the result differs from named
      /// members, which insert _Resolver first.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmSuspendedEvent this[global::Vmomi.Event.VmSuspendedEvent key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmSuspendedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
