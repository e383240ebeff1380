// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LicenseFilePrintData : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.LicenseFilePrintData NewInstance() {
         return (global::Vmomi.Vm.Customization.LicenseFilePrintData)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.LicenseFilePrintData));
      }
      protected global::Vmomi.Vm.Customization.LicenseFilePrintData.AutoMode mAutoMode_;
      protected int? mAutoUsers;
      [global::QuabeVia.FilteredAsAttribute("autoMode")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.LicenseFilePrintData.AutoMode AutoMode_ {
         get { return this.mAutoMode_; }
         set { this.mAutoMode_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("autoUsers")]
      [global::QuabeVia.OptionalAttribute()]
      public int? AutoUsers {
         get { return this.mAutoUsers; }
         set { this.mAutoUsers = value; }
      }
      public enum AutoMode {
         perSeat,
         perServer,
      }
   }
}
