// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.PowerOnVmResult. Its three members are all list containers, so every
   /// path from here goes through a container before reaching a record.
   /// </summary>
   public class PowerOnVmResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.PowerOnVmResult);
      public PowerOnVmResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.PowerOnVmResult PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.PowerOnVmResult(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.AttemptedVmInfoArray Attempted {
         // Returns an AttemptedVmInfoArray; its members are defined by that container type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.AttemptedVmInfoArray(this._Provider, this._Path + this._Resolver + "attempted"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.NotAttemptedVmInfoArray NotAttempted {
         // Returns the NotAttemptedVmInfoArray declared alongside NotAttemptedVmInfo, so
         // NotAttempted.Length gives the count path for VMs that were not attempted.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.NotAttemptedVmInfoArray(this._Provider, this._Path + this._Resolver + "notAttempted"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray Recommendations {
         // Returns a RecommendationArray container under the server name "recommendations".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray(this._Provider, this._Path + this._Resolver + "recommendations"); }
      }
   }
   /// <summary>
   /// A container for lists of results. Only Length can be addressed.
   /// </summary>
   public class PowerOnVmResultArray : global::VmomiSupport.PropertyContainer {
      public PowerOnVmResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
