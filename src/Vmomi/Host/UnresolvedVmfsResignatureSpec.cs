// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UnresolvedVmfsResignatureSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.UnresolvedVmfsResignatureSpec NewInstance() {
         return (global::Vmomi.Host.UnresolvedVmfsResignatureSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.UnresolvedVmfsResignatureSpec));
      }
      protected global::QuabeVia.StringArray mExtentDevicePath;
      [global::QuabeVia.FilteredAsAttribute("extentDevicePath")]
      public global::QuabeVia.StringArray ExtentDevicePath {
         get { return this.mExtentDevicePath; }
         set { this.mExtentDevicePath = value; }
      }
   }
}
