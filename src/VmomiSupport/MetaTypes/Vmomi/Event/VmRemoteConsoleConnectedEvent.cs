// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors one server event type as a navigable path node. The static PropertyPath getter starts
   /// an empty path tied to the mirrored type, and the companion array class extends a path either
   /// by an element key or to its length. Every getter builds a new object, so only the static
   /// mirrored type is shared between calls.
   /// </summary>
   public class VmRemoteConsoleConnectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmRemoteConsoleConnectedEvent);
      public VmRemoteConsoleConnectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleConnectedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleConnectedEvent(MirroredType, ""); }
      }
   }
   public class VmRemoteConsoleConnectedEventArray : global::VmomiSupport.PropertyContainer {
      public VmRemoteConsoleConnectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleConnectedEvent this[global::Vmomi.Event.VmRemoteConsoleConnectedEvent key] {
         // Appends QK's result for key.Key straight onto this._Path, with no _Resolver between
         // them, unlike the Length getter below.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleConnectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
