// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.ManagedEntityEventArgument, extending EntityEventArgument with one nested
   /// Entity member.
   /// </summary>
   public class ManagedEntityEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ManagedEntityEventArgument);
      public ManagedEntityEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ManagedEntityEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ManagedEntityEventArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         // Entity returns a ManagedEntity mirror for the single referenced entity, so
         // ManagedEntity members extend the path that ends in "entity".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
   }
   public class ManagedEntityEventArgumentArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This array only forwards the type and path and offers Length; it declares no indexer keyed
      /// by argument objects.
      /// </summary>
      public ManagedEntityEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
