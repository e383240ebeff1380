// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class InternalServiceInstanceContent : global::Vmomi.DynamicData {
      public static new global::Vmomi.InternalServiceInstanceContent NewInstance() {
         return (global::Vmomi.InternalServiceInstanceContent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.InternalServiceInstanceContent));
      }
      protected global::Vmomi.ServiceDirectory mServiceDirectory;
      protected global::Vmomi.ImageLibraryManager mIlManager;
      [global::QuabeVia.FilteredAsAttribute("serviceDirectory")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ServiceDirectory ServiceDirectory {
         get { return this.mServiceDirectory; }
         set { this.mServiceDirectory = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ilManager")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ImageLibraryManager IlManager {
         get { return this.mIlManager; }
         set { this.mIlManager = value; }
      }
   }
}
