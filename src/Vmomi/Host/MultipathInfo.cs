// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MultipathInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.MultipathInfo NewInstance() {
         return (global::Vmomi.Host.MultipathInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo));
      }
      protected global::Vmomi.Host.MultipathInfo.LogicalUnitArray mLun;
      [global::QuabeVia.FilteredAsAttribute("lun")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.MultipathInfo.LogicalUnitArray Lun {
         get { return this.mLun; }
         set { this.mLun = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LogicalUnit : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MultipathInfo.LogicalUnit NewInstance() {
            return (global::Vmomi.Host.MultipathInfo.LogicalUnit)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo.LogicalUnit));
         }
         protected string mId = "";
         protected global::Vmomi.Host.ScsiLun mLun;
         protected global::Vmomi.Host.MultipathInfo.PathArray mPath;
         protected global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy mPolicy;
         protected global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy mStorageArrayTypePolicy;
         [global::QuabeVia.FilteredAsAttribute("id")]
         public string Id {
            get { return this.mId; }
            set { this.mId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("lun")]
         public global::Vmomi.Host.ScsiLun Lun {
            get { return this.mLun; }
            set { this.mLun = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         public global::Vmomi.Host.MultipathInfo.PathArray Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
         /// <summary>
         /// Policy is typed as the base LogicalUnitPolicy, so it may hold a FixedLogicalUnitPolicy.
         /// To reach Prefer, test the runtime type: policy as FixedLogicalUnitPolicy yields null
         /// for a plain LogicalUnitPolicy.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("policy")]
         public global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("storageArrayTypePolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy StorageArrayTypePolicy {
            get { return this.mStorageArrayTypePolicy; }
            set { this.mStorageArrayTypePolicy = value; }
         }
      }
      [System.Serializable]
      public class LogicalUnitArray : global::QuabeVia.ArrayObject {
         public LogicalUnitArray() {
         }
         public LogicalUnitArray(int capacity) : base(capacity) {
         }
         public LogicalUnitArray(global::Vmomi.Host.MultipathInfo.LogicalUnit[] c) : base(c) {
         }
         public static implicit operator LogicalUnitArray(global::Vmomi.Host.MultipathInfo.LogicalUnit[] rhs) {
            return new LogicalUnitArray(rhs);
         }
         public new global::Vmomi.Host.MultipathInfo.LogicalUnit this[int index] {
            get { return (global::Vmomi.Host.MultipathInfo.LogicalUnit)GetElement(index); }
         }
         /// <summary>
         /// The object cast routes this call to the base Append. Without it the method would
         /// resolve to itself and recurse, and Insert and Remove rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.Host.MultipathInfo.LogicalUnit item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.MultipathInfo.LogicalUnit val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.MultipathInfo.LogicalUnit item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LogicalUnitPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy NewInstance() {
            return (global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy));
         }
         protected string mPolicy;
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public string Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FixedLogicalUnitPolicy : global::Vmomi.Host.MultipathInfo.LogicalUnitPolicy {
         public static new global::Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy NewInstance() {
            return (global::Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo.FixedLogicalUnitPolicy));
         }
         protected string mPrefer = "";
         [global::QuabeVia.FilteredAsAttribute("prefer")]
         public string Prefer {
            get { return this.mPrefer; }
            set { this.mPrefer = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LogicalUnitStorageArrayTypePolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy NewInstance() {
            return (global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo.LogicalUnitStorageArrayTypePolicy));
         }
         protected string mPolicy = "";
         [global::QuabeVia.FilteredAsAttribute("policy")]
         public string Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Path : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MultipathInfo.Path NewInstance() {
            return (global::Vmomi.Host.MultipathInfo.Path)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MultipathInfo.Path));
         }
         protected string mKey = "";
         protected string mName = "";
         protected string mPathState = "";
         protected string mState;
         protected bool? mIsWorkingPath;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         /// <summary>
         /// PathState is stored as a string, and no check here keeps it within active, dead,
         /// disabled and standby from the enum. The property name does not clash with that enum
         /// because the enum is a member of MultipathInfo, not of Path.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("pathState")]
         public string PathState {
            get { return this.mPathState; }
            set { this.mPathState = value; }
         }
         /// <summary>
         /// State is a separate Optional string alongside PathState, and this class does not keep
         /// the two in step.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("state")]
         [global::QuabeVia.OptionalAttribute()]
         public string State {
            get { return this.mState; }
            set { this.mState = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("isWorkingPath")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? IsWorkingPath {
            get { return this.mIsWorkingPath; }
            set { this.mIsWorkingPath = value; }
         }
      }
      [System.Serializable]
      public class PathArray : global::QuabeVia.ArrayObject {
         public PathArray() {
         }
         public PathArray(int capacity) : base(capacity) {
         }
         public PathArray(global::Vmomi.Host.MultipathInfo.Path[] c) : base(c) {
         }
         public static implicit operator PathArray(global::Vmomi.Host.MultipathInfo.Path[] rhs) {
            return new PathArray(rhs);
         }
         public new global::Vmomi.Host.MultipathInfo.Path this[int index] {
            get { return (global::Vmomi.Host.MultipathInfo.Path)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.MultipathInfo.Path item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.MultipathInfo.Path val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.MultipathInfo.Path item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// The enum lists the values that PathState strings are written as. For example,
      /// PathState.standby.ToString() yields the text "standby".
      /// </summary>
      public enum PathState {
         active,
         dead,
         disabled,
         standby,
      }
   }
}
