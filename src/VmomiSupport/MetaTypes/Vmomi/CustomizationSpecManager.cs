// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Meta type for the spec manager. It holds ten method names, filled once by the static
   /// constructor before the type is first used, and paths to the info list and the encryption key.
   /// </summary>
   public class CustomizationSpecManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Set by its field initializer before the static constructor runs, which needs it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.CustomizationSpecManager);
      /// <summary>
      /// Null until the static constructor replaces it. Being readonly, these can only be assigned
      /// in an initializer or in the static constructor.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Exists = null;
      public static readonly global::QuabeVia.MethodName Get = null;
      public static readonly global::QuabeVia.MethodName Create = null;
      public static readonly global::QuabeVia.MethodName Overwrite = null;
      public static readonly global::QuabeVia.MethodName Delete = null;
      public static readonly global::QuabeVia.MethodName Duplicate = null;
      public static readonly global::QuabeVia.MethodName Rename = null;
      public static readonly global::QuabeVia.MethodName SpecItemToXml = null;
      public static readonly global::QuabeVia.MethodName XmlToSpecItem = null;
      public static readonly global::QuabeVia.MethodName CheckResources = null;
      public CustomizationSpecManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager(MirroredType, ""); }
      }
      static CustomizationSpecManager() {
         // All ten names come from this one provider built on the manager's mirrored type, each
         // looked up by the same string given twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Exists = mnp["Exists", "Exists"];
         Get = mnp["Get", "Get"];
         Create = mnp["Create", "Create"];
         Overwrite = mnp["Overwrite", "Overwrite"];
         Delete = mnp["Delete", "Delete"];
         Duplicate = mnp["Duplicate", "Duplicate"];
         Rename = mnp["Rename", "Rename"];
         SpecItemToXml = mnp["SpecItemToXml", "SpecItemToXml"];
         XmlToSpecItem = mnp["XmlToSpecItem", "XmlToSpecItem"];
         CheckResources = mnp["CheckResources", "CheckResources"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfoArray Info {
         // Returns the info array container. It has no indexer, so only Length can follow.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfoArray(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public global::QuabeVia.PropertyPath EncryptionKey {
         // Recorded with QuabeVia.SbyteArray as its value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "encryptionKey", typeof(global::QuabeVia.SbyteArray)); }
      }
   }
   public class CustomizationSpecManagerArray : global::VmomiSupport.PropertyContainer {
      public CustomizationSpecManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager this[global::Vmomi.CustomizationSpecManager key] {
         // Selects a manager by passing the key object itself to QK, appended to _Path with no
         // _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Passes no value type, like every Length path here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
