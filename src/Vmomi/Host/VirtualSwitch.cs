// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualSwitch : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory: DataObject.New builds a VirtualSwitch and the result is cast back, hiding
      /// the base NewInstance.
      /// </summary>
      public static new global::Vmomi.Host.VirtualSwitch NewInstance() {
         return (global::Vmomi.Host.VirtualSwitch)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch));
      }
      /// <summary>
      /// Name starts as "" and NumPorts as 0; the Optional members Mtu, Portgroup and Pnic start
      /// null, as does the required Spec.
      /// </summary>
      protected string mName = "";
      protected int mNumPorts;
      /// <summary>
      /// Nullable so an unset MTU is null rather than 0; NumPorts is a plain int, so it always has
      /// a value.
      /// </summary>
      protected int? mMtu;
      /// <summary>
      /// Both arrays are Optional and start null, so code reading Portgroup or Pnic must handle
      /// null as well as an empty array.
      /// </summary>
      protected global::Vmomi.Host.PortGroupArray mPortgroup;
      protected global::Vmomi.Host.PhysicalNicArray mPnic;
      protected global::Vmomi.Host.VirtualSwitch.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("numPorts")]
      public int NumPorts {
         get { return this.mNumPorts; }
         set { this.mNumPorts = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mtu")]
      [global::QuabeVia.OptionalAttribute()]
      public int? Mtu {
         get { return this.mMtu; }
         set { this.mMtu = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroup")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PortGroupArray Portgroup {
         get { return this.mPortgroup; }
         set { this.mPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNicArray Pnic {
         get { return this.mPnic; }
         set { this.mPnic = value; }
      }
      /// <summary>
      /// Spec has no Optional attribute but still starts null; nothing in this class fills it, so
      /// the caller must set it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.VirtualSwitch.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      /// <summary>
      /// Base class with no members of its own; AutoBridge, BondBridge and SimpleBridge derive from
      /// it, and Specification.Bridge is typed as this base so any of them can be stored there.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Bridge : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VirtualSwitch.Bridge NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.Bridge)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.Bridge));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AutoBridge : global::Vmomi.Host.VirtualSwitch.Bridge {
         /// <summary>
         /// Hides Bridge.NewInstance with new so that AutoBridge.NewInstance returns an AutoBridge;
         /// without it, the call would resolve to the inherited factory and build a plain Bridge.
         /// </summary>
         public static new global::Vmomi.Host.VirtualSwitch.AutoBridge NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.AutoBridge)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.AutoBridge));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BondBridge : global::Vmomi.Host.VirtualSwitch.Bridge {
         public static new global::Vmomi.Host.VirtualSwitch.BondBridge NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.BondBridge)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.BondBridge));
         }
         /// <summary>
         /// BondBridge keeps a list of device names in a StringArray that starts null, while
         /// SimpleBridge keeps a single name.
         /// </summary>
         protected global::QuabeVia.StringArray mNicDevice;
         [global::QuabeVia.FilteredAsAttribute("nicDevice")]
         public global::QuabeVia.StringArray NicDevice {
            get { return this.mNicDevice; }
            set { this.mNicDevice = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SimpleBridge : global::Vmomi.Host.VirtualSwitch.Bridge {
         public static new global::Vmomi.Host.VirtualSwitch.SimpleBridge NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.SimpleBridge)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.SimpleBridge));
         }
         /// <summary>
         /// A single device name, defaulting to "" so NicDevice never reads null on a new
         /// SimpleBridge.
         /// </summary>
         protected string mNicDevice = "";
         [global::QuabeVia.FilteredAsAttribute("nicDevice")]
         public string NicDevice {
            get { return this.mNicDevice; }
            set { this.mNicDevice = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VirtualSwitch.Config NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.Config));
         }
         /// <summary>
         /// ChangeOperation is Optional and starts null; Name is required and starts as ""; Spec is
         /// Optional and starts null.
         /// </summary>
         protected string mChangeOperation;
         protected string mName = "";
         /// <summary>
         /// Same Specification type as VirtualSwitch.Spec, so a spec read from a switch can be
         /// assigned to a Config.
         /// </summary>
         protected global::Vmomi.Host.VirtualSwitch.Specification mSpec;
         [global::QuabeVia.FilteredAsAttribute("changeOperation")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChangeOperation {
            get { return this.mChangeOperation; }
            set { this.mChangeOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualSwitch.Specification Spec {
            get { return this.mSpec; }
            set { this.mSpec = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject for Config items; it adds no storage, and every typed
      /// member casts to or from object and calls the base.
      /// </summary>
      [System.Serializable]
      public class ConfigArray : global::QuabeVia.ArrayObject {
         public ConfigArray() {
         }
         public ConfigArray(int capacity) : base(capacity) {
         }
         public ConfigArray(global::Vmomi.Host.VirtualSwitch.Config[] c) : base(c) {
         }
         public static implicit operator ConfigArray(global::Vmomi.Host.VirtualSwitch.Config[] rhs) {
            return new ConfigArray(rhs);
         }
         public new global::Vmomi.Host.VirtualSwitch.Config this[int index] {
            // Returns the element at index cast to Config; an element of another type throws
            // InvalidCastException at this cast.
            get { return (global::Vmomi.Host.VirtualSwitch.Config)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.VirtualSwitch.Config item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.VirtualSwitch.Config val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.VirtualSwitch.Config item) {
            // The object cast picks the base Remove(object), which decides how the item is
            // matched.
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VirtualSwitch.Specification NewInstance() {
            return (global::Vmomi.Host.VirtualSwitch.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualSwitch.Specification));
         }
         /// <summary>
         /// NumPorts has no Optional attribute and defaults to 0; the other three members are
         /// Optional and start null.
         /// </summary>
         protected int mNumPorts;
         /// <summary>
         /// Typed as the base Bridge, so it can hold an AutoBridge, BondBridge or SimpleBridge;
         /// reaching NicDevice needs a cast to BondBridge or SimpleBridge.
         /// </summary>
         protected global::Vmomi.Host.VirtualSwitch.Bridge mBridge;
         protected global::Vmomi.Host.NetworkPolicy mPolicy;
         /// <summary>
         /// VirtualSwitch and its Specification each carry an Mtu; the two fields are separate, and
         /// nothing here keeps them equal.
         /// </summary>
         protected int? mMtu;
         [global::QuabeVia.FilteredAsAttribute("numPorts")]
         public int NumPorts {
            get { return this.mNumPorts; }
            set { this.mNumPorts = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("bridge")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualSwitch.Bridge Bridge {
            get { return this.mBridge; }
            set { this.mBridge = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.NetworkPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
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
   public class VirtualSwitchArray : global::QuabeVia.ArrayObject {
      public VirtualSwitchArray() {
      }
      public VirtualSwitchArray(int capacity) : base(capacity) {
      }
      public VirtualSwitchArray(global::Vmomi.Host.VirtualSwitch[] c) : base(c) {
      }
      /// <summary>
      /// Implicit conversion from VirtualSwitch[] that wraps the array through the array
      /// constructor.
      /// </summary>
      public static implicit operator VirtualSwitchArray(global::Vmomi.Host.VirtualSwitch[] rhs) {
         return new VirtualSwitchArray(rhs);
      }
      public new global::Vmomi.Host.VirtualSwitch this[int index] {
         // Casts the element to VirtualSwitch; no setter is declared.
         get { return (global::Vmomi.Host.VirtualSwitch)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.VirtualSwitch item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.VirtualSwitch val) {
         // Forwards to the base Insert(int, object); no index check is made here.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.VirtualSwitch item) {
         Remove((object)item);
      }
   }
}
