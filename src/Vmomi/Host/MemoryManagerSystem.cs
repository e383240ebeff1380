// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// This proxy reads two properties through the inherited InvokePropertyGet and sends two
   /// reconfigure operations through InvokeMethod, each in a blocking and an Async form. The nested
   /// Info types are what the getters cast to, and the Spec type is what one reconfigure call
   /// sends.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MemoryManagerSystem : global::QuabeVia.ManagedObject {
      protected internal MemoryManagerSystem() {
      }
      /// <summary>
      /// The blocking getter casts the object from InvokePropertyGet to
      /// ServiceConsoleReservationInfo. A null result casts to null without error, while an object
      /// of another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("consoleReservationInfo")]
      public global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo GetConsoleReservationInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.ConsoleReservationInfo);
         return (global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo)rv;
      }
      /// <summary>
      /// No cast happens in the Async form; the PropertyInvocation is returned as InvokePropertyGet
      /// gives it, with the handler passed alongside the property path.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("consoleReservationInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConsoleReservationInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.ConsoleReservationInfo);
      }
      /// <summary>
      /// This getter uses the PropertyPath member VirtualMachineReservationInfo_, with its trailing
      /// underscore, but casts to the nested VirtualMachineReservationInfo class. Pointing the path
      /// at a property of another type would make the cast throw.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("virtualMachineReservationInfo")]
      public global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo GetVirtualMachineReservationInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.VirtualMachineReservationInfo_);
         return (global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("virtualMachineReservationInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVirtualMachineReservationInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.PropertyPath.VirtualMachineReservationInfo_);
      }
      /// <summary>
      /// cfgBytes is boxed as a long into the argument array. No range check is made here, so a
      /// negative or very large value is passed to InvokeMethod unchanged.
      /// </summary>
      public void ReconfigureServiceConsoleReservation(long cfgBytes) {
         object[] args = new object[] {cfgBytes};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ReconfigureServiceConsoleReservation, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReconfigureServiceConsoleReservation(long cfgBytes, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {cfgBytes};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ReconfigureServiceConsoleReservation, args);
      }
      /// <summary>
      /// The spec is sent as one object, and both of its members are Optional. A spec with only one
      /// member set therefore travels with the other still null.
      /// </summary>
      public void ReconfigureVirtualMachineReservation(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ReconfigureVirtualMachineReservation, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ReconfigureVirtualMachineReservation(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ReconfigureVirtualMachineReservation, args);
      }
      /// <summary>
      /// This type holds two separate long values, a configured one and a current one as their
      /// names say. Both are non-nullable and read 0 on a fresh instance, so 0 cannot be told apart
      /// from never set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ServiceConsoleReservationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo NewInstance() {
            return (global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo));
         }
         protected long mServiceConsoleReservedCfg;
         protected long mServiceConsoleReserved;
         [global::QuabeVia.FilteredAsAttribute("serviceConsoleReservedCfg")]
         public long ServiceConsoleReservedCfg {
            get { return this.mServiceConsoleReservedCfg; }
            set { this.mServiceConsoleReservedCfg = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("serviceConsoleReserved")]
         public long ServiceConsoleReserved {
            get { return this.mServiceConsoleReserved; }
            set { this.mServiceConsoleReserved = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VirtualMachineReservationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo NewInstance() {
            return (global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo));
         }
         /// <summary>
         /// VirtualMachineReserved is a plain long that defaults to 0, unlike the nullable member
         /// of the same name in VirtualMachineReservationSpec.
         /// </summary>
         protected long mVirtualMachineReserved;
         /// <summary>
         /// The trailing underscore is needed because C# forbids a member and a nested type of one
         /// class from sharing a name, and the nested enum below already uses AllocationPolicy. The
         /// property stays a string that starts empty, and nothing here checks it against the enum.
         /// </summary>
         protected string mAllocationPolicy_ = "";
         [global::QuabeVia.FilteredAsAttribute("virtualMachineReserved")]
         public long VirtualMachineReserved {
            get { return this.mVirtualMachineReserved; }
            set { this.mVirtualMachineReserved = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("allocationPolicy")]
         public string AllocationPolicy_ {
            get { return this.mAllocationPolicy_; }
            set { this.mAllocationPolicy_ = value; }
         }
         /// <summary>
         /// The enum lists the policy values as identifiers. To fill the string property from it,
         /// AllocationPolicy.swapSome.ToString() yields the text "swapSome".
         /// </summary>
         public enum AllocationPolicy {
            swapMost,
            swapNone,
            swapSome,
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class VirtualMachineReservationSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec NewInstance() {
            return (global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec));
         }
         protected long? mVirtualMachineReserved;
         protected string mAllocationPolicy;
         [global::QuabeVia.FilteredAsAttribute("virtualMachineReserved")]
         [global::QuabeVia.OptionalAttribute()]
         public long? VirtualMachineReserved {
            get { return this.mVirtualMachineReserved; }
            set { this.mVirtualMachineReserved = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("allocationPolicy")]
         [global::QuabeVia.OptionalAttribute()]
         public string AllocationPolicy {
            get { return this.mAllocationPolicy; }
            set { this.mAllocationPolicy = value; }
         }
      }
   }
   /// <summary>
   /// This is a typed wrapper over ManagedObjectArray for MemoryManagerSystem. The ICollection
   /// constructor copies the collection with Enumerable.ToArray and does no type check, so a
   /// foreign element only fails when the indexer casts it on read.
   /// </summary>
   [System.Serializable]
   public class MemoryManagerSystemArray : global::QuabeVia.ManagedObjectArray {
      public MemoryManagerSystemArray() {
      }
      public MemoryManagerSystemArray(int capacity) : base(capacity) {
      }
      public MemoryManagerSystemArray(global::Vmomi.Host.MemoryManagerSystem[] c) : base(c) {
      }
      public MemoryManagerSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator MemoryManagerSystemArray(global::Vmomi.Host.MemoryManagerSystem[] rhs) {
         return new MemoryManagerSystemArray(rhs);
      }
      public new global::Vmomi.Host.MemoryManagerSystem this[int index] {
         get { return (global::Vmomi.Host.MemoryManagerSystem)GetElement(index); }
      }
      /// <summary>
      /// Casting to object selects the base Append. Dropping the cast would make this method call
      /// itself, and Insert and Remove below depend on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Host.MemoryManagerSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.MemoryManagerSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.MemoryManagerSystem item) {
         Remove((object)item);
      }
   }
}
