// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Gives the disconnected-event type the same path-building shape as its connected counterpart.
   /// A root node comes from the static PropertyPath getter with an empty path string. The array
   /// class then reaches one element by key or the element count. Each getter allocates a fresh
   /// node and keeps no state of its own.
   /// </summary>
   public class VmRemoteConsoleDisconnectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmRemoteConsoleDisconnectedEvent);
      public VmRemoteConsoleDisconnectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleDisconnectedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleDisconnectedEvent(MirroredType, ""); }
      }
   }
   public class VmRemoteConsoleDisconnectedEventArray : global::VmomiSupport.PropertyContainer {
      public VmRemoteConsoleDisconnectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleDisconnectedEvent this[global::Vmomi.Event.VmRemoteConsoleDisconnectedEvent key] {
         // Reaches an element by concatenating QK's output for key.Key, so key must be non-null
         // for the lookup to run.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmRemoteConsoleDisconnectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // The name is joined through _Resolver, and no value type is passed for this leaf.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
