// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Most properties here return nodes, arrays or nested structures, so one StorageDeviceInfo root
   /// can reach deep paths; SoftwareInternetScsiEnabled is the only typed leaf.
   /// </summary>
   public class StorageDeviceInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.StorageDeviceInfo);
      public StorageDeviceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.StorageDeviceInfo(MirroredType, ""); }
      }
      /// <summary>
      /// HostBusAdapter and ScsiLun return array nodes whose path points at the whole collection;
      /// those array classes decide how elements are picked or counted.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapterArray HostBusAdapter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapterArray(this._Provider, this._Path + this._Resolver + "hostBusAdapter"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLunArray ScsiLun {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLunArray(this._Provider, this._Path + this._Resolver + "scsiLun"); }
      }
      /// <summary>
      /// Example: StorageDeviceInfo.PropertyPath.ScsiTopology yields the empty string + _Resolver +
      /// "scsiTopology", and every getter called on the result extends that string.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology ScsiTopology {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology(this._Provider, this._Path + this._Resolver + "scsiTopology"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo MultipathInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathInfo(this._Provider, this._Path + this._Resolver + "multipathInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology PlugStoreTopology {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PlugStoreTopology(this._Provider, this._Path + this._Resolver + "plugStoreTopology"); }
      }
      /// <summary>
      /// Typed as bool, and the only value type this class records.
      /// </summary>
      public global::QuabeVia.PropertyPath SoftwareInternetScsiEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "softwareInternetScsiEnabled", typeof(bool)); }
      }
   }
   /// <summary>
   /// Exposes Length only, with no indexer.
   /// </summary>
   public class StorageDeviceInfoArray : global::VmomiSupport.PropertyContainer {
      public StorageDeviceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
