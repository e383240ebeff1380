/*
 * Builds a search constraint that selects entities of one type, virtual machines or host systems,
 * linked to a given container entity in the inventory. A static table maps each pair of container
 * kind and entity type to the name of the relationship property that links them. The container
 * kind is worked out at call time from the container's runtime type and, for resource pools and
 * folders, from the container's children in the inventory topology. CreateConstraint then wraps an
 * identity match on the container in a relational constraint that follows that relationship from
 * the entity type.
 */
#region

using System;
using System.Collections.Generic;
using static QuabeVia.Utils.Diagnostics;
using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;

#endregion

namespace EvteTo.VimServices.Search
{
    public sealed class DescendantsConstraintCreator : ConstraintCreatorBase, ConstraintCreator
    {
        #region Construction

        /// <summary>
        /// Keys compare the container kind and the entity type by value, and the entity type must
        /// match exactly, so a subtype of VirtualMachine or HostSystem finds no entry. Host system
        /// entries cover only cluster, host folder, datacenter, network and datastore containers.
        /// </summary>
        static DescendantsConstraintCreator()
        {
            _relationshipMap = new Dictionary<KeyValuePair<ContainerType, Type>, string>();
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Host, typeof(Vmomi.VirtualMachine)),
                                 "host");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.Datastore, typeof(Vmomi.VirtualMachine)), "datastore");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Network, typeof(Vmomi.VirtualMachine)),
                                 "network");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.ResourcePool, typeof(Vmomi.VirtualMachine)), "resourcePool");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.AncestorResourcePool, typeof(Vmomi.VirtualMachine)),
                "ancestorRp");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.HostFolder, typeof(Vmomi.VirtualMachine)), "hostFolder");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.VmFolder, typeof(Vmomi.VirtualMachine)),
                                 "vmFolder");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.Datacenter, typeof(Vmomi.VirtualMachine)), "dc");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Cluster, typeof(Vmomi.VirtualMachine)),
                                 "cluster");

            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Cluster, typeof(Vmomi.HostSystem)),
                                 "cluster");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.HostFolder, typeof(Vmomi.HostSystem)),
                                 "folder");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Datacenter, typeof(Vmomi.HostSystem)),
                                 "dc");
            _relationshipMap.Add(new KeyValuePair<ContainerType, Type>(ContainerType.Network, typeof(Vmomi.HostSystem)),
                                 "network");
            _relationshipMap.Add(
                new KeyValuePair<ContainerType, Type>(ContainerType.Datastore, typeof(Vmomi.HostSystem)), "datastore");
        }

        /// <summary>
        /// entitiesType is both the second half of the table key and the type whose property
        /// descriptor is looked up, so a lookup can succeed only for VirtualMachine or HostSystem.
        /// </summary>
        public DescendantsConstraintCreator(SearchService searchService, Vmomi.ManagedEntity container, Type entitiesType)
            : base(searchService)
        {
            _container = container;
            _entitiesType = entitiesType;
        }

        #endregion

        /// <summary>
        /// Combines the container kind with the entity type and returns the table's relationship
        /// name. For a folder holding virtual machines and entity type VirtualMachine, the key is
        /// (VmFolder, VirtualMachine) and the result is "vmFolder". A pair absent from the table,
        /// such as a host container with HostSystem entities, is reported through the assertion,
        /// and the dictionary indexer throws KeyNotFoundException if execution gets that far.
        /// </summary>
        private string GetRelationship()
        {
            ContainerType containerType = GetContainerType();
            var key = new KeyValuePair<ContainerType, Type>(containerType, _entitiesType);
            bool containsPair = _relationshipMap.ContainsKey(key);
            Unknown.Assert(containsPair, "Container or item type is invalid for that operation.");
            string relationship = _relationshipMap[key];
            return relationship;
        }

        /// <summary>
        /// Classifies the container by testing its runtime type in a fixed order, and the first
        /// match wins. A type that matches none of the checks falls through to HostFolder, which
        /// maps to "hostFolder" for virtual machines and "folder" for hosts.
        /// </summary>
        private ContainerType GetContainerType()
        {
            var result = ContainerType.HostFolder;
            Type type = _container.GetType();

            if (typeof(Vmomi.HostSystem).IsAssignableFrom(type))
            {
                result = ContainerType.Host;
            }
            else if (typeof(Vmomi.Datastore).IsAssignableFrom(type))
            {
                result = ContainerType.Datastore;
            }
            else if (typeof(Vmomi.Network).IsAssignableFrom(type))
            {
                result = ContainerType.Network;
            }
            else if (typeof(Vmomi.ResourcePool).IsAssignableFrom(type))
            {
                // A resource pool with at least one child resource pool is treated as an ancestor
                // pool, so virtual machines are matched through "ancestorRp" rather than
                // "resourcePool". For example, a count of 2 gives AncestorResourcePool and a count
                // of 0 gives ResourcePool.
                int result2 = _container.Service.Inventory.Topology.ChildCountOfType<Vmomi.ResourcePool>(
                    _container, default(VmomiSupport.Inventory.ContainmentType));
                if (result2 > 0)
                {
                    result = ContainerType.AncestorResourcePool;
                }
                else
                {
                    result = ContainerType.ResourcePool;
                }
            }
            else if (typeof(Vmomi.Folder).IsAssignableFrom(type))
            {
                var folder = (Vmomi.Folder) _container;
                // A folder counts as a VM folder only when the topology reports VirtualMachine as
                // its child type; any other child type counts as HostFolder.
                Type type2 = _container.Service.Inventory.Topology.ChildTypeOf(folder);
                if (type2 == typeof(Vmomi.VirtualMachine))
                {
                    result = ContainerType.VmFolder;
                }
                else
                {
                    result = ContainerType.HostFolder;
                }
            }
            else if (typeof(Vmomi.Datacenter).IsAssignableFrom(type))
            {
                result = ContainerType.Datacenter;
            }
            else if (typeof(Vmomi.ClusterComputeResource).IsAssignableFrom(type))
            {
                result = ContainerType.Cluster;
            }

            return result;
        }

        #region Implementation of ConstraintCreator

        /// <summary>
        /// Creates fresh constraint objects on each call. The nested identity constraint pins the
        /// container, and the type relation descriptor tells the relational constraint which
        /// property of the entity type points to it. GetRelationship runs here, so an unsupported
        /// pair of container and entity type surfaces on this call rather than at construction.
        /// </summary>
        public Constraint CreateConstraint()
        {
            Factory factory = SearchService.Factory;


            ObjectIdentityConstraint objectIdentityConstraint = factory.NewObjectIdentityConstraint();
            objectIdentityConstraint.Target = _container;

            string relationship = GetRelationship();
            PropertyDescriptor propertyDescriptor = SearchService.ConstraintSpace.PropertyDescriptorFor(_entitiesType,
                                                                                                         relationship);
            TypeRelationDescriptor typeRelationDescriptor =
                SearchService.ConstraintSpace.RelationshipDescriptorFor(propertyDescriptor);

            RelationalConstraint constraint = factory.NewRelationalConstraint();
            constraint.NestedConstraint = objectIdentityConstraint;
            constraint.TypeRelationSpec.Add(typeRelationDescriptor);

            return constraint;
        }

        #endregion

        #region Instance state

        private readonly Vmomi.ManagedEntity _container;
        private readonly Type _entitiesType;
        private static readonly Dictionary<KeyValuePair<ContainerType, Type>, string> _relationshipMap;

        #endregion
    }
}
