// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Groups configuration lists, every one optional. Its list members use the nested ConfigArray
   /// types, such as VirtualSwitch.ConfigArray, rather than the namespace-level arrays that
   /// NetworkInfo holds.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkConfig : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory that hides the base NewInstance and casts the DataObject.New result.
      /// </summary>
      public static new global::Vmomi.Host.NetworkConfig NewInstance() {
         return (global::Vmomi.Host.NetworkConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkConfig));
      }
      /// <summary>
      /// All six lists start null, so a null list and an empty list are two different states a
      /// caller can tell apart.
      /// </summary>
      protected global::Vmomi.Host.VirtualSwitch.ConfigArray mVswitch;
      protected global::Vmomi.Host.HostProxySwitch.ConfigArray mProxySwitch;
      protected global::Vmomi.Host.PortGroup.ConfigArray mPortgroup;
      protected global::Vmomi.Host.PhysicalNic.ConfigArray mPnic;
      protected global::Vmomi.Host.VirtualNic.ConfigArray mVnic;
      /// <summary>
      /// Vnic and ConsoleVnic share one element type and differ only in member and attribute name
      /// ("vnic" versus "consoleVnic"), so the member an entry sits in is what separates them.
      /// </summary>
      protected global::Vmomi.Host.VirtualNic.ConfigArray mConsoleVnic;
      /// <summary>
      /// bool? keeps "not given" (null) distinct from an explicit false; use HasValue before
      /// reading .Value.
      /// </summary>
      protected bool? mIpV6Enabled;
      [global::QuabeVia.FilteredAsAttribute("vswitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualSwitch.ConfigArray Vswitch {
         get { return this.mVswitch; }
         set { this.mVswitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("proxySwitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.HostProxySwitch.ConfigArray ProxySwitch {
         get { return this.mProxySwitch; }
         set { this.mProxySwitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroup")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PortGroup.ConfigArray Portgroup {
         get { return this.mPortgroup; }
         set { this.mPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNic.ConfigArray Pnic {
         get { return this.mPnic; }
         set { this.mPnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNic.ConfigArray Vnic {
         get { return this.mVnic; }
         set { this.mVnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("consoleVnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualNic.ConfigArray ConsoleVnic {
         get { return this.mConsoleVnic; }
         set { this.mConsoleVnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ipV6Enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? IpV6Enabled {
         get { return this.mIpV6Enabled; }
         set { this.mIpV6Enabled = value; }
      }
      /// <summary>
      /// Nested data object with one optional string list, keyed "vnicDevice"; nothing in this
      /// class fills it.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Result : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkConfig.Result NewInstance() {
            return (global::Vmomi.Host.NetworkConfig.Result)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkConfig.Result));
         }
         /// <summary>
         /// Starts null, so callers must check it before iterating, even when the object came from
         /// NewInstance.
         /// </summary>
         protected global::QuabeVia.StringArray mVnicDevice;
         [global::QuabeVia.FilteredAsAttribute("vnicDevice")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray VnicDevice {
            get { return this.mVnicDevice; }
            set { this.mVnicDevice = value; }
         }
      }
   }
}
