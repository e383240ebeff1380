// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for a PCI device record. ClassId, VendorId and DeviceId are typed short; Id,
   /// VendorName, ParentBridge and DeviceName are string.
   /// </summary>
   public class PciDevice : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.PciDevice);
      public PciDevice(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.PciDevice PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.PciDevice(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ClassId {
         // short is a signed 16-bit type with range -32768 to 32767. VendorId and DeviceId use the
         // same value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "classId", typeof(short)); }
      }
      public global::QuabeVia.PropertyPath VendorId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorId", typeof(short)); }
      }
      public global::QuabeVia.PropertyPath VendorName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vendorName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DeviceId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceId", typeof(short)); }
      }
      public global::QuabeVia.PropertyPath ParentBridge {
         // ParentBridge is a string leaf, not a PciDevice meta-type, so the path stops here
         // instead of leading into another device.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parentBridge", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DeviceName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
      }
   }
   /// <summary>
   /// Array companion exposing only the "length" path.
   /// </summary>
   public class PciDeviceArray : global::VmomiSupport.PropertyContainer {
      public PciDeviceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
