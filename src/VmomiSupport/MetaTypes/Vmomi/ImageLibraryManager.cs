// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives directly from PropertyContainer and has no property getters of its own. Its paths
   /// start at the PropertyPath root, and it also supplies five method names and the nested
   /// MediaInfo data type.
   /// </summary>
   public class ImageLibraryManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.ImageLibraryManager);
      /// <summary>
      /// Written as null but replaced in the static constructor, which runs after the initializers
      /// and before the type is first used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AddLibrary = null;
      public static readonly global::QuabeVia.MethodName ExportMediaToLibrary = null;
      public static readonly global::QuabeVia.MethodName ImportLibraryMedia = null;
      public static readonly global::QuabeVia.MethodName PublishMediaToLibrary = null;
      public static readonly global::QuabeVia.MethodName RemoveLibrary = null;
      /// <summary>
      /// Has the same (type, path) shape that InternalServiceInstanceContent.IlManager calls when
      /// it extends a path with "ilManager".
      /// </summary>
      public ImageLibraryManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager(MirroredType, ""); }
      }
      /// <summary>
      /// Must assign all five readonly statics. A single provider serves them all, and each lookup
      /// passes the same text twice.
      /// </summary>
      static ImageLibraryManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AddLibrary = mnp["AddLibrary", "AddLibrary"];
         ExportMediaToLibrary = mnp["ExportMediaToLibrary", "ExportMediaToLibrary"];
         ImportLibraryMedia = mnp["ImportLibraryMedia", "ImportLibraryMedia"];
         PublishMediaToLibrary = mnp["PublishMediaToLibrary", "PublishMediaToLibrary"];
         RemoveLibrary = mnp["RemoveLibrary", "RemoveLibrary"];
      }
      /// <summary>
      /// A nested data type with its own MirroredType, so GetMyType reports MediaInfo and not the
      /// manager type.
      /// </summary>
      public class MediaInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.ImageLibraryManager.MediaInfo);
         public MediaInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.MediaInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager.MediaInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Returns an array container, so further members chain after "custom" instead of the
         /// whole list being read as one value.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray Custom {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValueArray(this._Provider, this._Path + this._Resolver + "custom"); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         /// <summary>
         /// This property named Type hides the inherited System.Type name only inside member lookup
         /// on MediaInfo. The code avoids ambiguity by writing System.Type in full.
         /// </summary>
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Version {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
         }
         /// <summary>
         /// A leaf typed as StringArray, so the whole label list is read as one value. Custom, by
         /// contrast, goes through an array container.
         /// </summary>
         public global::QuabeVia.PropertyPath Label {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(global::QuabeVia.StringArray)); }
         }
         /// <summary>
         /// A string leaf like the others; only Label and Custom differ in shape.
         /// </summary>
         public global::QuabeVia.PropertyPath GuestOS {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "guestOS", typeof(string)); }
         }
      }
      /// <summary>
      /// Offers only Length, so single MediaInfo entries can't be addressed through it.
      /// </summary>
      public class MediaInfoArray : global::VmomiSupport.PropertyContainer {
         public MediaInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// A top-level array that adds a key indexer beside Length.
   /// </summary>
   public class ImageLibraryManagerArray : global::VmomiSupport.PropertyContainer {
      public ImageLibraryManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager this[global::Vmomi.ImageLibraryManager key] {
         // Appends QK's result for the manager object straight after _Path, without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ImageLibraryManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
