// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Data object extending ImportSpec with a name, a vApp config spec, a resource pool spec and
   /// optional child import specs, each a plain field behind a get/set property with no checks.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualAppImportSpec : global::Vmomi.ImportSpec {
      /// <summary>
      /// Hides the base NewInstance; DataObject.New builds an instance from the type, and the cast
      /// gives it back typed.
      /// </summary>
      public static new global::Vmomi.VirtualAppImportSpec NewInstance() {
         return (global::Vmomi.VirtualAppImportSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VirtualAppImportSpec));
      }
      /// <summary>
      /// mName starts as an empty string, so Name reads non-null until set to null; the other three
      /// fields start null.
      /// </summary>
      protected string mName = "";
      protected global::Vmomi.VApp.VAppConfigSpec mVAppConfigSpec;
      protected global::Vmomi.ResourceConfigSpec mResourcePoolSpec;
      protected global::Vmomi.ImportSpecArray mChild;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vAppConfigSpec")]
      public global::Vmomi.VApp.VAppConfigSpec VAppConfigSpec {
         get { return this.mVAppConfigSpec; }
         set { this.mVAppConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("resourcePoolSpec")]
      public global::Vmomi.ResourceConfigSpec ResourcePoolSpec {
         get { return this.mResourcePoolSpec; }
         set { this.mResourcePoolSpec = value; }
      }
      /// <summary>
      /// Only Child carries OptionalAttribute; the other three properties are marked with
      /// FilteredAs alone, each naming its property in lower camel case.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("child")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ImportSpecArray Child {
         get { return this.mChild; }
         set { this.mChild = value; }
      }
   }
}
