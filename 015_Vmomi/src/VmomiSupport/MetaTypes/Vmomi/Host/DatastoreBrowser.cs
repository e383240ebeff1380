// Generated in the pattern of the 008_Eam and 011_Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class DatastoreBrowser : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser);
      public DatastoreBrowser(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public class FileInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FileInfo);
         public FileInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Owner {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "owner", typeof(string)); }
         }
      }
      public class FileInfoArray : global::VmomiSupport.PropertyContainer {
         public FileInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class VmDiskInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskInfo);
         public VmDiskInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DiskType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskType", typeof(System.Type)); }
         }
         public global::QuabeVia.PropertyPath CapacityKb {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacityKb", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath ControllerType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "controllerType", typeof(System.Type)); }
         }
         public global::QuabeVia.PropertyPath Thin {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "thin", typeof(bool?)); }
         }
      }
      public class VmDiskInfoArray : global::VmomiSupport.PropertyContainer {
         public VmDiskInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class FloppyImageInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FloppyImageInfo);
         public FloppyImageInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FloppyImageInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FloppyImageInfo(MirroredType, ""); }
         }
      }
      public class FloppyImageInfoArray : global::VmomiSupport.PropertyContainer {
         public FloppyImageInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class IsoImageInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.IsoImageInfo);
         public IsoImageInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.IsoImageInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.IsoImageInfo(MirroredType, ""); }
         }
      }
      public class IsoImageInfoArray : global::VmomiSupport.PropertyContainer {
         public IsoImageInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class Query : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.Query);
         public Query(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query(MirroredType, ""); }
         }
      }
      public class QueryArray : global::VmomiSupport.PropertyContainer {
         public QueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class VmDiskQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery);
         public VmDiskQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details Details_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details(this._Provider, this._Path + this._Resolver + "details"); }
         }
         public class Details : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details);
            public Details(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath CapacityKb {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacityKb", typeof(bool)); }
            }
            public global::QuabeVia.PropertyPath ControllerType {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "controllerType", typeof(bool?)); }
            }
            public global::QuabeVia.PropertyPath DiskType {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskType", typeof(bool)); }
            }
            public global::QuabeVia.PropertyPath HardwareVersion {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hardwareVersion", typeof(bool)); }
            }
         }
         public class DetailsArray : global::VmomiSupport.PropertyContainer {
            public DetailsArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      public class VmDiskQueryArray : global::VmomiSupport.PropertyContainer {
         public VmDiskQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DatastoreBrowserArray : global::VmomiSupport.PropertyContainer {
      public DatastoreBrowserArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser this[global::Vmomi.Host.DatastoreBrowser key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
