/*
 * Registers the SOAP wire names for the EAM object, fault and issue types, and for the EAM service
 * operations. Each fill method only passes name pairs into the map it is given. The class holds no
 * fields, so the shared Instance can serve every caller, and the two fill methods can run in any
 * order.
 */
namespace VISoap.Support
{
   using QuabeVia.Soap.Interfaces;
   using System.Reflection;
   using Eam;
   using Eam.Fault;
   using Eam.Issue;

   /// <summary>
   /// Defines EAM object names for wsdl/soap communication
   /// </summary>
   public class SoapNameMapEamObjects : ISoapMappingInitializer {

      /// <summary>
      /// Shared instance, typed as the interface; because the class keeps no state, every holder of
      /// it gets identical mappings.
      /// </summary>
      public static ISoapMappingInitializer Instance = new SoapNameMapEamObjects();

      /// <summary>
      /// Returns the assembly of the runtime type of this object, so a subclass would report its
      /// own assembly rather than this one.
      /// </summary>
      public Assembly VmodlAssembly {
         get { return GetType().Assembly; }
      }

      /// <summary>
      /// Defines the object, enums, fault names
      /// </summary>
      public void FillNameMap(ISoapNameMap map) {
         // A nested type's wire name joins every enclosing type name with the inner name, e.g.
         // EamObject.RuntimeInfo.Status becomes EamObjectRuntimeInfoStatus. This keeps same-named
         // nested types such as EamObject.RuntimeInfo and Agent.RuntimeInfo apart.
         map.AddTypeMap(typeof(EamObject), "EamObject");
         map.AddTypeMap(typeof(EamObject.RuntimeInfo), "EamObjectRuntimeInfo");
         map.AddTypeMap(typeof(EamObject.RuntimeInfo.Status), "EamObjectRuntimeInfoStatus");
         map.AddTypeMap(typeof(EamObject.RuntimeInfo.GoalState), "EamObjectRuntimeInfoGoalState");
         // Task here, and InvalidLogin below, get an added Eam prefix on the wire, while most
         // other types keep their simple name unchanged.
         map.AddTypeMap(typeof(Task), "EamTask");

         // Faults
         map.AddTypeMap(typeof(EamFault), "EamFault");
         // Each fault type is registered on its own; a fault class that is added without an entry
         // here gets no wire name from this method.
         map.AddTypeMap(typeof(EamRuntimeFault), "EamRuntimeFault");
         map.AddTypeMap(typeof(InvalidAgencyScope), "InvalidAgencyScope");
         map.AddTypeMap(typeof(InvalidLogin), "EamInvalidLogin");
         map.AddTypeMap(typeof(InvalidUrl), "InvalidUrl");
         map.AddTypeMap(typeof(NoConnectionToVCenter), "NoConnectionToVCenter");
         map.AddTypeMap(typeof(NotAuthorized), "NotAuthorized");

         //Issues
         map.AddTypeMap(typeof(Issue), "Issue");

         // Agent
         map.AddTypeMap(typeof(Agent), "Agent");
         // Uses the same joining rule, giving AgentRuntimeInfo and AgentConfigInfo, which stay
         // distinct from the AgencyConfigInfo name registered further down for Agency.ConfigInfo.
         map.AddTypeMap(typeof(Agent.RuntimeInfo), "AgentRuntimeInfo");
         map.AddTypeMap(typeof(Agent.ConfigInfo), "AgentConfigInfo");
         map.AddTypeMap(typeof(Agent.OvfEnvironmentInfo), "AgentOvfEnvironmentInfo");
         map.AddTypeMap(typeof(Agent.OvfEnvironmentInfo.OvfProperty), "AgentOvfEnvironmentInfoOvfProperty");

         // Agent Faults
         map.AddTypeMap(typeof(InvalidAgentConfiguration), "InvalidAgentConfiguration");

         // Agent Issues
         map.AddTypeMap(typeof(AgencyIssue), "AgencyIssue");
         // Issue subtypes are listed one by one, because nothing in this method walks a type
         // hierarchy. Every issue that must be recognised on the wire needs its own line.
         map.AddTypeMap(typeof(AgentIssue), "AgentIssue");
         map.AddTypeMap(typeof(HostIssue), "HostIssue");
         map.AddTypeMap(typeof(MissingDvFilterSwitch), "MissingDvFilterSwitch");
         map.AddTypeMap(typeof(OrphanedAgency), "OrphanedAgency");
         map.AddTypeMap(typeof(OrphanedDvFilterSwitch), "OrphanedDvFilterSwitch");
         map.AddTypeMap(typeof(UnknownAgentVm), "UnknownAgentVm");
         map.AddTypeMap(typeof(VibIssue), "VibIssue");
         map.AddTypeMap(typeof(VibNotInstalled), "VibNotInstalled");
         map.AddTypeMap(typeof(VibRequiresHostInMaintenanceMode), "VibRequiresHostInMaintenanceMode");
         map.AddTypeMap(typeof(VibRequiresHostReboot), "VibRequiresHostReboot");
         map.AddTypeMap(typeof(VibRequiresManualInstallation), "VibRequiresManualInstallation");
         map.AddTypeMap(typeof(VibRequiresManualUninstallation), "VibRequiresManualUninstallation");
         map.AddTypeMap(typeof(VmIssue), "VmIssue");
         map.AddTypeMap(typeof(VmMarkedAsTemplate), "VmMarkedAsTemplate");
         map.AddTypeMap(typeof(VmNotDeployed), "VmNotDeployed");
         map.AddTypeMap(typeof(VmOrphaned), "VmOrphaned");
         map.AddTypeMap(typeof(VmPoweredOff), "VmPoweredOff");
         map.AddTypeMap(typeof(VmPoweredOn), "VmPoweredOn");
         map.AddTypeMap(typeof(VmSuspended), "VmSuspended");
         map.AddTypeMap(typeof(VmWrongFolder), "VmWrongFolder");
         map.AddTypeMap(typeof(VmWrongResourcePool), "VmWrongResourcePool");

         //Agency
         map.AddTypeMap(typeof(Agency), "Agency");
         // The two scope types map to separate names, so both the base scope and the compute
         // resource scope can be named on the wire.
         map.AddTypeMap(typeof(Agency.ConfigInfo), "AgencyConfigInfo");
         map.AddTypeMap(typeof(Agency.Scope), "AgencyScope");
         map.AddTypeMap(typeof(Agency.ComputeResourceScope), "AgencyComputeResourceScope");

         //EamService
         map.AddTypeMap(typeof(EsxAgentManager), "EsxAgentManager");

         // AgencyIssues
         map.AddTypeMap(typeof(CannotAccessAgentOVF), "CannotAccessAgentOVF");
         // Names are passed exactly as spelled, so OVF stays upper case here while
         // Agent.OvfEnvironmentInfo uses Ovf.
         map.AddTypeMap(typeof(CannotAccessAgentVib), "CannotAccessAgentVib");
         map.AddTypeMap(typeof(IncompatibleHostVersion), "IncompatibleHostVersion");
         map.AddTypeMap(typeof(InsufficientIpAddresses), "InsufficientIpAddresses");
         map.AddTypeMap(typeof(InsufficientResources), "InsufficientResources");
         map.AddTypeMap(typeof(InsufficientSpace), "InsufficientSpace");
         map.AddTypeMap(typeof(MissingAgentIpPool), "MissingAgentIpPool");
         map.AddTypeMap(typeof(NoAgentVmDatastore), "NoAgentVmDatastore");
         map.AddTypeMap(typeof(NoAgentVmNetwork), "NoAgentVmNetwork");
         map.AddTypeMap(typeof(NoCustomAgentVmNetwork), "NoCustomAgentVmNetwork");
         map.AddTypeMap(typeof(OvfInvalidFormat), "OvfInvalidFormat");
         map.AddTypeMap(typeof(OvfInvalidProperty), "OvfInvalidProperty");
         map.AddTypeMap(typeof(VibCannotPutHostInMaintenanceMode), "VibCannotPutHostInMaintenanceMode");
         map.AddTypeMap(typeof(VibInvalidFormat), "VibInvalidFormat");
         map.AddTypeMap(typeof(VmCorrupted), "VmCorrupted");
         map.AddTypeMap(typeof(VmDeployed), "VmDeployed");

         // HostIssues
         map.AddTypeMap(typeof(HostInMaintenanceMode), "HostInMaintenanceMode");
         // Host-level issues, registered like the agency issues above with their simple names.
         map.AddTypeMap(typeof(HostInStandbyMode), "HostInStandbyMode");
         map.AddTypeMap(typeof(HostPoweredOff), "HostPoweredOff");
      }

      /// <summary>
      /// defines the methods names.
      /// </summary>
      public void FillMethodMap(ISoapMethodMap map) {
         // Keys are namespace-qualified type and method names written as plain strings. Renaming a
         // method therefore leaves its entry unchanged, and the compiler gives no warning.
         map.AddMethod("Eam.EamObject.Resolve", "Resolve");
         map.AddMethod("Eam.EamObject.ResolveAll", "ResolveAll");
         map.AddMethod("Eam.EamObject.QueryIssue", "QueryIssue");
         // Agent and Agency both have QueryRuntime, so each gets a type-prefixed operation name to
         // keep the two wire names distinct. QueryConfig is prefixed only on the Agent side, and
         // the Agency one keeps the bare name.
         map.AddMethod("Eam.Agent.QueryRuntime", "AgentQueryRuntime");
         map.AddMethod("Eam.Agent.MarkAsAvailable", "MarkAsAvailable");
         map.AddMethod("Eam.Agent.QueryConfig", "AgentQueryConfig");
         map.AddMethod("Eam.Agency.QuerySolutionId", "QuerySolutionId");
         map.AddMethod("Eam.Agency.QueryConfig", "QueryConfig");
         map.AddMethod("Eam.Agency.Update", "Update");
         map.AddMethod("Eam.Agency.QueryRuntime", "AgencyQueryRuntime");
         map.AddMethod("Eam.Agency.QueryAgent", "QueryAgent");
         map.AddMethod("Eam.Agency.Enable", "Enable");
         map.AddMethod("Eam.Agency.Disable", "Disable");
         map.AddMethod("Eam.Agency.Uninstall", "Uninstall");
         map.AddMethod("Eam.Agency.DestroyAgency", "DestroyAgency");
         // Operations of the EsxAgentManager service use their method names unchanged as wire
         // operation names.
         map.AddMethod("Eam.EsxAgentManager.QueryAgency", "QueryAgency");
         map.AddMethod("Eam.EsxAgentManager.CreateAgency", "CreateAgency");
         map.AddMethod("Eam.EsxAgentManager.ScanForUnknownAgentVm", "ScanForUnknownAgentVm");

      }
   }
}
