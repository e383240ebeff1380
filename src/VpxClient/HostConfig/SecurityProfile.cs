/*
 * Shows a host's security settings page: firewall rulesets with their open ports, host services,
 * lockdown mode, a maintenance user and the image acceptance level.
 * RefreshManagedObjectRelatedData subscribes to the host's inventory node and registers a
 * property-collector filter. Property changes arrive in OnUpdates, which stores them in fields and
 * refreshes the page. RefreshPageData then rebuilds the label lists through
 * SetServiceAndFirewallInfo, AddServiceListings and AddPortListings. Edits go through modal
 * dialogs, and ruleset changes are sent asynchronously and counted in mPendingRulesetChanges.
 * CleanupManagedObjectRelatedData must undo the node subscription before another host is loaded,
 * so the two are called as a pair.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using VirtualInfrastructure = global::QuabeVia;
using Vmomi.Core;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.HostConfig
{
	public class SecurityProfile : HostConfigPage
   {
      private EvteTo.CustomControls.ViewIDObject viewIDObject1;
      private EvteTo.CustomControls.LinkLabelEx mlinkFirewallProperties;
      private System.Windows.Forms.Panel panelFirewallOpenPorts;
      private HeaderLabel headerLabel2;
      private EvteTo.CustomControls.LinkLabelEx mlinkEditDelegate;
      private System.Windows.Forms.Label staticVMDelegate;
      private System.Windows.Forms.Label staticVMDelegateLabel;
      private System.Windows.Forms.Panel panelDelegate;
      /// <summary>
      /// Host configuration manager taken from HostConfigManager on each refresh. When it is null
      /// the page hides the firewall, service, lockdown and delegate sections.
      /// </summary>
      private Vmomi.Host.ConfigManager mConfigManager;
      private Vmomi.Host.ImageConfigManager mImageConfigManager;
      private Vmomi.Host.DateTimeInfo mDateTimeInfo;
      /// <summary>
      /// Latest firewall and service info pushed by the property collector in OnUpdates. They stay
      /// null until the first update for the current host arrives.
      /// </summary>
      private Vmomi.Host.FirewallInfo mFirewallInfo;
      private Vmomi.Host.ServiceInfo mServiceInfo;
      /// <summary>
      /// Running vertical pixel offsets for the next generated label row. Each row adds 16, and
      /// both are reset to 0 before the lists are rebuilt.
      /// </summary>
      private int mPortOffset;
      private int mServiceOffset;
      private bool mInMaintenanceMode;
      /// <summary>
      /// Services keyed by service key and firewall rulesets keyed by ruleset key. Both are rebuilt
      /// by SetServiceAndFirewallInfo and handed to the properties dialog.
      /// </summary>
      private Hashtable mHashServices;
      private Hashtable mHashFirewall;
      private HeaderLabel staticHeader;
      private HeaderLabel staticFirewallHeader;
      private ConfigSummaryRow mRowUserName;
      /// <summary>
      /// Non-null only while the security profile dialog is open, so OnUpdates can reinitialise it
      /// when fresh data arrives.
      /// </summary>
      private FormSecurityProfile mFormSecurityProfile;
      /// <summary>
      /// Count of asynchronous ruleset calls still awaiting a reply. The firewall properties link
      /// stays disabled until it drops back to zero.
      /// </summary>
      private int mPendingRulesetChanges;
      private System.Windows.Forms.Panel panelLockDownMode;
      private System.Windows.Forms.Label staticLockDownMode;
      private EvteTo.CustomControls.LinkLabelEx mlinkEditLockDownMode;
      private System.Windows.Forms.Label staticLockDownModeExpl;
      private HeaderLabel headerLabel1;
      private ConfigSummaryRow mRowLockDownMode;
      private bool mLockDownModeEnabled;
      private bool mHostConnected;
      private Vmomi.AboutInfo mHostAboutInfo;
      private EvteTo.CustomControls.LinkLabelEx mFirewallRefreshLink;
      private Vmomi.Host.Capability mCapability;
      /// <summary>
      /// Set while the overwrite confirmation posted by OnUpdates is showing, so a second posted
      /// confirmation returns at once instead of stacking another dialog.
      /// </summary>
      private bool isUpdateConfirmationPending;
      private System.Windows.Forms.Panel panelImgProfAcceptance;
      private HeaderLabel staticImgProfHeaderLabel;
      private System.Windows.Forms.Label staticImgProfAcceptLvl;
      private System.Windows.Forms.Label staticImgProfAcceptLvlLabel;
      private EvteTo.CustomControls.LinkLabelEx mlinkRefreshImgProfAcceptLvl;
      private EvteTo.CustomControls.LinkLabelEx mlinkEditImgProfAcceptLvl;
      private ConfigSummaryRow mRowImgProfAcceptLvl;
      private Vmomi.Host.ImageConfigManager.AcceptanceLevel mImageAcceptLevel;
      private EvteTo.CustomControls.LinkLabelEx mServiceRefreshLink;
      private System.Windows.Forms.Panel panelServicesList;
      private EvteTo.CustomControls.LinkLabelEx mLinkServiceProperties;
      private HeaderLabel staticServiceHeader;
      private System.Windows.Forms.Panel panelServices;
      private System.Windows.Forms.Panel panelFirewall;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// True when the current object is a managed entity and the user holds the network service
      /// configuration privilege on it. It is false for any other object type.
      /// </summary>
      public bool HasModifyPrivilege {
         get {
            Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
            return me != null && Helper.CheckPrivilegeOnEntity(me, PrivilegeIds.Host.Config.NetService);
         }
      }

      /// <summary>
      /// The lockdown edit link needs a connected host and the settings privilege. mHostConnected
      /// comes from the last inventory node notification.
      /// </summary>
      private bool CanModifyDisableAdminSetting() {
         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         return me != null && mHostConnected && Helper.CheckPrivilegeOnEntity(me, PrivilegeIds.Host.Config.Settings);
      }

      /// <summary>
      /// The image acceptance level edit link needs a connected host and the image configuration
      /// privilege.
      /// </summary>
      private bool CanEditAcceptanceLevel() {
         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         return me != null && mHostConnected && Helper.CheckPrivilegeOnEntity(me, PrivilegeIds.Host.Config.Image);
      }

      public SecurityProfile() {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // Set header label
         this.staticHeader.Caption = Resource.GetString("HostConfig.SecurityProfile.SecurityProfile");

         // Set user name label
         this.mRowUserName.RowName = Resource.GetString("HostConfig.SecurityProfile.UserName");

         // Set link range for firewall properties link
         this.mlinkFirewallProperties.LinkArea = new LinkArea(0, this.mlinkFirewallProperties.Text.Length);
         // The link area spans the whole label text, so a click anywhere on the text raises
         // LinkClicked.
         this.mlinkEditDelegate.LinkArea = new LinkArea(0, this.mlinkEditDelegate.Text.Length);
         this.mlinkRefreshImgProfAcceptLvl.LinkArea = new LinkArea(0, this.mlinkRefreshImgProfAcceptLvl.Text.Length);
         this.mlinkEditImgProfAcceptLvl.LinkArea = new LinkArea(0, this.mlinkEditImgProfAcceptLvl.Text.Length);
         this.mRowLockDownMode.RowName = Resource.GetString("HostConfig.SecurityProfile.LockDownMode");

         this.mlinkEditDelegate.LinkClicked += new LinkLabelLinkClickedEventHandler(mlinkEditDelegate_LinkClicked);
         this.mlinkFirewallProperties.LinkClicked += new LinkLabelLinkClickedEventHandler(mlinkFirewallProperties_LinkClicked);
         this.mlinkEditLockDownMode.LinkClicked += new LinkLabelLinkClickedEventHandler(mlinkEditLockDownMode_LinkClicked);
         this.mlinkRefreshImgProfAcceptLvl.LinkClicked += new LinkLabelLinkClickedEventHandler(OnRefreshImgProfAcceptLvlLinkClicked);
         this.mlinkEditImgProfAcceptLvl.LinkClicked += new LinkLabelLinkClickedEventHandler(OnEditImgProfAcceptLvlLinkClicked);

         // Both panels start hidden. ToggleLockdownConfigControls shows the lockdown panel only
         // when it is supported, and LoadImageAcceptLevel shows the image panel only when an image
         // config manager exists.
         this.panelLockDownMode.Visible = false;
         this.panelImgProfAcceptance.Visible = false;
      }

      /// <summary>
      /// Asks the view context for HostSystem properties, so the page is handled in a host context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// Creates a plain 16-pixel-high label at a given point inside a container and adds it there.
      /// The fixed height matches the 16-pixel step the listing methods add per row.
      /// </summary>
      LabelEx AddLabel(Control conHost,string sLabelText,int nWidth,System.Drawing.Point ptLocation)
      {
         LabelEx lbl = new LabelEx();
         lbl.AntiAliasedText = false;
         lbl.Text = sLabelText;
         lbl.Size = new System.Drawing.Size(nWidth, 16);
         lbl.Location = ptLocation;
         conHost.Controls.Add(lbl);
         return lbl;
      }

      /// <summary>
      /// Called on subscription and whenever the host node changes. It copies maintenance mode,
      /// about info and connection state into fields and re-evaluates which edit links are enabled.
      /// Nodes of any other type are ignored.
      /// </summary>
      void OnHostNodeChanged(VmomiSupport.InventoryTreeNode node) {
         VmomiSupport.HostSystemNode hostNode = node as VmomiSupport.HostSystemNode;
         if (hostNode != null) {
            mInMaintenanceMode = hostNode.InMaintenanceMode;
            mHostAboutInfo = hostNode.AboutInfo;
            mHostConnected = hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;
            DetermineEnabledStateOnAllLinks();

         }
      }

      /// <summary>
      /// Returns early with no managed object, because there is no node to unsubscribe from. The
      /// pending ruleset counter is reset, so replies for the old host can only drive it below
      /// zero.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData() {
         if (ManagedObject == null) { return; }
         mPendingRulesetChanges = 0;

         InventoryTreeNode node = mVimContext.Service.Inventory.GetNode(ManagedObject);
         if (node != null) {
            // Removes the handler added in RefreshManagedObjectRelatedData. Without this, each
            // host switch would leave another OnHostNodeChanged subscribed.
            node.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(OnHostNodeChanged);
         }
         base.CleanupManagedObjectRelatedData();
      }

      protected override void RefreshManagedObjectRelatedData() {
         // Assumes the inventory has a node for the object and that it is a HostSystemNode. Both
         // node.DataChangeListeners and h.Capability are used without null checks.
         VmomiSupport.InventoryTreeNode node = mVimContext.Service.Inventory.GetNode(ManagedObject);

         mConfigManager = HostConfigManager;
         if(mConfigManager != null) {
            // Must be set before LoadImageAcceptLevel runs below, since that method shows or hides
            // the image panel based on this field.
            mImageConfigManager = mConfigManager.ImageConfigManager;
         }

         node.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnHostNodeChanged);
         // Called directly once so connection, maintenance and about info are in place before any
         // property update arrives.
         OnHostNodeChanged(node);

         HostSystemNode h = node as HostSystemNode;
         mCapability = h.Capability;

         // Placeholder text until the DatastorePrincipal and AdminDisabled values come back
         // through OnUpdates.
         mRowUserName.RowValue = Resource.GetString("HostConfig.SecurityProfile.NotSpecified");
         mRowLockDownMode.RowValue = Resource.GetString("HostConfig.SecurityProfile.NotSpecified");


         // Registers the property filter whose results arrive later in OnUpdates. The acceptance
         // level is queried separately and asynchronously.
         this.CreateServiceFilter();
         LoadImageAcceptLevel();

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Builds one filter rooted at the host. Traversal specs follow the host's config manager to
      /// the firewall, service, network and date/time systems. Property specs then pick
      /// ServiceInfo, FirewallInfo and DateTimeInfo from those systems, and AdminDisabled plus
      /// DatastorePrincipal from the host's own config.
      /// </summary>
      private void CreateServiceFilter() {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec
            = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec
            = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();

         objectSpec.Obj = this.mManagedObject;
         // Skip is false so the host itself also reports properties, which is needed for the two
         // config paths requested at the end.
         objectSpec.Skip = false;

         Vmomi.Core.PropertyCollector.TraversalSpec traversalSpec
            = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();

         traversalSpec.Type = typeof(Vmomi.HostSystem);
         //tRAVERSE TO THE FIREWALL INFO
         traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.FirewallSystem;
         objectSpec.SelectSet.Append(traversalSpec);

         traversalSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         traversalSpec.Type = typeof(Vmomi.HostSystem);
         //TRAVERSE TO THE SERVICE INFO
         traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.ServiceSystem;
         objectSpec.SelectSet.Append(traversalSpec);

         traversalSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         traversalSpec.Type = typeof(Vmomi.HostSystem);
         //TRAVERSE TO THE NETWORK INFO
         traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.NetworkSystem;
         objectSpec.SelectSet.Append(traversalSpec);

         traversalSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         traversalSpec.Type = typeof(Vmomi.HostSystem);
         //TRAVERSE TO THE DATE/TIME INFO
         traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.DateTimeSystem;
         objectSpec.SelectSet.Append(traversalSpec);


         filterSpec.ObjectSet.Append(objectSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec
            = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();

         //FILTER THE PROPERTIES FOR THE SERVICE SYSTEM TO JUST GET SERVICE INFO
         propSpec.Type = typeof(Vmomi.Host.ServiceSystem);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.ServiceSystem.PropertyPath.ServiceInfo);
         filterSpec.PropSet.Append(propSpec);

         //FILTER THE PROPERTIES FOR THE FIREWALL SYSTEM TO GET FIREWALL INFO
         Vmomi.Core.PropertyCollector.PropertySpec firewallInfoPropSpec
            = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         firewallInfoPropSpec.Type = typeof(Vmomi.Host.FirewallSystem);
         firewallInfoPropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.PropertyPath.FirewallInfo);
         filterSpec.PropSet.Append(firewallInfoPropSpec);

         //FILTER THE PROPERTIES FOR THE DATE/TIME SYSTEM TO GET DATE/TIME INFO
         Vmomi.Core.PropertyCollector.PropertySpec dateTimePropSpec
            = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         dateTimePropSpec.Type = typeof(Vmomi.Host.DateTimeSystem);
         dateTimePropSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.PropertyPath.DateTimeInfo);
         filterSpec.PropSet.Append(dateTimePropSpec);

         //GET THE LOCKDOWN MODE AND VM DELEGATE
         Vmomi.Core.PropertyCollector.PropertySpec configSpec
            = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();

         configSpec.Type = typeof(Vmomi.HostSystem);
         configSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.AdminDisabled);
         configSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.DatastorePrincipal);
         filterSpec.PropSet.Append(configSpec);

         // Hands the finished spec to the base page, which owns creating the filter on the
         // collector and delivering its updates to OnUpdates.
         base.CreateFilter(filterSpec);
      }

      /// <summary>
      /// Changes are sorted by the runtime type of the value for the three info objects and by
      /// property path for the two config values. A null AdminDisabled value leaves the previous
      /// lockdown state in place. When several updates for the same kind arrive in one batch, the
      /// last one wins.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         bool servicesUpdated = false;
         bool firewallUpdated = false;
         bool dateTimeUpdated = false;
         MethodInvoker updateConfirmationDialog = null;

         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet)
            {
               // Grab the service changes
               foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet) {
                  if (change.Val is Vmomi.Host.ServiceInfo) {
                     this.mServiceInfo = change.Val as Vmomi.Host.ServiceInfo;
                     servicesUpdated = true;
                  } else if (change.Val is Vmomi.Host.FirewallInfo) {
                     this.mFirewallInfo = change.Val as Vmomi.Host.FirewallInfo;
                     firewallUpdated = true;
                  } else if (change.Val is Vmomi.Host.DateTimeInfo) {
                     this.mDateTimeInfo = change.Val as Vmomi.Host.DateTimeInfo;
                     dateTimeUpdated = true;
                  } else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.AdminDisabled) {
                     if (change.Val != null) {
                        mLockDownModeEnabled = (bool)change.Val;
                     }
                  } else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.DatastorePrincipal) {
                     mRowUserName.RowValue = change.Val as String;
                  }
               }
            }
         } // End: FilterUpdate loop
         // Redraws the page with the new field values before deciding whether an open dialog needs
         // the new data.
         RefreshPage();

         // Now, if the form is up, we need to check if there is any change to the list and maybe bail
         if (mFormSecurityProfile != null) {
            if (servicesUpdated || firewallUpdated) {
               // The dialog already holds user changes to enable or disable rulesets. Instead of
               // overwriting them silently, a confirmation is posted to the UI thread.
               if (mFormSecurityProfile.DisabledServices.Count > 0 || mFormSecurityProfile.EnabledServices.Count > 0) {
                  if (updateConfirmationDialog == null) {
                     // Yikes, the user already changed something and we're about to clobber his/her changes... ;(
                     updateConfirmationDialog = delegate {
                        // BeginInvoke can queue this delegate more than once while a confirmation
                        // is still open. This check makes the later ones return without asking
                        // again.
                        if(isUpdateConfirmationPending == true) {
                           return;
                        }
                        try {
                           isUpdateConfirmationPending = true;
                           string message;
                           if (mFormSecurityProfile.EditMode == FormSecurityProfile.Mode.ServiceSettings) {
                              message = Resource.GetString("HostConfig.SecurityProfile.Services.ConfirmEditOverwrite");
                           } else {
                              message = Resource.GetString("HostConfig.SecurityProfile.Firewall.ConfirmEditOverwrite");
                           }
                           // Only a Yes answer reloads the dialog from the current tables,
                           // dropping the user's unsaved selections. No keeps them.
                           if (Dialogs.ShowYesNoQs(message, staticFirewallHeader.Caption) == DialogResult.Yes) {
                              mFormSecurityProfile.Init(mHashServices, mHashFirewall);
                           }
                        } finally {
                           isUpdateConfirmationPending = false;
                        }
                     };
                  }
                  BeginInvoke(updateConfirmationDialog);
               } else {
                  // No user changes are pending, so the dialog is reloaded without asking.
                  mFormSecurityProfile.Init(mHashServices, mHashFirewall);
               }
            }

            if (dateTimeUpdated) {
               // Date/time info is pushed to the open dialog whenever it changes, independent of
               // the service and firewall path.
               mFormSecurityProfile.SetDateTimeInfo(mDateTimeInfo);
            }
         }
         // Pumps pending window messages so the refreshed labels are painted before control
         // returns.
         Application.DoEvents();
      }

      /// <summary>
      /// Maps the cached lockdown flag onto the row text. It reads only mLockDownModeEnabled, so
      /// OnUpdates must have stored the value first.
      /// </summary>
      void UpdateDisableAdminSetting() {

         if (mLockDownModeEnabled == true) {
            mRowLockDownMode.RowValue = Resource.GetString("HostConfig.SecurityProfile.LockDownModeEnabled");
         } else {
            mRowLockDownMode.RowValue = Resource.GetString("HostConfig.SecurityProfile.LockDownModeDisabled");
         }
      }

      /// <summary>
      /// Changing the maintenance user requires the host to be in maintenance mode plus the
      /// maintenance privilege. Connection state is not checked here.
      /// </summary>
      private bool CanChangeDelegate() {
         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         return me != null && mInMaintenanceMode && Helper.CheckPrivilegeOnEntity(me, PrivilegeIds.Host.Config.Maintenance);
      }

      /// <summary>
      /// Service and firewall editing requires a connected host and HasModifyPrivilege.
      /// </summary>
      bool CanModifyServicesAndFirewall() {
         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         return me != null && mHostConnected && HasModifyPrivilege;
      }

      void DetermineEnabledStateOnAllLinks() {
         // Enable/Disable both Refresh and Edit links together. 
         // If the core link is disabled, there is no way to refresh either.
         bool enable = CanModifyServicesAndFirewall();
         // Each edit link and its refresh link share one flag, so both are enabled or disabled
         // together.
         mlinkFirewallProperties.Enabled = mFirewallRefreshLink.Enabled = enable;
         mLinkServiceProperties.Enabled = mServiceRefreshLink.Enabled = enable;
         mlinkEditLockDownMode.Enabled = CanModifyDisableAdminSetting();
         mlinkEditDelegate.Enabled = CanChangeDelegate();
         mlinkEditImgProfAcceptLvl.Enabled = CanEditAcceptanceLevel();
      }

      /// <summary>
      /// Without a config manager every section except the image panel is hidden. Otherwise the
      /// sections are shown, link states are recomputed, the row offsets are reset to 0 and the
      /// lists are rebuilt. Resetting the offsets first is needed because SetServiceAndFirewallInfo
      /// adds to them.
      /// </summary>
      protected override void RefreshPageData() {
         if (mConfigManager == null) {
            ToggleFirewallConfigControls(false);
            ToggleLockdownConfigControls(false);
            ToggleServiceConfigControls(false);
            this.panelDelegate.Visible = false;
         } else {
            ToggleFirewallConfigControls(true);
            ToggleServiceConfigControls(true);
            // Hostd never tells us the actual state on this.
            // It always tells us that there is no maintenance
            // user that is configured currently. So, just display
            // the database value for now.
            this.panelDelegate.Visible = this.panelDelegate.Visible;
            // Called before DetermineEnabledStateOnAllLinks, which sets the lockdown link's
            // enabled state again afterwards.
            ToggleLockdownConfigControls(true);
            DetermineEnabledStateOnAllLinks();
            Vmomi.HostSystem hostSys = ManagedObject as Vmomi.HostSystem;
            mServiceOffset = 0;
            mPortOffset = 0;
            if (hostSys != null) {
               SetServiceAndFirewallInfo();
            }
            // The parent host config view is asked to resize, because the rebuilt lists may have
            // changed this page's height.
            if (Parent is HostConfig) {
               (Parent as HostConfig).DoResize();
            }
         }
         base.RefreshPageData();
      }

      void ToggleFirewallConfigControls(bool visible) {
         this.panelFirewall.Visible = visible;
      }

      void ToggleServiceConfigControls(bool visible) {
         this.panelServices.Visible = visible;
      }

      /// <summary>
      /// Lockdown is shown only when requested, the inventory is not a single host, and the host's
      /// calculated capability reports admin-disable support. In every other case the panel is
      /// hidden.
      /// </summary>
      void ToggleLockdownConfigControls(bool visible) {
         bool disableAdminSupported = false;
         if (visible == true && mVimContext.Service.Inventory.IsSingleHost == false) {
            //We only support Lockdown Mode in VC-managed mode.
            HostCalculatedCapability hcc = new HostCalculatedCapability(mHostAboutInfo);
            if (hcc.DisableAdminSupported == true) {
               UpdateDisableAdminSetting();
               mlinkEditLockDownMode.Enabled = CanModifyDisableAdminSetting();
               disableAdminSupported = true;
            }
         }
         this.panelLockDownMode.Visible = visible == true && disableAdminSupported == true;
      }

      /// <summary>
      /// Stacks the optional panels below the open-ports panel, each placed 8 pixels under the
      /// previous visible one. Hidden panels are skipped without leaving a gap. For example, with
      /// lockdown hidden, the delegate panel sits directly 8 pixels below the ports panel. The
      /// minimum height ends at the bottom of the last visible panel.
      /// </summary>
      void AdjustControls() {
         Control last = panelFirewallOpenPorts;

         // Make adjustments for panelLockDownMode
         if (panelLockDownMode.Visible == true) {
            panelLockDownMode.Location = new Point(panelLockDownMode.Location.X,
               last.Location.Y + last.Size.Height + 8);
            last = panelLockDownMode;
         }

         // Make adjustments for maintenance user
         if (this.panelDelegate.Visible == true) {
            this.panelDelegate.Location = new Point(this.panelDelegate.Location.X,
               last.Location.Y + last.Size.Height + 8);
            last = this.panelDelegate;
         }

         // Make adjustments for HIP/HAP
         if (panelImgProfAcceptance.Visible == true) {
            panelImgProfAcceptance.Location = new Point(panelImgProfAcceptance.Location.X,
               last.Location.Y + last.Size.Height + 8);
            last = panelImgProfAcceptance;
         }

         // Adjust minimum size
         this.MinimumSize = new Size(Width, last.Bottom);
      }

      /// <summary>
      /// The tables are replaced before the null check. With no service info yet, the dialog
      /// receives empty tables, and the existing labels are left as they are.
      /// </summary>
      void SetServiceAndFirewallInfo()
      {
         // Clean the list
         mHashServices = new Hashtable();
         mHashFirewall = new Hashtable();

         Hashtable hashIncomingPorts = new Hashtable();
         Hashtable hashOutgoingPorts = new Hashtable();

         if (mServiceInfo == null)
         {
            return;
         }
         panelFirewallOpenPorts.Controls.Clear();
         panelServicesList.Controls.Clear();

         Vmomi.Host.ServiceSystem serviceSystem = mConfigManager.ServiceSystem;
         Vmomi.Host.FirewallSystem firewallSystem = mConfigManager.FirewallSystem;

         if (serviceSystem != null)
         {
            Vmomi.Host.ServiceArray arrServices = mServiceInfo.Service;
            foreach (Vmomi.Host.Service service in arrServices)
            {
               // Duplicate service keys keep the first service seen.
               if (!mHashServices.Contains(service.Key))
               {
                  mHashServices.Add(service.Key, service);
               }
            }

            // AddServiceListings advances mServiceOffset, and the panel height below is the list
            // height plus the header's bottom edge.
            this.AddServiceListings(mHashServices);

            staticServiceHeader.Caption = Resource.GetString("HostConfig.SecurityProfile.Services");
            panelServices.Size = new Size(panelServices.Width, mServiceOffset + staticServiceHeader.Bottom);
         }
         else
         {
            ToggleServiceConfigControls(false);
         }

         if (firewallSystem != null)
         {
            if (mFirewallInfo != null && mFirewallInfo.Ruleset != null)
            {
               foreach (Vmomi.Host.Ruleset ruleset in mFirewallInfo.Ruleset)
               {
                  // The indexer overwrites, so a duplicate ruleset key keeps the last ruleset.
                  // Every ruleset is stored for the dialog, but only enabled ones contribute to
                  // the visible port lists.
                  mHashFirewall[ruleset.Key] = ruleset;
                  if (ruleset.Enabled == true)
                  {
                     SortInOutPorts(ruleset, ref hashIncomingPorts, ref hashOutgoingPorts);
                  }
               }
            }

            // Incoming is laid out before outgoing, both on the shared mPortOffset. For example,
            // two incoming rulesets and none outgoing give rows at 0, 16, 32, 48 and 64, leaving
            // mPortOffset at 80.
            AddPortListings(Resource.GetString("HostConfig.SecurityProfile.Incoming"), hashIncomingPorts);
            AddPortListings(Resource.GetString("HostConfig.SecurityProfile.OutGoing"), hashOutgoingPorts);

            staticFirewallHeader.Caption = Resource.GetString("HostConfig.SecurityProfile.Firewall");
            panelFirewall.Size = new Size(panelFirewall.Width, mPortOffset + staticFirewallHeader.Bottom);
         }
         else
         {
            ToggleFirewallConfigControls(false);
         }
      }

      /// <summary>
      /// Splits a ruleset's rules by direction and records the ruleset in each table that gets at
      /// least one rule. A ruleset with both inbound and outbound rules appears under both
      /// headings. The ref modifiers are not required, since the tables are only filled and never
      /// replaced.
      /// </summary>
      void SortInOutPorts(Vmomi.Host.Ruleset rule, 
         ref Hashtable hashIncoming, 
         ref Hashtable hashOutgoing)
      {
         ArrayList arrPortsIn = GetPorts(rule, true);
         ArrayList arrPortsOut = GetPorts(rule, false);
         if (0 < arrPortsIn.Count)
         {
            hashIncoming[rule] = arrPortsIn;
         }
         if (0 < arrPortsOut.Count)
         {
            hashOutgoing[rule] = arrPortsOut;
         }
      }

      /// <summary>
      /// Joins rule ports into one display string. A rule is skipped when its port number already
      /// occurs in the text built so far. A rule with an end port is shown as a range. For example,
      /// rules 22, 22 and 1000–1010 give "22", then the separator, then "1000-1010".
      /// </summary>
      public static string MakePortString(ArrayList arrPorts)
      {
         string sPorts = "";
         string strSep = Resource.GetString("HostConfig.SecurityProfile.PortEnumSeparator");
         Resource.GetString("HostConfig.SecurityProfile.PortRangeSeparator");
         for (int x = 0; x < arrPorts.Count; x++)
         {
            Vmomi.Host.Ruleset.Rule entry = arrPorts[x] as Vmomi.Host.Ruleset.Rule;
            // Elements are assumed to be Rule objects. The as cast yields null for anything else,
            // and entry.Port would then throw.
            if (-1 == sPorts.IndexOf(entry.Port.ToString()))
            {
               if (0 < sPorts.Length)
               {
                  sPorts += strSep;
               }
               sPorts += entry.Port;
               if (entry.EndPort.HasValue)
               {
                  sPorts += "-" + entry.EndPort;
               }
            }
         }
         return sPorts;
      }

      /// <summary>
      /// Joins distinct protocol names with the localized separator and upper-cases the result. For
      /// example, tcp, udp and tcp give "TCP", the separator, then "UDP". The duplicate test is a
      /// substring search on the text built so far.
      /// </summary>
      public static string MakeProtocolString(ArrayList arrPorts)
      {
         string sProtocol = "";
         string strSep = Resource.GetString("HostConfig.SecurityProfile.ProtocolEnumSeparator");
         for (int x = 0; x < arrPorts.Count; x++)
         {
            Vmomi.Host.Ruleset.Rule entry = arrPorts[x] as Vmomi.Host.Ruleset.Rule;
            if (-1 == sProtocol.IndexOf(entry.Protocol_))
            {
               if (0 < sProtocol.Length)
               {
                  sProtocol += strSep;
               }
               sProtocol += entry.Protocol_;
            }
         }
         return sProtocol.ToUpper();
      }

      /// <summary>
      /// Returns the ruleset's rules whose direction matches the flag, in their original order.
      /// Rules with any other direction value go into neither list. An empty result means the
      /// caller skips this ruleset for that direction.
      /// </summary>
      public static ArrayList GetPorts(Vmomi.Host.Ruleset ruleSet, bool bInPorts)
      {
         ArrayList arrPorts = new ArrayList();
         foreach (Vmomi.Host.Ruleset.Rule rule in ruleSet.Rule_)
         {
            if (bInPorts &&
                rule.Direction_ == Vmomi.Host.Ruleset.Rule.Direction.inbound)
            {
               arrPorts.Add(rule);
            }
            else if (!(bInPorts) &&
                      rule.Direction_ == Vmomi.Host.Ruleset.Rule.Direction.outbound)
            {
               arrPorts.Add(rule);
            }
         }
         return arrPorts;
      }

      /// <summary>
      /// Lists single addresses first, then networks written as network, separator and prefix
      /// length, all joined by the list separator. A null list or null arrays contribute nothing,
      /// so the result can be an empty string.
      /// </summary>
      public static string BuildNetworkListDisplayString(Vmomi.Host.Ruleset.IpList list) {
         StringBuilder listString = new StringBuilder();
         string stringSeparator = Resource.GetString("HostConfig.SecurityProfile.IpListSeparator");
         string networkSeparator = Resource.GetString("HostConfig.SecurityProfile.NetworkSeparator");

         if (list != null) {
            // Gather and format the display string from the IpList object
            if (list.IpAddress != null) {
               foreach (string ip in list.IpAddress) {
                  if (listString.Length > 0) {
                     // We already have something in the string so add the seperator for the next entry.
                     listString.Append(stringSeparator);
                  }
                  listString.Append(ip);
               }
            }

            if (list.IpNetwork != null) {
               foreach (Vmomi.Host.Ruleset.IpNetwork network in list.IpNetwork) {
                  if (listString.Length > 0) {
                     // We already have something in the string so add the seperator for the next entry.
                     listString.Append(stringSeparator);
                  }
                  // Add IP address notation to the string network 192.168.0.1/24
                  listString.Append(network.Network + networkSeparator + network.PrefixLength.ToString());
               }
            }
         }
         return listString.ToString();
      }

      /// <summary>
      /// Writes a full-width heading, then one row per ruleset with three columns. The label sits
      /// at x=16 with width 176, ports and protocol at x=192 with width 192, and allowed hosts at
      /// x=384 filling the rest. The allowed-hosts column appears only when the host reports IP
      /// rule support. With no rulesets, a greyed none row follows the heading. Each row advances
      /// mPortOffset by 16.
      /// </summary>
      void AddPortListings(string sLabel, Hashtable hashPorts)
      {
         int nIndent = 8;
         bool bShowNone = true;

         bool bIPFilterSupported = false;
         if (mCapability != null) {
            // A null capability or a null flag both count as unsupported.
            bool? supported = mCapability.FirewallIpRulesSupported;
            if (supported != null) {
               bIPFilterSupported = (bool)mCapability.FirewallIpRulesSupported;
            }
         }

         LabelEx lbl;
         lbl = AddLabel(panelFirewallOpenPorts, sLabel, panelFirewallOpenPorts.Width, new System.Drawing.Point(0, mPortOffset));
         lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
         mPortOffset += 16;

         if (0 < hashPorts.Keys.Count)
         {
            bShowNone = false;
            foreach (Vmomi.Host.Ruleset ruleset in hashPorts.Keys)
            {
               string sPorts = "";
               string sProtocol = "";
               ArrayList arrPorts = hashPorts[ruleset] as ArrayList;
               
               sPorts = MakePortString(arrPorts);
               sProtocol = MakeProtocolString(arrPorts);

               lbl = AddLabel(panelFirewallOpenPorts, ruleset.Label, 192 - nIndent * 2, new System.Drawing.Point(nIndent * 2, mPortOffset));
               lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);

               lbl = AddLabel(panelFirewallOpenPorts, sPorts + " (" + sProtocol + ")", 192, new System.Drawing.Point(192, mPortOffset));
               lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);

               if( bIPFilterSupported ) {
                  string networks = "";
                  // A missing allowed-hosts list, or one allowing all IPs, shows the localized
                  // all-allowed text instead of a list.
                  if (ruleset.AllowedHosts != null && !ruleset.AllowedHosts.AllIp) {
                     networks = BuildNetworkListDisplayString(ruleset.AllowedHosts);
                  } else {
                     networks = Resource.GetString("HostConfig.SecurityProfile.AllowedAll");
                  }
                  lbl = AddLabel(panelFirewallOpenPorts, networks, panelFirewallOpenPorts.Width - 384, new System.Drawing.Point(384, mPortOffset));
                  lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
               }

               mPortOffset += 16;
            }
            // bShowNone is already false here, so the method returns once any ruleset rows were
            // added and the none row is only reached for an empty table.
            if (bShowNone == false)
            {
               return;
            }
         }
         lbl = AddLabel(panelFirewallOpenPorts, Resource.GetString("HostConfig.SecurityProfile.NonePorts"), 192 - nIndent * 2, new System.Drawing.Point(nIndent * 2, mPortOffset));
         lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
         lbl.ForeColor = System.Drawing.SystemColors.GrayText;
         mPortOffset += 16;
      }

      /// <summary>
      /// Adds one 16-pixel row per service in hashtable order, which is not guaranteed to match the
      /// host's order. An empty table gets a single greyed none row instead.
      /// </summary>
      void AddServiceListings(Hashtable hashServices)
      {
         int nIndent = 8;
         bool bShowNone = true;

         LabelEx lbl = null;

         if (0 < hashServices.Keys.Count)
         {
            bShowNone = false;
            foreach (Vmomi.Host.Service service in hashServices.Values)
            {
               lbl = AddLabel(panelServicesList, service.Label, 512 - nIndent * 2, new System.Drawing.Point(nIndent * 2, mServiceOffset));
               lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
               mServiceOffset += 16;
            }
            if (bShowNone == false)
            {
               return;
            }
         }
         lbl = AddLabel(panelServicesList, Resource.GetString("HostConfig.SecurityProfile.NonePorts"), 192 - nIndent * 2, new System.Drawing.Point(nIndent * 2, mServiceOffset));
         lbl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
         lbl.ForeColor = System.Drawing.SystemColors.GrayText;
         mServiceOffset += 16;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityProfile));
			this.viewIDObject1 = new EvteTo.CustomControls.ViewIDObject();
			this.mlinkFirewallProperties = new EvteTo.CustomControls.LinkLabelEx();
			this.panelFirewallOpenPorts = new System.Windows.Forms.Panel();
			this.headerLabel2 = new VpxClient.HeaderLabel();
			this.mlinkEditDelegate = new EvteTo.CustomControls.LinkLabelEx();
			this.staticVMDelegate = new System.Windows.Forms.Label();
			this.staticVMDelegateLabel = new System.Windows.Forms.Label();
			this.panelDelegate = new System.Windows.Forms.Panel();
			this.mRowUserName = new VpxClient.HostConfig.ConfigSummaryRow();
			this.staticHeader = new VpxClient.HeaderLabel();
			this.staticFirewallHeader = new VpxClient.HeaderLabel();
			this.panelLockDownMode = new System.Windows.Forms.Panel();
			this.mRowLockDownMode = new VpxClient.HostConfig.ConfigSummaryRow();
			this.headerLabel1 = new VpxClient.HeaderLabel();
			this.staticLockDownModeExpl = new System.Windows.Forms.Label();
			this.mlinkEditLockDownMode = new EvteTo.CustomControls.LinkLabelEx();
			this.staticLockDownMode = new System.Windows.Forms.Label();
			this.mFirewallRefreshLink = new EvteTo.CustomControls.LinkLabelEx();
			this.panelImgProfAcceptance = new System.Windows.Forms.Panel();
			this.staticImgProfHeaderLabel = new VpxClient.HeaderLabel();
			this.staticImgProfAcceptLvl = new System.Windows.Forms.Label();
			this.staticImgProfAcceptLvlLabel = new System.Windows.Forms.Label();
			this.mlinkRefreshImgProfAcceptLvl = new EvteTo.CustomControls.LinkLabelEx();
			this.mlinkEditImgProfAcceptLvl = new EvteTo.CustomControls.LinkLabelEx();
			this.mRowImgProfAcceptLvl = new VpxClient.HostConfig.ConfigSummaryRow();
			this.mServiceRefreshLink = new EvteTo.CustomControls.LinkLabelEx();
			this.panelServicesList = new System.Windows.Forms.Panel();
			this.mLinkServiceProperties = new EvteTo.CustomControls.LinkLabelEx();
			this.staticServiceHeader = new VpxClient.HeaderLabel();
			this.panelServices = new System.Windows.Forms.Panel();
			this.panelFirewall = new System.Windows.Forms.Panel();
			this.panelDelegate.SuspendLayout();
			this.panelLockDownMode.SuspendLayout();
			this.panelImgProfAcceptance.SuspendLayout();
			this.panelServices.SuspendLayout();
			this.panelFirewall.SuspendLayout();
			this.SuspendLayout();
			// 
			// viewIDObject1
			// 
			this.viewIDObject1.ViewID = EvteTo.CustomControls.ViewID.Home;
			// 
			// mlinkFirewallProperties
			// 
			resources.ApplyResources(this.mlinkFirewallProperties, "mlinkFirewallProperties");
			this.mlinkFirewallProperties.Name = "mlinkFirewallProperties";
			this.mlinkFirewallProperties.TabStop = true;
			// 
			// panelFirewallOpenPorts
			// 
			resources.ApplyResources(this.panelFirewallOpenPorts, "panelFirewallOpenPorts");
			this.panelFirewallOpenPorts.Name = "panelFirewallOpenPorts";
			// 
			// headerLabel2
			// 
			resources.ApplyResources(this.headerLabel2, "headerLabel2");
			this.headerLabel2.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.headerLabel2.Caption = null;
			this.headerLabel2.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.headerLabel2.Closed = false;
			this.headerLabel2.Name = "headerLabel2";
			// 
			// mlinkEditDelegate
			// 
			resources.ApplyResources(this.mlinkEditDelegate, "mlinkEditDelegate");
			this.mlinkEditDelegate.Name = "mlinkEditDelegate";
			this.mlinkEditDelegate.TabStop = true;
			// 
			// staticVMDelegate
			// 
			this.staticVMDelegate.AutoEllipsis = true;
			resources.ApplyResources(this.staticVMDelegate, "staticVMDelegate");
			this.staticVMDelegate.Name = "staticVMDelegate";
			// 
			// staticVMDelegateLabel
			// 
			resources.ApplyResources(this.staticVMDelegateLabel, "staticVMDelegateLabel");
			this.staticVMDelegateLabel.Name = "staticVMDelegateLabel";
			// 
			// panelDelegate
			// 
			this.panelDelegate.Controls.Add(this.headerLabel2);
			this.panelDelegate.Controls.Add(this.staticVMDelegate);
			this.panelDelegate.Controls.Add(this.staticVMDelegateLabel);
			this.panelDelegate.Controls.Add(this.mlinkEditDelegate);
			this.panelDelegate.Controls.Add(this.mRowUserName);
			resources.ApplyResources(this.panelDelegate, "panelDelegate");
			this.panelDelegate.Name = "panelDelegate";
			// 
			// mRowUserName
			// 
			resources.ApplyResources(this.mRowUserName, "mRowUserName");
			this.mRowUserName.Name = "mRowUserName";
			this.mRowUserName.NameLeft = 16;
			this.mRowUserName.NameWidth = 250;
			this.mRowUserName.RowValue = "";
			// 
			// staticHeader
			// 
			this.staticHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
			resources.ApplyResources(this.staticHeader, "staticHeader");
			this.staticHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticHeader.Closed = false;
			this.staticHeader.Name = "staticHeader";
			// 
			// staticFirewallHeader
			// 
			resources.ApplyResources(this.staticFirewallHeader, "staticFirewallHeader");
			this.staticFirewallHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.staticFirewallHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticFirewallHeader.Closed = false;
			this.staticFirewallHeader.Name = "staticFirewallHeader";
			// 
			// panelLockDownMode
			// 
			this.panelLockDownMode.Controls.Add(this.mRowLockDownMode);
			this.panelLockDownMode.Controls.Add(this.headerLabel1);
			this.panelLockDownMode.Controls.Add(this.staticLockDownModeExpl);
			this.panelLockDownMode.Controls.Add(this.mlinkEditLockDownMode);
			this.panelLockDownMode.Controls.Add(this.staticLockDownMode);
			resources.ApplyResources(this.panelLockDownMode, "panelLockDownMode");
			this.panelLockDownMode.Name = "panelLockDownMode";
			// 
			// mRowLockDownMode
			// 
			resources.ApplyResources(this.mRowLockDownMode, "mRowLockDownMode");
			this.mRowLockDownMode.Name = "mRowLockDownMode";
			this.mRowLockDownMode.NameLeft = 16;
			this.mRowLockDownMode.NameWidth = 250;
			this.mRowLockDownMode.RowValue = "";
			// 
			// headerLabel1
			// 
			resources.ApplyResources(this.headerLabel1, "headerLabel1");
			this.headerLabel1.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.headerLabel1.Caption = null;
			this.headerLabel1.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.headerLabel1.Closed = false;
			this.headerLabel1.Name = "headerLabel1";
			// 
			// staticLockDownModeExpl
			// 
			resources.ApplyResources(this.staticLockDownModeExpl, "staticLockDownModeExpl");
			this.staticLockDownModeExpl.Name = "staticLockDownModeExpl";
			// 
			// mlinkEditLockDownMode
			// 
			resources.ApplyResources(this.mlinkEditLockDownMode, "mlinkEditLockDownMode");
			this.mlinkEditLockDownMode.Name = "mlinkEditLockDownMode";
			this.mlinkEditLockDownMode.TabStop = true;
			// 
			// staticLockDownMode
			// 
			this.staticLockDownMode.AutoEllipsis = true;
			resources.ApplyResources(this.staticLockDownMode, "staticLockDownMode");
			this.staticLockDownMode.Name = "staticLockDownMode";
			// 
			// mFirewallRefreshLink
			// 
			resources.ApplyResources(this.mFirewallRefreshLink, "mFirewallRefreshLink");
			this.mFirewallRefreshLink.Name = "mFirewallRefreshLink";
			this.mFirewallRefreshLink.TabStop = true;
			this.mFirewallRefreshLink.UseCompatibleTextRendering = true;
			this.mFirewallRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mFirewallRefreshLink_LinkClicked);
			// 
			// panelImgProfAcceptance
			// 
			this.panelImgProfAcceptance.Controls.Add(this.staticImgProfHeaderLabel);
			this.panelImgProfAcceptance.Controls.Add(this.staticImgProfAcceptLvl);
			this.panelImgProfAcceptance.Controls.Add(this.staticImgProfAcceptLvlLabel);
			this.panelImgProfAcceptance.Controls.Add(this.mlinkRefreshImgProfAcceptLvl);
			this.panelImgProfAcceptance.Controls.Add(this.mlinkEditImgProfAcceptLvl);
			this.panelImgProfAcceptance.Controls.Add(this.mRowImgProfAcceptLvl);
			resources.ApplyResources(this.panelImgProfAcceptance, "panelImgProfAcceptance");
			this.panelImgProfAcceptance.Name = "panelImgProfAcceptance";
			// 
			// staticImgProfHeaderLabel
			// 
			resources.ApplyResources(this.staticImgProfHeaderLabel, "staticImgProfHeaderLabel");
			this.staticImgProfHeaderLabel.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.staticImgProfHeaderLabel.Caption = null;
			this.staticImgProfHeaderLabel.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticImgProfHeaderLabel.Closed = false;
			this.staticImgProfHeaderLabel.Name = "staticImgProfHeaderLabel";
			// 
			// staticImgProfAcceptLvl
			// 
			this.staticImgProfAcceptLvl.AutoEllipsis = true;
			resources.ApplyResources(this.staticImgProfAcceptLvl, "staticImgProfAcceptLvl");
			this.staticImgProfAcceptLvl.Name = "staticImgProfAcceptLvl";
			// 
			// staticImgProfAcceptLvlLabel
			// 
			resources.ApplyResources(this.staticImgProfAcceptLvlLabel, "staticImgProfAcceptLvlLabel");
			this.staticImgProfAcceptLvlLabel.Name = "staticImgProfAcceptLvlLabel";
			// 
			// mlinkRefreshImgProfAcceptLvl
			// 
			resources.ApplyResources(this.mlinkRefreshImgProfAcceptLvl, "mlinkRefreshImgProfAcceptLvl");
			this.mlinkRefreshImgProfAcceptLvl.Name = "mlinkRefreshImgProfAcceptLvl";
			this.mlinkRefreshImgProfAcceptLvl.TabStop = true;
			this.mlinkRefreshImgProfAcceptLvl.UseCompatibleTextRendering = true;
			// 
			// mlinkEditImgProfAcceptLvl
			// 
			resources.ApplyResources(this.mlinkEditImgProfAcceptLvl, "mlinkEditImgProfAcceptLvl");
			this.mlinkEditImgProfAcceptLvl.Name = "mlinkEditImgProfAcceptLvl";
			this.mlinkEditImgProfAcceptLvl.TabStop = true;
			// 
			// mRowImgProfAcceptLvl
			// 
			resources.ApplyResources(this.mRowImgProfAcceptLvl, "mRowImgProfAcceptLvl");
			this.mRowImgProfAcceptLvl.Name = "mRowImgProfAcceptLvl";
			this.mRowImgProfAcceptLvl.NameLeft = 16;
			this.mRowImgProfAcceptLvl.NameWidth = 250;
			this.mRowImgProfAcceptLvl.RowValue = "";
			// 
			// mServiceRefreshLink
			// 
			resources.ApplyResources(this.mServiceRefreshLink, "mServiceRefreshLink");
			this.mServiceRefreshLink.Name = "mServiceRefreshLink";
			this.mServiceRefreshLink.TabStop = true;
			this.mServiceRefreshLink.UseCompatibleTextRendering = true;
			this.mServiceRefreshLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mServiceRefreshLink_LinkClicked);
			// 
			// panelServicesList
			// 
			resources.ApplyResources(this.panelServicesList, "panelServicesList");
			this.panelServicesList.Name = "panelServicesList";
			// 
			// mLinkServiceProperties
			// 
			resources.ApplyResources(this.mLinkServiceProperties, "mLinkServiceProperties");
			this.mLinkServiceProperties.Name = "mLinkServiceProperties";
			this.mLinkServiceProperties.TabStop = true;
			this.mLinkServiceProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkServiceProperties_LinkClicked);
			// 
			// staticServiceHeader
			// 
			resources.ApplyResources(this.staticServiceHeader, "staticServiceHeader");
			this.staticServiceHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.staticServiceHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticServiceHeader.Closed = false;
			this.staticServiceHeader.Name = "staticServiceHeader";
			// 
			// panelServices
			// 
			this.panelServices.Controls.Add(this.mServiceRefreshLink);
			this.panelServices.Controls.Add(this.panelServicesList);
			this.panelServices.Controls.Add(this.mLinkServiceProperties);
			this.panelServices.Controls.Add(this.staticServiceHeader);
			resources.ApplyResources(this.panelServices, "panelServices");
			this.panelServices.Name = "panelServices";
			// 
			// panelFirewall
			// 
			this.panelFirewall.Controls.Add(this.mlinkFirewallProperties);
			this.panelFirewall.Controls.Add(this.mFirewallRefreshLink);
			this.panelFirewall.Controls.Add(this.staticFirewallHeader);
			this.panelFirewall.Controls.Add(this.panelFirewallOpenPorts);
			resources.ApplyResources(this.panelFirewall, "panelFirewall");
			this.panelFirewall.Name = "panelFirewall";
			// 
			// SecurityProfile
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelImgProfAcceptance);
			this.Controls.Add(this.panelDelegate);
			this.Controls.Add(this.panelLockDownMode);
			this.Controls.Add(this.panelFirewall);
			this.Controls.Add(this.panelServices);
			this.Controls.Add(this.staticHeader);
			this.MinimumSize = new System.Drawing.Size(512, 600);
			this.Name = "SecurityProfile";
			this.panelDelegate.ResumeLayout(false);
			this.panelLockDownMode.ResumeLayout(false);
			this.panelImgProfAcceptance.ResumeLayout(false);
			this.panelServices.ResumeLayout(false);
			this.panelFirewall.ResumeLayout(false);
			this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// The dialog starts from the cached lockdown flag, and the host is only called when OK is
      /// chosen and the flag actually changed. Turning lockdown on calls DisableAdmin and turning
      /// it off calls EnableAdmin. Any exception is shown to the user, and the cursor is reset in
      /// finally.
      /// </summary>
      void mlinkEditLockDownMode_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         try {
            using (FormLockDownMode form = new FormLockDownMode()) {
               form.EnableLockDownMode = mLockDownModeEnabled;
               DialogResult res = form.ShowDialog(this);
               if (DialogResult.OK == res && this.mLockDownModeEnabled != form.EnableLockDownMode) {
                  Application.DoEvents();
                  Cursor.Current = Cursors.WaitCursor;

                  Vmomi.HostSystem hostSys = ManagedObject as Vmomi.HostSystem;
                  if (hostSys != null) {
                     //update the config
                     if (form.EnableLockDownMode)
                        hostSys.DisableAdmin();
                     else
                        hostSys.EnableAdmin();
                  }
                  // The new lockdown state comes back through the AdminDisabled property update.
                  // This refresh redraws from the values already cached.
                  RefreshPage();
               }
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         } finally {
            Cursor.Current = Cursors.Default;
         }
      }

      /// <summary>
      /// The current row value prefills the dialog unless it equals the localized specified text.
      /// The principal is reconfigured only on OK with a different name, and it is passed no
      /// password. Exceptions are shown to the user.
      /// </summary>
      void mlinkEditDelegate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         try {
            using (FormVMDelegate form = new FormVMDelegate()) {
               if(mRowUserName.RowValue != Resource.GetString("HostConfig.SecurityProfile.Specified")) {
                  form.UserName = mRowUserName.RowValue;
               }
               DialogResult res = form.ShowDialog(this);
               if (DialogResult.OK == res && this.mRowUserName.RowValue != form.UserName) {
                  Application.DoEvents();
                  Cursor.Current = Cursors.WaitCursor;

                  Vmomi.HostSystem hostSys = ManagedObject as Vmomi.HostSystem;
                  if (hostSys != null && mConfigManager != null) {
                     mConfigManager.DatastoreSystem.ConfigureDatastorePrincipal(form.UserName, null);
                  }
                  RefreshPage();
                  Cursor.Current = Cursors.Default;

               }
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         }
      }

      /// <summary>
      /// Completion callback for each ruleset call. It decrements the pending count, and when the
      /// count reaches zero it clears the wait cursor and re-enables the firewall properties link.
      /// Every reply, success or failure, is then passed to AsyncError.Handler.
      /// </summary>
      void OnRulesetChanged(VirtualInfrastructure.MethodInvocation method) {
         mPendingRulesetChanges--;
         if (mPendingRulesetChanges == 0) {
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
            this.mlinkFirewallProperties.Enabled = true;
         }
         AsyncError.Handler(method);
      }

      private void mlinkFirewallProperties_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         ShowSecurityProfileDialog(FormSecurityProfile.Mode.FirewallSettings);
      }

      private void mLinkServiceProperties_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         ShowSecurityProfileDialog(FormSecurityProfile.Mode.ServiceSettings);
      }

      /// <summary>
      /// Both the firewall and the services links open this same dialog in different modes. The
      /// form is stored in a field so OnUpdates can reinitialise it while it is open. After OK on a
      /// connected host, one asynchronous call is issued per disabled, enabled or updated ruleset.
      /// Each call bumps mPendingRulesetChanges and disables the properties link until
      /// OnRulesetChanged brings the count back to zero.
      /// </summary>
      void ShowSecurityProfileDialog(FormSecurityProfile.Mode mode) {
         try {
            // Need to keep this form object around so that we can refresh the list 
            // and reinit.
            mFormSecurityProfile = new FormSecurityProfile(mode);
            mFormSecurityProfile.Init(mHashServices, mHashFirewall);
            // Assumes mConfigManager is non-null. The links that open this dialog sit in panels
            // that RefreshPageData hides when it is null.
            mFormSecurityProfile.ServiceSystem = this.mConfigManager.ServiceSystem;
            mFormSecurityProfile.DateTimeSystem = this.mConfigManager.DateTimeSystem;
            mFormSecurityProfile.FirewallSystem = this.mConfigManager.FirewallSystem;
            mFormSecurityProfile.Capability = this.mCapability;
            mFormSecurityProfile.OnRefreshRequest += new System.EventHandler(mForm_OnRefreshRequest);
            mFormSecurityProfile.SetDateTimeInfo(this.mDateTimeInfo);

            DialogResult res = mFormSecurityProfile.ShowDialog(this);

            if (DialogResult.OK == res && IsHostConnected) {
               Application.DoEvents();
               Cursor.Current = Cursors.WaitCursor;

               //See what was changed in the firewall
               ArrayList arrDisabledServices = mFormSecurityProfile.DisabledServices;
               ArrayList arrEnabledServices = mFormSecurityProfile.EnabledServices;
               ArrayList arrUpdateServices = mFormSecurityProfile.UpdateServices;

               foreach (Vmomi.Host.Ruleset ruleset in arrDisabledServices) {
                  mConfigManager.FirewallSystem.DisableRuleset(ruleset.Key,
                      new VirtualInfrastructure.MethodInvocationReturnHandler(OnRulesetChanged));
                  mPendingRulesetChanges++;
                  Application.UseWaitCursor = true;
                  mlinkFirewallProperties.Enabled = false;
               }

               foreach (Vmomi.Host.Ruleset ruleset in arrEnabledServices) {
                  mConfigManager.FirewallSystem.EnableRuleset(ruleset.Key,
                      new VirtualInfrastructure.MethodInvocationReturnHandler(OnRulesetChanged));
                  mPendingRulesetChanges++;
                  Application.UseWaitCursor = true;
                  mlinkFirewallProperties.Enabled = false;
               }

               foreach (Vmomi.Host.Ruleset ruleset in arrUpdateServices) {
                  // The update spec carries only the allowed hosts from the dialog's ruleset, so
                  // only that part of the ruleset is changed.
                  Vmomi.Host.Ruleset.RulesetSpec spec = new Vmomi.Host.Ruleset.RulesetSpec();
                  spec.AllowedHosts = ruleset.AllowedHosts;
                  mConfigManager.FirewallSystem.UpdateRuleset(ruleset.Key, spec,
                     new VirtualInfrastructure.MethodInvocationReturnHandler(OnRulesetChanged));
                  mPendingRulesetChanges++;
                  Application.UseWaitCursor = true;
                  mlinkFirewallProperties.Enabled = false;
               }

               RefreshPage();
               Cursor.Current = Cursors.Default;
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         } finally {
            Cursor.Current = Cursors.Default;
            // Unhooks the refresh handler, disposes the form and clears the field even after an
            // exception. From then on OnUpdates no longer touches the dialog.
            mFormSecurityProfile.OnRefreshRequest -= new System.EventHandler(mForm_OnRefreshRequest);
            mFormSecurityProfile.Dispose();
            mFormSecurityProfile = null;
         }
      }

      private void mFirewallRefreshLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         RefreshList();
      }

      private void mServiceRefreshLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         RefreshList();
      }

      private void mForm_OnRefreshRequest(object sender, System.EventArgs e) {
         RefreshList();
      }

      /// <summary>
      /// Asks the service and firewall systems to refresh on the host asynchronously, with replies
      /// going to AsyncError.Handler. A missing system is skipped. Nothing on the page is redrawn
      /// here.
      /// </summary>
      void RefreshList() {
         try {
            Cursor.Current = Cursors.WaitCursor;

            Vmomi.Host.FirewallSystem firewallSystem = this.mConfigManager.FirewallSystem;
            Vmomi.Host.ServiceSystem serviceSystem = this.mConfigManager.ServiceSystem;

            if (serviceSystem != null) {
               serviceSystem.Refresh(new VirtualInfrastructure.MethodInvocationReturnHandler(AsyncError.Handler));
            }

            if (firewallSystem != null) {
               firewallSystem.Refresh(new VirtualInfrastructure.MethodInvocationReturnHandler(AsyncError.Handler));
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         } finally {
            Cursor.Current = Cursors.Default;
         }
      }

      private void OnRefreshImgProfAcceptLvlLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         LoadImageAcceptLevel();
      }

      /// <summary>
      /// Opens the acceptance level dialog only when an image config manager exists. On OK, the
      /// cached level and the row text take the value the dialog returns.
      /// </summary>
      private void OnEditImgProfAcceptLvlLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
         try {
            using (FormHIPALSetting form = new FormHIPALSetting()) {
               if (mImageConfigManager != null) {
                  form.Init(mImageConfigManager);
                  form.AcceptanceLevel = mImageAcceptLevel;
                  if (DialogResult.OK == form.ShowDialog()) {
                     mImageAcceptLevel = form.AcceptanceLevel;
                     mRowImgProfAcceptLvl.RowValue = FormHIPALSetting.Format(mImageAcceptLevel);
                  }
               }
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         }
      }

      /// <summary>
      /// Converts the level name reported by the service into the enum. A name that does not map
      /// yields a null nullable and falls back to certified.
      /// </summary>
      Vmomi.Host.ImageConfigManager.AcceptanceLevel ToAcceptanceLevel(string level) {
         Vmomi.Host.ImageConfigManager.AcceptanceLevel? normKey = 
            VirtualInfrastructure.Utils.TypeOps.ValueForServiceGivenEnumName(
                  typeof(Vmomi.Host.ImageConfigManager.AcceptanceLevel), level) as Vmomi.Host.ImageConfigManager.AcceptanceLevel?;

         // An unrecognised level name asserts in debug builds. Otherwise it falls back to
         // EvteToCertified.
         VpxDebug.Assert(normKey.HasValue, "An invalid acceptance level was passed: " + level);
         return normKey ?? Vmomi.Host.ImageConfigManager.AcceptanceLevel.certified;
      }

      /// <summary>
      /// Shows the image panel with loading text and queries the level asynchronously. The panel is
      /// hidden when no image config manager exists. The callback may run after the control is
      /// disposed or after another host was selected. The disposal check and the comparison with
      /// the host captured before the call make sure such results are dropped rather than written
      /// into the page.
      /// </summary>
      void LoadImageAcceptLevel() {
         try {
            if (mImageConfigManager != null) {
               panelImgProfAcceptance.Visible = true;
               mRowImgProfAcceptLvl.RowValue = Resource.GetString("VpxClient.Loading");
               var host = ManagedObject as Vmomi.HostSystem;
               mImageConfigManager.QueryHostAcceptanceLevel((VirtualInfrastructure.MethodInvocation mi) => {
                  if (IsDisposed)
                     return;

                  if (host != ManagedObject) {
                     // ignore the result since it's for a previously selected host
                     return;
                  }

                  if (mi.Error == null) {
                     string retVal = mi.ReturnValue.ToString();
                     mImageAcceptLevel = ToAcceptanceLevel(retVal);
                     mRowImgProfAcceptLvl.RowValue = FormHIPALSetting.Format(mImageAcceptLevel);
                  } else {
                     // On a failed query the row is cleared and the error is shown. The cached
                     // mImageAcceptLevel keeps its previous value.
                     mRowImgProfAcceptLvl.RowValue = String.Empty;
                     Dialogs.ShowException(mi.Error);
                  }
               });
            } else {
               panelImgProfAcceptance.Visible = false;
            }
         } catch (Exception exc) {
            Dialogs.ShowException(exc);
         }
      }
   }
}
