// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.FailoverLevelAdmissionControlInfo as a DasAdmissionControlInfo
   /// subclass. It adds one integer leaf to the inherited accessors.
   /// </summary>
   public class FailoverLevelAdmissionControlInfo : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlInfo {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.FailoverLevelAdmissionControlInfo);
      public FailoverLevelAdmissionControlInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverLevelAdmissionControlInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.FailoverLevelAdmissionControlInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath CurrentFailoverLevel {
         // Typed as plain int, not int?, so the declared value type leaves no null case.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentFailoverLevel", typeof(int)); }
      }
   }
   /// <summary>
   /// Only a Length path is offered for lists of this type.
   /// </summary>
   public class FailoverLevelAdmissionControlInfoArray : global::VmomiSupport.PropertyContainer {
      public FailoverLevelAdmissionControlInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
