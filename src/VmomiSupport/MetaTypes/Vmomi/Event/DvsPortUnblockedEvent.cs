// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors the server DvsPortUnblockedEvent for building property paths. Because it derives from
   /// the Event mirror, inherited members such as Key or CreatedTime can be reached from here as
   /// well as PortKey.
   /// </summary>
   public class DvsPortUnblockedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      /// <summary>
      /// Holds the server type this class stands for. GetMyType returns it, and the static
      /// PropertyPath root is built from it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortUnblockedEvent);
      public DvsPortUnblockedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortUnblockedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortUnblockedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // Appends _Resolver and the wire name "portKey" to the parent path. typeof(string)
         // records what value type sits at this leaf.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
   }
   public class DvsPortUnblockedEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortUnblockedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortUnblockedEvent this[global::Vmomi.Event.DvsPortUnblockedEvent key] {
         // The element segment is QK of the event's Key, added straight onto _Path with no
         // _Resolver in between. Two events with the same Key therefore map to the same path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortUnblockedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
