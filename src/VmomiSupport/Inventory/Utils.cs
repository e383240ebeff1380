using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;

namespace VmomiSupport.Inventory {
   /// <summary>
   /// Questions about the inventory of an entity's own service, answered from its topology.
   /// </summary>
   public static class Utils {
      /// <summary>
      /// Runs once the topology of a service has been loaded.
      /// </summary>
      public delegate void TopologyConstructionDelegate();

      /// <summary>
      /// The datacenter's root folder for entities of type T: vmFolder for virtual machines,
      /// hostFolder for compute resources and hosts, datastoreFolder, networkFolder.
      /// </summary>
      public static Folder ChildFolderOfType<T>(Datacenter datacenter) where T : ManagedEntity {
         DatacenterNode node = datacenter.Service.Inventory.GetNode(datacenter) as DatacenterNode;
         if (node == null) {
            return null;
         }
         InventoryTreeNode folder;
         if (typeof(VirtualMachine).IsAssignableFrom(typeof(T))) {
            folder = node.RootVirtualMachineFolder;
         } else if (typeof(ComputeResource).IsAssignableFrom(typeof(T)) || typeof(T) == typeof(HostSystem)) {
            folder = node.RootComputeResourceFolder;
         } else if (typeof(Datastore).IsAssignableFrom(typeof(T))) {
            folder = node.RootDatastoreFolder;
         } else if (typeof(Network).IsAssignableFrom(typeof(T)) || typeof(DistributedVirtualSwitch).IsAssignableFrom(typeof(T))) {
            folder = node.RootNetworkFolder;
         } else {
            return null;
         }
         return folder == null ? null : folder.ManagedObject as Folder;
      }

      /// <summary>
      /// The value the inventory holds of the node's entity at the property path; null when it
      /// holds none.
      /// </summary>
      public static object GetPropertyValue(InventoryTreeNode node, string propertyPath) {
         return node == null || propertyPath == null ? null : node.Value<object>(propertyPath);
      }

      public static int ChildCountOfType<T>(ManagedEntity entity) where T : ManagedEntity {
         return ChildCountOfType<T>(entity, ContainmentType.Direct);
      }

      public static int ChildCountOfType<T>(ManagedEntity entity, ContainmentType containment) where T : ManagedEntity {
         return entity.Service.Inventory.Topology.ChildCountOfType<T>(entity, containment);
      }

      public static List<T> ChildrenOfType<T>(ManagedEntity entity) where T : ManagedEntity {
         return entity.Service.Inventory.Topology.EntitiesOfType<T>(entity, ContainmentType.Direct);
      }

      public static IList<T> AllDescendentsOfType<T>(ManagedEntity entity) where T : ManagedEntity {
         return entity.Service.Inventory.Topology.AllDescendentsOfType<T>(entity);
      }

      /// <summary>
      /// The first child of type T, or null.
      /// </summary>
      public static T AnyChildOfType<T>(ManagedEntity entity) where T : ManagedEntity {
         IList<T> children = ChildrenOfType<T>(entity);
         return children.Count == 0 ? null : children[0];
      }

      public static T AnyDescendantOfType<T>(ManagedEntity entity) where T : ManagedEntity {
         IList<T> all = AllDescendentsOfType<T>(entity);
         return all.Count == 0 ? null : all[0];
      }

      public static bool HasChildrenOfType(ManagedEntity entity, Type type) {
         foreach (ManagedEntity child in entity.Service.Inventory.Topology.ChildrenOf(entity)) {
            if (type.IsInstanceOfType(child)) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Whether the entity holds other entities: a folder, datacenter, compute resource or pool.
      /// </summary>
      public static bool IsContainer(ManagedEntity entity) {
         return entity is Folder || entity is Datacenter || entity is ComputeResource || entity is ResourcePool;
      }

      /// <summary>
      /// The topmost pool above the pool (the root pool of its compute resource).
      /// </summary>
      public static ResourcePool RootResourcePoolOf(ResourcePool pool) {
         Topology topology = pool.Service.Inventory.Topology;
         ResourcePool root = pool;
         for (ResourcePool parent = topology.ParentOf(root) as ResourcePool; parent != null;
               parent = topology.ParentOf(parent) as ResourcePool) {
            root = parent;
         }
         return root;
      }

      /// <summary>
      /// Whether the cluster's root pool holds other pools.
      /// </summary>
      public static bool HasNestedPools(ComputeResource cluster) {
         ResourcePool root = cluster.Service.Inventory.ResourcePoolFor[cluster];
         return root != null && HasChildrenOfType(root, typeof(ResourcePool));
      }

      public static IList<T> AllEntitiesOfType<T>(Service service) where T : ManagedEntity {
         List<T> all = new List<T>();
         foreach (InventoryTreeNode node in service.Inventory.Topology.Nodes) {
            if (node.Entity is T) {
               all.Add((T)node.Entity);
            }
         }
         return all;
      }

      /// <summary>
      /// The hosts among the entities and below them, each once.
      /// </summary>
      public static HostSystemArray RetrieveHosts(InventoryData inventory, ManagedEntity[] entities) {
         HostSystemArray hosts = new HostSystemArray();
         List<HostSystem> seen = new List<HostSystem>();
         foreach (ManagedEntity entity in entities) {
            List<HostSystem> found = new List<HostSystem>();
            if (entity is HostSystem) {
               found.Add((HostSystem)entity);
            }
            found.AddRange(inventory.Topology.AllDescendentsOfType<HostSystem>(entity));
            foreach (HostSystem host in found) {
               if (!seen.Contains(host)) {
                  seen.Add(host);
                  hosts.Append(host);
               }
            }
         }
         return hosts;
      }

      /// <summary>
      /// Runs d now when the service's topology is loaded, else once it is, on the thread that
      /// loads it.
      /// </summary>
      public static void WaitForTopologyConstruction(Service service, TopologyConstructionDelegate d) {
         Topology topology = service.Inventory.Topology;
         TopologyEventHandler handler = null;
         handler = delegate(Topology sender, TopologyEventArgs e) {
            if (e.EventType == TopologyEventType.Loaded) {
               sender.TopologyEvent -= handler;
               d();
            }
         };
         lock (topology.SyncRoot) {
            if (!topology.Constructed) {
               topology.TopologyEvent += handler;
               return;
            }
         }
         d();
      }

      /// <summary>
      /// Whether the topology of every service in the service's group is loaded.
      /// </summary>
      public static bool IsMultiServiceGroupTopologyConstructed(Service service) {
         MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);
         IEnumerable<Service> services = group == null ? new Service[] { service } : group.ParticipatingServices;
         foreach (Service s in services) {
            if (s.Inventory != null && !s.Inventory.Topology.Constructed) {
               return false;
            }
         }
         return true;
      }
   }
}
