/*
 * Connects the wizard, its pages, its host list and three data sets (hosts, switch, VMs) so that
 * none of them refer to each other directly. Each property setter stores its colleague and points
 * that colleague's mediator back at this object. Requests from pages are handed to the matching
 * data set, which returns an invocation handle, and the data set later reports completion through
 * a callback here that is forwarded to the page only while it is not disposed. Adding hosts runs
 * two queries, host filters and source port groups, and the host list is filled only after both
 * have returned. Page fields are used without null checks, so each page must be assigned before
 * any request or callback that reaches it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using QuabeVia;
using Vmomi;
using VpxClient.DVS.DVSWizard.Data;
using VpxClientCommon.WizardFramework;
namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   using VMItemInfo = VpxClient.DVS.DVSWizard.Data.VMItemInfo;
    /// <summary>
    /// Mediator between the wizard, its pages and its data sets. Every colleague assigned here gets
    /// this object as its mediator.
    /// </summary>
    internal class DvsWizardMediatorImpl : IDvsWizardMediator
    {
        /// <summary>
        /// The host-filter and source-port-group pair currently awaited. It is null until the first
        /// CreateAddHostFilters call, and each later call replaces it, which is how results from an
        /// older pair are told apart.
        /// </summary>
        private DvsWizardMediatorImpl.HostFiltersData mHostFiltersMethodInvocations;
        private SelectDVSVersionPage mSelectDVSVersionPage;
        private SelectHostsPage mSelectHostsPage;
        private ManageHostsPage mManageHostsPage;
        private PropertiesPage mPropertiesPage;
        private HostTreeList mHostsList;
        private SelectVirtualAdaptersPage mSelectVirtualAdaptersPage;
        private SelectVMPage mSelectVMPage;
        private SummaryPage mSummaryPage;
        private HostsDataSet mHostsDataSet;
        private DvsDataSet mDvsData;
        private VMDataSet mVMData;
        private DvsWizardConfiguration mDvsWizardConfiguration;
        private DvsWizardConfigurationManager mDvsWizardConfigurationManager;
        /// <summary>
        /// Kept here and also pushed to each of the three data sets by the Service setter, so all
        /// of them query through the same service.
        /// </summary>
        private VmomiSupport.Service mService;
        private DVSWizard mDvsWizard;
        public VmomiSupport.Service Service
        {
            get
            {
                return this.mService;
            }
            // The host, switch and VM data sets must be assigned before Service, or this setter
            // dereferences null.
            set
            {
                this.mService = value;
                this.mHostsDataSet.Service = value;
                this.mDvsData.Service = value;
                this.mVMData.Service = value;
            }
        }
        /// <summary>
        /// The wizard is used by ResetPageConfiguration and IsActivePage, so it must be assigned
        /// before either is called.
        /// </summary>
        public DVSWizard DvsWizard
        {
            get
            {
                return this.mDvsWizard;
            }
            set
            {
                this.mDvsWizard = value;
                this.InitializeDvsWizardColleague(this.mDvsWizard);
            }
        }
        /// <summary>
        /// Assigning the configuration also makes it a colleague of this mediator, like every other
        /// property here.
        /// </summary>
        public DvsWizardConfiguration DvsWizardConfiguration
        {
            get
            {
                return this.mDvsWizardConfiguration;
            }
            set
            {
                this.mDvsWizardConfiguration = value;
                this.InitializeDvsWizardColleague(this.mDvsWizardConfiguration);
            }
        }
        /// <summary>
        /// Used by ResetPageConfiguration to clear a page's settings; that method dereferences it
        /// without a null check.
        /// </summary>
        public DvsWizardConfigurationManager DvsWizardConfigurationManager
        {
            get
            {
                return this.mDvsWizardConfigurationManager;
            }
            set
            {
                this.mDvsWizardConfigurationManager = value;
                this.InitializeDvsWizardColleague(this.mDvsWizardConfigurationManager);
            }
        }
        /// <summary>
        /// The page and list properties from here on are write-only, so other code can only
        /// register a colleague here, never read it back through the mediator.
        /// </summary>
        public SelectDVSVersionPage SelectDvsVersionPage
        {
            set
            {
                this.mSelectDVSVersionPage = value;
                this.InitializeDvsWizardColleague(this.mSelectDVSVersionPage);
            }
        }
        public PropertiesPage PropertiesPage
        {
            set
            {
                this.mPropertiesPage = value;
                this.InitializeDvsWizardColleague(this.mPropertiesPage);
            }
        }
        public SelectHostsPage SelectHostsPage
        {
            set
            {
                this.mSelectHostsPage = value;
                this.InitializeDvsWizardColleague(this.mSelectHostsPage);
            }
        }
        public ManageHostsPage ManageHostsPage
        {
            set
            {
                this.mManageHostsPage = value;
                this.InitializeDvsWizardColleague(this.mManageHostsPage);
            }
        }
        public HostTreeList HostsList
        {
            set
            {
                this.mHostsList = value;
                this.InitializeDvsWizardColleague(this.mHostsList);
            }
        }
        public SelectVirtualAdaptersPage SelectVirtualAdaptersPage
        {
            set
            {
                this.mSelectVirtualAdaptersPage = value;
                this.InitializeDvsWizardColleague(this.mSelectVirtualAdaptersPage);
            }
        }
        public SelectVMPage SelectVMPage
        {
            set
            {
                this.mSelectVMPage = value;
                this.InitializeDvsWizardColleague(this.mSelectVMPage);
            }
        }
        public SummaryPage SummaryPage
        {
            set
            {
                this.mSummaryPage = value;
                this.InitializeDvsWizardColleague(this.mSummaryPage);
            }
        }
        /// <summary>
        /// Besides its own query methods, this data set receives the service in the Service setter,
        /// so it has to be assigned first.
        /// </summary>
        public HostsDataSet HostsData
        {
            set
            {
                this.mHostsDataSet = value;
                this.InitializeDvsWizardColleague(this.mHostsDataSet);
            }
        }
        public DvsDataSet DvsData
        {
            set
            {
                this.mDvsData = value;
                this.InitializeDvsWizardColleague(this.mDvsData);
            }
        }
        public VMDataSet VMData
        {
            set
            {
                this.mVMData = value;
                this.InitializeDvsWizardColleague(this.mVMData);
            }
        }
        /// <summary>
        /// Nothing is wired up here; every link between colleagues is made through the property
        /// setters.
        /// </summary>
        public DvsWizardMediatorImpl()
        {
        }
        public void ResetPageConfiguration(TocWzPage page)
        {
            // The configuration is reset before the wizard marks later pages incomplete, so those
            // pages rebuild from fresh settings.
            this.mDvsWizardConfigurationManager.ResetConfiguration(page);
            this.mDvsWizard.IncompletePagesFrom(page);
        }
        /// <summary>
        /// Answered by the wizard, not by the page itself.
        /// </summary>
        public bool IsActivePage(TocWzPage page)
        {
            return this.mDvsWizard.IsActivePage(page);
        }
        /// <summary>
        /// Starts a host query for the entity; its results come back through HostsRetrieved and go
        /// to the select-hosts page.
        /// </summary>
        public MethodInvocation GetHosts(ManagedEntity entity)
        {
            return this.mHostsDataSet.GetHosts(entity);
        }
        public void HostsRetrieved(MethodInvocation mi, HostSystemArray hosts)
        {
            // Results can arrive after the page is closed, so each callback to a page first checks
            // IsDisposed.
            if (!this.mSelectHostsPage.IsDisposed)
            {
                this.mSelectHostsPage.HostsRetrieved(mi, hosts);
            }
        }
        public MethodInvocation CreateAddHostFilters(HostSystemArray hosts)
        {
            // Starts two queries, host filters and source port groups, and tracks them together. A
            // new call replaces the earlier pair, so late results from the old pair are ignored.
            this.mHostFiltersMethodInvocations = new DvsWizardMediatorImpl.HostFiltersData()
            {
                HostFiltersMI = this.mHostsDataSet.CreateAddHostFilters(hosts),
                SourcePortGroupsMI = this.mDvsData.InitializeSourcePortgroups(hosts)
            };
            // Hands back the host filters invocation, or the port group one if that is null.
            return this.mHostFiltersMethodInvocations.MethodInvocation;
        }
        /// <summary>
        /// Unlike the add-hosts path, this invocation is not stored in
        /// mHostFiltersMethodInvocations, and ManageHostsDataRetrieved forwards results without
        /// matching them to a current invocation.
        /// </summary>
        public MethodInvocation CreateManageHostFilters(DistributedVirtualSwitch dvs)
        {
            return this.mHostsDataSet.CreateManageHostsFilters(dvs);
        }
        public void AddHostsDataRetrieved(MethodInvocation mi, List<HostItemInfo> hostItems)
        {
            // Results are matched by reference to the current invocation, so results from a
            // superseded query are dropped.
            if (this.mHostFiltersMethodInvocations != null && (object)this.mHostFiltersMethodInvocations.HostFiltersMI == (object)mi)
            {
                this.mHostFiltersMethodInvocations.HostFiltersUpdated = true;
                this.mHostFiltersMethodInvocations.HostItems = hostItems;
                // While the pair is current, a repeated callback with the same invocation sets the
                // fields again and, once complete, reruns the post-processing.
                this.HostsFiltersDataRetrieved();
            }
        }
        /// <summary>
        /// The port group half of the pair. It records no data of its own, only that the switch
        /// data set has finished, because the port groups are read later through
        /// SourcePortGroupsMI.
        /// </summary>
        public void SourcePortGroupsRerieved(MethodInvocation mi)
        {
            if (this.mHostFiltersMethodInvocations != null && (object)this.mHostFiltersMethodInvocations.SourcePortGroupsMI == (object)mi)
            {
                this.mHostFiltersMethodInvocations.SourcePortGroupsRetrieved = true;
                this.HostsFiltersDataRetrieved();
            }
        }
        private void HostsFiltersDataRetrieved()
        {
            // Runs only once both halves have come back, whichever finishes last. For example,
            // hosts first sets only HostFiltersUpdated, and the port group result then completes
            // it.
            if (this.mHostFiltersMethodInvocations != null && this.mHostFiltersMethodInvocations.IsComplete)
            {
                // Post-processing runs on the switch data first, then on the host data, and only
                // then are hosts added to the list.
                this.mDvsData.PostProcessAfterHostsFiltersDataRetrieved(this.mHostFiltersMethodInvocations.SourcePortGroupsMI);
                this.mHostsDataSet.PostProcessAfterHostsFiltersDataRetrieved(this.mHostFiltersMethodInvocations.HostFiltersMI);
                // The data sets are updated even when the list is already disposed, and only the
                // UI step is skipped.
                if (!this.mHostsList.IsDisposed)
                {
                    // Passes the pair's combined invocation, which is the host filters one unless
                    // that is null, together with the host items saved by AddHostsDataRetrieved.
                    this.mHostsList.AddHostsToList(this.mHostFiltersMethodInvocations.MethodInvocation, this.mHostFiltersMethodInvocations.HostItems);
                }
            }
        }
        /// <summary>
        /// Forwarded as received, so the manage-hosts page is left to decide whether mi is the
        /// invocation it is waiting for.
        /// </summary>
        public void ManageHostsDataRetrieved(MethodInvocation mi, List<HostMemberItemInfo> hInfoItems)
        {
            if (!this.mManageHostsPage.IsDisposed)
            {
                this.mManageHostsPage.HostsDataRetrieved(mi, hInfoItems);
            }
        }
        /// <summary>
        /// Host lookups and selection are held by the host data set; the mediator adds no caching
        /// of its own.
        /// </summary>
        public HostItemInfo GetHostItemInfo(HostSystem host)
        {
            return this.mHostsDataSet.GetHostItemInfo(host);
        }
        public List<HostItemInfo> GetSelectedHostsInfo()
        {
            return this.mHostsDataSet.GetSelectedHostsInfo();
        }
        public Vmomi.Dvs.DistributedVirtualPortgroup GetSwitchPortgroup(string portgroupKey)
        {
            return this.mDvsData.GetSwitchPortgroup(portgroupKey);
        }
        public string GetDVPortgroupName(string dvsUuid, string portgroupKey)
        {
            return this.mDvsData.GetDVPortgroupName(dvsUuid, portgroupKey);
        }
        /// <summary>
        /// Sets the switch on the switch data set; GetDvsUuid and GetDvsInfo read back from that
        /// same data set.
        /// </summary>
        public void SetDvs(DistributedVirtualSwitch dvs)
        {
            this.mDvsData.Dvs = dvs;
        }
        public string GetDvsUuid()
        {
            return this.mDvsData.DvsUuid;
        }
        public DvsInfo GetDvsInfo()
        {
            return this.mDvsData.DvsInfo;
        }
        public ArrayList GetAllDVSNames()
        {
            return this.mDvsData.GetAllDVSNames();
        }
        /// <summary>
        /// Its completion comes back through DestinationPortgroupsInitialized, which goes to the
        /// virtual adapters page.
        /// </summary>
        public MethodInvocation InitializeDestinationPortgroups()
        {
            return this.mDvsData.InitializeDestinationPortgroups();
        }
        /// <summary>
        /// Only the virtual adapters page is notified, and only while it is not disposed; the data
        /// set already holds the port groups by then, readable through GetDestinationPortgroups.
        /// </summary>
        public void DestinationPortgroupsInitialized(MethodInvocation mi)
        {
            if (!this.mSelectVirtualAdaptersPage.IsDisposed)
            {
                this.mSelectVirtualAdaptersPage.DestinationPortgroupsInitialized(mi);
            }
        }
        /// <summary>
        /// Queries one port group by name; the result is forwarded by
        /// QueryPortgroupSettingsComplete.
        /// </summary>
        public MethodInvocation QueryPortgroupSettings(string dvPortGroupName)
        {
            return this.mDvsData.QueryPortgroupSettings(dvPortGroupName);
        }
        /// <summary>
        /// The page method receiving this is QueryPortgroupDetailsComplete, not a method of the
        /// same name.
        /// </summary>
        public void QueryPortgroupSettingsComplete(MethodInvocation mi)
        {
            if (!this.mSelectVirtualAdaptersPage.IsDisposed)
            {
                this.mSelectVirtualAdaptersPage.QueryPortgroupDetailsComplete(mi);
            }
        }
        public StringCollection GetDestinationPortgroups()
        {
            return this.mDvsData.DestinationPortgroups;
        }
        public string GetPortgroupKeyByName(string name)
        {
            return this.mDvsData.GetPortgroupKeyByName(name);
        }
        public DVPortgroupInfo GetPortgroupInfo(string name)
        {
            return this.mDvsData.GetPortgroupInfo(name);
        }
        /// <summary>
        /// Fetches uplink ports of one host; the matching completion callback passes the host back
        /// with the invocation so the page can tell hosts apart.
        /// </summary>
        public MethodInvocation FetchHostUplinkPorts(HostSystem host)
        {
            return this.mDvsData.FetchHostUplinkPorts(host);
        }
        public void FetchHostUplinkPortsComplete(MethodInvocation mi, HostSystem host)
        {
            if (!this.mSelectVirtualAdaptersPage.IsDisposed)
            {
                this.mSelectVirtualAdaptersPage.FetchHostUplinkPortsComplete(mi, host);
            }
        }
        /// <summary>
        /// Returns nothing; completion is reported through VMsRetrieved with the hosts whose VMs
        /// were loaded.
        /// </summary>
        public void CreateVMFilters(List<HostItemInfo> hosts)
        {
            this.mVMData.CreateVMFilters(hosts);
        }
        /// <summary>
        /// The select-VM page receives only the parent hosts; it reads the VMs afterwards through
        /// GetVMsForHost.
        /// </summary>
        public void VMsRetrieved(List<HostItemInfo> parentHosts)
        {
            if (!this.mSelectVMPage.IsDisposed)
            {
                this.mSelectVMPage.VMsRetrieved(parentHosts);
            }
        }
        public List<VMItemInfo> GetVMsForHost(HostSystem host)
        {
            return this.mVMData.GetVMsForHost(host);
        }
        public VMItemInfo GetVMItemInfo(VirtualMachine vm)
        {
            return this.mVMData.GetVMItemInfo(vm);
        }
        /// <summary>
        /// Loads details for one adapter of one VM; DetailsLoaded hands back the same VM and
        /// adapter with the invocation.
        /// </summary>
        public MethodInvocation LoadDetails(VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter)
        {
            return this.mVMData.LoadDetails(vmInfo, adapter);
        }
        public void DetailsLoaded(MethodInvocation mi, VMItemInfo vmInfo, Vmomi.Vm.Device.VirtualEthernetCard adapter)
        {
            if (!this.mSelectVMPage.IsDisposed)
            {
                this.mSelectVMPage.DetailsLoaded(mi, vmInfo, adapter);
            }
        }
        /// <summary>
        /// Physical NIC iSCSI status is reported to the select-hosts page, while virtual NIC status
        /// below goes to the virtual adapters page.
        /// </summary>
        public MethodInvocation QueryPnicIscsiStatus(HostItemInfo hostInfo, Vmomi.Host.PhysicalNic pnic)
        {
            return this.mHostsDataSet.QueryPnicIscsiStatus(hostInfo, pnic);
        }
        public void QueryPnicIscsiStatusComplete(MethodInvocation mi)
        {
            if (!this.mSelectHostsPage.IsDisposed)
            {
                this.mSelectHostsPage.QueryPnicIscsiStatusComplete(mi);
            }
        }
        /// <summary>
        /// Unlike the other queries, this returns an IscsiStatusAsyncResult, and the same object
        /// comes back in QueryVnicIscsiStatusComplete.
        /// </summary>
        public IscsiStatusAsyncResult QueryVnicIscsiStatus(HostItemInfo hostInfo, VnicInfo vnicInfo)
        {
            return this.mHostsDataSet.QueryVnicIscsiStatus(hostInfo, vnicInfo);
        }
        public void QueryVnicIscsiStatusComplete(IscsiStatusAsyncResult asyncResult)
        {
            if (!this.mSelectVirtualAdaptersPage.IsDisposed)
            {
                this.mSelectVirtualAdaptersPage.QueryVnicIscsiStatusComplete(asyncResult);
            }
        }
        /// <summary>
        /// Three ways to ask the host data set about iSCSI migration dependencies: by update info,
        /// by host and vnic names, or for dependencies still missing on a host. All of them return
        /// an invocation handle.
        /// </summary>
        public MethodInvocation QueryIscsiMigrationDependencies(DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo)
        {
            return this.mHostsDataSet.QueryIscsiMigrationDependencies(hostUpdateInfo);
        }
        public MethodInvocation QueryIscsiMigrationDependencies(HostSystem host, IList<string> vnics)
        {
            return this.mHostsDataSet.QueryIscsiMigrationDependencies(host, vnics);
        }
        public MethodInvocation QueryMissingIscsiMigrationDependencies(HostSystem host)
        {
            return this.mHostsDataSet.QueryMissingIscsiMigrationDependencies(host);
        }
        /// <summary>
        /// Forwards the result together with the host it belongs to, so one page can follow several
        /// hosts at once.
        /// </summary>
        public void QueryIscsiMigrationDependenciesComplete(MethodInvocation mi, HostItemInfo hostInfo)
        {
            if (!this.mSelectVirtualAdaptersPage.IsDisposed)
            {
                this.mSelectVirtualAdaptersPage.QueryIscsiMigrationDependenciesComplete(mi, hostInfo);
            }
        }
        /// <summary>
        /// Null colleagues are skipped, so clearing a property does not throw.
        /// </summary>
        private void InitializeDvsWizardColleague(IDvsWizardColleague colleague)
        {
            // Setting the mediator on the colleague is what lets it call back into this object.
            if (colleague != null)
            {
                colleague.DvsWizardMediator = this;
            }
        }
        /// <summary>
        /// Tracks one pair of host filter and source port group queries until both have returned.
        /// </summary>
        private class HostFiltersData
        {
            /// <summary>
            /// Set in CreateAddHostFilters and never changed afterwards; the callbacks compare
            /// against it by reference.
            /// </summary>
            public MethodInvocation HostFiltersMI;
            /// <summary>
            /// The second invocation of the pair, compared by reference in SourcePortGroupsRerieved
            /// and handed to the switch data set's post-processing.
            /// </summary>
            public MethodInvocation SourcePortGroupsMI;
            /// <summary>
            /// Saved from the host callback so the host list can be filled later, even if the port
            /// group result arrives second.
            /// </summary>
            public List<HostItemInfo> HostItems;
            /// <summary>
            /// The two flags start false and are only ever set to true, so a pair that has
            /// completed stays complete.
            /// </summary>
            public bool HostFiltersUpdated;
            public bool SourcePortGroupsRetrieved;
            /// <summary>
            /// True only when both flags are set; for example, after only the host callback it is
            /// still false.
            /// </summary>
            public bool IsComplete
            {
                get
                {
                    return this.HostFiltersUpdated && this.SourcePortGroupsRetrieved;
                }
            }
            /// <summary>
            /// Gives one handle for the pair. For example, when the host data set returned null for
            /// the host filters, this yields the source port group invocation instead.
            /// </summary>
            public MethodInvocation MethodInvocation
            {
                get
                {
                    return this.HostFiltersMI ?? this.SourcePortGroupsMI;
                }
            }
            public HostFiltersData()
            {
            }
        }
    }
}
