/*
 * Collects storage and network helpers for configuring a virtual machine. StorageSummaryInfo
 * copies name, capacity, free space, type and access flags into one record. The source can be a
 * datastore summary, a datastore inventory node or a storage pod node, and a pod can hold its
 * member datastores as child records. NWzUtilities holds static helpers: an asynchronous
 * property-collector fetch of a host's file system volume info, filtering of read-only datastores,
 * and hardware-acceleration checks that look up StorageSummaryInfo entities in a ConfigTarget. It
 * also picks the distributed port groups the user may assign. VmDVSNetworkControl lists the
 * ConfigTarget's standard networks plus those assignable port groups in a drop-down and turns the
 * chosen entry into a network device backing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Management;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClientGraphics.DVS.Diagram.Common;
using VIMVA     = Vmomi.Vm;
using VIMIOF    = Vmomi.Vm.Device.VirtualDevice;
using VIMResPool= Vmomi;


namespace VpxClient.VMConfig
{
    /// <summary>
    /// Equality and hashing depend only on Entity, so two records built by different constructors
    /// for the same datastore compare equal and collapse in sets and dictionaries.
    /// </summary>
    public class StorageSummaryInfo
    {
        /// <summary>
        /// The datastore or storage pod this record describes; every constructor sets it, and
        /// Equals and GetHashCode dereference it.
        /// </summary>
        Vmomi.ManagedEntity entity;
        /// <summary>
        /// Null for datastore records; always a list, possibly empty, for pod records.
        /// </summary>
        List<StorageSummaryInfo> children;

        /// <summary>
        /// Copied from the summary or inventory node; both stay 0 when the inventory node is not
        /// found.
        /// </summary>
        long capacity;
        long freeSpace;
        /// <summary>
        /// For VMFS volumes the major version is appended, so a type of "VMFS" on a volume with
        /// major version 5 becomes "VMFS5".
        /// </summary>
        string type = string.Empty;
        string name = string.Empty;

        /// <summary>
        /// Every constructor leaves this null; only the Parent setter changes it, and
        /// IsSdrsManuallyDisabled reads it.
        /// </summary>
        Vmomi.ManagedEntity parent;

        // For storagepod
        bool? storageDrsEnabled;

        /// <summary>
        /// The pod constructor never assigns this, so it stays null for pods.
        /// </summary>
        long? uncommitted;
        bool accessible;

        /// <summary>
        /// Filled only when a datastore inventory node is available; pods and missing nodes leave
        /// false and 0.
        /// </summary>
        bool thinProvSupported;
        long maxFileSize;
        /// <summary>
        /// Forced to false for pods; copied from the summary or node for datastores.
        /// </summary>
        bool? multipleHostAccess;

        #region --Public Constructors--
        /// <summary>
        /// Constructs a StorageSummaryInfo instance based on Datastore.Summary.
        /// </summary>
        /// <param name="summary">Summary information of the underlying storage.</param>
        /// <param name="node">DatastoreNode from host inventory.</param>
        public StorageSummaryInfo(Vmomi.Datastore.Summary summary, VmomiSupport.DatastoreNode node)
        {
            // Debug-only checks: Init skips the node-derived fields when node is null, but it
            // reads summary directly.
            VpxDebug.Assert(summary != null);
            VpxDebug.Assert(node != null);
            Init(summary, node);
        }

        /// <summary>
        /// Constructs a StorageSummaryInfo instance based on Datastore.Summary.
        /// The DatastoreNode is looked up from the inventory of the summary's datastore.
        /// </summary>
        /// <param name="summary">Underlying storage summary information.</param>
        public StorageSummaryInfo(Vmomi.Datastore.Summary summary)
        {
            VpxDebug.Assert(summary != null);
            VpxDebug.Assert(summary.Datastore != null);
            // The lookup can return null when the datastore is not in the client inventory; Init
            // then skips max file size, thin provisioning and the VMFS version suffix.
            VmomiSupport.DatastoreNode node = summary.Datastore.Service.Inventory.GetNode<VmomiSupport.DatastoreNode>(summary.Datastore);
            Init(summary, node);
        }

        /// <summary>
        /// Constructs a StorageSummaryInfo instance based on Datastore.
        /// </summary>
        /// <param name="datastore">Underlying datastore represented by a StorageSummaryInfo instance.</param>
        public StorageSummaryInfo(Vmomi.Datastore datastore)
        {
            VpxDebug.Assert(datastore != null);
            // A datastore record has no children and no parent, and its storage DRS state is left
            // unknown (null).
            this.entity = datastore;
            this.children = null;
            this.parent = null;
            this.storageDrsEnabled = null;
            
            // This constructor reads the DatastoreNode2 node type; if it is absent, every value
            // keeps its default: empty name and type, zero sizes, accessible false.
            VmomiSupport.DatastoreNode2 node = this.Entity.Service.Inventory.GetNode<VmomiSupport.DatastoreNode2>(this.Entity);
            if (node != null)
            {
                this.name = node.Name;
                this.capacity = node.Capacity;
                this.freeSpace = node.FreeSpace;
                this.type = node.DatastoreType;
                this.uncommitted = node.Uncommitted;
                this.accessible = node.Accessible;
                this.multipleHostAccess = node.MultipleHostAccess;
                this.MaxFileSize = node.Info.MaxFileSize;
                this.ThinProvSupported = node.PerFileThinProvisioningSupported;
                // Same suffix rule as Init: the VMFS major version is appended to the type string.
                if (node.Info is Vmomi.Host.VmfsDatastoreInfo) {
                    Vmomi.Host.VmfsVolume vmfs = (node.Info as Vmomi.Host.VmfsDatastoreInfo).Vmfs;
                    if (vmfs != null) {
                        this.type += vmfs.MajorVersion;
                    }
                }
            }
        }

        /// <summary>
        /// Constructs a StorageSummaryInfo from a Storage POD object.
        /// </summary>
        /// <param name="pod">An Storage POD MO.</param>
        public StorageSummaryInfo(Vmomi.StoragePod pod)
            : this(pod, false)
        {
        }

        /// <summary>
        /// Constructs a StorageSummaryInfo from a Storage POD object.
        /// </summary>
        /// <param name="pod">An Storage POD MO.</param>
        /// <param name="requestChildren">True to include its children.</param>
        public StorageSummaryInfo(Vmomi.StoragePod pod, bool requestChildren)
        {
            VpxDebug.Assert(pod != null);
            this.entity = pod;
            this.parent = null;
            // A list is created even when children are not requested, so Children is never null
            // for a pod record.
            this.children = new List<StorageSummaryInfo>();
            this.accessible = false;  // storagepod doesn't have multiple host access
            this.multipleHostAccess = false; // storagepod doesn't have multiple host access.

            VmomiSupport.StoragePodNode node = pod.Service.Inventory.GetNode<VmomiSupport.StoragePodNode>(pod);
            if (node != null)
            {
                this.type = node.StoragePodType;
                // The pod name comes from the inventory name table rather than from the pod node.
                this.name = pod.Service.Inventory.GetName(pod);
                this.capacity = node.Capacity;
                this.freeSpace = node.FreeSpace;
                this.storageDrsEnabled = node.DrsEnabled;
            }

            // Only direct children that are datastores are wrapped; each goes through the
            // datastore constructor, so its Parent stays null.
            if (requestChildren)
            {
                IList<Vmomi.ManagedEntity> entities = pod.Service.Inventory.Topology.ChildrenOf(pod);
                foreach (Vmomi.ManagedEntity child in entities)
                {
                    if (child is Vmomi.Datastore)
                    {
                        this.children.Add(new StorageSummaryInfo(child as Vmomi.Datastore));
                    }
                }
            }
            // Only pod records set this; datastore records leave HasApplyRecommendationsPrivilege
            // null.
            this.hasApplyRecsPrivilege = true;
        }
        #endregion --Public Constructors--

        #region --Public Properties--
        public Vmomi.ManagedEntity Entity
        {
            get { return entity; }
        }

        public List<StorageSummaryInfo> Children
        {
            get { return children; }
        }

        public long Capacity
        {
            get { return capacity; }
        }

        public Vmomi.ManagedEntity Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public long FreeSpace
        {
            get { return freeSpace; }
        }

        public string Type
        {
            get { return type; }
        }

        public long? Uncommitted
        {
            get { return uncommitted; }
        }

        public string Name
        {
            get { return this.name; }
        }

        public bool Accessible
        {
            get { return this.accessible; }
            set { this.accessible = value; }
        }

        public bool ThinProvSupported
        {
            get { return this.thinProvSupported; }
            set { this.thinProvSupported = value; }
        }

        public bool? StorageDrsEnabled
        {
            get { return this.storageDrsEnabled; }
        }

        public long MaxFileSize
        {
            get { return this.maxFileSize; }
            set { this.maxFileSize = value; }
        }

        // Multi-Host-Access
        public bool? MultipleHostAccess
        {
            get { return this.multipleHostAccess; }
            set { this.multipleHostAccess = value; }
        }

        /// <summary>
        /// True only for a datastore record whose Parent a caller has set; pod records, and
        /// datastore records with no parent, return false.
        /// </summary>
        public bool IsSdrsManuallyDisabled()
        {
            return (this.Entity is Vmomi.Datastore && this.Parent != null);
        }
        #endregion --Public Properties--


        bool? hasApplyRecsPrivilege;
        public bool? HasApplyRecommendationsPrivilege
        {
            get
            {
                return hasApplyRecsPrivilege;
            }
        }

        public override bool Equals(object obj)
        {
            StorageSummaryInfo rhs = obj as StorageSummaryInfo;
            return rhs != null && rhs.Entity.Equals(this.Entity);
        }

        public override int GetHashCode()
        {
            return this.Entity.GetHashCode();
        }


        #region Private Method

        /// <summary>
        /// Shared by the two summary-based constructors: the summary supplies the base values and
        /// the optional node supplies max file size, thin provisioning support and the VMFS version
        /// suffix.
        /// </summary>
        void Init(Vmomi.Datastore.Summary summary, VmomiSupport.DatastoreNode node)
        {
            this.name = summary.Name;
            this.entity = summary.Datastore;
            this.children = null;
            this.parent = null;
            this.storageDrsEnabled = null;

            this.capacity = summary.Capacity;
            this.freeSpace = summary.FreeSpace;
            this.type = summary.Type;
            this.uncommitted = summary.Uncommitted;
            this.accessible = summary.Accessible;
            this.multipleHostAccess = summary.MultipleHostAccess;
            if (node != null)
            {
                this.MaxFileSize = node.Info.MaxFileSize;
                this.ThinProvSupported = node.PerFileThinProvisioningSupported;
                if (node.Info is Vmomi.Host.VmfsDatastoreInfo)
                {
                    Vmomi.Host.VmfsVolume vmfs = (node.Info as Vmomi.Host.VmfsDatastoreInfo).Vmfs;
                    if (vmfs != null)
                    {
                        this.type += vmfs.MajorVersion;
                    }
                }
            }
        }
        #endregion
    }

    public class NWzUtilities
    {
        #region Host Utilities

        public class Host
        {
            /// <summary>
            /// Returns at once; ResultCallback later receives the host's FileSystemVolumeInfo, or
            /// null when the retrieval reports an error. A null host makes the callback run with
            /// null before this method returns.
            /// </summary>
            public static void RetrieveFileSystemVolumeInfo(Vmomi.HostSystem host, NotifyHandler<Vmomi.Host.FileSystemVolumeInfo> ResultCallback)
            {
                VpxDebug.Assert(host != null, "Missing host system!");
                if (host == null)
                {
                    ResultCallback(null);
                    return;
                }

                Vmomi.Core.PropertyCollector.FilterSpec propertySpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                objectSpec.Obj = host;
                propertySpec.ObjectSet.Append(objectSpec);
                // Asks for the storage system's fileSystemVolumeInfo; the select set below lets
                // the collector step from the host through configManager.storageSystem to reach
                // it.
                propertySpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] { (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo });

                objectSpec.SelectSet = PropertyCollectorOps.ToSelectSpecs((PropertyPath)VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem);

                Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
                filterSpecArray.Append(propertySpec);

                host.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                    filterSpecArray
                    , delegate(QuabeVia.MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            ResultCallback(null);
                            return;
                        }

                        // A null or non-matching result array makes FindFileSystemVolumeInfo
                        // return null, which is passed on to the callback.
                        Vmomi.Host.FileSystemVolumeInfo info = FindFileSystemVolumeInfo(mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray);
                        ResultCallback(info);
                    }
                );
            }

            /// <summary>
            /// Volume names are matched exactly and case-sensitively. The loop does not stop at a
            /// match, so if several mount entries share the name the last one decides. A null info
            /// or no match gives false.
            /// </summary>
            public static bool IsHardwareAccelerationSupported(Vmomi.Host.FileSystemVolumeInfo info, string datastoreName)
            {
                bool bSupported = false;

                if (info != null && info.MountInfo != null)
                {
                    foreach (Vmomi.Host.FileSystemMountInfo mountInfo in info.MountInfo)
                    {
                        if (mountInfo.Volume.Name.Equals(datastoreName))
                        {
                            // Only the exact value "vStorageSupported" counts; any other value, or
                            // null, means not supported.
                            bSupported = (mountInfo.VStorageSupport != null && mountInfo.VStorageSupport.Equals("vStorageSupported"));
                        }
                    }
                }

                return bSupported;
            }

            #region Private Helper Methods

            /// <summary>
            /// Returns the first property value of type FileSystemVolumeInfo across all object
            /// contents, whatever the property's name; returns null when there is none.
            /// </summary>
            private static Vmomi.Host.FileSystemVolumeInfo FindFileSystemVolumeInfo(Vmomi.Core.PropertyCollector.ObjectContentArray contents)
            {
                if (contents == null)
                {
                    return null;
                }

                foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in contents)
                {
                    foreach (Vmomi.DynamicProperty dp in oc.PropSet)
                    {
                        Vmomi.Host.FileSystemVolumeInfo info = dp.Val as Vmomi.Host.FileSystemVolumeInfo;
                        if (info != null) // Have got the FileSystemVolumeInfo object we are looking for.
                        {
                            return info;
                        }
                    }
                }

                return null;
            }

            #endregion
        }

        #endregion Host Utilities

        #region Datastore Utilitites

        public class Datastore
        {
            /// <summary>
            /// Filter readonly datastores.
            /// </summary>
            public static Vmomi.Vm.DatastoreInfoArray FilterReadOnlyDatastoresForConfigTarget(Vmomi.Vm.ConfigTarget target)
            {
                // A null target or a null Datastore list yields an empty array rather than null.
                Vmomi.Vm.DatastoreInfoArray infoArray = new Vmomi.Vm.DatastoreInfoArray();
                if (target != null && target.Datastore != null)
                {
                    infoArray = target.Datastore;
                }

                Vmomi.Vm.DatastoreInfoArray arrayBackings = new Vmomi.Vm.DatastoreInfoArray();

                // readOnlyMode is the string generated from the enum Vmomi.Host.MountInfo.AccessMode 
                string readOnlyMode = ConfigHelpers.StringifyEnum(Vmomi.Host.MountInfo.AccessMode.readOnly);

                // The comparison ignores case. Every entry whose Mode differs from the read-only
                // enum name is kept, including entries with a null Mode, because string.Compare
                // with null returns non-zero.
                foreach (Vmomi.Vm.DatastoreInfo info in infoArray)
                {
                    if (string.Compare(info.Mode, readOnlyMode, true) != 0)
                    {
                        arrayBackings.Append(info);
                    }
                }

                return arrayBackings;
            }
        }

        #endregion Datastore Utilitites

        #region Storage Utilities

        public class Storage
        {
            /// <summary>
            /// A datastore is looked up directly. A pod counts as accelerated only when it has at
            /// least one child and every child is accelerated, so a pod built without
            /// requestChildren returns false. Any other entity kind is traced and returns false.
            /// </summary>
            public static bool CheckHardwareAccelerationSupport(Vmomi.Vm.ConfigTarget target, StorageSummaryInfo info)
            {
                bool bSupported = false;
                if (info != null && target != null && target.Datastore != null)
                {
                    if (info.Entity is Vmomi.Datastore)
                    {
                        Vmomi.Datastore datastore = (Vmomi.Datastore)info.Entity;
                        bSupported = IsHardwareAcceleratedStorage(target, datastore);
                    }
                    else if (info.Entity is Vmomi.StoragePod)
                    {
                        if (info.Children != null && info.Children.Count > 0) // SP members
                        {
                            bSupported = true;
                            foreach (StorageSummaryInfo child in info.Children)
                            {
                                Vmomi.Datastore datastore = child.Entity as Vmomi.Datastore;
                                if (!IsHardwareAcceleratedStorage(target, datastore))
                                {
                                    bSupported = false;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        VpxDebug.Log.Trace("CheckHardwareAccelerationSupport -- invalid storage!");
                    }
                }

                return bSupported;
            }

            #region Private Helper Methods

            /// <summary>
            /// Matches on reference equality between datastore objects; the first matching entry
            /// decides, and no match gives false.
            /// </summary>
            private static bool IsHardwareAcceleratedStorage(Vmomi.Vm.ConfigTarget target, Vmomi.Datastore datastore)
            {
                bool bSupported = false;

                if (datastore != null && target != null && target.Datastore != null)
                {
                    foreach (Vmomi.Vm.DatastoreInfo dsInfo in target.Datastore)
                    {
                        Vmomi.Datastore.Summary summary = dsInfo.Datastore;
                        if (datastore == summary.Datastore)
                        {
                            bSupported = (dsInfo.VStorageSupport == "vStorageSupported");
                            break;
                        }
                    }
                }

                return bSupported;
            }

            #endregion
        }

        #endregion

        #region Network Utilities

        public class Network
        {
            /// <summary>
            /// When at least one port group is missing from the client inventory and there are this
            /// many or more, effective roles are fetched in one batch instead of checked per
            /// entity.
            /// </summary>
            private const int MIN_PG_COUNT_FOR_BATCH_ROLE_RETRIEVAL = 10;

            /// <summary>
            /// Keeps each port group that DVSUtil.CanBindTo accepts and on which the user holds
            /// Network.Assign, in input order. The service comes from the first entry; if that
            /// entry has no port group, the result is empty.
            /// </summary>
            public static List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> GetAssignablePortGroups(Vmomi.Dvs.DistributedVirtualPortgroupInfoArray portgroupInfoArray)
            {
                List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> assignablePortGroups = new List<Vmomi.Dvs.DistributedVirtualPortgroupInfo>();

                if (portgroupInfoArray == null || portgroupInfoArray.Count == 0)
                {
                    return assignablePortGroups;
                }

                VmomiSupport.Service service = portgroupInfoArray[0].Portgroup != null ? portgroupInfoArray[0].Portgroup.Service : null;
                if (service == null)
                {
                    return assignablePortGroups;
                }

                // Worked cases: all port groups in the inventory gives optimal true and per-entity
                // checks. 12 port groups with one missing gives 12 < 10 false, so a batch
                // retrieval. 5 with one missing stays optimal.
                bool optimal = true;
                foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo pgInfo in portgroupInfoArray)
                {
                    if (!service.Inventory.Contains(pgInfo.Portgroup))
                    {
                        optimal = (portgroupInfoArray.Count < MIN_PG_COUNT_FOR_BATCH_ROLE_RETRIEVAL);
                        break;
                    }
                }

                Dictionary<QuabeVia.ManagedObject, QuabeVia.IntArray> rolesMap = new Dictionary<QuabeVia.ManagedObject, QuabeVia.IntArray>();
                if (!optimal)
                {
                    try
                    {
                        Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
                        Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

                        // Roles are gathered only under the datacenter of the first port group,
                        // starting from its root network folder.
                        Vmomi.Datacenter datacenter = service.Inventory.DatacenterFor[portgroupInfoArray[0].Portgroup];
                        VmomiSupport.DatacenterNode datacenterNode = (VmomiSupport.DatacenterNode)service.Inventory.GetNode(datacenter);

                        Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                        objectSpec.Obj = datacenterNode.RootNetworkFolder.Entity;

                        // The traversal spec points back to itself through the selection spec
                        // named "childEntities", so the collector recurses into nested folders'
                        // child entities.
                        Vmomi.Core.PropertyCollector.TraversalSpec trSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
                        trSpec.Type = typeof(Vmomi.Folder);
                        trSpec.Name = "childEntities";
                        trSpec.Path = (PropertyPath)VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
                        objectSpec.SelectSet.Append(trSpec);

                        Vmomi.Core.PropertyCollector.SelectionSpec selectionSpec = Vmomi.Core.PropertyCollector.SelectionSpec.NewInstance();
                        selectionSpec.Name = trSpec.Name;
                        trSpec.SelectSet.Append(selectionSpec);

                        filterSpec.ObjectSet.Append(objectSpec);
                        // Only the effectiveRole property is requested for the objects reached.
                        filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] { (PropertyPath)((VmomiSupport.MetaTypes.Vmomi.ManagedEntity)VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath).EffectiveRole });
                        filterSpecArray.Append(filterSpec);

                        Vmomi.Core.PropertyCollector.ObjectContentArray contents = datacenter.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);
                        if (contents != null)
                        {
                            foreach (Vmomi.Core.PropertyCollector.ObjectContent content in contents)
                            {
                                // Only port group objects whose effectiveRole value is non-null
                                // are stored in rolesMap.
                                if ((content.Obj is Vmomi.Dvs.DistributedVirtualPortgroup) && (content.PropSet != null))
                                {
                                    foreach (Vmomi.DynamicProperty prop in content.PropSet)
                                    {
                                        if (prop.Val != null && prop.Name == (PropertyPath)((VmomiSupport.MetaTypes.Vmomi.ManagedEntity)VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath).EffectiveRole)
                                        {
                                            rolesMap[content.Obj] = (QuabeVia.IntArray)prop.Val;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // A failure is asserted in debug builds and logged. rolesMap keeps
                        // whatever entries were added before the failure, and the port groups
                        // missing from it fall back to per-entity checks below.
                        VpxDebug.Assert(false, exc.Message, exc.StackTrace);
                        QuabeVia.Utils.Log.Trace(exc.ToString());
                    }
                }

                QuabeVia.IntArray roles;
                foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo item in portgroupInfoArray)
                {
                    // Port groups that cannot be bound are skipped before any privilege check.
                    if (DVSUtil.CanBindTo(item))
                    {
                        if (optimal)
                        {
                            if (Common.Util.Helper.CheckPrivilegeOnEntity(item.Portgroup, VmomiSupport.PrivilegeIds.Network.Assign)) { }
                            else { continue; }
                        }
                        else
                        {
                            // Batch roles are used when present; otherwise the per-entity check
                            // runs, so port groups outside that datacenter or absent from the
                            // results are still evaluated.
                            if (rolesMap.TryGetValue(item.Portgroup, out roles))
                            {
                                if (VpxClient.DVS.Util.CheckPrivilegeOnEntity(item.Portgroup, roles, VmomiSupport.PrivilegeIds.Network.Assign)) { }
                                else { continue; }
                            }
                            else if (Common.Util.Helper.CheckPrivilegeOnEntity(item.Portgroup, VmomiSupport.PrivilegeIds.Network.Assign)) { }
                            else { continue; }
                        }

                        assignablePortGroups.Add(item);
                    }
                }
                return assignablePortGroups;
            }
        }

        #endregion

    }


    /// <summary>
    /// Holds a single drop-down; a selection change rebuilds the cached backing and raises
    /// BackingDataChanged.
    /// </summary>
    public class VmDVSNetworkControl : UserControl
    {
        public delegate void DataChanged(object sender, object args);
        /// <summary>
        /// Raised on each selection change, with the new backing, which may be null, passed as
        /// args.
        /// </summary>
        public event DataChanged BackingDataChanged;

        private Vmomi.Vm.ConfigOption mCfgOption;
        private Vmomi.Vm.ConfigTarget mCfgTarget;
        private Vmomi.ManagedEntity mCreationTarget;
        private List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> mAssignableDvsPortGroupInfo;
        private System.ComponentModel.IContainer components;
        private ComboBox mComboNamed;
        /// <summary>
        /// Cache of the backing for the current selection; it is rebuilt on every selection change
        /// and lazily on first read.
        /// </summary>
        private Vmomi.Vm.Device.VirtualDevice.BackingInfo mSelectedItemBackingInfo;

        public string NetworkName
        {
            get { return mComboNamed.Text; }
        }

        public int SelectedIndex
        {
            get { return mComboNamed.SelectedIndex; }
        }

        public Vmomi.Vm.Device.VirtualDevice.BackingInfo SelectedItemBackingInfo
        {
            get
            {
                if (mSelectedItemBackingInfo == null)
                {
                    mSelectedItemBackingInfo = GetSelectedItemBackingInfo();
                }
                return mSelectedItemBackingInfo;
            }
        }

        /// <summary>
        /// Designer-only constructor: nothing is populated, so the combo is empty and
        /// SelectedItemBackingInfo yields null.
        /// </summary>
        public VmDVSNetworkControl()
            : base()
        {
            InitializeComponent();
        }

        public VmDVSNetworkControl(Vmomi.Vm.ConfigOption cfgOption, Vmomi.Vm.ConfigTarget cfgTarget,
                                   Vmomi.ManagedEntity creationTarget,
                                   List<Vmomi.Dvs.DistributedVirtualPortgroupInfo> assignableDvsPortGroupInfo)
        {
            mCfgOption = cfgOption;
            mCfgTarget = cfgTarget;
            mCreationTarget = creationTarget;
            mAssignableDvsPortGroupInfo = assignableDvsPortGroupInfo;

            // InitializeComponent must run first because it creates the combo and wires its
            // handler. Selecting index 0 in PopulateControls then fires that handler and caches
            // the first backing before any subscriber can attach.
            InitializeComponent();

            PopulateControls();
        }

        private void PopulateControls()
        {
            // Requires mCfgTarget.Network and the assignable port group list to be non-null,
            // because both are enumerated below.
            mComboNamed.Items.Clear();
            mComboNamed.DisplayMember = HostConfig.DVS.ComboItem.DISPLAY_NAME;
            mComboNamed.ValueMember = HostConfig.DVS.ComboItem.VALUE;

            List<HostConfig.DVS.ComboItem> comboitems = new List<HostConfig.DVS.ComboItem>();
            // Standard networks use the network name as both display text and value, and are
            // sorted with the ComboItem ordering. Port groups are appended after them unsorted, so
            // standard networks always come first.
            foreach (Vmomi.Vm.NetworkInfo networkInfo in mCfgTarget.Network)
            {
                comboitems.Add(new HostConfig.DVS.ComboItem(networkInfo.Name, networkInfo.Name));
            }

            comboitems.Sort();
            mComboNamed.Items.AddRange(comboitems.ToArray());

            foreach (Vmomi.Dvs.DistributedVirtualPortgroupInfo mPortInfo in mAssignableDvsPortGroupInfo)
            {
                // The display text fills a localized format with the port group and switch names,
                // then unescapes special characters.
                string displayName = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(string.Format(Common.Localization.Resource.GetString("vpxClient.PortgroupName.Format"), mPortInfo.PortgroupName, mPortInfo.SwitchName));
                mComboNamed.Items.Add(new HostConfig.DVS.ComboItem(displayName, mPortInfo));
            }

            if (mComboNamed.Items.Count > 0)
            {
                mComboNamed.SelectedIndex = 0;
            }
            VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mComboNamed);
        }

        private Vmomi.Vm.Device.VirtualDevice.BackingInfo GetSelectedItemBackingInfo()
        {
            Vmomi.Vm.Device.VirtualDevice.BackingInfo backingInfo = null;

            object itemValue = null;
            // With no items or no selection, itemValue stays null and the method returns null.
            if (mComboNamed.Items.Count > 0 && mComboNamed.SelectedIndex >= 0)
            {
                itemValue = (mComboNamed.Items[mComboNamed.SelectedIndex] as HostConfig.DVS.ComboItem).Value;
            }

            // The item's value type picks the backing: port group info gives a distributed port
            // backing keyed by portgroup key and switch UUID, and a string gives a network backing
            // named after the network.
            if (itemValue is Vmomi.Dvs.DistributedVirtualPortgroupInfo)
            {
                Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvsBacking = Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo.NewInstance();
                Vmomi.Dvs.DistributedVirtualPortgroupInfo dvsexport = (itemValue as Vmomi.Dvs.DistributedVirtualPortgroupInfo);
                dvsBacking.Port.PortgroupKey = dvsexport.PortgroupKey;
                dvsBacking.Port.SwitchUuid = dvsexport.SwitchUuid;
                backingInfo = dvsBacking;
            }
            else if (itemValue is String)
            {
                Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo networkBackingInfo = Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo.NewInstance();
                networkBackingInfo.DeviceName = (itemValue as string);
                backingInfo = networkBackingInfo;
            }

            return backingInfo;
        }

        private void mComboNamed_SelectedIndexChanged(object sender, EventArgs e)
        {
            mSelectedItemBackingInfo = GetSelectedItemBackingInfo();
            if (BackingDataChanged != null) { BackingDataChanged(this, mSelectedItemBackingInfo); }
        }

        private void VmDVSNetworkControl_Resize(object sender, EventArgs e)
        {
            // Pins the control's height to the combo so resizing changes only the width.
            this.Height = this.mComboNamed.Height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: DropDownList prevents free text, and autocompletion suggests from the
        /// list items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VmDVSNetworkControl));
            this.mComboNamed = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mComboNamed
            // 
            this.mComboNamed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.mComboNamed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.mComboNamed, "mComboNamed");
            this.mComboNamed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboNamed.Name = "mComboNamed";
            this.mComboNamed.SelectedIndexChanged += new System.EventHandler(this.mComboNamed_SelectedIndexChanged);
            // 
            // VmDVSNetworkControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mComboNamed);
            this.Name = "VmDVSNetworkControl";
            this.Resize += new System.EventHandler(this.VmDVSNetworkControl_Resize);
            this.ResumeLayout(false);

        }
    }
}
