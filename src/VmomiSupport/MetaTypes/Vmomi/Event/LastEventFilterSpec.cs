// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.LastEventFilterSpec, a DynamicData type with an entity array and a string
   /// array of types.
   /// </summary>
   public class LastEventFilterSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.LastEventFilterSpec);
      public LastEventFilterSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.LastEventFilterSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.LastEventFilterSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray Entity {
         // Entity yields a ManagedEntityArray container rather than a single entity, so the path
         // under "entity" names the whole list.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::QuabeVia.PropertyPath Type {
         // Type holds a StringArray value, so the path names the list of type names as a whole.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(global::QuabeVia.StringArray)); }
      }
   }
   /// <summary>
   /// Unlike the event arrays, this container exposes only Length.
   /// </summary>
   public class LastEventFilterSpecArray : global::VmomiSupport.PropertyContainer {
      public LastEventFilterSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
