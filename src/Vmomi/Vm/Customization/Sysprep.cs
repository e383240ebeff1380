// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// The other IdentitySettings subclass beside LinuxPrep, so it can fill Specification.Identity.
   /// It groups separate objects: GuiUnattended for logon and time zone, Identification for
   /// workgroup or domain, UserData for names and product ID, plus GuiRunOnce and
   /// LicenseFilePrintData. Every member is Optional and starts null, so readers must check each
   /// one before use.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Sysprep : global::Vmomi.Vm.Customization.IdentitySettings {
      public static new global::Vmomi.Vm.Customization.Sysprep NewInstance() {
         return (global::Vmomi.Vm.Customization.Sysprep)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.Sysprep));
      }
      protected global::Vmomi.Vm.Customization.GuiRunOnce mGuiRunOnce;
      /// <summary>
      /// The non-optional logon and time zone values live inside this object, so they only exist
      /// once a GuiUnattended instance is assigned.
      /// </summary>
      protected global::Vmomi.Vm.Customization.GuiUnattended mGuiUnattended;
      protected global::Vmomi.Vm.Customization.Identification mIdentification;
      protected global::Vmomi.Vm.Customization.LicenseFilePrintData mLicenseFilePrintData;
      /// <summary>
      /// Holds the UserData object, whose FullName, OrgName and ProductId start as empty strings
      /// rather than null.
      /// </summary>
      protected global::Vmomi.Vm.Customization.UserData mUserData;
      [global::QuabeVia.FilteredAsAttribute("guiRunOnce")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.GuiRunOnce GuiRunOnce {
         get { return this.mGuiRunOnce; }
         set { this.mGuiRunOnce = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("guiUnattended")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.GuiUnattended GuiUnattended {
         get { return this.mGuiUnattended; }
         set { this.mGuiUnattended = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("identification")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.Identification Identification {
         get { return this.mIdentification; }
         set { this.mIdentification = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("licenseFilePrintData")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.LicenseFilePrintData LicenseFilePrintData {
         get { return this.mLicenseFilePrintData; }
         set { this.mLicenseFilePrintData = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("userData")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.UserData UserData {
         get { return this.mUserData; }
         set { this.mUserData = value; }
      }
   }
}
