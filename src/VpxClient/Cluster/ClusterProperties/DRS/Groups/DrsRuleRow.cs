/*
 * Declares the DRS group vocabulary for the cluster properties editor: image and menu indexes, the
 * VM-or-host group kind, and the editor contract that adds, removes and looks up named groups and
 * maps VMs and hosts to display names.
 */
using System.Collections;
using System.Collections.Generic;
using Vmomi;
using VpxClient.Cluster.ClusterProperties.DAS;

namespace VpxClient.Cluster.ClusterProperties.DRS.Groups
{
   public enum GroupEntityImageIndex
   {
      VirtualMachine = 0,
      /// <summary>
      /// Implicitly 1. Index 2 is skipped, so Host is set explicitly to 3.
      /// </summary>
      VirtualMachinePrimary,
      Host = 3
   }

   public enum GroupMenuIds
   {
      /// <summary>
      /// Numbered 0, 1 and 2.
      /// </summary>
      EDIT = 0,
      ADD,
      REMOVE,
   }

   public enum GroupType
   {
      Vm, Host
   }

	public interface IClusterGroupsEditor
	{
      IVmFaultToleranceEditor FtEditor { get; set; }
		DrsGroup AddGroup(ICollection entities, string name, GroupType type);
		void RemoveGroup(DrsGroup group);
		ICollection VmGroupsCollection { get;}
		ICollection HostGroupsCollection { get;}
		bool GroupNameExists(string name);
		DrsGroup GetGroupByName(string name);
		string GetGroupEntityName(ManagedEntity entity);
      Dictionary<VirtualMachine, string> DrsVms { get;}
      Dictionary<HostSystem, string> DrsHosts { get;}
	}
}
