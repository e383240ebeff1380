// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Gives client code a typed handle to a server-side browser object, plus the data shapes its
   /// calls use. Each remote call comes in two forms. The blocking form hands a metadata descriptor
   /// and an argument array to the ManagedObject base and casts what comes back. The async form
   /// passes a return handler instead and returns the invocation object. A search is set up by
   /// filling a SearchSpec with Query subclasses and a FileInfo.Details, then passing it with a
   /// path to SearchDatastore or SearchDatastoreSubFolders. SearchResults, whose FileInfoArray
   /// holds FileInfo subclasses, and the typed array wrappers make up the result side.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatastoreBrowser : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Because the constructor is protected internal, code outside this assembly cannot create a
      /// browser with new unless it subclasses it.
      /// </summary>
      protected internal DatastoreBrowser() {
      }
      /// <summary>
      /// Blocking read of the datastore property: the base call gets the property path descriptor,
      /// and its object result is cast to DatastoreArray. A null result stays null, and any other
      /// type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      /// <summary>
      /// Async form of the same read: it passes the handler h and the same property path to the
      /// base. It returns the PropertyInvocation as given, so nothing is cast in this method.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.PropertyPath.Datastore);
      }
      /// <summary>
      /// The array keeps the declared order, datastorePath then searchSpec. A null searchSpec,
      /// allowed by OptionalAttribute, still takes its slot, so the array always has two entries.
      /// The result is then cast to Task, which throws InvalidCastException for any other non-null
      /// type.
      /// </summary>
      public global::Vmomi.Task SearchDatastore(string datastorePath, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.DatastoreBrowser.SearchSpec searchSpec) {
         object[] args = new object[] {datastorePath, searchSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchDatastore, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Async twin of SearchDatastore: it builds the same two-entry argument array, but the
      /// handler h goes to the base. The MethodInvocation is returned as the base gives it, with no
      /// cast to Task here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SearchDatastore(string datastorePath, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.DatastoreBrowser.SearchSpec searchSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastorePath, searchSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchDatastore, args);
      }
      /// <summary>
      /// Same shape as SearchDatastore but bound to the SearchDatastoreSubFolders descriptor; the
      /// two differ only in which descriptor they name. A change to the argument list has to be
      /// made in both the blocking and async overloads of each method.
      /// </summary>
      public global::Vmomi.Task SearchDatastoreSubFolders(string datastorePath, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.DatastoreBrowser.SearchSpec searchSpec) {
         object[] args = new object[] {datastorePath, searchSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchDatastoreSubFolders, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Async twin of SearchDatastoreSubFolders, keeping the same argument order as the blocking
      /// form.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SearchDatastoreSubFolders(string datastorePath, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Host.DatastoreBrowser.SearchSpec searchSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastorePath, searchSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser.SearchDatastoreSubFolders, args);
      }
      /// <summary>
      /// Base shape for one entry in a result. Every subclass below except VmDiskInfo adds no
      /// members, so for those the runtime type is the only thing that tells entries apart.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FileInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// Declared static new because a call such as VmDiskInfo.NewInstance would otherwise
         /// resolve to the inherited method and build a plain FileInfo. Each subclass here repeats
         /// the pattern with its own typeof.
         /// </summary>
         public static new global::Vmomi.Host.DatastoreBrowser.FileInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FileInfo));
         }
         protected string mOwner;
         /// <summary>
         /// Path is the only member here without OptionalAttribute. It starts as an empty string
         /// instead of null, so a fresh object never yields null for it unless a caller sets null.
         /// </summary>
         protected string mPath = "";
         /// <summary>
         /// Nullable value types let an unset size or time read as null, which is distinct from a
         /// size of 0 or any real timestamp.
         /// </summary>
         protected long? mFileSize;
         protected System.DateTime? mModification;
         [global::QuabeVia.FilteredAsAttribute("owner")]
         [global::QuabeVia.OptionalAttribute()]
         public string Owner {
            get { return this.mOwner; }
            set { this.mOwner = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         public string Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fileSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? FileSize {
            get { return this.mFileSize; }
            set { this.mFileSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("modification")]
         [global::QuabeVia.OptionalAttribute()]
         public System.DateTime? Modification {
            get { return this.mModification; }
            set { this.mModification = value; }
         }
         /// <summary>
         /// Flags paired by name with the FileInfo members fileType, fileSize, modification and
         /// fileOwner; SearchSpec.Details takes this type.
         /// </summary>
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class Details : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.DatastoreBrowser.FileInfo.Details NewInstance() {
               return (global::Vmomi.Host.DatastoreBrowser.FileInfo.Details)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FileInfo.Details));
            }
            protected bool mFileType;
            protected bool mFileSize;
            protected bool mModification;
            /// <summary>
            /// The three plain bools read false until set, so false and unset look the same. Only
            /// FileOwner, being bool?, can be left null.
            /// </summary>
            protected bool? mFileOwner;
            [global::QuabeVia.FilteredAsAttribute("fileType")]
            public bool FileType {
               get { return this.mFileType; }
               set { this.mFileType = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("fileSize")]
            public bool FileSize {
               get { return this.mFileSize; }
               set { this.mFileSize = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("modification")]
            public bool Modification {
               get { return this.mModification; }
               set { this.mModification = value; }
            }
            [global::QuabeVia.FilteredAsAttribute("fileOwner")]
            [global::QuabeVia.OptionalAttribute()]
            public bool? FileOwner {
               get { return this.mFileOwner; }
               set { this.mFileOwner = value; }
            }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject whose constructors, indexer and mutators only add FileInfo
      /// typing. QueryArray, SearchResultsArray and DatastoreBrowserArray below follow the same
      /// pattern.
      /// </summary>
      [System.Serializable]
      public class FileInfoArray : global::QuabeVia.ArrayObject {
         public FileInfoArray() {
         }
         public FileInfoArray(int capacity) : base(capacity) {
         }
         public FileInfoArray(global::Vmomi.Host.DatastoreBrowser.FileInfo[] c) : base(c) {
         }
         /// <summary>
         /// This implicit conversion lets a FileInfo[] be assigned where a FileInfoArray is
         /// expected, as in results.File = new FileInfo[] { a, b }. Each conversion builds a new
         /// wrapper from the given array.
         /// </summary>
         public static implicit operator FileInfoArray(global::Vmomi.Host.DatastoreBrowser.FileInfo[] rhs) {
            return new FileInfoArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a typed getter that casts the stored element to FileInfo.
         /// An element of another type, added through the base, throws InvalidCastException on
         /// read. There is no typed setter.
         /// </summary>
         public new global::Vmomi.Host.DatastoreBrowser.FileInfo this[int index] {
            get { return (global::Vmomi.Host.DatastoreBrowser.FileInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object is needed: without it the call would bind to this same typed
         /// overload and recurse until the stack overflows. With it, overload resolution falls
         /// through to the base method taking object. Insert and Remove rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.Host.DatastoreBrowser.FileInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DatastoreBrowser.FileInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DatastoreBrowser.FileInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Disk entry, the only FileInfo subclass here that adds members.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmDiskInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.VmDiskInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmDiskInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskInfo));
         }
         /// <summary>
         /// DiskType and ControllerType hold System.Type values, so a type object is stored rather
         /// than a name string.
         /// </summary>
         protected System.Type mDiskType;
         /// <summary>
         /// CapacityKb is a plain long although marked OptionalAttribute, so an unset value reads
         /// as 0, the same as a capacity of 0. Thin, being bool?, can be null.
         /// </summary>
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
      /// <summary>
      /// FloppyImageInfo and IsoImageInfo add nothing to FileInfo, so an entry's kind is known only
      /// by testing its runtime type.
      /// </summary>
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
      /// <summary>
      /// Base of every query kind, with no members of its own. A QueryArray can carry any subclass
      /// below, since its typed indexer casts only to Query.
      /// </summary>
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
      /// <summary>
      /// The one query kind with members: optional details and filter objects, each of the nested
      /// type with the matching name.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmDiskQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.VmDiskQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmDiskQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery));
         }
         protected global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details mDetails_;
         protected global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter mFilter_;
         /// <summary>
         /// The trailing underscore is required: a property named Details would clash with the
         /// nested class Details in the same type and fail to compile. FilteredAsAttribute still
         /// names the member details, and Filter_ does the same for filter.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("details")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details Details_ {
            get { return this.mDetails_; }
            set { this.mDetails_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("filter")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter Filter_ {
            get { return this.mFilter_; }
            set { this.mFilter_ = value; }
         }
         /// <summary>
         /// Flags matching VmDiskInfo by name for capacityKb, controllerType and diskType;
         /// hardwareVersion has no counterpart among the VmDiskInfo members here. Only
         /// ControllerType is nullable, so the other three read false until set.
         /// </summary>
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
         /// <summary>
         /// DiskType holds a TypeArray and stays null until set, which differs from an empty array.
         /// </summary>
         [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
         [System.Serializable]
         public class Filter : global::Vmomi.DynamicData {
            public static new global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter NewInstance() {
               return (global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmDiskQuery.Filter));
            }
            protected global::QuabeVia.TypeArray mDiskType;
            [global::QuabeVia.FilteredAsAttribute("diskType")]
            [global::QuabeVia.OptionalAttribute()]
            public global::QuabeVia.TypeArray DiskType {
               get { return this.mDiskType; }
               set { this.mDiskType = value; }
            }
         }
      }
      /// <summary>
      /// Input to both search methods. Every member is optional, so a fresh instance from
      /// NewInstance has all of them null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SearchSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DatastoreBrowser.SearchSpec NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.SearchSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.SearchSpec));
         }
         /// <summary>
         /// Query can hold any mix of Query subclasses, for example a VmDiskQuery with Details_ set
         /// next to an IsoImageQuery. Details reuses FileInfo.Details rather than a type of its
         /// own.
         /// </summary>
         protected global::Vmomi.Host.DatastoreBrowser.QueryArray mQuery;
         protected global::Vmomi.Host.DatastoreBrowser.FileInfo.Details mDetails;
         /// <summary>
         /// The bool? and StringArray members stay null until set, so an explicit false for
         /// SearchCaseInsensitive or SortFoldersFirst is distinct from leaving it out.
         /// </summary>
         protected bool? mSearchCaseInsensitive;
         protected global::QuabeVia.StringArray mMatchPattern;
         protected bool? mSortFoldersFirst;
         [global::QuabeVia.FilteredAsAttribute("query")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.QueryArray Query {
            get { return this.mQuery; }
            set { this.mQuery = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("details")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.FileInfo.Details Details {
            get { return this.mDetails; }
            set { this.mDetails = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("searchCaseInsensitive")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? SearchCaseInsensitive {
            get { return this.mSearchCaseInsensitive; }
            set { this.mSearchCaseInsensitive = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("matchPattern")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray MatchPattern {
            get { return this.mMatchPattern; }
            set { this.mMatchPattern = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sortFoldersFirst")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? SortFoldersFirst {
            get { return this.mSortFoldersFirst; }
            set { this.mSortFoldersFirst = value; }
         }
      }
      /// <summary>
      /// Result shape pairing a Datastore reference and a folder path with a FileInfoArray. All
      /// three are optional and null on a fresh instance, so readers need a null check before
      /// indexing File.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SearchResults : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DatastoreBrowser.SearchResults NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.SearchResults)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.SearchResults));
         }
         protected global::Vmomi.Datastore mDatastore;
         protected string mFolderPath;
         protected global::Vmomi.Host.DatastoreBrowser.FileInfoArray mFile;
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("folderPath")]
         [global::QuabeVia.OptionalAttribute()]
         public string FolderPath {
            get { return this.mFolderPath; }
            set { this.mFolderPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("file")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.DatastoreBrowser.FileInfoArray File {
            get { return this.mFile; }
            set { this.mFile = value; }
         }
      }
      /// <summary>
      /// Typed list of SearchResults, built the same way as FileInfoArray.
      /// </summary>
      [System.Serializable]
      public class SearchResultsArray : global::QuabeVia.ArrayObject {
         public SearchResultsArray() {
         }
         public SearchResultsArray(int capacity) : base(capacity) {
         }
         public SearchResultsArray(global::Vmomi.Host.DatastoreBrowser.SearchResults[] c) : base(c) {
         }
         public static implicit operator SearchResultsArray(global::Vmomi.Host.DatastoreBrowser.SearchResults[] rhs) {
            return new SearchResultsArray(rhs);
         }
         public new global::Vmomi.Host.DatastoreBrowser.SearchResults this[int index] {
            get { return (global::Vmomi.Host.DatastoreBrowser.SearchResults)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.DatastoreBrowser.SearchResults item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DatastoreBrowser.SearchResults val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DatastoreBrowser.SearchResults item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// FolderFileInfo and VmConfigFileInfo are marker subclasses of FileInfo with no members of
      /// their own.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FolderFileInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.FolderFileInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FolderFileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FolderFileInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmConfigFileInfo : global::Vmomi.Host.DatastoreBrowser.FileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.VmConfigFileInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmConfigFileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmConfigFileInfo));
         }
      }
      /// <summary>
      /// TemplateConfigFileInfo derives from VmConfigFileInfo, so a template entry also passes an
      /// is VmConfigFileInfo test. A type switch must check TemplateConfigFileInfo first, or the
      /// template case is never reached.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TemplateConfigFileInfo : global::Vmomi.Host.DatastoreBrowser.VmConfigFileInfo {
         public static new global::Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.TemplateConfigFileInfo));
         }
      }
      /// <summary>
      /// FolderFileQuery, FloppyImageQuery and IsoImageQuery carry no members, so each is told
      /// apart only by its runtime type inside SearchSpec.Query.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FolderFileQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.FolderFileQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FolderFileQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FolderFileQuery));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FloppyImageQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.FloppyImageQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.FloppyImageQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.FloppyImageQuery));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IsoImageQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.IsoImageQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.IsoImageQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.IsoImageQuery));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VmConfigQuery : global::Vmomi.Host.DatastoreBrowser.Query {
         public static new global::Vmomi.Host.DatastoreBrowser.VmConfigQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.VmConfigQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.VmConfigQuery));
         }
      }
      /// <summary>
      /// TemplateConfigQuery derives from VmConfigQuery, so the same most-derived-first order
      /// applies when matching a query's type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TemplateConfigQuery : global::Vmomi.Host.DatastoreBrowser.VmConfigQuery {
         public static new global::Vmomi.Host.DatastoreBrowser.TemplateConfigQuery NewInstance() {
            return (global::Vmomi.Host.DatastoreBrowser.TemplateConfigQuery)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DatastoreBrowser.TemplateConfigQuery));
         }
      }
   }
   /// <summary>
   /// Typed list of browser handles. It derives from ManagedObjectArray rather than ArrayObject and
   /// has one more constructor than the data arrays above.
   /// </summary>
   [System.Serializable]
   public class DatastoreBrowserArray : global::QuabeVia.ManagedObjectArray {
      public DatastoreBrowserArray() {
      }
      public DatastoreBrowserArray(int capacity) : base(capacity) {
      }
      public DatastoreBrowserArray(global::Vmomi.Host.DatastoreBrowser[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into an array with Enumerable.ToArray, which throws
      /// ArgumentNullException on a null collection. The elements are not checked here, so a
      /// ManagedObject that is not a DatastoreBrowser only fails when the indexer casts it.
      /// </summary>
      public DatastoreBrowserArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DatastoreBrowserArray(global::Vmomi.Host.DatastoreBrowser[] rhs) {
         return new DatastoreBrowserArray(rhs);
      }
      /// <summary>
      /// Typed getter with a cast. As in FileInfoArray, Append, Insert and Remove cast to object to
      /// reach the base overloads instead of calling themselves.
      /// </summary>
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
