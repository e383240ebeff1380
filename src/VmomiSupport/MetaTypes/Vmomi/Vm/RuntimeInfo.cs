// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   /// <summary>
   /// Path builder for the server's VM runtime info object. Each member getter returns a new object
   /// whose path is this object's path, then _Resolver, then the property's server name, so calls
   /// can be chained to name nested properties. Nothing is cached, so each call builds a fresh
   /// object.
   /// </summary>
   public class RuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The Vmomi type this builder mirrors; GetMyType returns it, and the static PropertyPath
      /// starts a root path with it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.RuntimeInfo);
      /// <summary>
      /// pt and pp go unchanged to DynamicData; member getters call this constructor with this
      /// object's _Provider and the extended path.
      /// </summary>
      public RuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a path at an empty root. For example,
      /// RuntimeInfo.PropertyPath.DasVmProtection.DasProtected builds _Resolver + "dasVmProtection"
      /// + _Resolver + "dasProtected", with _Resolver added before each name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Members whose value is an object return that object's typed builder, here HostSystem,
      /// rather than a leaf PropertyPath, so the caller can go on into its members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      /// <summary>
      /// Leaf members return a QuabeVia.PropertyPath carrying the .NET type of the value, here the
      /// VirtualMachine ConnectionState enum.
      /// </summary>
      public global::QuabeVia.PropertyPath ConnectionState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connectionState", typeof(global::Vmomi.VirtualMachine.ConnectionState)); }
      }
      public global::QuabeVia.PropertyPath PowerState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "powerState", typeof(global::Vmomi.VirtualMachine.PowerState)); }
      }
      public global::QuabeVia.PropertyPath FaultToleranceState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "faultToleranceState", typeof(global::Vmomi.VirtualMachine.FaultToleranceState)); }
      }
      public global::QuabeVia.PropertyPath ConsolidationNeeded {
         // Declared as bool?, while ToolsInstallerMounted below is plain bool; the type given here
         // is the value type the leaf reports, so it decides whether null is admitted.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "consolidationNeeded", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo.DasProtectionState DasVmProtection {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo.DasProtectionState(this._Provider, this._Path + this._Resolver + "dasVmProtection"); }
      }
      /// <summary>
      /// Array-valued properties get an array builder type instead of a leaf.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfoArray Device {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.DeviceRuntimeInfoArray(this._Provider, this._Path + this._Resolver + "device"); }
      }
      public global::QuabeVia.PropertyPath MaxCpuUsage {
         // The value types int? and long? on these counters likewise admit null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "maxCpuUsage", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath MemoryOverhead {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryOverhead", typeof(long?)); }
      }
      public global::QuabeVia.PropertyPath MinRequiredEVCModeKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "minRequiredEVCModeKey", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath NumMksConnections {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numMksConnections", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.QuestionInfo Question {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.QuestionInfo(this._Provider, this._Path + this._Resolver + "question"); }
      }
      public global::QuabeVia.PropertyPath RecordReplayState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "recordReplayState", typeof(global::Vmomi.VirtualMachine.RecordReplayState)); }
      }
      public global::QuabeVia.PropertyPath ToolsInstallerMounted {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toolsInstallerMounted", typeof(bool)); }
      }
      /// <summary>
      /// Nested builder for the object reached through DasVmProtection; it follows the same pattern
      /// as the outer class.
      /// </summary>
      public class DasProtectionState : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Inside this nested class this static field hides the outer MirroredType, so GetMyType
         /// here returns the nested Vmomi type, not RuntimeInfo's.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.RuntimeInfo.DasProtectionState);
         public DasProtectionState(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo.DasProtectionState PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo.DasProtectionState(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DasProtected {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "dasProtected", typeof(bool)); }
         }
      }
      /// <summary>
      /// Array builders derive from PropertyContainer, not DynamicData: they have no MirroredType,
      /// no GetMyType override and no static root, and they add only Length.
      /// </summary>
      public class DasProtectionStateArray : global::VmomiSupport.PropertyContainer {
         public DasProtectionStateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Unlike the leaf members, Length passes no value type to PropertyPath.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array form of RuntimeInfo, with the same shape as DasProtectionStateArray.
   /// </summary>
   public class RuntimeInfoArray : global::VmomiSupport.PropertyContainer {
      public RuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
