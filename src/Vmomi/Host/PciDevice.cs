// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// It holds string identifiers and names plus three 16-bit numeric ids, each under its wire
   /// name.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PciDevice : global::Vmomi.DynamicData {
      /// <summary>
      /// It is the same typed NewInstance pattern: DataObject.New by runtime type, then a cast to
      /// PciDevice.
      /// </summary>
      public static new global::Vmomi.Host.PciDevice NewInstance() {
         return (global::Vmomi.Host.PciDevice)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PciDevice));
      }
      protected string mId = "";
      /// <summary>
      /// ClassId, VendorId and DeviceId are signed 16-bit, so a raw id above 32767 reads as
      /// negative. Casting to ushort gives back 0 to 65535; for example, -25536 becomes 40000.
      /// </summary>
      protected short mClassId;
      protected short mVendorId;
      protected string mVendorName = "";
      protected short mDeviceId;
      /// <summary>
      /// This is the only string without an initializer, so ParentBridge reads null until set. Id,
      /// VendorName and DeviceName start as empty strings.
      /// </summary>
      protected string mParentBridge;
      protected string mDeviceName = "";
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("classId")]
      public short ClassId {
         get { return this.mClassId; }
         set { this.mClassId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendorId")]
      public short VendorId {
         get { return this.mVendorId; }
         set { this.mVendorId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vendorName")]
      public string VendorName {
         get { return this.mVendorName; }
         set { this.mVendorName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceId")]
      public short DeviceId {
         get { return this.mDeviceId; }
         set { this.mDeviceId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parentBridge")]
      [global::QuabeVia.OptionalAttribute()]
      public string ParentBridge {
         get { return this.mParentBridge; }
         set { this.mParentBridge = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("deviceName")]
      public string DeviceName {
         get { return this.mDeviceName; }
         set { this.mDeviceName = value; }
      }
   }
   /// <summary>
   /// The indexer casts each GetElement result to PciDevice and throws InvalidCastException for
   /// other types. The add and remove helpers cast to object to reach the base overloads.
   /// </summary>
   [System.Serializable]
   public class PciDeviceArray : global::QuabeVia.ArrayObject {
      public PciDeviceArray() {
      }
      public PciDeviceArray(int capacity) : base(capacity) {
      }
      public PciDeviceArray(global::Vmomi.Host.PciDevice[] c) : base(c) {
      }
      /// <summary>
      /// It lets a PciDevice[] be used directly where a PciDeviceArray is expected, building a new
      /// wrapper each time.
      /// </summary>
      public static implicit operator PciDeviceArray(global::Vmomi.Host.PciDevice[] rhs) {
         return new PciDeviceArray(rhs);
      }
      public new global::Vmomi.Host.PciDevice this[int index] {
         get { return (global::Vmomi.Host.PciDevice)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PciDevice item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PciDevice val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PciDevice item) {
         Remove((object)item);
      }
   }
}
