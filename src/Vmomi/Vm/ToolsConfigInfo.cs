// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// A set of flags plus a version number, all nullable: each property returns null until set, so
   /// callers can tell an unset flag from an explicit false. No member depends on another; for
   /// example, setting AfterPowerOn to true leaves AfterResume null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ToolsConfigInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory hiding the base NewInstance; the cast throws if DataObject.New returns
      /// another type.
      /// </summary>
      public static new global::Vmomi.Vm.ToolsConfigInfo NewInstance() {
         return (global::Vmomi.Vm.ToolsConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.ToolsConfigInfo));
      }
      protected bool? mAfterPowerOn;
      protected bool? mAfterResume;
      protected bool? mBeforeGuestReboot;
      protected bool? mBeforeGuestShutdown;
      protected bool? mBeforeGuestStandby;
      /// <summary>
      /// ToolsVersion has no range check here, so any int, negative ones included, is stored as
      /// given.
      /// </summary>
      protected int? mToolsVersion;
      /// <summary>
      /// Each FilteredAs string is the lower-camel form of its property name, for example
      /// AfterPowerOn and afterPowerOn.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("afterPowerOn")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AfterPowerOn {
         get { return this.mAfterPowerOn; }
         set { this.mAfterPowerOn = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("afterResume")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? AfterResume {
         get { return this.mAfterResume; }
         set { this.mAfterResume = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("beforeGuestReboot")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? BeforeGuestReboot {
         get { return this.mBeforeGuestReboot; }
         set { this.mBeforeGuestReboot = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("beforeGuestShutdown")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? BeforeGuestShutdown {
         get { return this.mBeforeGuestShutdown; }
         set { this.mBeforeGuestShutdown = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("beforeGuestStandby")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? BeforeGuestStandby {
         get { return this.mBeforeGuestStandby; }
         set { this.mBeforeGuestStandby = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("toolsVersion")]
      [global::QuabeVia.OptionalAttribute()]
      public int? ToolsVersion {
         get { return this.mToolsVersion; }
         set { this.mToolsVersion = value; }
      }
   }
}
