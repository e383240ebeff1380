// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatastoreBrowser : global::QuabeVia.ManagedObject {
      protected internal DatastoreBrowser() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.PropertyPath.Datastore);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DatastoreBrowser.FileInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FileInfo));
         }
         protected string mOwner;
         [global::QuabeVia.FilteredAsAttribute("owner")]
         [global::QuabeVia.OptionalAttribute()]
         public string Owner {
            get { return this.mOwner; }
            set { this.mOwner = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmDiskInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.VmDiskInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmDiskInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskInfo));
         }
         protected System.Type mDiskType;
         protected long mCapacityKb;
         protected System.Type mControllerType;
         protected bool? mThin;
         [global::QuabeVia.FilteredAsAttribute("diskType")]
         [global::QuabeVia.OptionalAttribute()]
         public System.Type DiskType {
            get { return this.mDiskType; }
            set { this.mDiskType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("capacityKb")]
         [global::QuabeVia.OptionalAttribute()]
         public long CapacityKb {
            get { return this.mCapacityKb; }
            set { this.mCapacityKb = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("controllerType")]
         [global::QuabeVia.OptionalAttribute()]
         public System.Type ControllerType {
            get { return this.mControllerType; }
            set { this.mControllerType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("thin")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Thin {
            get { return this.mThin; }
            set { this.mThin = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FloppyImageInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.FloppyImageInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FloppyImageInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FloppyImageInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IsoImageInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.IsoImageInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.IsoImageInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.IsoImageInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Query : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DatastoreBrowser.Query NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.Query)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.Query));
         }
      }
      [System.Serializable]
      public class QueryArray : global::QuabeVia.ArrayObject {
         public QueryArray() {
         }
         public QueryArray(int capacity) : base(capacity) {
         }
         public QueryArray(global::Vmomi.Host.DatastoreBrowser.Query[] c) : base(c) {
         }
         public static implicit operator QueryArray(global::Vmomi.Host.DatastoreBrowser.Query[] rhs) {
            return new QueryArray(rhs);
         }
         public new global::Vmomi.Host.DatastoreBrowser.Query this[int index] {
            get { return (global::Vmomi.Host.DatastoreBrowser.Query)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.DatastoreBrowser.Query item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DatastoreBrowser.Query val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DatastoreBrowser.Query item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmDiskQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.VmDiskQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmDiskQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery));
         }
         protected global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details mDetails_;
         [global::QuabeVia.FilteredAsAttribute("details")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details Details_ {
            get { return this.mDetails_; }
            set { this.mDetails_ = value; }
         }
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class Details : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details NewInstance() {
               return (global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details));
            }
            protected bool mCapacityKb;
            protected bool? mControllerType;
            protected bool mDiskType;
            protected bool mHardwareVersion;
            [global::QuabeVia.FilteredAsAttribute("capacityKb")]
            public bool CapacityKb {
               get { return this.mCapacityKb; }
               set { this.mCapacityKb = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("controllerType")]
            [global::QuabeVia.OptionalAttribute()]
            public bool? ControllerType {
               get { return this.mControllerType; }
               set { this.mControllerType = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("diskType")]
            public bool DiskType {
               get { return this.mDiskType; }
               set { this.mDiskType = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("hardwareVersion")]
            public bool HardwareVersion {
               get { return this.mHardwareVersion; }
               set { this.mHardwareVersion = value; }
            }
         }
      }
   }
   [System.Serializable]
   public class DatastoreBrowserArray : global::QuabeVia.ManagedObjectArray {
      public DatastoreBrowserArray() {
      }
      public DatastoreBrowserArray(int capacity) : base(capacity) {
      }
      public DatastoreBrowserArray(global::Vmomi.Host.DatastoreBrowser[] c) : base(c) {
      }
      public static implicit operator DatastoreBrowserArray(global::Vmomi.Host.DatastoreBrowser[] rhs) {
         return new DatastoreBrowserArray(rhs);
      }
      public new global::Vmomi.Host.DatastoreBrowser this[int index] {
         get { return (global::Vmomi.Host.DatastoreBrowser)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DatastoreBrowser item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DatastoreBrowser val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DatastoreBrowser item) {
         Remove((object)item);
      }
   }
}
