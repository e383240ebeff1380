// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortDisconnectedEvent mirrors Vmomi.Event.DvsPortDisconnectedEvent. It has the same two
   /// steps as DvsPortConnectedEvent: a string portKey and a connectee that leads into
   /// Dvs.PortConnectee.
   /// </summary>
   public class DvsPortDisconnectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortDisconnectedEvent);
      public DvsPortDisconnectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDisconnectedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDisconnectedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // A single port key is used here, typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee Connectee {
         // This returns a Dvs.PortConnectee meta object, so members of the connectee can be
         // chained after "connectee" through the same _Provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee(this._Provider, this._Path + this._Resolver + "connectee"); }
      }
   }
   public class DvsPortDisconnectedEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortDisconnectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDisconnectedEvent this[global::Vmomi.Event.DvsPortDisconnectedEvent key] {
         // QK(key.Key) picks the element, and the returned object carries both PortKey and
         // Connectee for it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortDisconnectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
