// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class WinOptions : global::Vmomi.Vm.Customization.Options {
      public static new global::Vmomi.Vm.Customization.WinOptions NewInstance() {
         return (global::Vmomi.Vm.Customization.WinOptions)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.WinOptions));
      }
      protected bool mChangeSID;
      protected bool mDeleteAccounts;
      [global::QuabeVia.FilteredAsAttribute("changeSID")]
      [global::QuabeVia.OptionalAttribute()]
      public bool ChangeSID {
         get { return this.mChangeSID; }
         set { this.mChangeSID = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deleteAccounts")]
      public bool DeleteAccounts {
         get { return this.mDeleteAccounts; }
         set { this.mDeleteAccounts = value; }
      }
   }
}
