// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   /// <summary>
   /// Request for one placement. It holds the kind of placement in Type, the required
   /// PodSelectionSpec, optional VM, clone, config and relocate specs, and pool, host and folder
   /// targets.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StoragePlacementSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.StoragePlacementSpec NewInstance() {
         return (global::Vmomi.StorageDrs.StoragePlacementSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.StoragePlacementSpec));
      }
      /// <summary>
      /// A plain string rather than the nested PlacementType enum, starting as "" so a fresh object
      /// reads empty, not null. PlacementType.clone.ToString() gives "clone", so the enum names can
      /// fill it.
      /// </summary>
      protected string mType = "";
      /// <summary>
      /// Nullable enum, so null leaves Priority unset, distinct from any MovePriority member.
      /// </summary>
      protected global::Vmomi.VirtualMachine.MovePriority? mPriority;
      protected global::Vmomi.VirtualMachine mVm;
      /// <summary>
      /// Apart from Type, PodSelectionSpec is the only member here without OptionalAttribute.
      /// </summary>
      protected global::Vmomi.StorageDrs.PodSelectionSpec mPodSelectionSpec;
      /// <summary>
      /// CloneSpec, CloneName, ConfigSpec and RelocateSpec are separate members. Nothing in this
      /// class checks which of them are set or whether they match Type.
      /// </summary>
      protected global::Vmomi.Vm.CloneSpec mCloneSpec;
      protected string mCloneName;
      protected global::Vmomi.Vm.ConfigSpec mConfigSpec;
      protected global::Vmomi.Vm.RelocateSpec mRelocateSpec;
      /// <summary>
      /// ResourcePool, Host and Folder are independent optional references and all read null until
      /// assigned.
      /// </summary>
      protected global::Vmomi.ResourcePool mResourcePool;
      protected global::Vmomi.HostSystem mHost;
      protected global::Vmomi.Folder mFolder;
      [global::QuabeVia.FilteredAsAttribute("type")]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("priority")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine.MovePriority? Priority {
         get { return this.mPriority; }
         set { this.mPriority = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VirtualMachine Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("podSelectionSpec")]
      public global::Vmomi.StorageDrs.PodSelectionSpec PodSelectionSpec {
         get { return this.mPodSelectionSpec; }
         set { this.mPodSelectionSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cloneSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.CloneSpec CloneSpec {
         get { return this.mCloneSpec; }
         set { this.mCloneSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cloneName")]
      [global::QuabeVia.OptionalAttribute()]
      public string CloneName {
         get { return this.mCloneName; }
         set { this.mCloneName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("configSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.ConfigSpec ConfigSpec {
         get { return this.mConfigSpec; }
         set { this.mConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("relocateSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.RelocateSpec RelocateSpec {
         get { return this.mRelocateSpec; }
         set { this.mRelocateSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourcePool")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ResourcePool ResourcePool {
         get { return this.mResourcePool; }
         set { this.mResourcePool = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystem Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("folder")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Folder Folder {
         get { return this.mFolder; }
         set { this.mFolder = value; }
      }
      /// <summary>
      /// The member names are lower-case, and ToString() on a member yields that same spelling,
      /// e.g. PlacementType.reconfigure becomes "reconfigure".
      /// </summary>
      public enum PlacementType {
         create,
         reconfigure,
         relocate,
         clone,
      }
   }
}
