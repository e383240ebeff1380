// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Both int fields stay at 0 on a new instance until their setters run, and the VmodlVersion
   /// attribute tags the type with the version string it names.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FailoverResourcesAdmissionControlInfo : global::Vmomi.Cluster.DasAdmissionControlInfo {
      /// <summary>
      /// `new` hides the inherited NewInstance, so calling it on this type returns this type:
      /// DataObject.New builds an object for the given Type and the cast restores the static type.
      /// </summary>
      public static new global::Vmomi.Cluster.FailoverResourcesAdmissionControlInfo NewInstance() {
         return (global::Vmomi.Cluster.FailoverResourcesAdmissionControlInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.FailoverResourcesAdmissionControlInfo));
      }
      protected int mCurrentCpuFailoverResourcesPercent;
      protected int mCurrentMemoryFailoverResourcesPercent;
      [global::QuabeVia.FilteredAsAttribute("currentCpuFailoverResourcesPercent")]
      public int CurrentCpuFailoverResourcesPercent {
         get { return this.mCurrentCpuFailoverResourcesPercent; }
         set { this.mCurrentCpuFailoverResourcesPercent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("currentMemoryFailoverResourcesPercent")]
      public int CurrentMemoryFailoverResourcesPercent {
         get { return this.mCurrentMemoryFailoverResourcesPercent; }
         set { this.mCurrentMemoryFailoverResourcesPercent = value; }
      }
   }
}
