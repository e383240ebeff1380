// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Describes a virtual machine. It inherits from ManagedEntity, adds many method names and
   /// exposes property paths that lead into the Vm namespace's metadata classes. Getters build new
   /// objects on each read. The method names are fixed once, when the class is initialized.
   /// </summary>
   public class VirtualMachine : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      /// <summary>
      /// Set by a field initializer, which runs before the static constructor below builds its
      /// method-name provider from it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.VirtualMachine);
      /// <summary>
      /// Every field in this block starts as null and is assigned exactly once in the static
      /// constructor. A field added here but not assigned there stays null for the life of the
      /// process.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AcquireMksTicket = null;
      public static readonly global::QuabeVia.MethodName Clone = null;
      public static readonly global::QuabeVia.MethodName ConsolidateDisks = null;
      public static readonly global::QuabeVia.MethodName CreateSecondary = null;
      public static readonly global::QuabeVia.MethodName CreateSnapshot = null;
      public static readonly global::QuabeVia.MethodName Customize = null;
      public static readonly global::QuabeVia.MethodName DisableSecondary = null;
      public static readonly global::QuabeVia.MethodName EnableSecondary = null;
      public static readonly global::QuabeVia.MethodName ExportVm = null;
      public static readonly global::QuabeVia.MethodName ExtractOvfEnvironment = null;
      public static readonly global::QuabeVia.MethodName MakePrimary = null;
      public static readonly global::QuabeVia.MethodName MarkAsTemplate = null;
      public static readonly global::QuabeVia.MethodName MarkAsVirtualMachine = null;
      public static readonly global::QuabeVia.MethodName Migrate = null;
      public static readonly global::QuabeVia.MethodName MountToolsInstaller = null;
      public static readonly global::QuabeVia.MethodName PowerOff = null;
      public static readonly global::QuabeVia.MethodName PowerOn = null;
      public static readonly global::QuabeVia.MethodName QueryUnownedFiles = null;
      public static readonly global::QuabeVia.MethodName RebootGuest = null;
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public static readonly global::QuabeVia.MethodName RefreshStorageInfo = null;
      public static readonly global::QuabeVia.MethodName Relocate = null;
      public static readonly global::QuabeVia.MethodName Reset = null;
      public static readonly global::QuabeVia.MethodName RevertToCurrentSnapshot = null;
      public static readonly global::QuabeVia.MethodName SetScreenResolution = null;
      public static readonly global::QuabeVia.MethodName ShutdownGuest = null;
      public static readonly global::QuabeVia.MethodName StandbyGuest = null;
      public static readonly global::QuabeVia.MethodName StartRecording = null;
      public static readonly global::QuabeVia.MethodName StartReplaying = null;
      public static readonly global::QuabeVia.MethodName StopRecording = null;
      public static readonly global::QuabeVia.MethodName StopReplaying = null;
      public static readonly global::QuabeVia.MethodName Suspend = null;
      public static readonly global::QuabeVia.MethodName TerminateFaultTolerantVM = null;
      public static readonly global::QuabeVia.MethodName TurnOffFaultTolerance = null;
      public static readonly global::QuabeVia.MethodName UnmountToolsInstaller = null;
      public static readonly global::QuabeVia.MethodName Unregister = null;
      public static readonly global::QuabeVia.MethodName UpgradeTools = null;
      public static readonly global::QuabeVia.MethodName UpgradeVirtualHardware = null;
      public static readonly global::QuabeVia.MethodName Answer = null;
      public static readonly global::QuabeVia.MethodName RemoveAllSnapshots = null;
      /// <summary>
      /// Hands the provider type and path to ManagedEntity. The new object stores nothing else.
      /// </summary>
      public VirtualMachine(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the virtual machine server type to the base class whatever type was passed in.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path, so PropertyPath.Runtime's path is the resolver text followed by
      /// "runtime".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once before any static member of VirtualMachine is read or any instance is made. This
      /// ordering is what guarantees the method-name fields are no longer null when callers read
      /// them.
      /// </summary>
      static VirtualMachine() {
         // One provider serves every lookup below and is built on this class's own mirrored type.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AcquireMksTicket = mnp["AcquireMksTicket", "AcquireMksTicket"];
         Clone = mnp["Clone", "Clone"];
         ConsolidateDisks = mnp["ConsolidateDisks", "ConsolidateDisks"];
         CreateSecondary = mnp["CreateSecondary", "CreateSecondary"];
         CreateSnapshot = mnp["CreateSnapshot", "CreateSnapshot"];
         Customize = mnp["Customize", "Customize"];
         DisableSecondary = mnp["DisableSecondary", "DisableSecondary"];
         EnableSecondary = mnp["EnableSecondary", "EnableSecondary"];
         ExportVm = mnp["ExportVm", "ExportVm"];
         ExtractOvfEnvironment = mnp["ExtractOvfEnvironment", "ExtractOvfEnvironment"];
         MakePrimary = mnp["MakePrimary", "MakePrimary"];
         MarkAsTemplate = mnp["MarkAsTemplate", "MarkAsTemplate"];
         MarkAsVirtualMachine = mnp["MarkAsVirtualMachine", "MarkAsVirtualMachine"];
         Migrate = mnp["Migrate", "Migrate"];
         MountToolsInstaller = mnp["MountToolsInstaller", "MountToolsInstaller"];
         PowerOff = mnp["PowerOff", "PowerOff"];
         PowerOn = mnp["PowerOn", "PowerOn"];
         QueryUnownedFiles = mnp["QueryUnownedFiles", "QueryUnownedFiles"];
         RebootGuest = mnp["RebootGuest", "RebootGuest"];
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
         RefreshStorageInfo = mnp["RefreshStorageInfo", "RefreshStorageInfo"];
         Relocate = mnp["Relocate", "Relocate"];
         // A separate field from ListView.Reset. Each is filled from a provider built on its own
         // class's mirrored type.
         Reset = mnp["Reset", "Reset"];
         RevertToCurrentSnapshot = mnp["RevertToCurrentSnapshot", "RevertToCurrentSnapshot"];
         SetScreenResolution = mnp["SetScreenResolution", "SetScreenResolution"];
         ShutdownGuest = mnp["ShutdownGuest", "ShutdownGuest"];
         StandbyGuest = mnp["StandbyGuest", "StandbyGuest"];
         StartRecording = mnp["StartRecording", "StartRecording"];
         StartReplaying = mnp["StartReplaying", "StartReplaying"];
         StopRecording = mnp["StopRecording", "StopRecording"];
         StopReplaying = mnp["StopReplaying", "StopReplaying"];
         Suspend = mnp["Suspend", "Suspend"];
         TerminateFaultTolerantVM = mnp["TerminateFaultTolerantVM", "TerminateFaultTolerantVM"];
         TurnOffFaultTolerance = mnp["TurnOffFaultTolerance", "TurnOffFaultTolerance"];
         UnmountToolsInstaller = mnp["UnmountToolsInstaller", "UnmountToolsInstaller"];
         Unregister = mnp["Unregister", "Unregister"];
         UpgradeTools = mnp["UpgradeTools", "UpgradeTools"];
         UpgradeVirtualHardware = mnp["UpgradeVirtualHardware", "UpgradeVirtualHardware"];
         // Answer and RemoveAllSnapshots follow the alphabetical run above but are assigned the
         // same way, each once.
         Answer = mnp["Answer", "Answer"];
         RemoveAllSnapshots = mnp["RemoveAllSnapshots", "RemoveAllSnapshots"];
      }
      /// <summary>
      /// Returns a Vm.Capability metadata object, so the path can continue into its members from
      /// the "capability" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability Capability {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Capability(this._Provider, this._Path + this._Resolver + "capability"); }
      }
      /// <summary>
      /// Leads into Vm.ConfigInfo. Deeper members append further resolver and name pairs after
      /// "config".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigInfo(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// A container, so individual datastores are selected by its indexer rather than read as one
      /// value.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      /// <summary>
      /// Returns EnvironmentBrowser's metadata class, so its own members can be navigated below
      /// "environmentBrowser".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser EnvironmentBrowser {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser(this._Provider, this._Path + this._Resolver + "environmentBrowser"); }
      }
      /// <summary>
      /// Continues into Vm.GuestInfo from the "guest" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo Guest {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.GuestInfo(this._Provider, this._Path + this._Resolver + "guest"); }
      }
      /// <summary>
      /// A container for the VM's networks. Elements are picked through the array type's indexer.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.NetworkArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      /// <summary>
      /// Typed as ManagedEntity, so only ManagedEntity's members can be reached below "parentVApp".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity ParentVApp {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "parentVApp"); }
      }
      /// <summary>
      /// Reuses ResourceConfigSpec, the same class behind VirtualAppImportSpec.ResourcePoolSpec.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec ResourceConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "resourceConfig"); }
      }
      /// <summary>
      /// Leads into ResourcePool's metadata class under the "resourcePool" segment.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool ResourcePool {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "resourcePool"); }
      }
      /// <summary>
      /// Continues into Vm.RuntimeInfo. For a root object the path starts with the resolver text
      /// and "runtime".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo Runtime {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RuntimeInfo(this._Provider, this._Path + this._Resolver + "runtime"); }
      }
      /// <summary>
      /// Leads into Vm.SnapshotInfo under "snapshot".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotInfo Snapshot {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SnapshotInfo(this._Provider, this._Path + this._Resolver + "snapshot"); }
      }
      /// <summary>
      /// Leads into Vm.StorageInfo under "storage".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo Storage {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.StorageInfo(this._Provider, this._Path + this._Resolver + "storage"); }
      }
      /// <summary>
      /// Leads into Vm.Summary under "summary".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary Summary {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
      }
      /// <summary>
      /// A nested record type. No VirtualMachine getter returns it, so it is reached through its
      /// own PropertyPath root or constructor.
      /// </summary>
      public class MksTicket : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer class's MirroredType inside the nested class. GetMyType and
         /// the root below therefore use the MksTicket server type, not VirtualMachine's.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.VirtualMachine.MksTicket);
         public MksTicket(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Returns the nested mirrored type.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Hides the outer static PropertyPath inside this class and starts from an empty path.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MksTicket PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MksTicket(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CfgFile {
            // Like every member here, builds a new PropertyPath on each read and records the
            // value's CLR type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cfgFile", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Host {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "host", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Port {
            // Records int?, so a missing port reads as null rather than 0.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "port", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath SslThumbprint {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sslThumbprint", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Ticket {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ticket", typeof(string)); }
         }
      }
      /// <summary>
      /// Has only a length path and no indexer, so single elements cannot be addressed.
      /// </summary>
      public class MksTicketArray : global::VmomiSupport.PropertyContainer {
         public MksTicketArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Wraps a list of virtual machines. Elements are chosen through the indexer by the client
   /// object, and the count through Length.
   /// </summary>
   public class VirtualMachineArray : global::VmomiSupport.PropertyContainer {
      public VirtualMachineArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Passes the whole key to QK and appends the result directly to the container path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine this[global::Vmomi.VirtualMachine key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Built with the two-argument PropertyPath constructor, so no value type is recorded.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
