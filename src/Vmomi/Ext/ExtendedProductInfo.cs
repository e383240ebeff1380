// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Ext {
   /// <summary>
   /// Plain data holder with four members. All are marked Optional and have no initializer, so each
   /// starts as null rather than an empty string. Each property only reads or writes its protected
   /// field, with no checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExtendedProductInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base factory with new. It asks DataObject.New for this exact type and casts the
      /// result, so callers get a typed instance. If New returned an object of another type, the
      /// cast would throw InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Ext.ExtendedProductInfo NewInstance() {
         return (global::Vmomi.Ext.ExtendedProductInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Ext.ExtendedProductInfo));
      }
      protected string mCompanyUrl;
      protected string mProductUrl;
      protected string mManagementUrl;
      protected global::Vmomi.ManagedEntity mSelf;
      [global::QuabeVia.FilteredAsAttribute("companyUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string CompanyUrl {
         get { return this.mCompanyUrl; }
         set { this.mCompanyUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("productUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string ProductUrl {
         get { return this.mProductUrl; }
         set { this.mProductUrl = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("managementUrl")]
      [global::QuabeVia.OptionalAttribute()]
      public string ManagementUrl {
         get { return this.mManagementUrl; }
         set { this.mManagementUrl = value; }
      }
      /// <summary>
      /// Holds a managed entity reference, not text. Like the URL members it is optional and stays
      /// null until set.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("self")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Self {
         get { return this.mSelf; }
         set { this.mSelf = value; }
      }
   }
}
