// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// AdminPasswordNotChangedEvent mirrors Vmomi.Event.AdminPasswordNotChangedEvent and adds no
   /// members, so every path it reaches comes from HostEvent and its bases. Only the mirrored type
   /// and the root entry differ.
   /// </summary>
   public class AdminPasswordNotChangedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.AdminPasswordNotChangedEvent);
      public AdminPasswordNotChangedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Every instance returns the same Vmomi type whatever path it holds, so objects at different
      /// paths still report one type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.AdminPasswordNotChangedEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.AdminPasswordNotChangedEvent(MirroredType, ""); }
      }
   }
   public class AdminPasswordNotChangedEventArray : global::VmomiSupport.PropertyContainer {
      public AdminPasswordNotChangedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.AdminPasswordNotChangedEvent this[global::Vmomi.Event.AdminPasswordNotChangedEvent key] {
         // The element path is _Path followed by QK(key.Key), so two events with equal Key values
         // map to the same element path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.AdminPasswordNotChangedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
