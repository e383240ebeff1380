// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Reached through Sysprep.Identification. It holds a workgroup name, a domain name, and an
   /// account name and Password. Every member is Optional and starts null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Identification : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.Identification NewInstance() {
         return (global::Vmomi.Vm.Customization.Identification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.Identification));
      }
      /// <summary>
      /// The same Password type that GuiUnattended.Password uses.
      /// </summary>
      protected global::Vmomi.Vm.Customization.Password mDomainAdminPassword;
      /// <summary>
      /// JoinWorkgroup and JoinDomain are independent fields, and this class does not stop both
      /// from being set at once. Any choice between them rests with the code that reads the object.
      /// </summary>
      protected string mJoinWorkgroup;
      protected string mJoinDomain;
      /// <summary>
      /// Pairs with DomainAdminPassword and is kept as a plain string.
      /// </summary>
      protected string mDomainAdmin;
      [global::QuabeVia.FilteredAsAttribute("domainAdminPassword")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.Password DomainAdminPassword {
         get { return this.mDomainAdminPassword; }
         set { this.mDomainAdminPassword = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("joinWorkgroup")]
      [global::QuabeVia.OptionalAttribute()]
      public string JoinWorkgroup {
         get { return this.mJoinWorkgroup; }
         set { this.mJoinWorkgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("joinDomain")]
      [global::QuabeVia.OptionalAttribute()]
      public string JoinDomain {
         get { return this.mJoinDomain; }
         set { this.mJoinDomain = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("domainAdmin")]
      [global::QuabeVia.OptionalAttribute()]
      public string DomainAdmin {
         get { return this.mDomainAdmin; }
         set { this.mDomainAdmin = value; }
      }
   }
}
