// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// A ManagedObject proxy with no data fields. Every getter calls the base InvokePropertyGet
   /// again, and ConfigurePolicy calls InvokeMethod, each with a descriptor from
   /// VmomiSupport.MetaTypes. Nothing read here is kept in this class between calls.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PowerSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Because this constructor is protected internal, only code in the same assembly or a
      /// subclass can construct a PowerSystem directly.
      /// </summary>
      protected internal PowerSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      public global::Vmomi.Host.PowerSystem.Capability GetCapability() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PropertyPath.Capability_);
         return (global::Vmomi.Host.PowerSystem.Capability)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("capability")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCapability(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PropertyPath.Capability_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Host.PowerSystem.Info GetInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PropertyPath.Info_);
         return (global::Vmomi.Host.PowerSystem.Info)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.PropertyPath.Info_);
      }
      /// <summary>
      /// Boxes key into a one-element object array and passes it with the ConfigurePolicy
      /// descriptor to InvokeMethod. The method returns nothing to the caller.
      /// </summary>
      public void ConfigurePolicy(int key) {
         object[] args = new object[] {key};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.ConfigurePolicy, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigurePolicy(int key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.PowerSystem.ConfigurePolicy, args);
      }
      /// <summary>
      /// Holds the list of available PowerPolicy entries. The list is not marked Optional, yet it
      /// starts null until set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Capability : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PowerSystem.Capability NewInstance() {
            return (global::Vmomi.Host.PowerSystem.Capability)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PowerSystem.Capability));
         }
         protected global::Vmomi.Host.PowerSystem.PowerPolicyArray mAvailablePolicy;
         [global::QuabeVia.FilteredAsAttribute("availablePolicy")]
         public global::Vmomi.Host.PowerSystem.PowerPolicyArray AvailablePolicy {
            get { return this.mAvailablePolicy; }
            set { this.mAvailablePolicy = value; }
         }
      }
      /// <summary>
      /// Carries one PowerPolicy under CurrentPolicy, which starts null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Info : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PowerSystem.Info NewInstance() {
            return (global::Vmomi.Host.PowerSystem.Info)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PowerSystem.Info));
         }
         protected global::Vmomi.Host.PowerSystem.PowerPolicy mCurrentPolicy;
         [global::QuabeVia.FilteredAsAttribute("currentPolicy")]
         public global::Vmomi.Host.PowerSystem.PowerPolicy CurrentPolicy {
            get { return this.mCurrentPolicy; }
            set { this.mCurrentPolicy = value; }
         }
      }
      /// <summary>
      /// Key is a plain int that defaults to 0. Name and Description start as empty strings, so
      /// none of these three fields reads null on a fresh instance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PowerPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.PowerSystem.PowerPolicy NewInstance() {
            return (global::Vmomi.Host.PowerSystem.PowerPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PowerSystem.PowerPolicy));
         }
         protected int mKey;
         protected string mName = "";
         protected string mDescription = "";
         [global::QuabeVia.FilteredAsAttribute("key")]
         public int Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      [System.Serializable]
      public class PowerPolicyArray : global::QuabeVia.ArrayObject {
         public PowerPolicyArray() {
         }
         public PowerPolicyArray(int capacity) : base(capacity) {
         }
         public PowerPolicyArray(global::Vmomi.Host.PowerSystem.PowerPolicy[] c) : base(c) {
         }
         public static implicit operator PowerPolicyArray(global::Vmomi.Host.PowerSystem.PowerPolicy[] rhs) {
            return new PowerPolicyArray(rhs);
         }
         public new global::Vmomi.Host.PowerSystem.PowerPolicy this[int index] {
            get { return (global::Vmomi.Host.PowerSystem.PowerPolicy)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.PowerSystem.PowerPolicy item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.PowerSystem.PowerPolicy val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.PowerSystem.PowerPolicy item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray rather than ArrayObject, because its elements are PowerSystem
   /// proxies, which are ManagedObjects.
   /// </summary>
   [System.Serializable]
   public class PowerSystemArray : global::QuabeVia.ManagedObjectArray {
      public PowerSystemArray() {
      }
      public PowerSystemArray(int capacity) : base(capacity) {
      }
      public PowerSystemArray(global::Vmomi.Host.PowerSystem[] c) : base(c) {
      }
      /// <summary>
      /// Copies any ICollection&lt;ManagedObject&gt; into an array with Enumerable.ToArray before
      /// calling base. A null collection throws ArgumentNullException there. Elements that are not
      /// PowerSystem are accepted here but make the indexer's cast throw InvalidCastException
      /// later.
      /// </summary>
      public PowerSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator PowerSystemArray(global::Vmomi.Host.PowerSystem[] rhs) {
         return new PowerSystemArray(rhs);
      }
      public new global::Vmomi.Host.PowerSystem this[int index] {
         get { return (global::Vmomi.Host.PowerSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PowerSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PowerSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PowerSystem item) {
         Remove((object)item);
      }
   }
}
