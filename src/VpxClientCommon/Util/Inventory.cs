namespace VpxClientCommon.Util
{
    using System;
    using QuabeVia;
    using VmomiSupport;
    using Vmomi;

    /// <summary>
    /// Represents UI specific behavior on ManagedObject objects in the Vmomi inventory topology
    /// </summary>
    public class Inventory
    {
        /// <summary>
        /// Gets the type of the managed object for interaction at a high level (view selection, overriden navigation, context menus)
        /// </summary>
        /// <param name="obj">The ManagedObject of interest</param>
        /// <returns>The Types enum which summarizes the likely intention of the</returns>
        public static Inventory.Types GetType(ManagedObject obj)
        {
            // Always classifies from the local inventory copy without a server round trip.
            return GetTypeUsingLocalInfo(obj);
        }

        /// <summary>
        /// Same as GetType(), but determines the type of the managed object without contacting the server, using the local copy of the managed object information
        /// </summary>
        /// <param name="obj">The ManagedObject of interest</param>
        /// <returns>The Types enum which summarizes the likely intention of the</returns>
        public static Inventory.Types GetTypeUsingLocalInfo(ManagedObject obj)
        {
            if (obj == null)
            {
                return Types.None;
            }
            // A Folder is classified by the child type the local topology reports for it.
            InventoryData invData = obj.Service.Inventory;
            Type type = obj.GetType();
            if (type == typeof(Folder))
            {
                Type childType = invData.Topology.ChildTypeOf(obj as Folder);
                if (childType == typeof(Datacenter))
                {
                    return Types.DatacenterFolder;
                }
                if (childType == typeof(ComputeResource))
                {
                    return Types.ComputeResourceFolder;
                }
                if (childType == typeof(VirtualMachine))
                {
                    return Types.VirtualMachineFolder;
                }
                if (childType == typeof(Network))
                {
                    return Types.NetworkFolder;
                }
                if (childType == typeof(Datastore))
                {
                    return Types.DatastoreFolder;
                }
                // A folder with no single child type is treated as a datacenter folder.
                if (childType == null)
                {
                    // because of nested folders (service provider) or vApps
                    return Types.DatacenterFolder;
                }
                return Types.UnknownFolder;
            }
            if (type == typeof(Datacenter))
            {
                return Types.Datacenter;
            }
            // Clusters are tested before plain compute resources, since a cluster is also a
            // ComputeResource.
            if (obj is ClusterComputeResource)
            {
                return Types.Cluster;
            }
            if (obj is ComputeResource && !(obj is ClusterComputeResource))
            {
                return Types.StandAloneComputeResource;
            }
            if (type == typeof(HostSystem))
            {
                return Types.HostSystem;
            }
            if (type == typeof(VirtualMachine))
            {
                // A virtual machine counts as a template only when the local inventory node is
                // found and says so; otherwise it is a plain virtual machine.
                if ((invData != null) && invData.Contains(obj))
                {
                    VirtualMachineNode node = (VirtualMachineNode)invData.GetNode(obj);
                    if ((node != null) && node.IsTemplate)
                    {
                        return Types.Template;
                    }
                }
                return Types.VirtualMachine;
            }
            if (type == typeof(ResourcePool))
            {
                return Types.ResourcePool;
            }
            if (type == typeof(VirtualApp))
            {
                return Types.VirtualApp;
            }
            if (type == typeof(Datastore))
            {
                return Types.Datastore;
            }
            if (type == typeof(StoragePod))
            {
                return Types.StoragePod;
            }
            // The distributed port group is tested before Network by exact type.
            if (type == typeof(Vmomi.Dvs.DistributedVirtualPortgroup))
            {
                return Types.DVPortGroup;
            }
            if (type == typeof(Network))
            {
                return Types.Network;
            }
            // Subclasses of the switch type are accepted too, unlike the exact checks above.
            if ((type == typeof(DistributedVirtualSwitch)) || type.IsSubclassOf(typeof(DistributedVirtualSwitch)))
            {
                return Types.DistributedVirtualSwitch;
            }
            // Anything that is not a managed entity lies outside the inventory tree.
            if (!(obj is ManagedEntity))
            {
                return Types.NonInventoryManagedObject;
            }
            return Types.Unknown;
        }

        /// <summary>
        /// Types of ManagedObject, for UI decision making
        /// </summary>
        public enum Types
        {
            None,
            Unknown,

            UnknownFolder,
                DatacenterFolder,
                ComputeResourceFolder,
                VirtualMachineFolder,
                DatastoreFolder,
                NetworkFolder,

            Datacenter,

            StandAloneComputeResource,
            Cluster,

            HostSystem,

            VirtualMachine,
            Template,

            ResourcePool,
            VirtualApp,

            Datastore,

            Network,
            DistributedVirtualSwitch,
            DVPortGroup,
            StoragePod,

            NonInventoryManagedObject
        }
    }
}
