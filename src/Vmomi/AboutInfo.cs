// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Serializable data type whose properties are plain pass-throughs to protected fields, with no
   /// checks, so any string, including null, can be set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AboutInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance so callers get this type. The object is made through
      /// DataObject.New rather than the constructor, and the cast requires that call to return an
      /// AboutInfo.
      /// </summary>
      public static new global::Vmomi.AboutInfo NewInstance() {
         return (global::Vmomi.AboutInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.AboutInfo));
      }
      /// <summary>
      /// Required strings start empty, while the Optional ones below start as null. A fresh
      /// instance therefore reads empty for Name, FullName, Version, Build, ProductLineId and
      /// ApiVersion, and null for the others.
      /// </summary>
      protected string mName = "";
      protected string mFullName = "";
      protected string mVersion = "";
      protected string mBuild = "";
      protected string mLocaleVersion;
      protected string mLocaleBuild;
      protected string mProductLineId = "";
      protected string mApiVersion = "";
      protected string mInstanceUuid;
      protected string mLicenseProductName;
      protected string mLicenseProductVersion;
      /// <summary>
      /// Each FilteredAs attribute pairs a property with a name that differs only in the case of
      /// its first letter, such as name for Name.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullName")]
      public string FullName {
         get { return this.mFullName; }
         set { this.mFullName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("version")]
      public string Version {
         get { return this.mVersion; }
         set { this.mVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("build")]
      public string Build {
         get { return this.mBuild; }
         set { this.mBuild = value; }
      }
      /// <summary>
      /// LocaleVersion, LocaleBuild, InstanceUuid and the two license properties also carry
      /// OptionalAttribute. They are exactly the fields with no initial value.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("localeVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string LocaleVersion {
         get { return this.mLocaleVersion; }
         set { this.mLocaleVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("localeBuild")]
      [global::QuabeVia.OptionalAttribute()]
      public string LocaleBuild {
         get { return this.mLocaleBuild; }
         set { this.mLocaleBuild = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("productLineId")]
      public string ProductLineId {
         get { return this.mProductLineId; }
         set { this.mProductLineId = value; }
      }
      /// <summary>
      /// ApiVersion is a separate field from Version and starts empty just like it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("apiVersion")]
      public string ApiVersion {
         get { return this.mApiVersion; }
         set { this.mApiVersion = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("instanceUuid")]
      [global::QuabeVia.OptionalAttribute()]
      public string InstanceUuid {
         get { return this.mInstanceUuid; }
         set { this.mInstanceUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("licenseProductName")]
      [global::QuabeVia.OptionalAttribute()]
      public string LicenseProductName {
         get { return this.mLicenseProductName; }
         set { this.mLicenseProductName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("licenseProductVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public string LicenseProductVersion {
         get { return this.mLicenseProductVersion; }
         set { this.mLicenseProductVersion = value; }
      }
   }
}
