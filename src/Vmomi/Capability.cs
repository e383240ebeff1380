// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Capability : global::Vmomi.DynamicData {
      public static new global::Vmomi.Capability NewInstance() {
         return (global::Vmomi.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Capability));
      }
      protected global::Vmomi.EVCModeArray mSupportedEVCMode;
      protected bool mUserShellAccessSupported;
      [global::QuabeVia.FilteredAsAttribute("supportedEVCMode")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.EVCModeArray SupportedEVCMode {
         get { return this.mSupportedEVCMode; }
         set { this.mSupportedEVCMode = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userShellAccessSupported")]
      [global::QuabeVia.OptionalAttribute()]
      public bool UserShellAccessSupported {
         get { return this.mUserShellAccessSupported; }
         set { this.mUserShellAccessSupported = value; }
      }
   }
}
