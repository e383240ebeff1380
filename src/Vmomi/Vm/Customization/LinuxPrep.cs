// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Customization {
   /// <summary>
   /// Derives from IdentitySettings, so it fits the Specification.Identity slot that Sysprep also
   /// fills. All four members are Optional and start null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LinuxPrep : global::Vmomi.Vm.Customization.IdentitySettings {
      public static new global::Vmomi.Vm.Customization.LinuxPrep NewInstance() {
         return (global::Vmomi.Vm.Customization.LinuxPrep)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Customization.LinuxPrep));
      }
      protected string mDomain;
      /// <summary>
      /// A NameGenerator rather than a fixed string, the same type UserData uses for ComputerName.
      /// </summary>
      protected global::Vmomi.Vm.Customization.NameGenerator mHostName;
      /// <summary>
      /// Nullable: null means not given, as distinct from false.
      /// </summary>
      protected bool? mHwClockUTC;
      /// <summary>
      /// A string here, whereas GuiUnattended stores its timeZone as an int.
      /// </summary>
      protected string mTimeZone;
      [global::QuabeVia.FilteredAsAttribute("domain")]
      [global::QuabeVia.OptionalAttribute()]
      public string Domain {
         get { return this.mDomain; }
         set { this.mDomain = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hostName")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Customization.NameGenerator HostName {
         get { return this.mHostName; }
         set { this.mHostName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hwClockUTC")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? HwClockUTC {
         get { return this.mHwClockUTC; }
         set { this.mHwClockUTC = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("timeZone")]
      [global::QuabeVia.OptionalAttribute()]
      public string TimeZone {
         get { return this.mTimeZone; }
         set { this.mTimeZone = value; }
      }
   }
}
