// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.OutOfSyncDvsHost, an Event subtype whose one added member is a list of
   /// out-of-sync host arguments.
   /// </summary>
   public class OutOfSyncDvsHost : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.OutOfSyncDvsHost);
      public OutOfSyncDvsHost(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.OutOfSyncDvsHost PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.OutOfSyncDvsHost(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsOutOfSyncHostArgumentArray HostOutOfSync {
         // Returns a DvsOutOfSyncHostArgumentArray container, so the "hostOutOfSync" path names
         // the whole list, and anything built from it starts with that path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsOutOfSyncHostArgumentArray(this._Provider, this._Path + this._Resolver + "hostOutOfSync"); }
      }
   }
   public class OutOfSyncDvsHostArray : global::VmomiSupport.PropertyContainer {
      public OutOfSyncDvsHostArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Element paths built here are independent objects. For example, indexing with two different
      /// events a and b gives _Path + QK(a.Key) and _Path + QK(b.Key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Event.OutOfSyncDvsHost this[global::Vmomi.Event.OutOfSyncDvsHost key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.OutOfSyncDvsHost(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
