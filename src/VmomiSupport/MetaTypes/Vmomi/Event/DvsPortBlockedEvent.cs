// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortBlockedEvent mirrors Vmomi.Event.DvsPortBlockedEvent on Event.Event. It adds two
   /// string-typed steps, portKey and statusDetail.
   /// </summary>
   public class DvsPortBlockedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortBlockedEvent);
      public DvsPortBlockedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortBlockedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortBlockedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // This path is typed as string, so a port key here is a single value rather than the
         // StringArray used by the created and deleted events.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath StatusDetail {
         // This is built the same way as PortKey and is also typed as string, differing only in
         // the segment "statusDetail".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "statusDetail", typeof(string)); }
      }
   }
   public class DvsPortBlockedEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortBlockedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortBlockedEvent this[global::Vmomi.Event.DvsPortBlockedEvent key] {
         // This indexer wraps the element in DvsPortBlockedEvent, so PortKey and StatusDetail can
         // be read from it. The segment comes from QK(key.Key).
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortBlockedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
