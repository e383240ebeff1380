// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Derives from PropertyContainer directly, not from DynamicData. Besides property paths it
   /// publishes server method names as static fields. The fully qualified global:: names are needed
   /// because the class shares its name with its own namespace.
   /// </summary>
   public class Profile : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Static field initializers run in textual order before the static constructor body. This
      /// field is therefore already set when the constructor passes it to MethodNameProvider.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Profile);
      /// <summary>
      /// These start as null and are assigned only in the static constructor, which a static
      /// readonly field allows. That constructor runs before any static member is first read, so
      /// callers never see the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RetrieveDescription = null;
      public static readonly global::QuabeVia.MethodName AssociateEntities = null;
      public static readonly global::QuabeVia.MethodName DissociateEntities = null;
      public static readonly global::QuabeVia.MethodName CheckCompliance = null;
      public static readonly global::QuabeVia.MethodName Destroy = null;
      public Profile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile(MirroredType, ""); }
      }
      /// <summary>
      /// Creates one MethodNameProvider over the mirrored type and reads each method name through
      /// its two-string indexer, giving the same name both times. If any lookup throws, the type
      /// initializer fails and every later use of Profile raises TypeInitializationException.
      /// </summary>
      static Profile() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RetrieveDescription = mnp["RetrieveDescription", "RetrieveDescription"];
         AssociateEntities = mnp["AssociateEntities", "AssociateEntities"];
         DissociateEntities = mnp["DissociateEntities", "DissociateEntities"];
         CheckCompliance = mnp["CheckCompliance", "CheckCompliance"];
         Destroy = mnp["Destroy", "Destroy"];
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Returns the nested ConfigInfo mirror. Profile.PropertyPath.Config.Policy.Length yields ""
      /// + _Resolver + "config" + _Resolver + "policy" + _Resolver + "length".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// The trailing underscore is required: C# forbids a member with the same name as a nested
      /// type of its class, and Description is nested below. The path segment is still plain
      /// "description".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description Description_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description(this._Provider, this._Path + this._Resolver + "description"); }
      }
      /// <summary>
      /// Entity returns an array mirror of managed entities. Only what ManagedEntityArray exposes
      /// can be chained beneath it.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::QuabeVia.PropertyPath ComplianceStatus {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "complianceStatus", typeof(string)); }
      }
      /// <summary>
      /// CreatedTime and ModifiedTime are typed as System.DateTime leaves. ComplianceStatus is a
      /// plain string.
      /// </summary>
      public global::QuabeVia.PropertyPath CreatedTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "createdTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath ModifiedTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "modifiedTime", typeof(System.DateTime)); }
      }
      /// <summary>
      /// Nested mirror. Its private MirroredType hides Profile's field of the same name, so
      /// GetMyType here returns the ConfigInfo server type.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Profile.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root for ConfigInfo on its own, independent of any Profile prefix. Its paths start from
         /// "" instead of from "config".
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.ConfigInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         /// <summary>
         /// Reuses the top-level PolicyArray. Policy entries under a profile's config use the same
         /// mirror as anywhere else.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyArray Policy {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyArray(this._Provider, this._Path + this._Resolver + "policy"); }
         }
      }
      /// <summary>
      /// Length-only wrapper, declared nested under Profile like ConfigInfo.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Nested mirror, named Description. Code inside Profile reaches it through the Description_
      /// property.
      /// </summary>
      public class Description : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Profile.Description);
         public Description(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description(MirroredType, ""); }
         }
         /// <summary>
         /// Underscored for the same reason as Description_, because Section is nested in this
         /// class. The segment is "section".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description.SectionArray Section_ {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description.SectionArray(this._Provider, this._Path + this._Resolver + "section"); }
         }
         /// <summary>
         /// Nested two levels deep. Its property may be named Description because only its own name
         /// and the names of its nested types are off limits.
         /// </summary>
         public class Section : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
            private static System.Type MirroredType = typeof(global::Vmomi.Profile.Profile.Description.Section);
            public Section(System.Type pt, string pp) : base(pt, pp) {
            }
            protected override System.Type GetMyType() {
               return MirroredType;
            }
            public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description.Section PropertyPath {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.Description.Section(MirroredType, ""); }
            }
            /// <summary>
            /// The type is written fully qualified. Inside Section, the simple name Description
            /// would resolve to this property or the enclosing class, not to
            /// ExtendedElementDescription.
            /// </summary>
            public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription Description {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + this._Resolver + "description"); }
            }
            /// <summary>
            /// Message leads to a LocalizableMessageArray mirror under the "message" segment.
            /// </summary>
            public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessageArray Message {
               get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessageArray(this._Provider, this._Path + this._Resolver + "message"); }
            }
         }
         public class SectionArray : global::VmomiSupport.PropertyContainer {
            public SectionArray(System.Type pt, string pp) : base(pt, pp) {
            }
            public global::QuabeVia.PropertyPath Length {
               get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
            }
         }
      }
      /// <summary>
      /// Length-only wrapper for collections of Profile.Description.
      /// </summary>
      public class DescriptionArray : global::VmomiSupport.PropertyContainer {
         public DescriptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Unlike the Length-only wrappers, this one can address a single profile by its server object.
   /// </summary>
   public class ProfileArray : global::VmomiSupport.PropertyContainer {
      public ProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends QK's result for the key directly to _Path, with no _Resolver in between, unlike
      /// named members. profiles[p].Name gives _Path + QK(p) + _Resolver + "name".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile this[global::Vmomi.Profile.Profile key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
