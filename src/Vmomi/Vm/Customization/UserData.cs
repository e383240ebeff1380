// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Reached through Sysprep.UserData. None of its members is marked Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UserData : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.UserData NewInstance() {
         return (global::Vmomi.Vm.Customization.UserData)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.UserData));
      }
      /// <summary>
      /// Unlike the strings below, ComputerName has no initializer. It stays null until set, even
      /// though it is also non-optional.
      /// </summary>
      protected global::Vmomi.Vm.Customization.NameGenerator mComputerName;
      /// <summary>
      /// The three strings start as "" rather than null, so a fresh instance reads empty strings.
      /// They become null only if a caller assigns null.
      /// </summary>
      protected string mFullName = "";
      protected string mOrgName = "";
      protected string mProductId = "";
      [global::QuabeVia.FilteredAsAttribute("computerName")]
      public global::Vmomi.Vm.Customization.NameGenerator ComputerName {
         get { return this.mComputerName; }
         set { this.mComputerName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fullName")]
      public string FullName {
         get { return this.mFullName; }
         set { this.mFullName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("orgName")]
      public string OrgName {
         get { return this.mOrgName; }
         set { this.mOrgName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("productId")]
      public string ProductId {
         get { return this.mProductId; }
         set { this.mProductId = value; }
      }
   }
}
