// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// DvsPortConnectedEvent mirrors Vmomi.Event.DvsPortConnectedEvent. It pairs a string portKey
   /// step with a connectee step that leads into the Dvs.PortConnectee meta type.
   /// </summary>
   public class DvsPortConnectedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsPortConnectedEvent);
      public DvsPortConnectedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortConnectedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortConnectedEvent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         // A single string key is used here, typed as string rather than StringArray.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee Connectee {
         // This returns a Dvs.PortConnectee meta object sharing this _Provider, so the chain can
         // continue past "connectee".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortConnectee(this._Provider, this._Path + this._Resolver + "connectee"); }
      }
   }
   public class DvsPortConnectedEventArray : global::VmomiSupport.PropertyContainer {
      public DvsPortConnectedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortConnectedEvent this[global::Vmomi.Event.DvsPortConnectedEvent key] {
         // The element path is _Path plus QK(key.Key). The result exposes both PortKey and
         // Connectee for that element.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsPortConnectedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length has no value type argument, unlike PortKey, which passes typeof(string).
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
