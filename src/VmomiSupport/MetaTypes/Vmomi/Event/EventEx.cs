// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EventEx. It extends the Event mirror with the members below, so the
   /// common event leaves stay reachable from its root.
   /// </summary>
   public class EventEx : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EventEx);
      public EventEx(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventEx PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventEx(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath EventTypeId {
         // A string leaf under the event's path. Like every member here, it is appended with
         // _Resolver before the name.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventTypeId", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Arguments {
         // Returns a KeyAnyValueArray container rather than a typed leaf, so further segments come
         // from that container's members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "arguments"); }
      }
      public global::QuabeVia.PropertyPath ObjectId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "objectId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ObjectType {
         // ObjectType carries typeof(System.Type), while its neighbours ObjectId and ObjectName
         // carry string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "objectType", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath ObjectName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "objectName", typeof(string)); }
      }
   }
   public class EventExArray : global::VmomiSupport.PropertyContainer {
      public EventExArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventEx this[global::Vmomi.Event.EventEx key] {
         // An EventEx element is chosen by the Key it inherits from Event: the path is _Path +
         // QK(key.Key).
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventEx(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
