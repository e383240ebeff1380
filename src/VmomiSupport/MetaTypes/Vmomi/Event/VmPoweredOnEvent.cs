// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Gives Vmomi.Event.VmPoweredOnEvent a path-building type with no members of its own; property
   /// navigation comes from the VmEvent base. PropertyPath starts a root with an empty path. The
   /// array class adds a keyed indexer and Length. The indexer selects one element by a server
   /// event object's Key, and Length addresses the array's length the way the other types address
   /// properties.
   /// </summary>
   public class VmPoweredOnEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmPoweredOnEvent);
      public VmPoweredOnEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmPoweredOnEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmPoweredOnEvent(MirroredType, ""); }
      }
   }
   public class VmPoweredOnEventArray : global::VmomiSupport.PropertyContainer {
      public VmPoweredOnEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike named members, the indexer appends QK(key.Key) straight onto _Path with no
      /// _Resolver between them. A null key throws a NullReferenceException when key.Key is read.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmPoweredOnEvent this[global::Vmomi.Event.VmPoweredOnEvent key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmPoweredOnEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
