// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DatastoreEventArgument mirrors Vmomi.Event.DatastoreEventArgument. It adds one step on top of
   /// EntityEventArgument that leads into the Datastore meta type.
   /// </summary>
   public class DatastoreEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DatastoreEventArgument);
      public DatastoreEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DatastoreEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DatastoreEventArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
         // The Datastore object shares this _Provider, and its path is this path, then _Resolver,
         // then "datastore".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
   }
   /// <summary>
   /// This array has only Length; without an indexer, paths cannot reach single elements from here.
   /// </summary>
   public class DatastoreEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public DatastoreEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
