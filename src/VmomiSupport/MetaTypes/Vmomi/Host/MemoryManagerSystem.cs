// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Managed-object descriptor with two method handles and two property getters. Each getter leads
   /// into one of the nested reservation descriptors. The third nested type,
   /// VirtualMachineReservationSpec, is not reached by any getter here.
   /// </summary>
   public class MemoryManagerSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.MemoryManagerSystem);
      /// <summary>
      /// Null until the static constructor assigns it. The field is readonly, so no other code can
      /// change it afterwards.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ReconfigureServiceConsoleReservation = null;
      public static readonly global::QuabeVia.MethodName ReconfigureVirtualMachineReservation = null;
      public MemoryManagerSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem(MirroredType, ""); }
      }
      /// <summary>
      /// C# runs this constructor before either handle is first read. MirroredType is set by then
      /// because static initializers run before the body.
      /// </summary>
      static MemoryManagerSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Both arguments name the same method. Each result goes to the field of the same name.
         ReconfigureServiceConsoleReservation = mnp["ReconfigureServiceConsoleReservation", "ReconfigureServiceConsoleReservation"];
         ReconfigureVirtualMachineReservation = mnp["ReconfigureVirtualMachineReservation", "ReconfigureVirtualMachineReservation"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo ConsoleReservationInfo {
         // Returns the nested ServiceConsoleReservationInfo descriptor rooted at
         // "consoleReservationInfo". Its getters then append their own names.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo(this._Provider, this._Path + this._Resolver + "consoleReservationInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo VirtualMachineReservationInfo_ {
         // The underscore is required because a C# class cannot declare a member with the same
         // name as its nested class VirtualMachineReservationInfo. The wire name
         // "virtualMachineReservationInfo" is unchanged.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo(this._Provider, this._Path + this._Resolver + "virtualMachineReservationInfo"); }
      }
      /// <summary>
      /// Its two leaves share the long type hint and differ only in wire name:
      /// "serviceConsoleReservedCfg" and "serviceConsoleReserved".
      /// </summary>
      public class ServiceConsoleReservationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo);
         public ServiceConsoleReservationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.ServiceConsoleReservationInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ServiceConsoleReservedCfg {
            // Plain long, not long?, so this hint carries no null case.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "serviceConsoleReservedCfg", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath ServiceConsoleReserved {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "serviceConsoleReserved", typeof(long)); }
         }
      }
      public class ServiceConsoleReservationInfoArray : global::VmomiSupport.PropertyContainer {
         public ServiceConsoleReservationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length takes no type hint. Every element container in this file follows the same
            // rule.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Info and Spec expose the same two wire names, but their type hints and property names
      /// differ, as noted on their getters.
      /// </summary>
      public class VirtualMachineReservationInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo);
         public VirtualMachineReservationInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VirtualMachineReserved {
            // A plain long here, whereas the Spec class types the same wire name as long?. Which
            // hint attaches depends on the descriptor class the path starts from.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualMachineReserved", typeof(long)); }
         }
         public global::QuabeVia.PropertyPath AllocationPolicy_ {
            // Named AllocationPolicy_ here but AllocationPolicy in the Spec class. Both map to the
            // wire name "allocationPolicy".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allocationPolicy", typeof(string)); }
         }
      }
      public class VirtualMachineReservationInfoArray : global::VmomiSupport.PropertyContainer {
         public VirtualMachineReservationInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Not reachable from any getter in MemoryManagerSystem. A path into it starts at its static
      /// PropertyPath root.
      /// </summary>
      public class VirtualMachineReservationSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec);
         public VirtualMachineReservationSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem.VirtualMachineReservationSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VirtualMachineReserved {
            // Nullable long, unlike the Info class, so a spec path can describe an unset
            // reservation.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "virtualMachineReserved", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath AllocationPolicy {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allocationPolicy", typeof(string)); }
         }
      }
      public class VirtualMachineReservationSpecArray : global::VmomiSupport.PropertyContainer {
         public VirtualMachineReservationSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class MemoryManagerSystemArray : global::VmomiSupport.PropertyContainer {
      public MemoryManagerSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem this[global::Vmomi.Host.MemoryManagerSystem key] {
         // The element path is the container path followed by QK(key), with no resolver inserted.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MemoryManagerSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
