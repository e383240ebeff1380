// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Unlike Capability, most members here return further meta types rather than leaf paths, so
   /// chains can go deeper. For example, ConfigInfo.PropertyPath.Flags yields a FlagInfo whose path
   /// is the resolver text plus "flags". A member read on that FlagInfo then appends the resolver
   /// and its own name again.
   /// </summary>
   public class ConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// This class has its own static field, so GetMyType here reports the ConfigInfo server type
      /// rather than Capability's.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ConfigInfo);
      public ConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AdminDisabled {
         // A leaf typed bool?, so its recorded value type admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "adminDisabled", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo AuthenticationManagerInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationManagerInfo(this._Provider, this._Path + this._Resolver + "authenticationManagerInfo"); }
      }
      public global::QuabeVia.PropertyPath DatastorePrincipal {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "datastorePrincipal", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo DateTimeInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo(this._Provider, this._Path + this._Resolver + "dateTimeInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo FileSystemVolume {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo(this._Provider, this._Path + this._Resolver + "fileSystemVolume"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FlagInfo Flags {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FlagInfo(this._Provider, this._Path + this._Resolver + "flags"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo StorageDevice {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo(this._Provider, this._Path + this._Resolver + "storageDevice"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpmiInfo Ipmi {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpmiInfo(this._Provider, this._Path + this._Resolver + "ipmi"); }
      }
      /// <summary>
      /// Crosses out of the Host namespace: it returns the general Datastore meta type with the
      /// path segment "localSwapDatastore".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Datastore LocalSwapDatastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "localSwapDatastore"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkInfo(this._Provider, this._Path + this._Resolver + "network"); }
      }
      /// <summary>
      /// Returns an array container, so from here only Length can be addressed. That path ends in
      /// "pciPassthruInfo", the resolver, then "length".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfoArray PciPassthruInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciPassthruInfoArray(this._Provider, this._Path + this._Resolver + "pciPassthruInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AboutInfo Product {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AboutInfo(this._Provider, this._Path + this._Resolver + "product"); }
      }
      /// <summary>
      /// The returned type is nested under CpuSchedulerSystem, while the path segment is
      /// "hyperThread". Only the segment enters the path; where the type is declared does not.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo HyperThread {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.CpuSchedulerSystem.HyperThreadScheduleInfo(this._Provider, this._Path + this._Resolver + "hyperThread"); }
      }
   }
   public class ConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public ConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
