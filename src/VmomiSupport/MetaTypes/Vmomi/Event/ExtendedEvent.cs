// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.ExtendedEvent and adds two string-typed members, Message and EventTypeId,
   /// on top of what Event exposes.
   /// </summary>
   public class ExtendedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ExtendedEvent);
      public ExtendedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ExtendedEvent PropertyPath {
         // Passes MirroredType where nested instances pass _Provider, together with an empty path,
         // so ExtendedEvent.PropertyPath.Message has the path _Resolver followed by "message".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ExtendedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Message {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "message", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath EventTypeId {
         // Each read allocates a new PropertyPath and nothing is cached, so repeated reads give
         // equal paths but distinct objects.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventTypeId", typeof(string)); }
      }
   }
   public class ExtendedEventArray : global::VmomiSupport.PropertyContainer {
      public ExtendedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ExtendedEvent this[global::Vmomi.Event.ExtendedEvent key] {
         // Indexes by a server-side ExtendedEvent object and uses only its Key, through QK, to
         // form the element path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ExtendedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
