// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// A data object with three optional settings (Enabled, DefaultDpmBehavior,
   /// HostPowerActionRate), each only stored and returned by its property.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DpmConfigInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// Built through DataObject.New with this type and cast back, so callers get a DpmConfigInfo
      /// rather than the base type that NewInstance returns.
      /// </summary>
      public static new global::Vmomi.Cluster.DpmConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DpmConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DpmConfigInfo));
      }
      /// <summary>
      /// All three fields are nullable, so null can mean "not given" as distinct from false, manual
      /// or zero, in line with the Optional attribute on each property.
      /// </summary>
      protected bool? mEnabled;
      protected global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior? mDefaultDpmBehavior;
      protected int? mHostPowerActionRate;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultDpmBehavior")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmConfigInfo.DpmBehavior? DefaultDpmBehavior {
         get { return this.mDefaultDpmBehavior; }
         set { this.mDefaultDpmBehavior = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("hostPowerActionRate")]
      [global::QuabeVia.OptionalAttribute()]
      public int? HostPowerActionRate {
         get { return this.mHostPowerActionRate; }
         set { this.mHostPowerActionRate = value; }
      }
      /// <summary>
      /// Values of DefaultDpmBehavior; being nested, the type is named DpmConfigInfo.DpmBehavior.
      /// </summary>
      public enum DpmBehavior {
         manual,
         automated,
      }
   }
}
