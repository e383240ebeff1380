// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   /// <summary>
   /// This type derives from Profile, so the members declared there stay available. It adds four
   /// method names, a reference-host path and the nested config and spec wrappers.
   /// </summary>
   public class HostProfile : global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile);
      /// <summary>
      /// All four start as null and are assigned in the static constructor below. Touching any
      /// static member runs that constructor first.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Execute = null;
      public static readonly global::QuabeVia.MethodName Update = null;
      public static readonly global::QuabeVia.MethodName UpdateReferenceHost = null;
      public static readonly global::QuabeVia.MethodName ExportProfile = null;
      public HostProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path. Every
         // read builds a new object.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile(MirroredType, ""); }
      }
      static HostProfile() {
         // The provider is built from this class's MirroredType, which its initializer sets before
         // this body runs. Each indexer call passes the same name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Execute = mnp["Execute", "Execute"];
         Update = mnp["Update", "Update"];
         UpdateReferenceHost = mnp["UpdateReferenceHost", "UpdateReferenceHost"];
         ExportProfile = mnp["ExportProfile", "ExportProfile"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem ReferenceHost {
         // ReferenceHost returns a HostSystem wrapper for the segment "referenceHost", so host
         // members can be chained after it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "referenceHost"); }
      }
      /// <summary>
      /// This type derives from Profile.ConfigInfo, the nested type of the base profile wrapper.
      /// The inherited members come from that class, and the ones below are added.
      /// </summary>
      public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile.ConfigInfo {
         /// <summary>
         /// This shadows HostProfile.MirroredType inside the nested class, so GetMyType returns the
         /// config-info type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile.ConfigInfo);
         public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile ApplyProfile {
            // ApplyProfile continues into HostApplyProfile under "applyProfile".
            // CompleteConfigSpec declares the same segment as its own separate member.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile(this._Provider, this._Path + this._Resolver + "applyProfile"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile DefaultComplyProfile {
            // The default and custom comply profiles share the ComplianceProfile wrapper and
            // differ only in their segment.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile(this._Provider, this._Path + this._Resolver + "defaultComplyProfile"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceLocatorArray DefaultComplyLocator {
            // The default locators come back as a ComplianceLocatorArray wrapper, not as a leaf.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceLocatorArray(this._Provider, this._Path + this._Resolver + "defaultComplyLocator"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile CustomComplyProfile {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile(this._Provider, this._Path + this._Resolver + "customComplyProfile"); }
         }
         public global::QuabeVia.PropertyPath DisabledExpressionList {
            // This is typed as QuabeVia.StringArray, so the whole list is one leaf path, not an
            // array wrapper with Length.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disabledExpressionList", typeof(global::QuabeVia.StringArray)); }
         }
      }
      /// <summary>
      /// ConfigInfoArray only offers Length and has no indexer.
      /// </summary>
      public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
         public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This is the base for the three spec variants below. Its Name, Annotation and Enabled
      /// members are inherited by CompleteConfigSpec, HostBasedConfigSpec and
      /// SerializedHostProfileSpec.
      /// </summary>
      public class ConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile.ConfigSpec);
         public ConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            // Name and Annotation are string leaves, each under its own segment.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Annotation {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            // Enabled is typed as nullable bool.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
         }
      }
      public class ConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public ConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// To the inherited Name, Annotation and Enabled, this adds an apply profile, the
      /// disabled-expression members, a custom comply profile and a validator host.
      /// </summary>
      public class CompleteConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile.CompleteConfigSpec);
         public CompleteConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.CompleteConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.CompleteConfigSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile ApplyProfile {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostApplyProfile(this._Provider, this._Path + this._Resolver + "applyProfile"); }
         }
         public global::QuabeVia.PropertyPath DisabledExpressionListChanged {
            // This is a non-nullable bool flag path that sits next to DisabledExpressionList,
            // which is a StringArray leaf here just as in ConfigInfo.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disabledExpressionListChanged", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath DisabledExpressionList {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disabledExpressionList", typeof(global::QuabeVia.StringArray)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile CustomComplyProfile {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile(this._Provider, this._Path + this._Resolver + "customComplyProfile"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem ValidatorHost {
            // ValidatorHost is declared again in SerializedHostProfileSpec. Both build the segment
            // "validatorHost", but they are separate members, so a change to one does not reach
            // the other.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "validatorHost"); }
         }
      }
      public class CompleteConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public CompleteConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This type adds only a host reference and a nullable bool to the inherited ConfigSpec
      /// members.
      /// </summary>
      public class HostBasedConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec);
         public HostBasedConfigSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.HostBasedConfigSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
         }
         public global::QuabeVia.PropertyPath UseHostProfileEngine {
            // UseHostProfileEngine is typed as nullable bool, like Enabled.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "useHostProfileEngine", typeof(bool?)); }
         }
      }
      public class HostBasedConfigSpecArray : global::VmomiSupport.PropertyContainer {
         public HostBasedConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// This type adds a validator host and a string leaf to the inherited Name, Annotation and
      /// Enabled.
      /// </summary>
      public class SerializedHostProfileSpec : global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.ConfigSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec);
         public SerializedHostProfileSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile.SerializedHostProfileSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HostSystem ValidatorHost {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "validatorHost"); }
         }
         public global::QuabeVia.PropertyPath ProfileConfigString {
            // ProfileConfigString is a string leaf under "profileConfigString".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profileConfigString", typeof(string)); }
         }
      }
      public class SerializedHostProfileSpecArray : global::VmomiSupport.PropertyContainer {
         public SerializedHostProfileSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// This array wraps managed HostProfile references. Unlike the nested data-object arrays above,
   /// it also has a key indexer.
   /// </summary>
   public class HostProfileArray : global::VmomiSupport.PropertyContainer {
      public HostProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile this[global::Vmomi.Profile.Host.HostProfile key] {
         // The path grows by QK(key) with no _Resolver inserted. The result is a HostProfile
         // wrapper, so its members and method names chain on from the element.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.HostProfile(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // This gives the count for a list of host profiles.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
