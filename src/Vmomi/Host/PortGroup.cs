// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds a VirtualSwitch, a NetworkPolicy under ComputedPolicy and a Specification. Vswitch is
   /// marked Optional. ComputedPolicy and Spec are not marked Optional, but all three fields start
   /// null and nothing here enforces that they are set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PortGroup : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds the instance through DataObject.New and casts the result down. A result of another
      /// type throws InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Host.PortGroup NewInstance() {
         return (global::Vmomi.Host.PortGroup)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PortGroup));
      }
      protected global::Vmomi.Host.VirtualSwitch mVswitch;
      protected global::Vmomi.Host.NetworkPolicy mComputedPolicy;
      protected global::Vmomi.Host.PortGroup.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("vswitch")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.VirtualSwitch Vswitch {
         get { return this.mVswitch; }
         set { this.mVswitch = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("computedPolicy")]
      public global::Vmomi.Host.NetworkPolicy ComputedPolicy {
         get { return this.mComputedPolicy; }
         set { this.mComputedPolicy = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.PortGroup.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      /// <summary>
      /// Pairs a ChangeOperation string with a Specification, and both are optional.
      /// ChangeOperation has no "" initializer, so unlike the required strings in Specification it
      /// starts null. Callers must test for null rather than for an empty string.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PortGroup.Config NewInstance() {
            return (global::Vmomi.Host.PortGroup.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PortGroup.Config));
         }
         protected string mChangeOperation;
         protected global::Vmomi.Host.PortGroup.Specification mSpec;
         [global::QuabeVia.FilteredAsAttribute("changeOperation")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChangeOperation {
            get { return this.mChangeOperation; }
            set { this.mChangeOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PortGroup.Specification Spec {
            get { return this.mSpec; }
            set { this.mSpec = value; }
         }
      }
      /// <summary>
      /// Declared inside PortGroup, so outside code names it PortGroup.ConfigArray. PortGroupArray
      /// below, by contrast, sits directly in the namespace.
      /// </summary>
      [System.Serializable]
      public class ConfigArray : global::QuabeVia.ArrayObject {
         public ConfigArray() {
         }
         public ConfigArray(int capacity) : base(capacity) {
         }
         public ConfigArray(global::Vmomi.Host.PortGroup.Config[] c) : base(c) {
         }
         public static implicit operator ConfigArray(global::Vmomi.Host.PortGroup.Config[] rhs) {
            return new ConfigArray(rhs);
         }
         public new global::Vmomi.Host.PortGroup.Config this[int index] {
            get { return (global::Vmomi.Host.PortGroup.Config)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PortGroup.Config item) {
            // The cast to object makes this call reach the base Append. Without the cast, overload
            // resolution would call this method again.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PortGroup.Config val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PortGroup.Config item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Name and VswitchName start as empty strings. Policy starts null. VlanId is a plain int, so
      /// it cannot be left out: a fresh spec always reads VlanId 0 until it is set, unlike the int?
      /// fields used elsewhere.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PortGroup.Specification NewInstance() {
            return (global::Vmomi.Host.PortGroup.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PortGroup.Specification));
         }
         protected string mName = "";
         protected int mVlanId;
         protected string mVswitchName = "";
         protected global::Vmomi.Host.NetworkPolicy mPolicy;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vlanId")]
         public int VlanId {
            get { return this.mVlanId; }
            set { this.mVlanId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vswitchName")]
         public string VswitchName {
            get { return this.mVswitchName; }
            set { this.mVswitchName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("policy")]
         public global::Vmomi.Host.NetworkPolicy Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
      }
   }
   /// <summary>
   /// Typed array of PortGroup at namespace level. Reading through the indexer casts each stored
   /// element and throws InvalidCastException on any element that is not a PortGroup.
   /// </summary>
   [System.Serializable]
   public class PortGroupArray : global::QuabeVia.ArrayObject {
      public PortGroupArray() {
      }
      public PortGroupArray(int capacity) : base(capacity) {
      }
      public PortGroupArray(global::Vmomi.Host.PortGroup[] c) : base(c) {
      }
      public static implicit operator PortGroupArray(global::Vmomi.Host.PortGroup[] rhs) {
         return new PortGroupArray(rhs);
      }
      public new global::Vmomi.Host.PortGroup this[int index] {
         get { return (global::Vmomi.Host.PortGroup)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PortGroup item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PortGroup val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PortGroup item) {
         Remove((object)item);
      }
   }
}
