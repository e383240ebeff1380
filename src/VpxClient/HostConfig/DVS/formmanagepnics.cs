/*
 * Lets the user choose which of a host's physical NICs back one distributed switch, and to which
 * uplink port or uplink portgroup each is attached. Init must run after construction: it snapshots
 * every pnic's current switch and the switch's per-pnic uplink specs into paired original and
 * final maps, loads the uplink portgroups and ports, and draws the diagram. Diagram add and remove
 * events, including those the SilkHelper methods post, change only the final maps and then redraw
 * from them. On OK, every pnic's final state is compared with its original. Each changed switch
 * gets one cloned config inside a single NetworkConfig, which is sent with "modify" after any
 * queued link speed changes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClientGraphics.DVS.Diagram;
using VpxClientGraphics.DVS.Diagram.DVSViews;
using VpxClientGraphics.DVS.Diagram.Common;
using VpxClientGraphics.DVS.Diagram.Data;
using VpxClient.DVS.Diagram.Data;

namespace VpxClient.HostConfig.DVS
{
   public partial class FormManagePnics : Form
   {
       /// <summary>
       /// Host whose network is being edited; it also supplies the service used to query the switch
       /// and scopes the uplink port query.
       /// </summary>
       private Vmomi.HostSystem mHost;
       private Vmomi.DistributedVirtualSwitch mDvs;
       /// <summary>
       /// Host network snapshot that the pnic list, the switch memberships and the management vnic
       /// checks are all read from.
       /// </summary>
       private Vmomi.Host.NetworkInfo mNetworkInfo;
       private Vmomi.Host.NetworkSystem mNetworkSystem;
       /// <summary>
       /// Host-side proxy of the distributed switch being edited; its DvsUuid, DvsName, Pnic list
       /// and Spec.Backing are the baseline for every change.
       /// </summary>
       private Vmomi.Host.HostProxySwitch mProxySwitch;
       private Vmomi.Host.NetCapabilities mCapabilities;
       private Vmomi.Host.PciDeviceArray mPciDevice;
       /// <summary>
       /// Stays null when hints are unsupported or the query fails; it is passed to the details
       /// panel and the add dialog either way.
       /// </summary>
       private Vmomi.Host.PhysicalNic.NetworkHintArray mNWHints;
       /// <summary>
       /// PCI devices keyed by their Id, filled once in Init and handed to the details panel and
       /// the add dialog.
       /// </summary>
       private Dictionary<string, Vmomi.Host.PciDevice> mPciDeviceMap;
       /// <summary>
       /// Uplink portgroups keyed by portgroup key, holding either the groups read from the switch
       /// or a single default "UplinkGroup-1" entry, plus the host's uplink ports sorted into them.
       /// </summary>
       private Dictionary<string, DVPortGroupInfo> mUplinkPortgroupsMap;
       private readonly DVSDiagramAdapter mDiagramAdapter;
       /// <summary>
       /// Switch each pnic was on when Init ran: a VirtualSwitch, a HostProxySwitch, or null for
       /// unused; it is not changed after CreatePnicToSwitchMap.
       /// </summary>
       private Dictionary<Vmomi.Host.PhysicalNic, Object> mOriginalPnicToSwitchMap;
       /// <summary>
       /// Pending switch for each pnic, with the same keys as the original map; AddPnic and
       /// RemovePnic edit it, and OK compares it entry by entry, by reference, with the original.
       /// </summary>
       private Dictionary<Vmomi.Host.PhysicalNic, Object> mFinalPnicToSwitchMap;
       /// <summary>
       /// Rebuilt on every OK click; maps each switch object to its config inside the NetworkConfig
       /// being built, so each switch gets one config no matter how many pnics touch it.
       /// </summary>
       private Dictionary<Object, Object> mSwitchToConfigSpecMap;
       /// <summary>
       /// Link speed changes keyed by device name; the same instance is handed to the details
       /// panel, and every entry is sent on OK.
       /// </summary>
       private Dictionary<string, Vmomi.Host.PhysicalNic.LinkSpeedDuplex> mPnicToLinkSpeedMap;
       /// <summary>
       /// Uplink specs as read from the proxy switch backing, keyed by pnic device name.
       /// </summary>
       private Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec> mOrigPnicDeviceIdToSpecMap;
       /// <summary>
       /// Pending uplink specs keyed by device name, filled with clones so that edits here leave
       /// the original specs untouched.
       /// </summary>
       private Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec> mFinalPnicDeviceIdToSpecMap;

       #region SILK Methods
       /// <summary>
       /// Adds a pnic to the first uplink portgroup the map yields, posting the work to the current
       /// synchronization context; with no context the call does nothing.
       /// </summary>
       public void SilkHelperAddPnic()
       {
           SynchronizationContext context = SynchronizationContext.Current;
           if (context == null)
           {
               return;
           }

           // Notify view change so that actual painting happens
           context.Post(delegate
           {
               // Stays empty when the map has no groups, and then no add is raised.
               string uplinkName = string.Empty;
               if (mUplinkPortgroupsMap != null)
               {
                   // Only the first value the dictionary enumerates is used; the break ends the
                   // loop after it.
                   foreach (DVPortGroupInfo info in this.mUplinkPortgroupsMap.Values)
                   {
                       uplinkName = info.Key;
                       break;
                   }

                   if (!string.IsNullOrEmpty(uplinkName))
                   {
                       // Only the group key is set, so AddPnic stores it as UplinkPortgroupKey and
                       // clears UplinkPortKey.
                       PnicEventArgs args = new PnicEventArgs();
                       args.UplinkPortGroupKey = uplinkName;
                       mDVSDiagram_OnPnicAdd(this, args);
                   }
               }
           }, null);          
       }

       /// <summary>
       /// Posts an add to the uplink port whose diagram title equals the given name; an empty name
       /// or a missing synchronization context makes it a no-op.
       /// </summary>
       public void SilkHelperAddPnicToUplink(string uplink)
       {
           if (string.IsNullOrEmpty(uplink))
           {
               return;
           }

           SynchronizationContext context = SynchronizationContext.Current;
           if (context == null)
           {
               return;
           }

           // Notify view change so that actual painting happens
           context.Post(delegate
           {
               UplinkPortView uplinkView = null;
               // Every item view is visited without stopping early, so if several uplink views
               // share the title, the last one visited is used.
               DVSUtil.VisitAllItemViews(this.mDVSDiagram.Switch, delegate(IDVSItemView itemView, ref object param)
               {
                   if (itemView is UplinkPortView)
                   {
                       if (((UplinkPortView)itemView).Title == uplink)
                       {
                           uplinkView = (UplinkPortView)itemView;
                       }
                   }
               }, null);

               if (uplinkView != null)
               {
                   // Acts only when the uplink holds exactly one item and that item is an
                   // AdapterView in pnic assignment mode.
                   if (uplinkView.Items.Count == 1)
                   {
                       AdapterView view = uplinkView.Items[0] as AdapterView;
                       if (view != null && view.PnicAssignmentMode)
                       {
                           PnicEventArgs args = new PnicEventArgs();
                           // The view's Id becomes the uplink port key, which takes precedence
                           // over any portgroup key in AddPnic.
                           args.UplinkPortKey = uplinkView.Id;
                           mDVSDiagram_OnPnicAdd(this, args);
                       }
                   }
               }

           }, null);
       }

       /// <summary>
       /// Runs synchronously, unlike the other helpers, and shows the first pnic whose device name
       /// matches; returns false when none does.
       /// </summary>
       public bool SilkHelperSelectPnic(string pnicDevice)
       {
           bool result = false;
           foreach (Vmomi.Host.PhysicalNic pNic in this.mFinalPnicToSwitchMap.Keys)
           {
               if (pNic.Device == pnicDevice)
               {
                   SelectPnic(pNic);
                   result = true;
                   break;
               }
           }
           return result;
       }

       /// <summary>
       /// Posts a removal that goes through the same handler as the diagram, including the
       /// confirmation dialogs in RemovePnic; only the first pnic with a matching device name is
       /// handled.
       /// </summary>
       public void SilkHelperRemovePnic(string pnicDevice)
       {
           SynchronizationContext context = SynchronizationContext.Current;
           if (context == null)
           {
               return;
           }

           // Notify view change so that actual painting happens
           context.Post(delegate
           {
               foreach (Vmomi.Host.PhysicalNic pNic in this.mFinalPnicToSwitchMap.Keys)
               {
                   if (pNic.Device == pnicDevice)
                   {
                       PnicEventArgs args = new PnicEventArgs();
                       args.PNic = pNic;
                       mDVSDiagram_OnPnicRemove(this, args);
                       break;
                   }
               }
           }, null);
       }

       #endregion

        public FormManagePnics()
        {
            // Display parameters are applied before InitializeComponent builds the controls.
            DialogsDisplayParams.SetDialogDisplayParams(this);
            InitializeComponent();

            mPciDeviceMap = new Dictionary<string, Vmomi.Host.PciDevice>();
            mOriginalPnicToSwitchMap = new Dictionary<Vmomi.Host.PhysicalNic, Object>();
            mFinalPnicToSwitchMap = new Dictionary<Vmomi.Host.PhysicalNic, Object>();
            mSwitchToConfigSpecMap = new Dictionary<Object, Object>();
            mPnicToLinkSpeedMap = new Dictionary<string, Vmomi.Host.PhysicalNic.LinkSpeedDuplex>();
            mOrigPnicDeviceIdToSpecMap = new Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec>();
            mFinalPnicDeviceIdToSpecMap = new Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec>();

            mUplinkPortgroupsMap = new Dictionary<string, DVPortGroupInfo>();
            // Created after InitializeComponent, which sets up the form's controls, including the
            // diagram this adapter wraps.
            mDiagramAdapter = new DVSDiagramAdapterEx(mDVSDiagram);
        }

        /// <summary>
        /// Call once before showing the form. The steps must stay in this order, because the
        /// diagram at the end reads the final maps and uplink groups that the earlier steps fill.
        /// </summary>
        public void Init(Vmomi.HostSystem host,
                         Vmomi.Host.HostProxySwitch proxySwitch,
                         Vmomi.Host.NetworkSystem networkSystem,
                         Vmomi.Host.NetworkInfo networkInfo,
                         Vmomi.Host.NetCapabilities capabilities,
                         Vmomi.Host.PciDeviceArray pciDevice,
                         Vmomi.DistributedVirtualSwitch dvs)
        {
            mHost = host;
            mDvs = dvs;
            mProxySwitch = proxySwitch;
            mNetworkSystem = networkSystem;
            mNetworkInfo = networkInfo;
            mCapabilities = capabilities;
            mPciDevice = pciDevice;
            // Without network info, the proxy switch or the network system, OK is disabled and
            // nothing is loaded, so the maps stay empty and the diagram is not initialized.
            if (mNetworkInfo == null || mProxySwitch == null || mNetworkSystem == null)
            {
                mOKButton.Enabled = false;
                return;
            }

            // PCI device mapping
            if (mPciDevice != null)
            {
                foreach (Vmomi.Host.PciDevice aPci in mPciDevice)
                {
                    // Dictionary.Add throws if two PCI devices share an Id.
                    mPciDeviceMap.Add(aPci.Id, aPci);
                }
            }

            // Construct the mapping of all pnics and their corresponding switch
            CreatePnicToSwitchMap();

            // Network hints           
            FetchNetworkHints();

            // Paint the pnic list and other detail region
            ConstructPnicSpecMapping();
            // The details panel receives the same PCI map that the add dialog is later given.
            mPnicDetails.InitGeneralData(mHost, mNetworkInfo, mCapabilities, mPciDeviceMap);
            // Shares the dictionary instance, so link speed edits made in the details panel are
            // the ones OK sends.
            mPnicDetails.PnicToLinkSpeedMap = mPnicToLinkSpeedMap;

            // Paint DVS
            FetchUplinks();

            // Delayed update
            mDiagramAdapter.InitializeManagePnicsDVS(this.mProxySwitch.DvsName, this.mUplinkPortgroupsMap, mFinalPnicDeviceIdToSpecMap, mFinalPnicToSwitchMap);
            // Init passes true here, while the add and remove handlers pass false after redrawing.
            mDiagramAdapter.ShowDVSPreview(true);
        }

        // <summary>
        // Creates a map between all physical nics defined on the host to their respective
        // switch. The switch could be a VSwitch, DVSwitch or none at all for unused pnics.
        // </summary>
        private void CreatePnicToSwitchMap()
        {
            // Every pnic first maps to null (unused); switch memberships below overwrite that.
            // Keys use PhysicalNic equality, so a pnic listed under a switch replaces the null
            // entry only if it equals the object from the host's pnic list.
            foreach (Vmomi.Host.PhysicalNic physicalNic in mNetworkInfo.Pnic)
            {
                mOriginalPnicToSwitchMap[physicalNic] = null;
                mFinalPnicToSwitchMap[physicalNic] = null;
            }
            if (mNetworkInfo.Vswitch != null)
            {
                foreach (Vmomi.Host.VirtualSwitch vSwitch in mNetworkInfo.Vswitch)
                {
                    foreach (Vmomi.Host.PhysicalNic pnic in vSwitch.Pnic)
                    {
                        mOriginalPnicToSwitchMap[pnic] = vSwitch;
                        mFinalPnicToSwitchMap[pnic] = vSwitch;
                    }
                }
            }
            // Proxy switches are applied after virtual switches, so a pnic listed under both ends
            // up mapped to the proxy switch.
            if (mNetworkInfo.ProxySwitch != null)
            {
                foreach (Vmomi.Host.HostProxySwitch proxySwitch in mNetworkInfo.ProxySwitch)
                {
                    foreach (Vmomi.Host.PhysicalNic pnic in proxySwitch.Pnic)
                    {
                        mOriginalPnicToSwitchMap[pnic] = proxySwitch;
                        mFinalPnicToSwitchMap[pnic] = proxySwitch;
                    }
                }
            }
        }

        /// <summary>
        /// Loads network hints only when the host capabilities report support for them.
        /// </summary>
        private void FetchNetworkHints()
        {
            if (mCapabilities != null && mCapabilities.SupportsNetworkHints)
            {
                try
                {
                    // Its result is stored for the details panel and the add dialog.
                    mNWHints = mNetworkSystem.QueryNetworkHint(null);
                }
                catch (Vmomi.Fault.ManagedObjectNotFound)
                {
                    // Remoting and HostCom exceptions must be handled at the window level
                    throw;
                }
                catch (Vmomi.Fault.HostCommunication)
                {
                    throw;
                }
                catch (Exception e)
                {
                    // Any other failure is shown to the user and swallowed, leaving mNWHints null
                    // so Init can continue.
                    Dialogs.ShowException(e);
                }
            }
        }

        /// <summary>
        /// Fills mUplinkPortgroupsMap with the switch's uplink portgroups and sorts the host's
        /// uplink ports into them; if the switch manager or the switch is null, the map stays
        /// empty.
        /// </summary>
        private void FetchUplinks()
        {
            VmomiSupport.Service remoteService = mHost.Service;

            Vmomi.Dvs.DistributedVirtualSwitchManager dvsAccessMgr = remoteService.ServiceInstanceContent.DvSwitchManager;
            if ((dvsAccessMgr != null) && (mDvs != null))
            {
                // Fetch uplink portgroups for the DVS
                RetrieveUplinkGroupsInfo(remoteService, mDvs);

                // Add a default uplink portgroup if none was found
                if (this.mUplinkPortgroupsMap.Count == 0)
                {
                    // Fallback group with a fixed key and a localized name, added only when the
                    // query produced no usable group.
                    DVPortGroupInfo groupInfo = new DVPortGroupInfo();
                    groupInfo.Key = @"UplinkGroup-1";
                    groupInfo.Name = Resource.GetString("DVS.DVSDiagram.UplinkPortsGroup");
                    this.mUplinkPortgroupsMap.Add(groupInfo.Key, groupInfo);
                }

                // Create port criteria filtering for uplink ports on the host
                Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
                // The query is limited to uplink ports in the scope of this host; the helper adds
                // a further host filter to the criteria.
                criteria.Scope = mHost;
                criteria.UplinkPort = true;
                VpxClientGraphics.DVS.Util.SetPortCriteriaProxyHostFilter(criteria, mHost);

                // Fetch only uplink ports for the host
                foreach (Vmomi.Dvs.DistributedVirtualPort port in mDvs.FetchPorts(criteria))
                {
                    DVPortGroupInfo uplinkGroup = null;

                    // A port with an empty portgroup key skips the first lookup and goes straight
                    // to the default group.
                    if (!string.IsNullOrEmpty(port.PortgroupKey))
                        this.mUplinkPortgroupsMap.TryGetValue(port.PortgroupKey, out uplinkGroup);

                    // Falls back to the default group. When real groups were loaded, there is no
                    // default entry: for example, with only "pg-10" in the map, a port keyed
                    // "pg-20" fails both lookups and is dropped.
                    if ( null == uplinkGroup )
                        this.mUplinkPortgroupsMap.TryGetValue(@"UplinkGroup-1", out uplinkGroup);

                    if (null != uplinkGroup)
                    {
                        uplinkGroup.AddPort(port);
                    }
                }
            }
        }

        /// <summary>
        /// Runs one property collector query starting at the switch, following its config's uplink
        /// portgroup property, and reads the name and key of each portgroup it reaches.
        /// </summary>
        private void RetrieveUplinkGroupsInfo(VmomiSupport.Service service, Vmomi.DistributedVirtualSwitch dvs)
        {
            // Retrieve and cache DVSwitch uplink portgroups keys and names
            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

            // Describe the dvs object we are browsing
            Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            // The switch is the starting object of the traversal.
            objSpec.Obj = dvs;

            // Traverse its uplink portgroup property
            Vmomi.Core.PropertyCollector.TraversalSpec traversalSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            // Type is the type the traversal path is evaluated on, so the path below is read from
            // the switch.
            traversalSpec.Type = typeof(Vmomi.DistributedVirtualSwitch);
            traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup;

            // Done with the traverse spec
            objSpec.SelectSet.Append(traversalSpec);
            filterSpec.ObjectSet.Append(objSpec);

            // Now pass the list of properties that we need retrieved
            // Properties that we need are name and key
            filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[] {
                                  VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name,
                                  VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key,
                                  });

            // Add the filterSpec to the list of filterSpecs
            filterSpecs.Append(filterSpec);

            // Get the list of content we want to retrieve
            Vmomi.Core.PropertyCollector.ObjectContentArray objContent = service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs);

            // Results may include objects other than portgroups, such as the starting switch; the
            // type check keeps only portgroups.
            foreach (Vmomi.Core.PropertyCollector.ObjectContent objCont in objContent)
            {
                // Only portgroup results become DVPortGroupInfo entries.
                if (objCont.Obj is Vmomi.Dvs.DistributedVirtualPortgroup)
                {
                    if (objCont.PropSet != null)
                    {
                        DVPortGroupInfo groupInfo = new DVPortGroupInfo();
                        foreach (Vmomi.DynamicProperty dynProp in objCont.PropSet)
                        {
                            if (dynProp.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name)
                            {
                                if (dynProp.Val != null)
                                    groupInfo.Name = (String)dynProp.Val;
                            }
                            else if (dynProp.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key)
                                groupInfo.Key = (String)dynProp.Val;
                        }

                        // Groups missing either a name or a key are skipped; a duplicate key makes
                        // Add throw.
                        if (!string.IsNullOrEmpty(groupInfo.Name) && !string.IsNullOrEmpty(groupInfo.Key))
                        {
                            this.mUplinkPortgroupsMap.Add(groupInfo.Key, groupInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the proxy switch's per-pnic uplink specs into the original and final maps; if the
        /// backing is not a PnicBacking, it returns before clearing, so the maps keep whatever they
        /// held, which on the first call from Init is nothing.
        /// </summary>
        private void ConstructPnicSpecMapping()
        {
            Vmomi.Dvs.HostMember.PnicBacking pnicBacking = this.mProxySwitch.Spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
            if (pnicBacking == null)
            {
                return;
            }

            mOrigPnicDeviceIdToSpecMap.Clear();
            mFinalPnicDeviceIdToSpecMap.Clear();

            foreach (Vmomi.Dvs.HostMember.PnicSpec pnicSpec in pnicBacking.PnicSpec)
            {
                this.mOrigPnicDeviceIdToSpecMap.Add(pnicSpec.PnicDevice, pnicSpec);
                // The final map gets a ValueClone, so later edits to uplink keys do not reach the
                // original spec that OK compares against. A device listed twice makes Add throw.
                this.mFinalPnicDeviceIdToSpecMap.Add(pnicSpec.PnicDevice, pnicSpec.ValueClone() as Vmomi.Dvs.HostMember.PnicSpec);
            }
        }

        /// <summary>
        /// Asks the user for a pnic and records it as attached to this switch at the given uplink
        /// port, or else at the given portgroup; only the final maps change.
        /// </summary>
        private void AddPnic(String uplinkPortKey, String uplinkPortGroupKey)
        {
            FormAddPnicToDvs formAdd = new FormAddPnicToDvs();
            // The add dialog receives the final map, so it sees assignments already pending in
            // this session.
            formAdd.Init(mProxySwitch, mHost, mNetworkSystem, mNetworkInfo, mCapabilities, mPciDeviceMap, this.mFinalPnicToSwitchMap, mNWHints);

            // Cancelling leaves every map unchanged.
            if (formAdd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Update the pnic switch mapping
            this.mFinalPnicToSwitchMap[formAdd.SelectedPnic] = this.mProxySwitch;

            // Get the Spec if the pnic has been used
            Vmomi.Dvs.HostMember.PnicSpec pnicSpec;
            // A pnic that was on this switch and is re-added gets a clone of its original spec
            // back, keeping its other fields.
            string deviceId = formAdd.SelectedPnic.Device;
            if (mOrigPnicDeviceIdToSpecMap.ContainsKey(deviceId))
            {
                // Clones the original spec, so if the uplink keys end up equal to the original
                // ones, OK finds nothing to update for this pnic.
                pnicSpec = mOrigPnicDeviceIdToSpecMap[deviceId].ValueClone() as Vmomi.Dvs.HostMember.PnicSpec;
            }
            else
            {
                // A pnic new to this switch gets a fresh spec carrying only its device name.
                pnicSpec = Vmomi.Dvs.HostMember.PnicSpec.NewInstance();
                pnicSpec.PnicDevice = deviceId;
            }

            // Exactly one key is left set, and a port key wins over a portgroup key. For example,
            // port key "" with portgroup "pg-1" stores UplinkPortgroupKey "pg-1" with
            // UplinkPortKey null.
            if (!string.IsNullOrEmpty(uplinkPortKey))
            {
                pnicSpec.UplinkPortKey = uplinkPortKey;
                pnicSpec.UplinkPortgroupKey = null;
            }
            else
            {
                pnicSpec.UplinkPortgroupKey = uplinkPortGroupKey;
                pnicSpec.UplinkPortKey = null;
            }
            // Overwrites any pending spec for the same device.
            this.mFinalPnicDeviceIdToSpecMap[deviceId] = pnicSpec;
        }

        /// <summary>
        /// Returns true only when the user answers Yes. The message differs when the pnic status
        /// reports IsBound, and both prompts default to No.
        /// </summary>
        private bool ConfirmPNICRemoval(string pnicName)
        {
            if (!mPnicDetails.QueryPnicStatus(mHost, pnicName).IsBound)
            {
                return Dialogs.ShowWarning(
                       String.Format(Resource.GetString("DVS.FormManagePnics.SureToRemove"), pnicName),
                       Resource.GetString("DVS.FormManagePnics.ConfirmRemove"),
                       MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                return Dialogs.ShowWarning(this, String.Format(Resource.GetString("DVS.FormManagePnics.IscsiPortBinding.ConfirmRemovePNICText"), pnicName),
                   Resource.GetString("DVS.FormManagePnics.IscsiPortBinding.ConfirmRemovePNICCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes;
            }
        }

        /// <summary>
        /// This method prompts user confirmation dialog to remove the specified physical nic from DVS.
        /// </summary>
        /// <param name="pNic"> The physical nic need to be removed. </param>
        private void RemovePnic(Vmomi.Host.PhysicalNic pNic)
        {
            // The block checks the proxy switch's pnic count as read from the host, not the
            // pending final map.
            Vmomi.Host.VirtualNic mgmtVnic = EthernetVSwitches.Util.GetTheOnlyHostManagementVnic(mNetworkInfo, mCapabilities);
            // Refuses the removal when the switch has one pnic and backs the only host management
            // vnic; only an error is shown, and no map changes.
            if (mProxySwitch.Pnic.Count == 1 && VpxClient.DVS.Util.IsDvSwitchBackingVnic(mProxySwitch.DvsUuid, mgmtVnic))
            {
                // Removing the last pnic from DVS backing the management network with a VNIC
                string warningMsg = string.Format(Resource.GetString("DVS.Util.ErrorRemoveOnlyPnicFromDvSwitchForMgmtVnic"),
                                                  Helper.UnescapeSpecialCharacters(mProxySwitch.DvsName),
                                                  EthernetVSwitches.Util.GetHostManagementVnicTypeString(mCapabilities),
                                                  mProxySwitch.DvsName);
                Dialogs.ShowError(warningMsg, Resource.GetString("Common.Util.Error"));
                return; // error is shown, nothing needs to be done, return
            }
            // Nothing changes unless the user confirms.
            if (ConfirmPNICRemoval(pNic.Device))
            {
                // Compares by reference with the snapshot taken in Init to decide between
                // detaching the pnic and undoing a pending add.
                if (mOriginalPnicToSwitchMap[pNic] == mProxySwitch)
                {
                    // If the Pnic is currently associated with the DVSwitch, remove it from the DVSwitch
                    this.mFinalPnicToSwitchMap[pNic] = null;
                }                    
                else
                {
                    // Pnic was not previously associated with the switch.
                    // Reset to its original position.
                    this.mFinalPnicToSwitchMap[pNic] = mOriginalPnicToSwitchMap[pNic];
                }

                // Remove from the link speeds
                mPnicToLinkSpeedMap.Remove(pNic.Device);

                // Remove it from the spec map
                this.mFinalPnicDeviceIdToSpecMap.Remove(pNic.Device);
            }
        }

        /// <summary>
        /// Shows the pnic in the details panel, together with any network hints.
        /// </summary>
        private void SelectPnic(Vmomi.Host.PhysicalNic pNic)
        {
            mPnicDetails.InitPnicData(pNic, mNWHints, true);
        }

        // event: mOkButton.Click
        private void mOKButton_Click(object sender, EventArgs e)
        {
            // A failure anywhere below is shown to the user, after which the dialog still closes
            // with OK; only the management vnic check returns early and keeps the form open.
            try
            {
                // All switch changes go into this one config, which is applied in a single call at
                // the end.
                Vmomi.Host.NetworkConfig networkConfig = Vmomi.Host.NetworkConfig.NewInstance();
                networkConfig.ProxySwitch = new Vmomi.Host.HostProxySwitch.ConfigArray();
                networkConfig.Vswitch = new Vmomi.Host.VirtualSwitch.ConfigArray();
                networkConfig.Pnic = new Vmomi.Host.PhysicalNic.ConfigArray();
                // Cleared so that this click builds fresh switch configs for its own NetworkConfig
                // rather than reusing ones appended to an earlier one.
                this.mSwitchToConfigSpecMap.Clear();

                Vmomi.Host.HostProxySwitch proxySwitch = null;
                Vmomi.Host.VirtualSwitch vSwitch = null;
                Vmomi.Host.HostProxySwitch.Config proxySwitchConfig = null;
                Vmomi.Host.VirtualSwitch.Config vswitchConfig = null;

                // Track all configuration changes
                bool updateRequired = false;

                // Link speed changes are sent first and asynchronously, whether or not the switch
                // changes below are later sent.
                foreach (String hostPnic in mPnicToLinkSpeedMap.Keys)
                {
                    mNetworkSystem.UpdatePhysicalNicLinkSpeed(hostPnic, mPnicToLinkSpeedMap[hostPnic], AsyncError.Handler);
                }

                // Each pnic falls into one case: association unchanged on this switch, so compare
                // uplink keys; unused to proxy switch, so add; proxy switch to unused, so remove;
                // or switch to switch, so remove from the source and add to the target.
                foreach (Vmomi.Host.PhysicalNic pNic in mFinalPnicToSwitchMap.Keys)
                {
                    // References are compared; RemovePnic restores the original object, so an add
                    // followed by a remove counts as unchanged.
                    if (mFinalPnicToSwitchMap[pNic] == mOriginalPnicToSwitchMap[pNic])
                    {
                        // No change in the switch association
                        if (mFinalPnicToSwitchMap[pNic] == mProxySwitch)
                        {
                            // Current DVSwitch, check if uplink spec changed
                            Vmomi.Dvs.HostMember.PnicSpec origPnicSpec = mOrigPnicDeviceIdToSpecMap[pNic.Device];
                            // Both specs exist for a pnic that was and still is on this switch,
                            // because Init loaded them and AddPnic and RemovePnic keep them in
                            // step with the final switch map.
                            Vmomi.Dvs.HostMember.PnicSpec finalPnicSpec = mFinalPnicDeviceIdToSpecMap[pNic.Device];

                            // Strings compare by value, so a move from "uplink1" to "uplink2", or
                            // from a port key to a portgroup key, counts as a change.
                            if (origPnicSpec.UplinkPortKey != finalPnicSpec.UplinkPortKey ||
                                origPnicSpec.UplinkPortgroupKey != finalPnicSpec.UplinkPortgroupKey)
                            {
                                updateRequired = true;
                                // Different uplink port spec
                                proxySwitchConfig = GetProxySwitchConfig(networkConfig, mProxySwitch);
                                // Rewrites the uplink keys of the existing entry in the cloned
                                // backing instead of adding a new one.
                                UpdatePnicSpec(pNic.Device, proxySwitchConfig.Spec);
                            }
                        }
                    }
                    else
                    {
                        // Pnic switch association changed
                        updateRequired = true;
                        // Create config object for the source switch if it is not already created
                        // Remove Pnic from the source switch
                        if (mOriginalPnicToSwitchMap[pNic] == null)
                        {
                            // The Pnic was previously unused
                            proxySwitch = mFinalPnicToSwitchMap[pNic] as Vmomi.Host.HostProxySwitch;
                            // A target that is not a proxy switch yields null here and adds
                            // nothing.
                            if (proxySwitch != null)
                            {
                                // It is now associated with the DVSwitch
                                proxySwitchConfig = GetProxySwitchConfig(networkConfig, proxySwitch);                                
                                // Appends the pending spec from the final map to this switch's
                                // cloned backing.
                                AddPnicToProxySwitch(pNic.Device, proxySwitchConfig.Spec);
                            }
                        }                            
                        else if (mFinalPnicToSwitchMap[pNic] == null)
                        {
                            // The pNic is now unused
                            proxySwitch = mOriginalPnicToSwitchMap[pNic] as Vmomi.Host.HostProxySwitch;
                            // A pnic that was on a virtual switch and is now unused yields null
                            // here, and no config is generated for it.
                            if (proxySwitch != null)
                            {
                                // Remove from dvSwitch
                                proxySwitchConfig = GetProxySwitchConfig(networkConfig, proxySwitch);
                                VpxClient.DVS.Util.RemovePnicFromProxySwitch(pNic.Device, proxySwitchConfig.Spec);
                            }
                        }
                        else if (mOriginalPnicToSwitchMap[pNic] != null && mFinalPnicToSwitchMap[pNic] != null)
                        {
                            // The source switch decides which removal helper runs; the target is
                            // handled afterwards in both branches.
                            if (mOriginalPnicToSwitchMap[pNic] is Vmomi.Host.VirtualSwitch)
                            {
                                // Virtual switch -> dvswitch
                                vSwitch = mOriginalPnicToSwitchMap[pNic] as Vmomi.Host.VirtualSwitch;
                                if (vSwitch != null)
                                {
                                    vswitchConfig = GetVSwitchConfig(networkConfig, vSwitch);
                                    VpxClient.DVS.Util.RemovePnicFromVSwitch(pNic.Device, mOriginalPnicToSwitchMap[pNic] as Vmomi.Host.VirtualSwitch,
                                                         vswitchConfig.Spec);
                                }
                            }                               
                            else
                            {
                                // Proxy switch -> dvswitch
                                proxySwitch = mOriginalPnicToSwitchMap[pNic] as Vmomi.Host.HostProxySwitch;
                                if (proxySwitch != null)
                                {
                                    proxySwitchConfig = GetProxySwitchConfig(networkConfig, proxySwitch);
                                    VpxClient.DVS.Util.RemovePnicFromProxySwitch(pNic.Device, proxySwitchConfig.Spec);
                                }
                            }
                            // The target is added only when it is a proxy switch.
                            proxySwitch = mFinalPnicToSwitchMap[pNic] as Vmomi.Host.HostProxySwitch;
                            if (proxySwitch != null)
                            {
                                proxySwitchConfig = GetProxySwitchConfig(networkConfig, proxySwitch);      
                                AddPnicToProxySwitch(pNic.Device, proxySwitchConfig.Spec);
                            }
                        }
                    }
                }

                // Without any switch change, only the link speed requests already sent take
                // effect.
                if (updateRequired)
                {
                    // Check if any pNIC is removed from DVS on which the management network has a
                    // VirtualNic service being configured
                    if (VpxClient.DVS.Util.IsDvSwitchBackingVnic(mProxySwitch.DvsUuid, EthernetVSwitches.Util.GetTheOnlyHostManagementVnic(mNetworkInfo, mCapabilities)))
                    {
                        // If there is no pnic in DVS after removing
                        Vmomi.Host.HostProxySwitch.Config checkProxySwitchConfig = GetProxySwitchConfig(networkConfig, mProxySwitch);
                        // If this switch had no config yet, this call creates one and appends an
                        // "edit" entry carrying its current backing to the outgoing NetworkConfig.
                        Vmomi.Dvs.HostMember.PnicBacking pnicBacking = checkProxySwitchConfig.Spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
                        // An empty pending pnic list on a switch that backs the management vnic is
                        // refused.
                        if (pnicBacking != null && pnicBacking.PnicSpec.Count == 0)
                        {
                            string warningMsg = string.Format(Resource.GetString("FormManagePnics.ErrorRemoveAllPnicsFromSwitchForMgmtVnic"),
                                                              EthernetVSwitches.Util.GetHostManagementVnicTypeString(
                                                              mCapabilities));
                            Dialogs.ShowError(warningMsg, this.Text);
                            // Returns before DialogResult is set, so the form stays open and
                            // nothing from this NetworkConfig is sent.
                            return; // ah Ok, don't proceed to close the form.
                        }
                    }

                    // Call UpdateNetworkConfig to reconfigure host pnic
                    mNetworkSystem.UpdateNetworkConfig(networkConfig, "modify", AsyncError.Handler);
                }
            }
            catch (Exception exc)
            {
                // Shows the exception, and execution then continues to the next line.
                Dialogs.ShowException(exc);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Appends the pnic's pending spec to the cloned backing; nothing happens for non-pnic
        /// backings.
        /// </summary>
        private void AddPnicToProxySwitch(string pNicDevice, Vmomi.Host.HostProxySwitch.Specification spec)
        {
            Vmomi.Dvs.HostMember.PnicBacking pnicBacking = spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
            if (pnicBacking != null)
            {
                // The indexer throws KeyNotFoundException if no pending spec exists; AddPnic
                // always stores one for the pnics it assigns.
                Vmomi.Dvs.HostMember.PnicSpec pnicSpec = this.mFinalPnicDeviceIdToSpecMap[pNicDevice];
                pnicBacking.PnicSpec.Append(pnicSpec);
            }
        }

        /// <summary>
        /// Copies the pending uplink keys onto every entry for this device in the cloned backing
        /// and clears its connection cookie.
        /// </summary>
        private void UpdatePnicSpec(string pNicDevice, Vmomi.Host.HostProxySwitch.Specification spec)
        {
            Vmomi.Dvs.HostMember.PnicBacking pnicBacking = spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
            if (pnicBacking != null)
            {
                // Read once and applied to every matching entry.
                Vmomi.Dvs.HostMember.PnicSpec pnicSpec = this.mFinalPnicDeviceIdToSpecMap[pNicDevice];
                foreach (Vmomi.Dvs.HostMember.PnicSpec pSpec in pnicBacking.PnicSpec)
                {
                    if (pSpec.PnicDevice == pNicDevice)
                    {
                        // The cookie is set to null on every entry that gets its keys rewritten.
                        pSpec.ConnectionCookie = null;
                        pSpec.UplinkPortKey = pnicSpec.UplinkPortKey;
                        pSpec.UplinkPortgroupKey = pnicSpec.UplinkPortgroupKey;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the single config for this proxy switch within the current NetworkConfig,
        /// creating it on first use. For example, two pnics moved onto the same switch end up in
        /// one config whose backing has both appended.
        /// </summary>
        private Vmomi.Host.HostProxySwitch.Config GetProxySwitchConfig(Vmomi.Host.NetworkConfig networkConfig, Vmomi.Host.HostProxySwitch proxySwitch)
        {
            // Memoized until mSwitchToConfigSpecMap is cleared at the next OK click.
            if (this.mSwitchToConfigSpecMap.ContainsKey(proxySwitch))
            {
                return (Vmomi.Host.HostProxySwitch.Config)mSwitchToConfigSpecMap[proxySwitch];
            }

            Vmomi.Host.HostProxySwitch.Config proxySwitchConfig = Vmomi.Host.HostProxySwitch.Config.NewInstance();
            proxySwitchConfig.Uuid = proxySwitch.DvsUuid;
            // "edit" changes the existing switch identified by Uuid.
            proxySwitchConfig.ChangeOperation = "edit";
            proxySwitchConfig.Spec = Vmomi.Host.HostProxySwitch.Specification.NewInstance();
            // The backing is cloned, so appending, removing or rewriting pnic specs never touches
            // the live proxy switch data.
            proxySwitchConfig.Spec.Backing = (Vmomi.Dvs.HostMember.Backing)proxySwitch.Spec.Backing.ValueClone();

            // Appended only once per switch, because later calls return from the cache above.
            networkConfig.ProxySwitch.Append(proxySwitchConfig);
            this.mSwitchToConfigSpecMap[proxySwitch] = proxySwitchConfig;
                  
            return proxySwitchConfig;
        }

        /// <summary>
        /// Same as GetProxySwitchConfig for a virtual switch, identified by name; it is used only
        /// when a pnic leaves a virtual switch.
        /// </summary>
        private Vmomi.Host.VirtualSwitch.Config GetVSwitchConfig(Vmomi.Host.NetworkConfig networkConfig, Vmomi.Host.VirtualSwitch vSwitch)
        {
            if (this.mSwitchToConfigSpecMap.ContainsKey(vSwitch))
            {
                return (Vmomi.Host.VirtualSwitch.Config)mSwitchToConfigSpecMap[vSwitch];
            }

            Vmomi.Host.VirtualSwitch.Config vSwitchConfig = Vmomi.Host.VirtualSwitch.Config.NewInstance();
            vSwitchConfig.Name = vSwitch.Name;
            vSwitchConfig.ChangeOperation = "edit";
            // The whole spec is cloned so the pnic removal edits a copy.
            vSwitchConfig.Spec = (Vmomi.Host.VirtualSwitch.Specification)(vSwitch.Spec.ValueClone());

            networkConfig.Vswitch.Append(vSwitchConfig);
            this.mSwitchToConfigSpecMap[vSwitch] = vSwitchConfig;

            return vSwitchConfig;
        }

        #region DVSDiagram event handlers

        /// <summary>
        /// Ignores selections that carry no pnic.
        /// </summary>
        void mDVSDiagram_OnPnicSelected(object sender, PnicEventArgs e)
        {
            if (e.PNic != null)
            {
                SelectPnic(e.PNic);
            }
        }

        /// <summary>
        /// Needs an uplink port key or a portgroup key; the diagram is redrawn from the final maps
        /// even when the add dialog is cancelled.
        /// </summary>
        void mDVSDiagram_OnPnicAdd(object sender, PnicEventArgs e)
        {
            // Events with neither key are ignored.
            if (!string.IsNullOrEmpty(e.UplinkPortKey) || !string.IsNullOrEmpty(e.UplinkPortGroupKey))
            {
                AddPnic(e.UplinkPortKey, e.UplinkPortGroupKey);

                // Redraw all
                mDiagramAdapter.InitializeManagePnicsDVS(this.mProxySwitch.DvsName, this.mUplinkPortgroupsMap, mFinalPnicDeviceIdToSpecMap, mFinalPnicToSwitchMap);
                // The adapter was re-initialized just before with the same arguments Init uses, so
                // the preview reflects the pending maps.
                mDiagramAdapter.ShowDVSPreview(false);

                mDVSDiagram.ShowSelection();
                mDVSDiagram.InvalidateDiagram();
            }
        }

        /// <summary>
        /// Ignores events with no pnic; after RemovePnic, whether or not the user confirmed, the
        /// diagram is rebuilt from the final maps.
        /// </summary>
        void mDVSDiagram_OnPnicRemove(object sender, PnicEventArgs e)
        {
            if (e.PNic != null)
            {
                RemovePnic(e.PNic);

                // Redraw all
                mDiagramAdapter.InitializeManagePnicsDVS(this.mProxySwitch.DvsName, this.mUplinkPortgroupsMap, mFinalPnicDeviceIdToSpecMap, mFinalPnicToSwitchMap);
                // Redraws from the final maps so a pnic that was removed, or returned to its
                // original switch, no longer appears on this switch.
                mDiagramAdapter.ShowDVSPreview(false);

                mDVSDiagram.ShowSelection();
                mDVSDiagram.InvalidateDiagram();
            }
        }

        #endregion

        /// <summary>
        /// Opens the help topic for this dialog by its ID.
        /// </summary>
        private void mHelpButton_Click(object sender, EventArgs e)
        {
            VmHelp.ShowHTMLHelp("IDH_HOST_DVS_PNIC");
        }
    }
}
