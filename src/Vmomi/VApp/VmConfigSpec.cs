// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.VApp {
   /// <summary>
   /// Gathers per-VM settings: EULA and transport string arrays, install-boot options, an IP
   /// assignment, and product and property spec arrays. Every property is optional and backed by a
   /// protected field.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VmConfigSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Casts DataObject.New's object to VmConfigSpec; new hides the base NewInstance, so callers
      /// need no cast of their own.
      /// </summary>
      public static new global::Vmomi.VApp.VmConfigSpec NewInstance() {
         return (global::Vmomi.VApp.VmConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VApp.VmConfigSpec));
      }
      protected global::QuabeVia.StringArray mEula;
      /// <summary>
      /// Both install-boot fields are nullable. Null means no value given, which is distinct from
      /// false or 0, and reading .Value while null throws InvalidOperationException.
      /// </summary>
      protected bool? mInstallBootRequired;
      /// <summary>
      /// Stored as given, with no range check here, so negative numbers pass through this class
      /// unchanged.
      /// </summary>
      protected int? mInstallBootStopDelay;
      protected global::Vmomi.VApp.IPAssignmentInfo mIpAssignment;
      /// <summary>
      /// The StringArray getters return the stored wrapper, so edits made through Eula or
      /// OvfEnvironmentTransport change this spec directly.
      /// </summary>
      protected global::QuabeVia.StringArray mOvfEnvironmentTransport;
      /// <summary>
      /// Uses the same ProductSpecArray and PropertySpecArray types as VAppConfigSpec, so elements
      /// built for one can be placed in the other.
      /// </summary>
      protected global::Vmomi.VApp.ProductSpecArray mProduct;
      protected global::Vmomi.VApp.PropertySpecArray mProperty;
      [global::QuabeVia.FilteredAsAttribute("eula")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray Eula {
         get { return this.mEula; }
         set { this.mEula = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("installBootRequired")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? InstallBootRequired {
         get { return this.mInstallBootRequired; }
         set { this.mInstallBootRequired = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("installBootStopDelay")]
      [global::QuabeVia.OptionalAttribute()]
      public int? InstallBootStopDelay {
         get { return this.mInstallBootStopDelay; }
         set { this.mInstallBootStopDelay = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipAssignment")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return this.mIpAssignment; }
         set { this.mIpAssignment = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ovfEnvironmentTransport")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray OvfEnvironmentTransport {
         get { return this.mOvfEnvironmentTransport; }
         set { this.mOvfEnvironmentTransport = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("product")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.ProductSpecArray Product {
         get { return this.mProduct; }
         set { this.mProduct = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("property")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.VApp.PropertySpecArray Property {
         get { return this.mProperty; }
         set { this.mProperty = value; }
      }
   }
}
