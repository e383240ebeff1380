// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Each member returns the meta type of one host subsystem. Its path segment comes from a string
   /// literal that often differs from the C# member or type name, and only the literal enters the
   /// path. Nothing is cached, so reading a member twice builds two distinct objects with the same
   /// path.
   /// </summary>
   public class ConfigManager : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ConfigManager);
      public ConfigManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Separate root with an empty path. Chains started here address subsystems directly under
      /// the object being queried, not under any parent path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigManager(MirroredType, ""); }
      }
      /// <summary>
      /// The returned type comes from the Option namespace rather than Host. The path segment is
      /// "advancedOption".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager AdvancedOption {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionManager(this._Provider, this._Path + this._Resolver + "advancedOption"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager AuthenticationManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManager(this._Provider, this._Path + this._Resolver + "authenticationManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager AutoStartManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AutoStartManager(this._Provider, this._Path + this._Resolver + "autoStartManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager CacheConfigurationManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager(this._Provider, this._Path + this._Resolver + "cacheConfigurationManager"); }
      }
      /// <summary>
      /// The member is CpuScheduler, the type is CpuSchedulerSystem and the segment is
      /// "cpuScheduler". ConfigInfo.HyperThread reaches a type nested inside this same
      /// CpuSchedulerSystem.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem CpuScheduler {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem(this._Provider, this._Path + this._Resolver + "cpuScheduler"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem DatastoreSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem(this._Provider, this._Path + this._Resolver + "datastoreSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem DateTimeSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem(this._Provider, this._Path + this._Resolver + "dateTimeSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem DiagnosticSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem(this._Provider, this._Path + this._Resolver + "diagnosticSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager EsxAgentHostManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.EsxAgentHostManager(this._Provider, this._Path + this._Resolver + "esxAgentHostManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem FirewallSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem(this._Provider, this._Path + this._Resolver + "firewallSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem HealthStatusSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HealthStatusSystem(this._Provider, this._Path + this._Resolver + "healthStatusSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager ImageConfigManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager(this._Provider, this._Path + this._Resolver + "imageConfigManager"); }
      }
      /// <summary>
      /// Declared after ImageConfigManager, but the order of members has no effect: each getter
      /// builds its path independently.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem BootDeviceSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem(this._Provider, this._Path + this._Resolver + "bootDeviceSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager IscsiManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager(this._Provider, this._Path + this._Resolver + "iscsiManager"); }
      }
      /// <summary>
      /// The member is MemoryManager, the type is MemoryManagerSystem and the segment is
      /// "memoryManager". Renaming either C# name leaves the path as it is.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem MemoryManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem(this._Provider, this._Path + this._Resolver + "memoryManager"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem NetworkSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem(this._Provider, this._Path + this._Resolver + "networkSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem PciPassthruSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruSystem(this._Provider, this._Path + this._Resolver + "pciPassthruSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem PowerSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem(this._Provider, this._Path + this._Resolver + "powerSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem ServiceSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem(this._Provider, this._Path + this._Resolver + "serviceSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem StorageSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem(this._Provider, this._Path + this._Resolver + "storageSystem"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager VirtualNicManager {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager(this._Provider, this._Path + this._Resolver + "virtualNicManager"); }
      }
      /// <summary>
      /// The member VmotionSystem maps to the type VMotionSystem, which uses different capitals.
      /// The segment "vmotionSystem" matches the member name, not the type name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem VmotionSystem {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem(this._Provider, this._Path + this._Resolver + "vmotionSystem"); }
      }
   }
   /// <summary>
   /// Like the other array containers, this offers only Length and ends its path in the resolver
   /// plus "length".
   /// </summary>
   public class ConfigManagerArray : global::VmomiSupport.PropertyContainer {
      public ConfigManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
