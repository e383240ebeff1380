using System;
using System.Collections;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport.Inventory;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace VmomiSupport {
   /// <summary>
   /// The client's copy of one service's inventory. Load fills it from the property collector:
   /// it retrieves every entity below the root folder with the properties the nodes show, then
   /// keeps a filter of the same spec, whose updates it applies as they come. After each batch of
   /// updates it raises the nodes' DataChangeListeners, the topology's ChangeListeners and
   /// InventoryChangeListeners, on the thread that applies them.
   /// </summary>
   public class InventoryData : IDisposable, InventoryData2 {
      /// <summary>
      /// The properties the nodes of each type read, by the type they are read from.
      /// </summary>
      private static readonly KeyValuePair<Type, string[]>[] sProperties = new KeyValuePair<Type, string[]>[] {
         Props(typeof(ManagedEntity), "name", "parent", "effectiveRole", "disabledMethod", "customValue"),
         Props(typeof(Folder), "childType"),
         Props(typeof(Datacenter), "vmFolder", "hostFolder", "datastoreFolder", "networkFolder"),
         Props(typeof(ComputeResource), "host", "resourcePool"),
         Props(typeof(ClusterComputeResource), "configurationEx"),
         Props(typeof(HostSystem), "runtime", "summary", "capability", "datastore", "network", "configIssue",
            "config.hyperThread"),
         Props(typeof(VirtualMachine), "runtime", "resourcePool", "network", "capability", "config.template",
            "config.ftInfo", "config.managedBy", "config.extraConfig"),
         Props(typeof(VirtualApp), "summary", "network", "vAppConfig.managedBy"),
         Props(typeof(Datastore), "info", "summary", "host", "capability"),
         Props(typeof(StoragePod), "summary", "podStorageDrsEntry"),
         Props(typeof(DistributedVirtualSwitch), "uuid", "capability", "summary", "config.uplinkPortgroup"),
         Props(typeof(Vmomi.Dvs.DistributedVirtualPortgroup), "key", "config"),
      };

      /// <summary>
      /// The properties that lead from an entity to the entities below it.
      /// </summary>
      private static readonly KeyValuePair<Type, string>[] sTraversals = new KeyValuePair<Type, string>[] {
         new KeyValuePair<Type, string>(typeof(Folder), "childEntity"),
         new KeyValuePair<Type, string>(typeof(Datacenter), "vmFolder"),
         new KeyValuePair<Type, string>(typeof(Datacenter), "hostFolder"),
         new KeyValuePair<Type, string>(typeof(Datacenter), "datastoreFolder"),
         new KeyValuePair<Type, string>(typeof(Datacenter), "networkFolder"),
         new KeyValuePair<Type, string>(typeof(ComputeResource), "host"),
         new KeyValuePair<Type, string>(typeof(ComputeResource), "resourcePool"),
         new KeyValuePair<Type, string>(typeof(ResourcePool), "resourcePool"),
      };

      private readonly Service mService;
      private readonly Topology mTopology;
      private readonly Lookup<Datacenter> mDatacenterFor;
      private readonly Lookup<ComputeResource> mComputeResourceFor;
      private readonly Lookup<HostSystem> mHostFor;
      private readonly Lookup<ResourcePool> mResourcePoolFor;
      private FilterTicket mFilter;
      private readonly List<KeyValuePair<ManagedObject, string>> mNameReservations =
         new List<KeyValuePair<ManagedObject, string>>();

      /// <summary>
      /// The client string table's key of the name a new child of each kind gets.
      /// </summary>
      private static readonly Dictionary<string, string> sNewChildNameKeys = new Dictionary<string, string> {
         { "Folder", "Toolbars.DatacenterToolbar.NewFolder" },
         { "Datacenter", "Toolbars.DatacenterFolderToolbar.NewDatacenter" },
         { "VirtualMachine", "Toolbars.HostSystemToolbar.NewVM" },
      };
      private static StringResourceRepository sStrings;

      private static StringResourceRepository Strings {
         get {
            if (sStrings == null) {
               sStrings = new StringResourceRepository("VpxClient.vpxClientStrings", typeof(InventoryData).Assembly);
            }
            return sStrings;
         }
      }

      public InventoryData(Service service) {
         mService = service;
         mTopology = new Topology(this);
         mDatacenterFor = new Lookup<Datacenter>(this, FindDatacenter);
         mComputeResourceFor = new Lookup<ComputeResource>(this, FindComputeResource);
         mHostFor = new Lookup<HostSystem>(this, FindHost);
         mResourcePoolFor = new Lookup<ResourcePool>(this, FindResourcePool);
      }

      /// <summary>
      /// Raised after each batch of updates with the nodes it added or changed and those it
      /// removed.
      /// </summary>
      public event InventoryUpdatesHandler InventoryChangeListeners;

      /// <summary>
      /// Raised for each entity that came into the inventory, once its batch is applied and the
      /// entities above it are there.
      /// </summary>
      public event NotifyHandler<ManagedObject> PriorAncestrallyAvailable;

      public Service Service {
         get { return mService; }
      }

      public Topology Topology {
         get { return mTopology; }
      }

      public Folder RootFolder {
         get { return mTopology.Root; }
      }

      /// <summary>
      /// The node of the root folder.
      /// </summary>
      public InventoryTreeNode Root {
         get { return mTopology.Find(mTopology.Root); }
      }

      /// <summary>
      /// Whether the service is a single host rather than a management server, which keeps
      /// alarms: a single host has no alarm manager.
      /// </summary>
      public bool IsSingleHost {
         get {
            ServiceInstanceContent content = mService.ServiceInstanceContent;
            return content != null && content.AlarmManager == null;
         }
      }

      /// <summary>
      /// The host of a single-host service; null for a management server.
      /// </summary>
      public HostSystem SingleHost {
         get {
            if (!IsSingleHost) {
               return null;
            }
            IList<HostSystem> hosts = mTopology.AllDescendentsOfType<HostSystem>(mTopology.Root);
            return hosts.Count == 0 ? null : hosts[0];
         }
      }

      /// <summary>
      /// The virtual machine folder of a single-host service's datacenter.
      /// </summary>
      public Folder SingleHostRootVmFolder {
         get {
            if (!IsSingleHost) {
               return null;
            }
            IList<Datacenter> datacenters = mTopology.AllDescendentsOfType<Datacenter>(mTopology.Root);
            return datacenters.Count == 0 ? null : Inventory.Utils.ChildFolderOfType<VirtualMachine>(datacenters[0]);
         }
      }

      public Lookup<Datacenter> DatacenterFor {
         get { return mDatacenterFor; }
      }

      public Lookup<ComputeResource> ComputeResourceFor {
         get { return mComputeResourceFor; }
      }

      public Lookup<HostSystem> HostFor {
         get { return mHostFor; }
      }

      public Lookup<ResourcePool> ResourcePoolFor {
         get { return mResourcePoolFor; }
      }

      public InventoryTreeNode GetNode(ManagedObject entity) {
         return mTopology.Find(entity);
      }

      /// <summary>
      /// Hands the entity's node (null when it is not in the inventory) to h once the inventory
      /// is loaded: at once when it is, else on the thread that loads it.
      /// </summary>
      public void GetNode(ManagedObject entity, NotifyHandler<InventoryTreeNode> h) {
         Inventory.Utils.WaitForTopologyConstruction(mService, delegate { h(GetNode(entity)); });
      }

      public T GetNode<T>(ManagedObject entity) where T : class {
         return mTopology.Find(entity) as T;
      }

      /// <summary>
      /// The nodes of the entities that are in the inventory, in their order.
      /// </summary>
      public InventoryTreeNode[] GetNodes(IEnumerable entities) {
         List<InventoryTreeNode> nodes = new List<InventoryTreeNode>();
         foreach (ManagedObject entity in entities) {
            InventoryTreeNode node = mTopology.Find(entity);
            if (node != null) {
               nodes.Add(node);
            }
         }
         return nodes.ToArray();
      }

      /// <summary>
      /// Reserves, for a child about to be made under parent, the name its kind gets (the client
      /// string table's text of the command that makes one, such as the New Folder button's) made
      /// unique among parent's children and the names reserved under it. The kind is the type's
      /// name: the callers give Vmomi.Folder, UiCommands.Datacenter, Vmomi.VirtualMachine.
      /// </summary>
      public string ReserveUniqueNameForNewChild(ManagedObject parent, Type childType) {
         string key;
         return ReserveUniqueNameForNewChild(parent,
            sNewChildNameKeys.TryGetValue(childType.Name, out key) ? Strings.GetString(key) : childType.Name);
      }

      /// <summary>
      /// Reserves, for a child about to be made under parent, baseName, or the first of
      /// baseName2, baseName3 ... that no child of parent bears and no reservation holds. The
      /// reservation ends when the child comes into the inventory under that name (or is
      /// discarded).
      /// </summary>
      public string ReserveUniqueNameForNewChild(ManagedObject parent, string baseName) {
         List<string> taken = new List<string>();
         if (parent != null) {
            foreach (ManagedEntity child in mTopology.ChildrenOf(parent)) {
               taken.Add(mTopology.NameOf(child));
            }
         }
         lock (mNameReservations) {
            foreach (KeyValuePair<ManagedObject, string> r in mNameReservations) {
               if (r.Key == parent) {
                  taken.Add(r.Value);
               }
            }
            string name = baseName;
            for (int i = 2; taken.Contains(name); i++) {
               name = baseName + i;
            }
            mNameReservations.Add(new KeyValuePair<ManagedObject, string>(parent, name));
            return name;
         }
      }

      /// <summary>
      /// Gives up the name reserved last; nothing when none is reserved.
      /// </summary>
      public void DiscardLatestChildNameReservation() {
         lock (mNameReservations) {
            if (mNameReservations.Count > 0) {
               mNameReservations.RemoveAt(mNameReservations.Count - 1);
            }
         }
      }

      public bool Contains(ManagedObject entity) {
         return mTopology.Exists(entity);
      }

      public string GetName(ManagedObject entity) {
         return mTopology.NameOf(entity);
      }

      public ManagedEntity GetParent(ManagedObject entity) {
         return mTopology.ParentOf(entity);
      }

      /// <summary>
      /// Whether the machine is a template; null when it is not in the inventory.
      /// </summary>
      public bool? IsVirtualMachineTemplate(VirtualMachine vm) {
         VirtualMachineNode node = mTopology.Find(vm) as VirtualMachineNode;
         return node == null ? (bool?)null : node.IsTemplate;
      }

      /// <summary>
      /// Whether one of the cluster's hosts is connected.
      /// </summary>
      public bool ClusterHasConnectedHosts(ClusterComputeResource cluster) {
         foreach (HostSystem host in mTopology.EntitiesOfType<HostSystem>(cluster, ContainmentType.Direct)) {
            HostSystemNode node = mTopology.Find(host) as HostSystemNode;
            if (node != null && node.ConnectionState == HostSystem.ConnectionState.connected) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Fills the inventory from the service's property collector and keeps it current: the
      /// entities are retrieved at once, then a filter of the same spec sends their changes.
      /// </summary>
      public void Load() {
         ServiceInstanceContent content = mService.ServiceInstanceContent;
         mTopology.Root = content.RootFolder;
         PropertyCollector.FilterSpec spec = FilterSpec(content.RootFolder);
         PropertyCollector.FilterSpecArray specs = new PropertyCollector.FilterSpecArray();
         specs.Append(spec);
         Apply(PropertyCollectorOps.ToObjectUpdates(content.PropertyCollector.RetrieveContents(specs)));
         mTopology.MarkConstructed();
         Exception error = null;
         mFilter = mService.UpdatesManager.CreateFilter(delegate(CreateFilterArgs args) { error = args.Error; },
            spec, false, OnUpdates);
         if (error != null) {
            throw error;
         }
      }

      /// <summary>
      /// Stops following the updates.
      /// </summary>
      public void Dispose() {
         if (mFilter != null) {
            mFilter.Dispose();
            mFilter = null;
         }
      }

      private void OnUpdates(PropertyCollector.FilterUpdateArray updates) {
         foreach (PropertyCollector.FilterUpdate update in updates) {
            if (update.ObjectSet != null) {
               Apply(update.ObjectSet);
            }
         }
      }

      /// <summary>
      /// Applies one batch of updates: entering entities get nodes, leaving ones lose them, and
      /// the changes set the nodes' values; nodes move to their new parents. Then the events are
      /// raised.
      /// </summary>
      internal void Apply(PropertyCollector.ObjectUpdateArray updates) {
         List<InventoryTreeNode> added = new List<InventoryTreeNode>();
         List<InventoryTreeNode> removed = new List<InventoryTreeNode>();
         Dictionary<InventoryTreeNode, List<string>> changed = new Dictionary<InventoryTreeNode, List<string>>();
         List<ManagedEntity> moved = new List<ManagedEntity>();
         lock (mTopology.SyncRoot) {
            foreach (PropertyCollector.ObjectUpdate update in updates) {
               ManagedEntity entity = update.Obj as ManagedEntity;
               if (entity == null) {
                  continue;
               }
               InventoryTreeNode node = mTopology.Find(entity);
               if (update.Kind_ == PropertyCollector.ObjectUpdate.Kind.leave) {
                  if (node != null) {
                     mTopology.Remove(node);
                     removed.Add(node);
                     changed.Remove(node);
                  }
                  continue;
               }
               if (node == null) {
                  node = NewNode(entity);
                  mTopology.Add(node);
                  added.Add(node);
               }
               List<string> paths;
               if (!changed.TryGetValue(node, out paths)) {
                  paths = new List<string>();
                  changed[node] = paths;
               }
               if (update.ChangeSet != null) {
                  foreach (PropertyCollector.Change change in update.ChangeSet) {
                     string path = change.Name.ToString();
                     bool gone = change.Op_ == PropertyCollector.Change.Op.remove
                        || change.Op_ == PropertyCollector.Change.Op.indirectRemove;
                     node.SetValue(path, gone ? null : change.Val);
                     paths.Add(path);
                  }
               }
            }
            foreach (InventoryTreeNode node in added.Count > 0 ? mTopology.Nodes : changed.Keys) {
               if (mTopology.Relink(node) && !added.Contains(node)) {
                  moved.Add(node.Entity);
               }
            }
         }

         List<ManagedEntity> addedEntities = new List<ManagedEntity>();
         List<ManagedEntity> modifiedEntities = new List<ManagedEntity>();
         List<ManagedEntity> removedEntities = new List<ManagedEntity>();
         foreach (InventoryTreeNode node in added) {
            addedEntities.Add(node.Entity);
            lock (mNameReservations) {
               mNameReservations.Remove(new KeyValuePair<ManagedObject, string>(node.Parent, node.Name));
            }
         }
         foreach (InventoryTreeNode node in changed.Keys) {
            if (!added.Contains(node)) {
               modifiedEntities.Add(node.Entity);
            }
         }
         foreach (InventoryTreeNode node in removed) {
            removedEntities.Add(node.Entity);
         }

         foreach (KeyValuePair<InventoryTreeNode, List<string>> e in changed) {
            if (!added.Contains(e.Key)) {
               e.Key.RaiseDataChanged(e.Value);
            }
            if (mService.PermissionsManager != null) {
               mService.PermissionsManager.OnNodeChanged(e.Key, e.Value);
            }
         }
         foreach (InventoryTreeNode node in removed) {
            node.RaiseRemoved();
         }
         if (addedEntities.Count + modifiedEntities.Count + removedEntities.Count > 0) {
            mTopology.RaiseChanged(new TopologyChangeEventArgs(mTopology, addedEntities, modifiedEntities,
               removedEntities));
            InventoryUpdatesHandler listeners = InventoryChangeListeners;
            if (listeners != null) {
               listeners(this, new List<InventoryTreeNode>(changed.Keys).ToArray(), removed.ToArray());
            }
         }
         NotifyHandler<ManagedObject> available = PriorAncestrallyAvailable;
         if (available != null) {
            foreach (ManagedEntity entity in addedEntities) {
               available(entity);
            }
         }
      }

      private InventoryTreeNode NewNode(ManagedEntity entity) {
         if (entity is StoragePod) {
            return new StoragePodNode(this, (StoragePod)entity);
         }
         if (entity is Folder) {
            return new FolderNode(this, (Folder)entity);
         }
         if (entity is Datacenter) {
            return new DatacenterNode(this, (Datacenter)entity);
         }
         if (entity is ClusterComputeResource) {
            return new ClusterNode(this, (ClusterComputeResource)entity);
         }
         if (entity is ComputeResource) {
            return new ComputeResourceNode(this, (ComputeResource)entity);
         }
         if (entity is HostSystem) {
            return new HostSystemNode(this, (HostSystem)entity);
         }
         if (entity is VirtualMachine) {
            return new VirtualMachineNode(this, (VirtualMachine)entity);
         }
         if (entity is VirtualApp) {
            return new VirtualAppNode(this, (VirtualApp)entity);
         }
         if (entity is ResourcePool) {
            return new ResourcePoolNode(this, (ResourcePool)entity);
         }
         if (entity is Datastore) {
            return new DatastoreNode(this, (Datastore)entity);
         }
         if (entity is DistributedVirtualSwitch) {
            return new DVSNode(this, (DistributedVirtualSwitch)entity);
         }
         if (entity is Vmomi.Dvs.DistributedVirtualPortgroup) {
            return new DVPortgroupNode(this, (Vmomi.Dvs.DistributedVirtualPortgroup)entity);
         }
         if (entity is Network) {
            return new NetworkNode(this, (Network)entity);
         }
         return new InventoryTreeNode(this, entity);
      }

      /// <summary>
      /// The spec of the inventory: everything reachable from the root folder through the
      /// traversals, each traversal going on with all of them, with the nodes' properties.
      /// </summary>
      internal static PropertyCollector.FilterSpec FilterSpec(Folder root) {
         PropertyCollector.SelectionSpecArray all = new PropertyCollector.SelectionSpecArray();
         PropertyCollector.SelectionSpecArray traversals = new PropertyCollector.SelectionSpecArray();
         foreach (KeyValuePair<Type, string> t in sTraversals) {
            PropertyCollector.TraversalSpec traversal = PropertyCollectorOps.ToTraversalSpec(new PropertyPath(t.Key, t.Value));
            traversal.SelectSet = all;
            traversals.Append(traversal);
            PropertyCollector.SelectionSpec byName = PropertyCollector.SelectionSpec.NewInstance();
            byName.Name = traversal.Name;
            all.Append(byName);
         }
         PropertyCollector.ObjectSpec objectSpec = PropertyCollectorOps.ToObjectSpec(root);
         objectSpec.SelectSet = traversals;
         List<PropertyPath> paths = new List<PropertyPath>();
         foreach (KeyValuePair<Type, string[]> p in sProperties) {
            foreach (string path in p.Value) {
               paths.Add(new PropertyPath(p.Key, path));
            }
         }
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = new PropertyCollector.ObjectSpecArray();
         spec.ObjectSet.Append(objectSpec);
         spec.PropSet = PropertyCollectorOps.ToPropSpecs(paths);
         return spec;
      }

      private static KeyValuePair<Type, string[]> Props(Type type, params string[] paths) {
         return new KeyValuePair<Type, string[]>(type, paths);
      }

      // ---- relations

      /// <summary>
      /// The virtual machines whose resource pool is pool; only the powered-on ones when
      /// runningOnly.
      /// </summary>
      internal IList<VirtualMachine> VirtualMachinesIn(ResourcePool pool, bool runningOnly) {
         List<VirtualMachine> vms = new List<VirtualMachine>();
         foreach (InventoryTreeNode node in mTopology.Nodes) {
            VirtualMachineNode vm = node as VirtualMachineNode;
            if (vm != null && vm.ResourcePool == pool
                  && (!runningOnly || vm.PowerState == VirtualMachine.PowerState.poweredOn)) {
               vms.Add(vm.ManagedObject);
            }
         }
         return vms;
      }

      /// <summary>
      /// The nodes of the virtual machines in a resource pool; none for another entity.
      /// </summary>
      internal InventoryTreeNode[] MachineNodesIn(ManagedEntity pool) {
         return pool is ResourcePool ? GetNodes(VirtualMachinesIn((ResourcePool)pool, false)) : new InventoryTreeNode[0];
      }

      /// <summary>
      /// The virtual machines in a resource pool, or on a host.
      /// </summary>
      internal IList<VirtualMachine> VirtualMachinesOn(ManagedEntity poolOrHost) {
         if (poolOrHost is ResourcePool) {
            return VirtualMachinesIn((ResourcePool)poolOrHost, false);
         }
         List<VirtualMachine> vms = new List<VirtualMachine>();
         foreach (InventoryTreeNode node in mTopology.Nodes) {
            VirtualMachineNode vm = node as VirtualMachineNode;
            if (vm != null && vm.Host == poolOrHost) {
               vms.Add(vm.ManagedObject);
            }
         }
         return vms;
      }

      private T Above<T>(ManagedObject entity) where T : ManagedEntity {
         for (ManagedEntity e = entity as ManagedEntity; e != null; e = mTopology.ParentOf(e)) {
            if (e is T) {
               return (T)e;
            }
            if (!mTopology.Exists(e)) {
               return null;
            }
         }
         return null;
      }

      private Datacenter FindDatacenter(ManagedObject entity) {
         return Above<Datacenter>(entity);
      }

      /// <summary>
      /// A host's, pool's or resource's compute resource; a virtual machine's through its host.
      /// </summary>
      private ComputeResource FindComputeResource(ManagedObject entity) {
         VirtualMachineNode vm = mTopology.Find(entity) as VirtualMachineNode;
         if (vm != null) {
            return vm.Host == null ? null : Above<ComputeResource>(vm.Host);
         }
         return Above<ComputeResource>(entity);
      }

      /// <summary>
      /// A virtual machine's host, a host itself, or the (first) host of a compute resource or of a
      /// pool in it.
      /// </summary>
      private HostSystem FindHost(ManagedObject entity) {
         if (entity is HostSystem) {
            return (HostSystem)entity;
         }
         VirtualMachineNode vm = mTopology.Find(entity) as VirtualMachineNode;
         if (vm != null) {
            return vm.Host;
         }
         ComputeResource resource = Above<ComputeResource>(entity);
         if (resource == null) {
            return null;
         }
         ComputeResourceNode node = mTopology.Find(resource) as ComputeResourceNode;
         HostSystemNode host = node == null ? null : node.HostSystemNode;
         return host == null ? null : host.ManagedObject;
      }

      /// <summary>
      /// A virtual machine's pool, a pool itself, or the root pool of a compute resource or of a
      /// host's compute resource.
      /// </summary>
      private ResourcePool FindResourcePool(ManagedObject entity) {
         if (entity is ResourcePool) {
            return (ResourcePool)entity;
         }
         VirtualMachineNode vm = mTopology.Find(entity) as VirtualMachineNode;
         if (vm != null) {
            return vm.ResourcePool;
         }
         ComputeResource resource = Above<ComputeResource>(entity);
         ComputeResourceNode node = resource == null ? null : mTopology.Find(resource) as ComputeResourceNode;
         ResourcePoolNode pool = node == null ? null : node.RootResourcePool;
         return pool == null ? null : pool.ManagedObject;
      }

      /// <summary>
      /// An entity related to another, looked up by the entity: inventory.DatacenterFor[vm].
      /// </summary>
      public class Lookup<T> where T : ManagedEntity {
         private readonly Func<ManagedObject, T> mFind;

         internal Lookup(InventoryData inventory, Func<ManagedObject, T> find) {
            mFind = find;
         }

         public T this[ManagedObject entity] {
            get { return entity == null ? null : mFind(entity); }
         }
      }
   }
}
