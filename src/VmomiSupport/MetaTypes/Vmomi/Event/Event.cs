// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Base mirror for the event types: it holds the common event members and is extended by the
   /// specific event mirrors, each of which overrides GetMyType to report its own mirrored type.
   /// </summary>
   public class Event : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.Event);
      public Event(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.Event PropertyPath {
         // Path chains start here with an empty _Path, so a member read from this root yields "" +
         // _Resolver + name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.Event(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Key and ChainId pass typeof(int), CreatedTime passes System.DateTime, and the text
         // members pass string. These are non-nullable, unlike the matching filter spec fields.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath ChainId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "chainId", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath CreatedTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "createdTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath UserName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userName", typeof(string)); }
      }
      /// <summary>
      /// The argument members return container mirrors, not leaves. For example, PropertyPath.Host
      /// gives a HostEventArgument at "" + _Resolver + "host", whose own members append further
      /// segments.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DatacenterEventArgument Datacenter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DatacenterEventArgument(this._Provider, this._Path + this._Resolver + "datacenter"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ComputeResourceEventArgument ComputeResource {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ComputeResourceEventArgument(this._Provider, this._Path + this._Resolver + "computeResource"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.HostEventArgument Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.HostEventArgument(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmEventArgument Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmEventArgument(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DatastoreEventArgument Ds {
         // Ds and Net use the short wire names "ds" and "net" as their segments. Renaming the C#
         // property leaves the path unchanged, but editing the string changes it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DatastoreEventArgument(this._Provider, this._Path + this._Resolver + "ds"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.NetworkEventArgument Net {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.NetworkEventArgument(this._Provider, this._Path + this._Resolver + "net"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsEventArgument Dvs {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsEventArgument(this._Provider, this._Path + this._Resolver + "dvs"); }
      }
      public global::QuabeVia.PropertyPath FullFormattedMessage {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullFormattedMessage", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror for events. It derives from PropertyContainer directly rather than from Event,
   /// so it exposes only the indexer and Length.
   /// </summary>
   public class EventArray : global::VmomiSupport.PropertyContainer {
      public EventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.Event this[global::Vmomi.Event.Event key] {
         // Selecting the event whose Key is k from an array at path P gives P + QK(k). The indexer
         // takes a server event object, not an int position.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.Event(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is the only member of the array reached through _Resolver.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
