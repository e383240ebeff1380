// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Path node over descriptive server information. All eleven members are string-tagged leaves,
   /// so every path built from here ends one step below the AboutInfo node.
   /// </summary>
   public class AboutInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.AboutInfo);
      public AboutInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node with the AboutInfo type as provider, for paths that start at this data object.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.AboutInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AboutInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Every getter follows the same pattern: path P, then resolver R, then the camel-case wire
      /// name, giving P + R + "name" here. The string literal, not the property name, is what ends
      /// up in the path, so renaming a property leaves the path unchanged.
      /// </summary>
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath FullName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fullName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Build {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "build", typeof(string)); }
      }
      /// <summary>
      /// The locale members are separate from Version and Build, and each yields its own path, such
      /// as P + R + "localeVersion".
      /// </summary>
      public global::QuabeVia.PropertyPath LocaleVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "localeVersion", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LocaleBuild {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "localeBuild", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ProductLineId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productLineId", typeof(string)); }
      }
      /// <summary>
      /// Tagged typeof(string) like the rest, so the path carries the version as text, not as a
      /// parsed type.
      /// </summary>
      public global::QuabeVia.PropertyPath ApiVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "apiVersion", typeof(string)); }
      }
      /// <summary>
      /// Also a string leaf, not a Guid, so any parsing is left to whoever reads the value.
      /// </summary>
      public global::QuabeVia.PropertyPath InstanceUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LicenseProductName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licenseProductName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LicenseProductVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "licenseProductVersion", typeof(string)); }
      }
   }
   /// <summary>
   /// Length only, built without a value type argument.
   /// </summary>
   public class AboutInfoArray : global::VmomiSupport.PropertyContainer {
      public AboutInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
