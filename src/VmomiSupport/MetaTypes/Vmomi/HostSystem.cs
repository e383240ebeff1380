// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives from the ManagedEntity meta type, so inherited members come from there. This class
   /// adds host properties and the method names used to invoke host operations.
   /// </summary>
   public class HostSystem : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      private static System.Type MirroredType = typeof(global::Vmomi.HostSystem);
      /// <summary>
      /// Written as null but reassigned in the static constructor. C# runs static field
      /// initializers before the static constructor body, and it runs that constructor before the
      /// type is first used, so callers only see the provider's results.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Disconnect = null;
      public static readonly global::QuabeVia.MethodName DisableAdmin = null;
      public static readonly global::QuabeVia.MethodName EnableAdmin = null;
      public static readonly global::QuabeVia.MethodName EnterMaintenanceMode = null;
      public static readonly global::QuabeVia.MethodName EnterStandbyMode = null;
      public static readonly global::QuabeVia.MethodName ExitMaintenanceMode = null;
      public static readonly global::QuabeVia.MethodName ExitStandbyMode = null;
      public static readonly global::QuabeVia.MethodName Reboot = null;
      public static readonly global::QuabeVia.MethodName ReconfigureDAS = null;
      public static readonly global::QuabeVia.MethodName Reconnect = null;
      public static readonly global::QuabeVia.MethodName Shutdown = null;
      public static readonly global::QuabeVia.MethodName UpdateFlags = null;
      public static readonly global::QuabeVia.MethodName UpdateIpmi = null;
      public static readonly global::QuabeVia.MethodName UpdateSystemResources = null;
      /// <summary>
      /// Takes a type and a path string. Every container getter below calls a constructor of this
      /// same shape, passing this._Provider on unchanged along with a longer path.
      /// </summary>
      public HostSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read builds a new HostSystem root with an empty path, typed by MirroredType.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.HostSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(MirroredType, ""); }
      }
      /// <summary>
      /// All fourteen readonly statics must be set here, because C# allows readonly static fields
      /// to be assigned only in their initializer or in the static constructor. Removing a line
      /// leaves that field null.
      /// </summary>
      static HostSystem() {
         // A single provider, built from the mirrored host type, serves every lookup. It is a
         // local and is not kept once the fields are filled.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Every lookup here passes the same text for both index arguments.
         Disconnect = mnp["Disconnect", "Disconnect"];
         DisableAdmin = mnp["DisableAdmin", "DisableAdmin"];
         EnableAdmin = mnp["EnableAdmin", "EnableAdmin"];
         EnterMaintenanceMode = mnp["EnterMaintenanceMode", "EnterMaintenanceMode"];
         EnterStandbyMode = mnp["EnterStandbyMode", "EnterStandbyMode"];
         ExitMaintenanceMode = mnp["ExitMaintenanceMode", "ExitMaintenanceMode"];
         ExitStandbyMode = mnp["ExitStandbyMode", "ExitStandbyMode"];
         Reboot = mnp["Reboot", "Reboot"];
         ReconfigureDAS = mnp["ReconfigureDAS", "ReconfigureDAS"];
         Reconnect = mnp["Reconnect", "Reconnect"];
         Shutdown = mnp["Shutdown", "Shutdown"];
         UpdateFlags = mnp["UpdateFlags", "UpdateFlags"];
         UpdateIpmi = mnp["UpdateIpmi", "UpdateIpmi"];
         UpdateSystemResources = mnp["UpdateSystemResources", "UpdateSystemResources"];
      }
      /// <summary>
      /// Nested containers instead of leaves: each one receives _Provider and the extended path, so
      /// its own members append after "capability", "config" and so on.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Capability Capability {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigManager ConfigManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigManager(this._Provider, this._Path + this._Resolver + "configManager"); }
      }
      /// <summary>
      /// Reference lists come back as array containers (DatastoreArray, NetworkArray,
      /// VirtualMachineArray) rather than as typed leaves.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser DatastoreBrowser {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreBrowser(this._Provider, this._Path + this._Resolver + "datastoreBrowser"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareInfo Hardware {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HardwareInfo(this._Provider, this._Path + this._Resolver + "hardware"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo LicensableResource {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo(this._Provider, this._Path + this._Resolver + "licensableResource"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.NetworkArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo Runtime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary Summary {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo SystemResources {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo(this._Provider, this._Path + this._Resolver + "systemResources"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
   }
   /// <summary>
   /// Unlike the Length-only arrays, it adds a key indexer so that one host in the list can be
   /// addressed.
   /// </summary>
   public class HostSystemArray : global::VmomiSupport.PropertyContainer {
      public HostSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem this[global::Vmomi.HostSystem key] {
         // Appends QK's result for the key directly to _Path, with no _Resolver between them,
         // unlike member segments. The result is again a full HostSystem container, so the caller
         // can keep chaining.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Passes no CLR type, the same as every other Length getter.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
