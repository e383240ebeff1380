// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Network derives from ManagedEntity, so every entity accessor works on it too. It adds the
   /// summary, host and vm properties, each with the same synchronous and handler-based pair.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Network : global::Vmomi.ManagedEntity {
      /// <summary>
      /// Returns the Network path type, so Network.PropertyPath reaches Summary_, Host and Vm. It
      /// hides the inherited static property of the same name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Network PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath; }
      }
      protected internal Network() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.Network.Summary GetSummary() {
         // The summary is read through the Summary_ path member and cast to the nested Summary
         // data type, and a null result stays null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_);
         return (global::Vmomi.Network.Summary)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      public global::Vmomi.HostSystemArray GetHost() {
         // The host list is cast to HostSystemArray and the vm list below to VirtualMachineArray.
         // A null result passes through either cast as null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Host);
         return (global::Vmomi.HostSystemArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("host")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetHost(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Host);
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      public global::Vmomi.VirtualMachineArray GetVm() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm);
         return (global::Vmomi.VirtualMachineArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("vm")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVm(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm);
      }
      /// <summary>
      /// Data object nested in Network. Name starts as an empty string, Network and IpPoolName
      /// start null and carry the optional attribute, and Accessible is a plain non-nullable bool.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         public static new global::Vmomi.Network.Summary NewInstance() {
            return (global::Vmomi.Network.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Network.Summary));
         }
         protected global::Vmomi.Network mNetwork;
         protected string mName = "";
         /// <summary>
         /// A plain bool defaults to false, so a Summary whose Accessible was never set reads as
         /// not accessible rather than unknown.
         /// </summary>
         protected bool mAccessible;
         protected string mIpPoolName;
         /// <summary>
         /// The property here is itself named Network. Writing its type fully qualified as
         /// global::Vmomi.Network keeps the enclosing type distinct from this member inside the
         /// nested class.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("network")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Network Network {
            get { return this.mNetwork; }
            set { this.mNetwork = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("accessible")]
         public bool Accessible {
            get { return this.mAccessible; }
            set { this.mAccessible = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("ipPoolName")]
         [global::QuabeVia.OptionalAttribute()]
         public string IpPoolName {
            get { return this.mIpPoolName; }
            set { this.mIpPoolName = value; }
         }
      }
   }
   [System.Serializable]
   public class NetworkArray : global::QuabeVia.ManagedObjectArray {
      public NetworkArray() {
      }
      public NetworkArray(int capacity) : base(capacity) {
      }
      public NetworkArray(global::Vmomi.Network[] c) : base(c) {
      }
      /// <summary>
      /// As in the other entity arrays, ToArray copies the collection, and a null collection throws
      /// ArgumentNullException. A non-Network element fails only when read through the typed
      /// indexer.
      /// </summary>
      public NetworkArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator NetworkArray(global::Vmomi.Network[] rhs) {
         return new NetworkArray(rhs);
      }
      public new global::Vmomi.Network this[int index] {
         get { return (global::Vmomi.Network)GetElement(index); }
      }
      public void Append(global::Vmomi.Network item) {
         // Casting to object routes the call to the base Append instead of recursing into this
         // typed overload. Insert and Remove use the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Network val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Network item) {
         Remove((object)item);
      }
   }
}
