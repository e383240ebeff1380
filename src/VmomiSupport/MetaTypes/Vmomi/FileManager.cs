// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Holds method-name handles for file operations and a root path node for the mirrored manager
   /// type. It has no property getters beyond its root. Its static constructor resolves five names
   /// through a MethodNameProvider bound to MirroredType. The array class addresses one manager by
   /// passing the whole key object to QK.
   /// </summary>
   public class FileManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.FileManager);
      /// <summary>
      /// Starts null; the static constructor replaces it before any static member of FileManager
      /// can be read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ChangeOwner = null;
      public static readonly global::QuabeVia.MethodName MakeDirectory = null;
      public static readonly global::QuabeVia.MethodName DeleteDatastoreFile = null;
      public static readonly global::QuabeVia.MethodName MoveDatastoreFile = null;
      public static readonly global::QuabeVia.MethodName CopyDatastoreFile = null;
      public FileManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.FileManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.FileManager(MirroredType, ""); }
      }
      static FileManager() {
         // A single provider instance serves all five lookups and is discarded when the static
         // constructor ends.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ChangeOwner = mnp["ChangeOwner", "ChangeOwner"];
         MakeDirectory = mnp["MakeDirectory", "MakeDirectory"];
         DeleteDatastoreFile = mnp["DeleteDatastoreFile", "DeleteDatastoreFile"];
         MoveDatastoreFile = mnp["MoveDatastoreFile", "MoveDatastoreFile"];
         CopyDatastoreFile = mnp["CopyDatastoreFile", "CopyDatastoreFile"];
      }
   }
   public class FileManagerArray : global::VmomiSupport.PropertyContainer {
      public FileManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.FileManager this[global::Vmomi.FileManager key] {
         // Passes the whole key object to QK, not a Key property, matching the other manager-style
         // arrays.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.FileManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
