// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Plain data holder: each member is a protected field behind a pass-through property, so
   /// nothing here validates DvsUuid, DvsName, Pnic or Spec or links them to each other. Any rule
   /// between these members belongs to the code that fills them.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HostProxySwitch : global::Vmomi.DynamicData {
      /// <summary>
      /// The 'new' modifier hides the inherited NewInstance, so a call made through this class is
      /// typed as HostProxySwitch. It asks DataObject.New for an instance of this exact type and
      /// casts the result. If anything of another type comes back, the cast throws
      /// InvalidCastException.
      /// </summary>
      public static new global::Vmomi.Host.HostProxySwitch NewInstance() {
         return (global::Vmomi.Host.HostProxySwitch)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HostProxySwitch));
      }
      /// <summary>
      /// Required strings start as the empty string, not null, so a fresh instance reads DvsUuid
      /// and DvsName as "" until they are set.
      /// </summary>
      protected string mDvsUuid = "";
      protected string mDvsName = "";
      /// <summary>
      /// Pnic carries the Optional marker and has no initializer, so null stands for an absent
      /// list.
      /// </summary>
      protected global::Vmomi.Host.PhysicalNicArray mPnic;
      /// <summary>
      /// Spec has no Optional marker, yet like Pnic it has no initializer. It reads null until a
      /// caller assigns it.
      /// </summary>
      protected global::Vmomi.Host.HostProxySwitch.Specification mSpec;
      [global::QuabeVia.FilteredAsAttribute("dvsUuid")]
      public string DvsUuid {
         get { return this.mDvsUuid; }
         set { this.mDvsUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dvsName")]
      public string DvsName {
         get { return this.mDvsName; }
         set { this.mDvsName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("pnic")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.PhysicalNicArray Pnic {
         get { return this.mPnic; }
         set { this.mPnic = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spec")]
      public global::Vmomi.Host.HostProxySwitch.Specification Spec {
         get { return this.mSpec; }
         set { this.mSpec = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Config : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.HostProxySwitch.Config NewInstance() {
            return (global::Vmomi.Host.HostProxySwitch.Config)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HostProxySwitch.Config));
         }
         protected string mChangeOperation;
         protected string mUuid = "";
         protected global::Vmomi.Host.HostProxySwitch.Specification mSpec;
         [global::QuabeVia.FilteredAsAttribute("changeOperation")]
         [global::QuabeVia.OptionalAttribute()]
         public string ChangeOperation {
            get { return this.mChangeOperation; }
            set { this.mChangeOperation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uuid")]
         public string Uuid {
            get { return this.mUuid; }
            set { this.mUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.HostProxySwitch.Specification Spec {
            get { return this.mSpec; }
            set { this.mSpec = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject; the other array classes in these files repeat its shape.
      /// The typed Append, Insert and Remove cast their argument to object. That makes overload
      /// resolution pick the base's untyped member; without the cast each method would call itself
      /// again and recurse until the stack overflows.
      /// </summary>
      [System.Serializable]
      public class ConfigArray : global::QuabeVia.ArrayObject {
         public ConfigArray() {
         }
         public ConfigArray(int capacity) : base(capacity) {
         }
         public ConfigArray(global::Vmomi.Host.HostProxySwitch.Config[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain Config[] be used wherever a ConfigArray is expected. The array, including
         /// a null one, is handed unchanged to the base constructor.
         /// </summary>
         public static implicit operator ConfigArray(global::Vmomi.Host.HostProxySwitch.Config[] rhs) {
            return new ConfigArray(rhs);
         }
         /// <summary>
         /// Read-only typed view. The result of GetElement is cast to Config, so an element of
         /// another type stored through the untyped Append or Insert makes this getter throw
         /// InvalidCastException.
         /// </summary>
         public new global::Vmomi.Host.HostProxySwitch.Config this[int index] {
            get { return (global::Vmomi.Host.HostProxySwitch.Config)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.HostProxySwitch.Config item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.HostProxySwitch.Config val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.HostProxySwitch.Config item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Specification : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.HostProxySwitch.Specification NewInstance() {
            return (global::Vmomi.Host.HostProxySwitch.Specification)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.HostProxySwitch.Specification));
         }
         protected global::Vmomi.Dvs.HostMember.Backing mBacking;
         [global::QuabeVia.FilteredAsAttribute("backing")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.HostMember.Backing Backing {
            get { return this.mBacking; }
            set { this.mBacking = value; }
         }
      }
   }
   /// <summary>
   /// The same typed wrapper as ConfigArray, over HostProxySwitch elements. Its indexer likewise
   /// throws InvalidCastException on an element of another type.
   /// </summary>
   [System.Serializable]
   public class HostProxySwitchArray : global::QuabeVia.ArrayObject {
      public HostProxySwitchArray() {
      }
      public HostProxySwitchArray(int capacity) : base(capacity) {
      }
      public HostProxySwitchArray(global::Vmomi.Host.HostProxySwitch[] c) : base(c) {
      }
      public static implicit operator HostProxySwitchArray(global::Vmomi.Host.HostProxySwitch[] rhs) {
         return new HostProxySwitchArray(rhs);
      }
      public new global::Vmomi.Host.HostProxySwitch this[int index] {
         get { return (global::Vmomi.Host.HostProxySwitch)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.HostProxySwitch item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.HostProxySwitch val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.HostProxySwitch item) {
         Remove((object)item);
      }
   }
}
