// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// ClusterComplianceCheckedEvent mirrors Vmomi.Event.ClusterComplianceCheckedEvent and sits
   /// directly on Event.Event, adding no members of its own.
   /// </summary>
   public class ClusterComplianceCheckedEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ClusterComplianceCheckedEvent);
      public ClusterComplianceCheckedEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ClusterComplianceCheckedEvent PropertyPath {
         // Each read builds a fresh root object with an empty path; nothing is cached between
         // reads.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ClusterComplianceCheckedEvent(MirroredType, ""); }
      }
   }
   public class ClusterComplianceCheckedEventArray : global::VmomiSupport.PropertyContainer {
      public ClusterComplianceCheckedEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.ClusterComplianceCheckedEvent this[global::Vmomi.Event.ClusterComplianceCheckedEvent key] {
         // The key is used only for its Key value, which QK turns into the path segment appended
         // to _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ClusterComplianceCheckedEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length uses the two-argument PropertyPath constructor, leaving out the value type that
         // the typed members pass.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
