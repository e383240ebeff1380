// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Reached through Sysprep.GuiUnattended. AutoLogon, AutoLogonCount and TimeZone lack the
   /// Optional attribute and are value types, so they always hold a value: false and 0 on a fresh
   /// instance. Password is the only Optional member.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class GuiUnattended : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Customization.GuiUnattended NewInstance() {
         return (global::Vmomi.Vm.Customization.GuiUnattended)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.GuiUnattended));
      }
      protected bool mAutoLogon;
      /// <summary>
      /// Stored independently of AutoLogon; nothing here checks that the two agree or that the
      /// count is positive.
      /// </summary>
      protected int mAutoLogonCount;
      protected global::Vmomi.Vm.Customization.Password mPassword;
      /// <summary>
      /// An int here, whereas LinuxPrep stores its timeZone as a string. The two share the
      /// FilteredAs name but not the type.
      /// </summary>
      protected int mTimeZone;
      [global::QuabeVia.FilteredAsAttribute("autoLogon")]
      public bool AutoLogon {
         get { return this.mAutoLogon; }
         set { this.mAutoLogon = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("autoLogonCount")]
      public int AutoLogonCount {
         get { return this.mAutoLogonCount; }
         set { this.mAutoLogonCount = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("password")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.Password Password {
         get { return this.mPassword; }
         set { this.mPassword = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("timeZone")]
      public int TimeZone {
         get { return this.mTimeZone; }
         set { this.mTimeZone = value; }
      }
   }
}
