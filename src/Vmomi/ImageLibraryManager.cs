// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ImageLibraryManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so code outside this assembly and its subclasses cannot create
      /// instances with new.
      /// </summary>
      protected internal ImageLibraryManager() {
      }
      /// <summary>
      /// QuabeVia.OptionalAttribute is not C#'s optional-parameter syntax, so callers still pass
      /// sslThumbprint explicitly, using null when there is none. That null then goes into its slot
      /// of args like any other value.
      /// </summary>
      public void AddLibrary(string url, string name, [global::QuabeVia.OptionalAttribute()]string sslThumbprint) {
         object[] args = new object[] {url, name, sslThumbprint};
         // Nothing is returned: the value InvokeMethod gives back is discarded in this blocking
         // form.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.AddLibrary, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddLibrary(string url, string name, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {url, name, sslThumbprint};
         // h goes ahead of the descriptor. That is the only difference from the blocking call's
         // InvokeMethod.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.AddLibrary, args);
      }
      /// <summary>
      /// Takes the same five arguments in the same order as PublishMediaToLibrary. Only the
      /// MetaTypes descriptor passed to InvokeMethod tells the two calls apart.
      /// </summary>
      public global::Vmomi.Task ExportMediaToLibrary(global::Vmomi.Datacenter datacenter, string path, string libraryKey, global::Vmomi.ImageLibraryManager.MediaInfo media, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders) {
         object[] args = new object[] {datacenter, path, libraryKey, media, requestHeaders};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.ExportMediaToLibrary, args);
         // This is a reference cast: a null rv yields a null Task, while any non-Task object
         // throws InvalidCastException.
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportMediaToLibrary(global::Vmomi.Datacenter datacenter, string path, string libraryKey, global::Vmomi.ImageLibraryManager.MediaInfo media, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datacenter, path, libraryKey, media, requestHeaders};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.ExportMediaToLibrary, args);
      }
      /// <summary>
      /// The two optional parameters sit between required ones, and none have C# defaults. Every
      /// call therefore spells out all six arguments, for example ImportLibraryMedia(url, null,
      /// null, dc, path, false).
      /// </summary>
      public global::Vmomi.Task ImportLibraryMedia(string url, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, global::Vmomi.Datacenter datacenter, string path, bool overwrite) {
         // overwrite is a bool, so it is boxed as it is stored in the object array.
         object[] args = new object[] {url, sslThumbprint, requestHeaders, datacenter, path, overwrite};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.ImportLibraryMedia, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ImportLibraryMedia(string url, [global::QuabeVia.OptionalAttribute()]string sslThumbprint, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, global::Vmomi.Datacenter datacenter, string path, bool overwrite, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {url, sslThumbprint, requestHeaders, datacenter, path, overwrite};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.ImportLibraryMedia, args);
      }
      /// <summary>
      /// Argument order in args is datacenter, path, libraryKey, media, requestHeaders, matching
      /// ExportMediaToLibrary exactly.
      /// </summary>
      public global::Vmomi.Task PublishMediaToLibrary(global::Vmomi.Datacenter datacenter, string path, string libraryKey, global::Vmomi.ImageLibraryManager.MediaInfo media, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders) {
         object[] args = new object[] {datacenter, path, libraryKey, media, requestHeaders};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.PublishMediaToLibrary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PublishMediaToLibrary(global::Vmomi.Datacenter datacenter, string path, string libraryKey, global::Vmomi.ImageLibraryManager.MediaInfo media, [global::QuabeVia.OptionalAttribute()]global::Vmomi.KeyValueArray requestHeaders, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datacenter, path, libraryKey, media, requestHeaders};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.PublishMediaToLibrary, args);
      }
      /// <summary>
      /// Unlike AddLibrary, which returns nothing, removal takes only the key and returns a Task
      /// cast from the reply.
      /// </summary>
      public global::Vmomi.Task RemoveLibrary(string key) {
         object[] args = new object[] {key};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.RemoveLibrary, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveLibrary(string key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.RemoveLibrary, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class MediaInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// Hides the base NewInstance with new. DataObject.New builds an instance from the type,
         /// and the cast narrows it, throwing InvalidCastException if some other type came back.
         /// </summary>
         public static new global::Vmomi.ImageLibraryManager.MediaInfo NewInstance() {
            return (global::Vmomi.ImageLibraryManager.MediaInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ImageLibraryManager.MediaInfo));
         }
         /// <summary>
         /// Fields with no initializer start null; these are all the ones whose properties carry
         /// OptionalAttribute. mName and mType, whose properties lack that attribute, start as
         /// non-null strings instead.
         /// </summary>
         protected global::Vmomi.KeyValueArray mCustom;
         protected string mName = "";
         protected string mType = "";
         protected string mDescription;
         protected string mVersion;
         protected global::QuabeVia.StringArray mLabel;
         protected string mGuestOS;
         /// <summary>
         /// Each property pairs a FilteredAsAttribute camel-case name with its field.
         /// OptionalAttribute marks those that may stay null, and Name and Type carry only the
         /// former.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("custom")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.KeyValueArray Custom {
            get { return this.mCustom; }
            set { this.mCustom = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("type")]
         public string Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("version")]
         [global::QuabeVia.OptionalAttribute()]
         public string Version {
            get { return this.mVersion; }
            set { this.mVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("label")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray Label {
            get { return this.mLabel; }
            set { this.mLabel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guestOS")]
         [global::QuabeVia.OptionalAttribute()]
         public string GuestOS {
            get { return this.mGuestOS; }
            set { this.mGuestOS = value; }
         }
      }
      /// <summary>
      /// Underlying values follow declaration order: iso is 0, floppy 1 and vmdk 2. Inserting a
      /// member before vmdk would change vmdk's number. MediaInfo.Type is a string, not this enum.
      /// </summary>
      public enum MediaType {
         iso,
         floppy,
         vmdk,
      }
   }
   [System.Serializable]
   public class ImageLibraryManagerArray : global::QuabeVia.ManagedObjectArray {
      public ImageLibraryManagerArray() {
      }
      public ImageLibraryManagerArray(int capacity) : base(capacity) {
      }
      public ImageLibraryManagerArray(global::Vmomi.ImageLibraryManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray, which throws ArgumentNullException on null.
      /// Elements are only known to be ManagedObject here, so one of another kind fails later when
      /// the typed indexer casts it.
      /// </summary>
      public ImageLibraryManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Lets a plain array stand where this type is expected. For example,
      /// ImageLibraryManagerArray a = new ImageLibraryManager[0]; goes through the array
      /// constructor.
      /// </summary>
      public static implicit operator ImageLibraryManagerArray(global::Vmomi.ImageLibraryManager[] rhs) {
         return new ImageLibraryManagerArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer so it returns the element type. It has only a getter, and the cast
      /// throws InvalidCastException if the stored element is some other type.
      /// </summary>
      public new global::Vmomi.ImageLibraryManager this[int index] {
         get { return (global::Vmomi.ImageLibraryManager)GetElement(index); }
      }
      public void Append(global::Vmomi.ImageLibraryManager item) {
         // The object cast is required. Without it, overload resolution binds to this same Append
         // and recurses forever instead of reaching the base method taking object.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ImageLibraryManager val) {
         // Cast to object for the same reason as in Append, so the call reaches the base Insert.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ImageLibraryManager item) {
         // Cast to object so the call binds to the base Remove rather than to itself.
         Remove((object)item);
      }
   }
}
