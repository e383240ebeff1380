#pragma warning disable 1591
namespace VmomiSupport.MetaTypes.Eam.Issue {
   /// <summary>
   /// Path container for a VibInvalidFormat array. It adds no state; _Provider and _Path come from
   /// PropertyContainer.
   /// </summary>
   public class VibInvalidFormatArray : VmomiSupport.PropertyContainer {
      public VibInvalidFormatArray(System.Type pt, string pp) : base(pt, pp) {}
      /// <summary>
      /// Selects one element by appending QK(key.Key) directly to the array's path, with no
      /// _Resolver in between. The new VibInvalidFormat starts from that longer path.
      /// </summary>
      public VibInvalidFormat this[global::Eam.Issue.VibInvalidFormat key] {
         get { return new VibInvalidFormat(_Provider, _Path + QK(key.Key)); }
      }
      /// <summary>
      /// Names the array's length as a child path: the current path, then _Resolver, then the
      /// literal "length". No value type is passed, unlike MissingFile below.
      /// </summary>
      public QuabeVia.PropertyPath Length {
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }

   public class VmCorrupted : VmIssue {
      /// <summary>
      /// Each issue class declares its own private MirroredType. A subclass therefore hides its
      /// parent's field instead of sharing it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Eam.Issue.VmCorrupted);
      public VmCorrupted(System.Type pt, string pp) : base(pt, pp) {}

      /// <summary>
      /// The override lets an instance report its exact mirrored type. A HostPoweredOff built from
      /// a VmDeployed path still returns HostPoweredOff here.
      /// </summary>
      protected override System.Type GetMyType() { return MirroredType; }
      /// <summary>
      /// Each read returns a new root object with an empty path, so separate path expressions never
      /// share state.
      /// </summary>
      public static VmCorrupted PropertyPath { get { return new VmCorrupted(MirroredType, ""); } }
      /// <summary>
      /// Carries typeof(string) as the field's value type. From the root, the path is "" +
      /// _Resolver + "missingFile".
      /// </summary>
      public QuabeVia.PropertyPath MissingFile{ get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "missingFile", typeof(string)); } }
   }

   public class VmCorruptedArray : VmomiSupport.PropertyContainer {
      public VmCorruptedArray(System.Type pt, string pp) : base(pt, pp) {}
      /// <summary>
      /// Same keyed lookup as VibInvalidFormatArray, but each element is a VmCorrupted path and so
      /// exposes MissingFile.
      /// </summary>
      public VmCorrupted this[global::Eam.Issue.VmCorrupted key] {
         get { return new VmCorrupted(_Provider, _Path + QK(key.Key)); }
      }
      public QuabeVia.PropertyPath Length {
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }

   /// <summary>
   /// Adds no fields of its own. It serves as the shared base for the three host-state issue
   /// classes below.
   /// </summary>
   public class VmDeployed : VmIssue {
      private static System.Type MirroredType = typeof(global::Eam.Issue.VmDeployed);
      public VmDeployed(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() { return MirroredType; }
      public static VmDeployed PropertyPath { get { return new VmDeployed(MirroredType, ""); } }
   }

   public class VmDeployedArray : VmomiSupport.PropertyContainer {
      public VmDeployedArray(System.Type pt, string pp) : base(pt, pp) {}
      /// <summary>
      /// Elements are typed as VmDeployed, so only members defined on VmDeployed and its bases are
      /// reachable from them.
      /// </summary>
      public VmDeployed this[global::Eam.Issue.VmDeployed key] {
         get { return new VmDeployed(_Provider, _Path + QK(key.Key)); }
      }
      public QuabeVia.PropertyPath Length {
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }

   /// <summary>
   /// Inherits VmDeployed's path members. It overrides only the mirrored type and the static root.
   /// </summary>
   public class HostInMaintenanceMode : VmDeployed {
      private static System.Type MirroredType = typeof(global::Eam.Issue.HostInMaintenanceMode);
      public HostInMaintenanceMode(System.Type pt, string pp) : base(pt, pp) {}

      /// <summary>
      /// Returns this class's MirroredType, not the VmDeployed one that the base class would
      /// report.
      /// </summary>
      protected override System.Type GetMyType() { return MirroredType; }
      public static HostInMaintenanceMode PropertyPath { get { return new HostInMaintenanceMode(MirroredType, ""); } }
   }

   public class HostInMaintenanceModeArray : VmomiSupport.PropertyContainer {
      public HostInMaintenanceModeArray(System.Type pt, string pp) : base(pt, pp) {}
      public HostInMaintenanceMode this[global::Eam.Issue.HostInMaintenanceMode key] {
         get { return new HostInMaintenanceMode(_Provider, _Path + QK(key.Key)); }
      }
      public QuabeVia.PropertyPath Length {
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }

   /// <summary>
   /// Built the same way as HostInMaintenanceMode: the VmDeployed members plus its own mirrored
   /// type.
   /// </summary>
   public class HostInStandbyMode : VmDeployed {
      private static System.Type MirroredType = typeof(global::Eam.Issue.HostInStandbyMode);
      public HostInStandbyMode(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() { return MirroredType; }
      public static HostInStandbyMode PropertyPath { get { return new HostInStandbyMode(MirroredType, ""); } }
   }

   public class HostInStandbyModeArray : VmomiSupport.PropertyContainer {
      public HostInStandbyModeArray(System.Type pt, string pp) : base(pt, pp) {}
      /// <summary>
      /// The indexer's key type matches the element type, so an item from a HostInStandbyMode array
      /// yields a HostInStandbyMode path.
      /// </summary>
      public HostInStandbyMode this[global::Eam.Issue.HostInStandbyMode key] {
         get { return new HostInStandbyMode(_Provider, _Path + QK(key.Key)); }
      }
      public QuabeVia.PropertyPath Length {
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }

   /// <summary>
   /// Built the same way as the other VmDeployed subclasses in this file.
   /// </summary>
   public class HostPoweredOff : VmDeployed {
      private static System.Type MirroredType = typeof(global::Eam.Issue.HostPoweredOff);
      public HostPoweredOff(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() { return MirroredType; }
      public static HostPoweredOff PropertyPath { get { return new HostPoweredOff(MirroredType, ""); } }
   }

   public class HostPoweredOffArray : VmomiSupport.PropertyContainer {
      public HostPoweredOffArray(System.Type pt, string pp) : base(pt, pp) {}
      public HostPoweredOff this[global::Eam.Issue.HostPoweredOff key] {
         get { return new HostPoweredOff(_Provider, _Path + QK(key.Key)); }
      }
      public QuabeVia.PropertyPath Length {
         // The same length path as every other Array class here. Only the element type differs
         // from class to class.
         get { return new QuabeVia.PropertyPath(_Provider, _Path + _Resolver + "length"); }
      }
   }
}
namespace VmomiSupport.NamemapSetters {
   public class EamObjects {
      /// <summary>
      /// Writes entries into types and enums by indexer assignment. Keys are .NET full type names
      /// and values are dotted vmodl names.
      /// </summary>
      public static void PopulateCsToVmodlMaps(QuabeVia.Utils.String2String types, QuabeVia.Utils.String2String methods, QuabeVia.Utils.String2StringArray enums) {
         types["Eam.EamObject"] = "eam.EamObject";
         // Nested C# types use "+", as .NET reflection full names do, while the vmodl side uses
         // ".". For example, Eam.EamObject+RuntimeInfo maps to eam.EamObject.RuntimeInfo.
         types["Eam.EamObject+RuntimeInfo"] = "eam.EamObject.RuntimeInfo";
         types["Eam.EamObject+RuntimeInfo+Status"] = "eam.EamObject.RuntimeInfo.Status";
         // The enums entry uses the same key as the type entry just above it. The array lists the
         // enum's wire strings in the order shown.
         enums["Eam.EamObject+RuntimeInfo+Status"] = new string[] { "green", "yellow", "red" };
         types["Eam.EamObject+RuntimeInfo+GoalState"] = "eam.EamObject.RuntimeInfo.GoalState";
         // GoalState follows the same pattern as Status: a type entry, then its value list under
         // the same key.
         enums["Eam.EamObject+RuntimeInfo+GoalState"] = new string[] { "enabled", "disabled", "uninstalled" };
         types["Eam.Task"] = "eam.Task";
         // In every entry here, the namespace parts are lowercased (Eam to eam, Fault to fault)
         // while the type names keep their case.
         types["Eam.Fault.EamFault"] = "eam.fault.EamFault";
         types["Eam.Fault.EamRuntimeFault"] = "eam.fault.EamRuntimeFault";
         types["Eam.Fault.InvalidAgencyScope"] = "eam.fault.InvalidAgencyScope";
         types["Eam.Fault.InvalidLogin"] = "eam.fault.InvalidLogin";
         types["Eam.Fault.InvalidUrl"] = "eam.fault.InvalidUrl";
         types["Eam.Fault.NoConnectionToVCenter"] = "eam.fault.NoConnectionToVCenter";
         types["Eam.Fault.NotAuthorized"] = "eam.fault.NotAuthorized";
         // The Issue entries map Eam.Issue.X to eam.issue.X, with X kept as written.
         types["Eam.Issue.Issue"] = "eam.issue.Issue";
         types["Eam.Agent"] = "eam.Agent";
         types["Eam.Agent+RuntimeInfo"] = "eam.Agent.RuntimeInfo";
         types["Eam.Agent+ConfigInfo"] = "eam.Agent.ConfigInfo";
         types["Eam.Agent+OvfEnvironmentInfo"] = "eam.Agent.OvfEnvironmentInfo";
         types["Eam.Agent+OvfEnvironmentInfo+OvfProperty"] = "eam.Agent.OvfEnvironmentInfo.OvfProperty";
         types["Eam.Fault.InvalidAgentConfiguration"] = "eam.fault.InvalidAgentConfiguration";
         types["Eam.Issue.AgencyIssue"] = "eam.issue.AgencyIssue";
         types["Eam.Issue.AgentIssue"] = "eam.issue.AgentIssue";
         types["Eam.Issue.HostIssue"] = "eam.issue.HostIssue";
         types["Eam.Issue.MissingDvFilterSwitch"] = "eam.issue.MissingDvFilterSwitch";
         types["Eam.Issue.OrphanedAgency"] = "eam.issue.OrphanedAgency";
         types["Eam.Issue.OrphanedDvFilterSwitch"] = "eam.issue.OrphanedDvFilterSwitch";
         types["Eam.Issue.UnknownAgentVm"] = "eam.issue.UnknownAgentVm";
         types["Eam.Issue.VibIssue"] = "eam.issue.VibIssue";
         types["Eam.Issue.VibNotInstalled"] = "eam.issue.VibNotInstalled";
         types["Eam.Issue.VibRequiresHostInMaintenanceMode"] = "eam.issue.VibRequiresHostInMaintenanceMode";
         types["Eam.Issue.VibRequiresHostReboot"] = "eam.issue.VibRequiresHostReboot";
         types["Eam.Issue.VibRequiresManualInstallation"] = "eam.issue.VibRequiresManualInstallation";
         types["Eam.Issue.VibRequiresManualUninstallation"] = "eam.issue.VibRequiresManualUninstallation";
         types["Eam.Issue.VmIssue"] = "eam.issue.VmIssue";
         types["Eam.Issue.VmMarkedAsTemplate"] = "eam.issue.VmMarkedAsTemplate";
         types["Eam.Issue.VmNotDeployed"] = "eam.issue.VmNotDeployed";
         types["Eam.Issue.VmOrphaned"] = "eam.issue.VmOrphaned";
         types["Eam.Issue.VmPoweredOff"] = "eam.issue.VmPoweredOff";
         types["Eam.Issue.VmPoweredOn"] = "eam.issue.VmPoweredOn";
         types["Eam.Issue.VmSuspended"] = "eam.issue.VmSuspended";
         types["Eam.Issue.VmWrongFolder"] = "eam.issue.VmWrongFolder";
         types["Eam.Issue.VmWrongResourcePool"] = "eam.issue.VmWrongResourcePool";
         types["Eam.Agency"] = "eam.Agency";
         types["Eam.Agency+ConfigInfo"] = "eam.Agency.ConfigInfo";
         types["Eam.Agency+Scope"] = "eam.Agency.Scope";
         types["Eam.Agency+ComputeResourceScope"] = "eam.Agency.ComputeResourceScope";
         types["Eam.EsxAgentManager"] = "eam.EsxAgentManager";
         types["Eam.Issue.CannotAccessAgentOVF"] = "eam.issue.CannotAccessAgentOVF";
         types["Eam.Issue.CannotAccessAgentVib"] = "eam.issue.CannotAccessAgentVib";
         types["Eam.Issue.IncompatibleHostVersion"] = "eam.issue.IncompatibleHostVersion";
         types["Eam.Issue.InsufficientIpAddresses"] = "eam.issue.InsufficientIpAddresses";
         types["Eam.Issue.InsufficientResources"] = "eam.issue.InsufficientResources";
         types["Eam.Issue.InsufficientSpace"] = "eam.issue.InsufficientSpace";
         types["Eam.Issue.MissingAgentIpPool"] = "eam.issue.MissingAgentIpPool";
         types["Eam.Issue.NoAgentVmDatastore"] = "eam.issue.NoAgentVmDatastore";
         types["Eam.Issue.NoAgentVmNetwork"] = "eam.issue.NoAgentVmNetwork";
         types["Eam.Issue.NoCustomAgentVmNetwork"] = "eam.issue.NoCustomAgentVmNetwork";
         types["Eam.Issue.OvfInvalidFormat"] = "eam.issue.OvfInvalidFormat";
         types["Eam.Issue.OvfInvalidProperty"] = "eam.issue.OvfInvalidProperty";
         types["Eam.Issue.VibCannotPutHostInMaintenanceMode"] = "eam.issue.VibCannotPutHostInMaintenanceMode";
         // Names the six issue types whose path classes are defined at the top of this file, so
         // each type they mirror has a vmodl name.
         types["Eam.Issue.VibInvalidFormat"] = "eam.issue.VibInvalidFormat";
         types["Eam.Issue.VmCorrupted"] = "eam.issue.VmCorrupted";
         types["Eam.Issue.VmDeployed"] = "eam.issue.VmDeployed";
         types["Eam.Issue.HostInMaintenanceMode"] = "eam.issue.HostInMaintenanceMode";
         types["Eam.Issue.HostInStandbyMode"] = "eam.issue.HostInStandbyMode";
         // Last entry. Nothing else is written after the issue types, and the method returns no
         // value.
         types["Eam.Issue.HostPoweredOff"] = "eam.issue.HostPoweredOff";
      }
   }
}
