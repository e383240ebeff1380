// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.VmReconfiguredEvent as a VmEvent subtype with no members of its own.
   /// </summary>
   public class VmReconfiguredEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.VmEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.VmReconfiguredEvent);
      public VmReconfiguredEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         // The static MirroredType is fixed when the class initializes, so this returns the same
         // Type for the root and for every nested instance.
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.VmReconfiguredEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmReconfiguredEvent(MirroredType, ""); }
      }
   }
   public class VmReconfiguredEventArray : global::VmomiSupport.PropertyContainer {
      public VmReconfiguredEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.VmReconfiguredEvent this[global::Vmomi.Event.VmReconfiguredEvent key] {
         // Builds the element path as _Path + QK(key.Key), with no _Resolver, and keeps this
         // array's _Provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.VmReconfiguredEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Unlike the string members elsewhere, Length passes no value type to PropertyPath.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
