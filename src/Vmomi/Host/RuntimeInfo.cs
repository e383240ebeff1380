// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Plain data holder: each property wraps one protected field with no checks, so any value,
   /// including null for reference types, is stored as given.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class RuntimeInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Static, so the type named at the call site picks which factory runs; this one passes its
      /// own type to DataObject.New and casts the result to RuntimeInfo.
      /// </summary>
      public static new global::Vmomi.Host.RuntimeInfo NewInstance() {
         return (global::Vmomi.Host.RuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.RuntimeInfo));
      }
      protected global::Vmomi.HostSystem.ConnectionState mConnectionState;
      protected global::Vmomi.HostSystem.PowerState mPowerState;
      protected string mStandbyMode;
      /// <summary>
      /// Neither optional nor nullable, so an instance that was never assigned reads false here
      /// rather than an unknown state.
      /// </summary>
      protected bool mInMaintenanceMode;
      /// <summary>
      /// The optional members have no initializer, so they read as null until set; check them
      /// before reading into them.
      /// </summary>
      protected global::Vmomi.Host.HealthSystemRuntime mHealthSystemRuntime;
      protected global::Vmomi.Cluster.DasFdmHostState mDasHostState;
      /// <summary>
      /// Nullable so that an unset boot time reads as null instead of DateTime.MinValue, which a
      /// plain DateTime field would default to.
      /// </summary>
      protected System.DateTime? mBootTime;
      [global::QuabeVia.FilteredAsAttribute("connectionState")]
      public global::Vmomi.HostSystem.ConnectionState ConnectionState {
         get { return this.mConnectionState; }
         set { this.mConnectionState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("powerState")]
      public global::Vmomi.HostSystem.PowerState PowerState {
         get { return this.mPowerState; }
         set { this.mPowerState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("standbyMode")]
      [global::QuabeVia.OptionalAttribute()]
      public string StandbyMode {
         get { return this.mStandbyMode; }
         set { this.mStandbyMode = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("inMaintenanceMode")]
      public bool InMaintenanceMode {
         get { return this.mInMaintenanceMode; }
         set { this.mInMaintenanceMode = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("healthSystemRuntime")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HealthSystemRuntime HealthSystemRuntime {
         get { return this.mHealthSystemRuntime; }
         set { this.mHealthSystemRuntime = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dasHostState")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasFdmHostState DasHostState {
         get { return this.mDasHostState; }
         set { this.mDasHostState = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("bootTime")]
      [global::QuabeVia.OptionalAttribute()]
      public System.DateTime? BootTime {
         get { return this.mBootTime; }
         set { this.mBootTime = value; }
      }
   }
}
