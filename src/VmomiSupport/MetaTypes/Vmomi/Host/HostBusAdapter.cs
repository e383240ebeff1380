// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Base meta type for host bus adapters, with four string members. InternetScsiHba derives from
   /// it, so the same getters also apply to iSCSI adapter paths.
   /// </summary>
   public class HostBusAdapter : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.HostBusAdapter);
      public HostBusAdapter(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // The key string is also what HostBusAdapterArray and InternetScsiHbaArray use to select
         // an element.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Device {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "device", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Model {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "model", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Pci {
         // Typed as string, like the other three members here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pci", typeof(string)); }
      }
   }
   /// <summary>
   /// Adapter list that, unlike most arrays in these types, can also select a single element.
   /// </summary>
   public class HostBusAdapterArray : global::VmomiSupport.PropertyContainer {
      public HostBusAdapterArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter this[global::Vmomi.Host.HostBusAdapter key] {
         // Selects one adapter by key.Key, appending QK's result to _Path without _Resolver.
         // key.Key is read before QK runs, so a null key throws NullReferenceException.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
