// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualNic : global::Vmomi.DynamicData {
      /// <summary>
      /// Factory hiding the base one: DataObject.New creates a VirtualNic and the result is cast
      /// back to it.
      /// </summary>
      public static new global::Vmomi.Host.VirtualNic NewInstance() {
         return (global::Vmomi.Host.VirtualNic)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualNic));
      }
      /// <summary>
      /// Device, Key and Portgroup default to the empty string, so they read "" rather than null on
      /// a new instance; Spec starts null.
      /// </summary>
      protected string mDevice = "";
      protected string mKey = "";
      protected string mPortgroup = "";
      protected global::Vmomi.Host.VirtualNic.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("device")]
      public string Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("key")]
      public string Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroup")]
      public string Portgroup {
         get { return this.mPortgroup; }
         set { this.mPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.VirtualNic.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         /// <summary>
         /// Each nested type has its own NewInstance and passes its own type to DataObject.New, so
         /// the object built matches the cast.
         /// </summary>
         public static new global::Vmomi.Host.VirtualNic.Config NewInstance() {
            return (global::Vmomi.Host.VirtualNic.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualNic.Config));
         }
         /// <summary>
         /// ChangeOperation and Device have no initializer and are Optional, so null means unset;
         /// Portgroup, the one member without Optional, starts as "".
         /// </summary>
         protected string mChangeOperation;
         protected string mDevice;
         protected string mPortgroup = "";
         /// <summary>
         /// Reuses the Specification class declared later in VirtualNic, the same type the outer
         /// Spec property holds.
         /// </summary>
         protected global::Vmomi.Host.VirtualNic.Specification mSpec;
         [global::QuabeVia.FilteredAsAttribute("changeOperation")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChangeOperation {
            get { return this.mChangeOperation; }
            set { this.mChangeOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("device")]
         [global::QuabeVia.OptionalAttribute()]
         public string Device {
            get { return this.mDevice; }
            set { this.mDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portgroup")]
         public string Portgroup {
            get { return this.mPortgroup; }
            set { this.mPortgroup = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualNic.Specification Spec {
            get { return this.mSpec; }
            set { this.mSpec = value; }
         }
      }
      /// <summary>
      /// Typed list of Config objects built on ArrayObject; each typed member casts and hands off
      /// to the base's object-based version.
      /// </summary>
      [System.Serializable]
      public class ConfigArray : global::QuabeVia.ArrayObject {
         public ConfigArray() {
         }
         public ConfigArray(int capacity) : base(capacity) {
         }
         public ConfigArray(global::Vmomi.Host.VirtualNic.Config[] c) : base(c) {
         }
         /// <summary>
         /// Converts a Config[] implicitly by wrapping it through the array constructor.
         /// </summary>
         public static implicit operator ConfigArray(global::Vmomi.Host.VirtualNic.Config[] rhs) {
            return new ConfigArray(rhs);
         }
         public new global::Vmomi.Host.VirtualNic.Config this[int index] {
            // The element comes back from GetElement as object and is cast to Config; a null
            // element reads as null, and an element of another type stored through the base class
            // would throw InvalidCastException here.
            get { return (global::Vmomi.Host.VirtualNic.Config)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.VirtualNic.Config item) {
            // The cast to object makes overload resolution pick the base Append(object); without
            // it the call would bind back to this method and recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.VirtualNic.Config val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.VirtualNic.Config item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VirtualNic.Specification NewInstance() {
            return (global::Vmomi.Host.VirtualNic.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualNic.Specification));
         }
         /// <summary>
         /// Every member of Specification is Optional and has no initializer, so a new instance
         /// reads null for all five, Mtu included.
         /// </summary>
         protected global::Vmomi.Host.IpConfig mIp;
         /// <summary>
         /// Mac and Portgroup are strings with no default, unlike the outer VirtualNic.Portgroup,
         /// which starts as "".
         /// </summary>
         protected string mMac;
         protected global::Vmomi.Dvs.PortConnection mDistributedVirtualPort;
         protected string mPortgroup;
         /// <summary>
         /// Nullable so that null can mean no MTU given; a plain int here would default to 0
         /// instead.
         /// </summary>
         protected int? mMtu;
         [global::QuabeVia.FilteredAsAttribute("ip")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.IpConfig Ip {
            get { return this.mIp; }
            set { this.mIp = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mac")]
         [global::QuabeVia.OptionalAttribute()]
         public string Mac {
            get { return this.mMac; }
            set { this.mMac = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedVirtualPort")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.PortConnection DistributedVirtualPort {
            get { return this.mDistributedVirtualPort; }
            set { this.mDistributedVirtualPort = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portgroup")]
         [global::QuabeVia.OptionalAttribute()]
         public string Portgroup {
            get { return this.mPortgroup; }
            set { this.mPortgroup = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("mtu")]
         [global::QuabeVia.OptionalAttribute()]
         public int? Mtu {
            get { return this.mMtu; }
            set { this.mMtu = value; }
         }
      }
   }
   [System.Serializable]
   public class VirtualNicArray : global::QuabeVia.ArrayObject {
      public VirtualNicArray() {
      }
      public VirtualNicArray(int capacity) : base(capacity) {
      }
      public VirtualNicArray(global::Vmomi.Host.VirtualNic[] c) : base(c) {
      }
      public static implicit operator VirtualNicArray(global::Vmomi.Host.VirtualNic[] rhs) {
         return new VirtualNicArray(rhs);
      }
      public new global::Vmomi.Host.VirtualNic this[int index] {
         // Casts each element to VirtualNic; there is no setter, so replacing an element takes
         // Remove and Insert.
         get { return (global::Vmomi.Host.VirtualNic)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.VirtualNic item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.VirtualNic val) {
         // No index check is made here; the base Insert decides what an out-of-range index does.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.VirtualNic item) {
         Remove((object)item);
      }
   }
}
