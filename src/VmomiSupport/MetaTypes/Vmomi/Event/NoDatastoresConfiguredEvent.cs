// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.NoDatastoresConfiguredEvent. It defines no fields or members besides the
   /// type plumbing, so all reachable paths come from HostEvent.
   /// </summary>
   public class NoDatastoresConfiguredEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.HostEvent {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.NoDatastoresConfiguredEvent);
      /// <summary>
      /// Used both by the static root, with MirroredType and an empty path, and by containers, with
      /// their _Provider and a built path.
      /// </summary>
      public NoDatastoresConfiguredEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.NoDatastoresConfiguredEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.NoDatastoresConfiguredEvent(MirroredType, ""); }
      }
   }
   public class NoDatastoresConfiguredEventArray : global::VmomiSupport.PropertyContainer {
      public NoDatastoresConfiguredEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.NoDatastoresConfiguredEvent this[global::Vmomi.Event.NoDatastoresConfiguredEvent key] {
         // Requires a non-null key: key.Key is read before QK is called, so a null argument throws
         // NullReferenceException.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.NoDatastoresConfiguredEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
