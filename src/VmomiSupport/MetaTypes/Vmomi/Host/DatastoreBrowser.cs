// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Unlike the data classes nested here, which derive from DynamicData, this class derives
   /// straight from PropertyContainer. Besides property paths it exposes two method names, which
   /// the static constructor below resolves once.
   /// </summary>
   public class DatastoreBrowser : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Static field initializers run before the static constructor body, so this field is already
      /// set when that constructor passes it to MethodNameProvider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser);
      /// <summary>
      /// Both method-name fields start as null and are reassigned in the static constructor, the
      /// one place a static readonly field may be set again. Any access to a static member of this
      /// class runs that constructor first, so readers get the assigned value, not this
      /// initializer.
      /// </summary>
      public static readonly global::QuabeVia.MethodName SearchDatastore = null;
      public static readonly global::QuabeVia.MethodName SearchDatastoreSubFolders = null;
      /// <summary>
      /// Hands the type and path straight to the base. Getters below then grow the path by plain
      /// string concatenation.
      /// </summary>
      public DatastoreBrowser(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own MirroredType. Every nested class below overrides this again with
      /// its own field, so code in a base class sees the mirrored type of the most derived class.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of every path built from this class: a fresh object made from MirroredType with an
      /// empty path. Member paths therefore start with the resolver text; for example,
      /// PropertyPath.Datastore holds "" + _Resolver + "datastore".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(MirroredType, ""); }
      }
      /// <summary>
      /// Makes one MethodNameProvider for MirroredType and reads both method names through its
      /// two-string indexer, passing the same text as both arguments. It runs once, before the
      /// first use of any static member.
      /// </summary>
      static DatastoreBrowser() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         SearchDatastore = mnp["SearchDatastore", "SearchDatastore"];
         SearchDatastoreSubFolders = mnp["SearchDatastoreSubFolders", "SearchDatastoreSubFolders"];
      }
      /// <summary>
      /// Returns an array container rather than a PropertyPath, so callers can keep extending the
      /// path through that container's own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      /// <summary>
      /// Base for VmDiskInfo, FloppyImageInfo, IsoImageInfo, FolderFileInfo and VmConfigFileInfo,
      /// so paths built from any of those also reach Owner, Path, FileSize and Modification. Its
      /// private MirroredType is a separate field from the enclosing class's field of the same name
      /// and hides it inside this class.
      /// </summary>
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
         /// <summary>
         /// Owner and Path are plain string leaves. The text "path" here is a member name on the
         /// mirrored type and is unrelated to the _Path field it is appended to.
         /// </summary>
         public global::QuabeVia.PropertyPath Owner {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "owner", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Path {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "path", typeof(string)); }
         }
         /// <summary>
         /// FileSize and Modification declare nullable value types, so the value at these paths may
         /// be absent. The matching flags in Details below are bool instead.
         /// </summary>
         public global::QuabeVia.PropertyPath FileSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileSize", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath Modification {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "modification", typeof(System.DateTime?)); }
         }
         /// <summary>
         /// Holds one flag per file attribute rather than the attribute values: FileSize here is
         /// typed bool, while FileInfo.FileSize is long?. SearchSpec.Details returns this class,
         /// not VmDiskQuery.Details.
         /// </summary>
         public class Details : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FileInfo.Details);
            public Details(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo.Details PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo.Details(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath FileType {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileType", typeof(bool)); }
            }
            public global::QuabeVia.PropertyPath FileSize {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileSize", typeof(bool)); }
            }
            public global::QuabeVia.PropertyPath Modification {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "modification", typeof(bool)); }
            }
            /// <summary>
            /// FileOwner is the only nullable flag in this class; the other three are plain bool.
            /// </summary>
            public global::QuabeVia.PropertyPath FileOwner {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileOwner", typeof(bool?)); }
            }
         }
         /// <summary>
         /// Offers only Length and has no indexer, so single entries can't be addressed through it.
         /// </summary>
         public class DetailsArray : global::VmomiSupport.PropertyContainer {
            public DetailsArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      /// <summary>
      /// SearchResults.File returns this container. With Length as its only member, it yields the
      /// count of files in a result but no path to any one file.
      /// </summary>
      public class FileInfoArray : global::VmomiSupport.PropertyContainer {
         public FileInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Inherits FileInfo's four getters and adds four disk-specific ones. Its GetMyType override
      /// replaces FileInfo's, so a VmDiskInfo path reports the disk mirrored type.
      /// </summary>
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
         /// <summary>
         /// DiskType and ControllerType declare System.Type as their leaf value type. CapacityKb is
         /// a non-nullable long, and Thin further down is a nullable bool.
         /// </summary>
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
      /// <summary>
      /// Adds no members of its own. It differs from FileInfo only in the MirroredType that
      /// GetMyType and PropertyPath use.
      /// </summary>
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
      /// <summary>
      /// Like every array container in this file except DatastoreBrowserArray, it has Length but no
      /// key indexer.
      /// </summary>
      public class FloppyImageInfoArray : global::VmomiSupport.PropertyContainer {
         public FloppyImageInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Like FloppyImageInfo, it has no members of its own and changes only the mirrored type.
      /// </summary>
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
      /// <summary>
      /// Base for VmDiskQuery, FolderFileQuery, FloppyImageQuery, IsoImageQuery and VmConfigQuery,
      /// and through VmConfigQuery for TemplateConfigQuery. It declares no paths of its own.
      /// SearchSpec.Query returns the array form of this type.
      /// </summary>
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
      /// <summary>
      /// The one query type here with members: a flags object and a filter, each reached through a
      /// typed container instead of a PropertyPath leaf.
      /// </summary>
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
         /// <summary>
         /// Named with a trailing underscore because this class also declares a nested type called
         /// Details, and C# forbids two members of one class sharing a name. Filter_ below has the
         /// same reason.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details Details_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details(this._Provider, this._Path + this._Resolver + "details"); }
         }
         /// <summary>
         /// The path segment is still "filter"; only the C# member name carries the underscore.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter Filter_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter(this._Provider, this._Path + this._Resolver + "filter"); }
         }
         /// <summary>
         /// A flag set separate from FileInfo.Details: its members name disk attributes, all typed
         /// bool except ControllerType, which is bool?.
         /// </summary>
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
         /// <summary>
         /// Unused by the getters shown here, since Details_ returns a single Details, not this
         /// array.
         /// </summary>
         public class DetailsArray : global::VmomiSupport.PropertyContainer {
            public DetailsArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
         /// <summary>
         /// Holds filter criteria for disk queries. Its one member declares a TypeArray value
         /// rather than a single type.
         /// </summary>
         public class Filter : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter);
            public Filter(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter(MirroredType, ""); }
            }
            public global::QuabeVia.PropertyPath DiskType {
               // Addressed as one leaf whose value is a TypeArray, so there is no Length or
               // per-element path under it.
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskType", typeof(global::QuabeVia.TypeArray)); }
            }
         }
         public class FilterArray : global::VmomiSupport.PropertyContainer {
            public FilterArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      /// <summary>
      /// Array container for VmDiskQuery, with Length only.
      /// </summary>
      public class VmDiskQueryArray : global::VmomiSupport.PropertyContainer {
         public VmDiskQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Gathers the parts of a search: a list of queries, one set of detail flags, and three
      /// options typed as nullable bool or StringArray.
      /// </summary>
      public class SearchSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.SearchSpec);
         public SearchSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchSpec(MirroredType, ""); }
         }
         /// <summary>
         /// Returns QueryArray, whose only member is Length. Through this path a caller can reach
         /// the count of queries but not the fields of any one query.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.QueryArray Query {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.QueryArray(this._Provider, this._Path + this._Resolver + "query"); }
         }
         /// <summary>
         /// Deliberately typed as FileInfo.Details, the file-attribute flags, not the disk flags in
         /// VmDiskQuery.Details. The segment "details" is the same text either way.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo.Details Details {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo.Details(this._Provider, this._Path + this._Resolver + "details"); }
         }
         public global::QuabeVia.PropertyPath SearchCaseInsensitive {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "searchCaseInsensitive", typeof(bool?)); }
         }
         /// <summary>
         /// A single leaf whose value type is StringArray. Unlike the array containers, it offers
         /// no Length path.
         /// </summary>
         public global::QuabeVia.PropertyPath MatchPattern {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "matchPattern", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// Both option flags are bool?, so their values may be unset.
         /// </summary>
         public global::QuabeVia.PropertyPath SortFoldersFirst {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sortFoldersFirst", typeof(bool?)); }
         }
      }
      public class SearchSpecArray : global::VmomiSupport.PropertyContainer {
         public SearchSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The result of a search: the datastore, the folder path and the matched files. For example,
      /// SearchResults.PropertyPath.File.Length yields "" + R + "file" + R + "length", where R is
      /// each object's _Resolver.
      /// </summary>
      public class SearchResults : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.SearchResults);
         public SearchResults(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchResults PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchResults(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a single Datastore container, whereas DatastoreBrowser.Datastore above returns
         /// DatastoreArray for the same segment text "datastore".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
         public global::QuabeVia.PropertyPath FolderPath {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "folderPath", typeof(string)); }
         }
         /// <summary>
         /// Returns FileInfoArray, the base-type array, so the path does not distinguish which
         /// FileInfo subclass each file is.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfoArray File {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfoArray(this._Provider, this._Path + this._Resolver + "file"); }
         }
      }
      public class SearchResultsArray : global::VmomiSupport.PropertyContainer {
         public SearchResultsArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Another member-less FileInfo subclass; only MirroredType differs.
      /// </summary>
      public class FolderFileInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FolderFileInfo);
         public FolderFileInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FolderFileInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FolderFileInfo(MirroredType, ""); }
         }
      }
      public class FolderFileInfoArray : global::VmomiSupport.PropertyContainer {
         public FolderFileInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base for TemplateConfigFileInfo, which forms the one three-level chain among the file
      /// types: FileInfo, then this class, then the template class.
      /// </summary>
      public class VmConfigFileInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmConfigFileInfo);
         public VmConfigFileInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigFileInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigFileInfo(MirroredType, ""); }
         }
      }
      public class VmConfigFileInfoArray : global::VmomiSupport.PropertyContainer {
         public VmConfigFileInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Overrides GetMyType once more, so a path built from it reports the template type even
      /// though both parents override the same method.
      /// </summary>
      public class TemplateConfigFileInfo : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigFileInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo);
         public TemplateConfigFileInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo(MirroredType, ""); }
         }
      }
      public class TemplateConfigFileInfoArray : global::VmomiSupport.PropertyContainer {
         public TemplateConfigFileInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// FolderFileQuery, FloppyImageQuery and IsoImageQuery below add no members to Query. Each
      /// changes only the mirrored type returned by GetMyType and PropertyPath.
      /// </summary>
      public class FolderFileQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FolderFileQuery);
         public FolderFileQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FolderFileQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FolderFileQuery(MirroredType, ""); }
         }
      }
      public class FolderFileQueryArray : global::VmomiSupport.PropertyContainer {
         public FolderFileQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class FloppyImageQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.FloppyImageQuery);
         public FloppyImageQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FloppyImageQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.FloppyImageQuery(MirroredType, ""); }
         }
      }
      public class FloppyImageQueryArray : global::VmomiSupport.PropertyContainer {
         public FloppyImageQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class IsoImageQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.IsoImageQuery);
         public IsoImageQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.IsoImageQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.IsoImageQuery(MirroredType, ""); }
         }
      }
      public class IsoImageQueryArray : global::VmomiSupport.PropertyContainer {
         public IsoImageQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Base for TemplateConfigQuery, mirroring how VmConfigFileInfo parents
      /// TemplateConfigFileInfo on the result side.
      /// </summary>
      public class VmConfigQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.Query {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.VmConfigQuery);
         public VmConfigQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigQuery(MirroredType, ""); }
         }
      }
      public class VmConfigQueryArray : global::VmomiSupport.PropertyContainer {
         public VmConfigQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Two levels below Query. Like its parent, it declares no paths and only overrides the
      /// mirrored type.
      /// </summary>
      public class TemplateConfigQuery : global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.VmConfigQuery {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreBrowser.TemplateConfigQuery);
         public TemplateConfigQuery(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.TemplateConfigQuery PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.TemplateConfigQuery(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array container for the template query type, with Length only.
      /// </summary>
      public class TemplateConfigQueryArray : global::VmomiSupport.PropertyContainer {
         public TemplateConfigQueryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// The one array container in this file with a key indexer. Browser paths can be addressed by
   /// key as well as counted.
   /// </summary>
   public class DatastoreBrowserArray : global::VmomiSupport.PropertyContainer {
      public DatastoreBrowserArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends the text QK returns for the whole key object directly to _Path, with no _Resolver
      /// between them, unlike the named members, which always insert the resolver before their
      /// segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser this[global::Vmomi.Host.DatastoreBrowser key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Same Length pattern as the other arrays; the count path carries no value type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
