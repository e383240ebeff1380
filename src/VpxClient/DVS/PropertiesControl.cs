/*
 * Shows the properties of a distributed switch, a portgroup or a single port, depending on which
 * Init overload is called. Each Init records its target, fills the left list with page entries,
 * sets up the matching general-properties child (and, for portgroups and ports, the shared
 * PortPolicy control), then selects the General entry. Picking a list entry switches between the
 * general/advanced control and the policy panel. Callers then use ValidateChanges and the matching
 * UpdateConfigSpec overload to collect edits, and GetHelpId to map the current page to a help id.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.DVS.DVPortGroupCommon;
using Vmomi.Dvs;
using static Vmomi.DistributedVirtualSwitch;
using VpxClient.DVS.ResourceManagement;
using VpxClient.NetworkPassthrough;

namespace VpxClient.DVS {
   public partial class PropertiesControl : UserControl, DVSTabUserControl {
      /// <summary>
      /// Holds whichever of the three general-properties controls SelectGeneralPropControl chose;
      /// the selection handler and MarkAsUplink cast it to GeneralPropertyControl, and it stays
      /// null until an Init runs.
      /// </summary>
      private UserControl                   mGeneralProperties;
      private Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo                mDvPgCfgInfo;
      private Capability                    mCapability;
      /// <summary>
      /// Each Init overload sets one of these three target fields; later branches test them in the
      /// order switch, portgroup, port.
      /// </summary>
      private EvtetoDistributedVirtualSwitch mDvs;
      private DistributedVirtualPortgroup   mDvPg;
      private DistributedVirtualPort        mDvPort;

      /// <summary>
      /// Only the switch Init overload sets this to true; the portgroup and port overloads leave it
      /// false.
      /// </summary>
      public bool mInitialized = false;

      public bool Initialized {
         get {
            return mInitialized;
         }
      }

      /// <summary>
      /// Hidden keeps the designer from writing this read-only pass-through into
      /// InitializeComponent.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public NameArrayUplinkPortPolicy UplinkPortPolicy {
         get {
            return mDvsGeneralProperties.UplinkPortPolicy;
         }
      }

      public PropertiesControl() {
         InitializeComponent();
      }
  
      /// <summary>
      /// Entries are appended without clearing the list. For example, a portgroup whose capability
      /// supports none of the optional features gets eight entries: General, Policies, Security,
      /// Shaping, VLAN, Teaming, Miscellaneous and Advanced. A switch gets only General and
      /// Advanced, and a port gets no Advanced entry.
      /// </summary>
      private void InitLeftPane() {
         mLeftPane.Items.Add(PortPolicyCatalog.GeneralToc);
         if (mDvs == null) {
            mLeftPane.Items.Add(PortPolicyCatalog.PoliciesToc);
            mLeftPane.Items.Add(PortPolicyCatalog.SecurityToc);
            mLeftPane.Items.Add(PortPolicyCatalog.ShapingToc);
            mLeftPane.Items.Add(PortPolicyCatalog.VLANToc);
            mLeftPane.Items.Add(PortPolicyCatalog.TeamingToc);
            if (ResourceManagement.Util.IsUserDefinedPoolSupported(mCapability)) {
               mLeftPane.Items.Add(PortPolicyCatalog.NetworkIOControlToc);
            }
            // The DirectPath entry appears only when all four checks pass.
            if (NetworkPassthrough.Util.IsNPTFeatureVisible()
               && NetworkPassthrough.Util.IsCDPTFeatureVisible() 
               && NetworkPassthrough.Util.IsNPTInfoAvailable(mCapability) 
               && !NetworkPassthrough.Util.HasNPTProblems(mCapability)) {
               mLeftPane.Items.Add(PortPolicyCatalog.VMDirectPathToc);
            }
            if (Util.IsNetFlowSupported(mCapability)) {
               mLeftPane.Items.Add(PortPolicyCatalog.MonitoringToc);
            }
            mLeftPane.Items.Add(PortPolicyCatalog.MiscellaneousToc);
         }
         // excllude advanced toab for DvPort and HostLevel DvPort
         // since these dont have any adv properties
         if (mDvs != null || mDvPg != null) {
            mLeftPane.Items.Add(PortPolicyCatalog.AdvancedToc);
         }
      }

      /// <summary>
      /// mDvs is assigned before InitLeftPane so the list takes the switch shape; PortPolicy is
      /// hidden because a switch has no policy entries.
      /// </summary>
      public void Init(Form parent, EvtetoDistributedVirtualSwitch dvs, EvtetoDistributedVirtualSwitch.ConfigInfo configInfo, Capability capabilityInfo) {
          mInitialized = true;
         mDvs = dvs;
         mCapability = capabilityInfo;
         InitLeftPane();
         mDvsGeneralProperties.Init(dvs, configInfo, capabilityInfo);
         mPortPolicy.Visible = false;
         SelectGeneralPropControl();
      }

      public void UpdateConfigSpec(EvtetoDistributedVirtualSwitch.ConfigSpec configSpec) {
         mDvsGeneralProperties.UpdateConfigSpec(configSpec);
      }

      /// <summary>
      /// Branches follow the target set by Init, and a port always passes here.
      /// </summary>
      public bool ValidateChanges() {
          if (mDvs != null) {
              // DVSwitch case
              return mDvsGeneralProperties.ValidateChanges(); 
          }
          else if (mDvPg != null) {
              // Portgroup case
              return mDvPgGeneralProperties.ValidateChanges() && mPortPolicy.ValidateChanges();
          }
          else {
              // Dvport or hostside dvport  case
              // validation is done in the Dvpp control
              // no need here
              return true;
          }
      }

      /// <summary>
      /// When cfgInfo is null, the child controls are left uninitialized, but the General entry is
      /// still selected.
      /// </summary>
      public void Init(DistributedVirtualPortgroup dvPg, DistributedVirtualPortgroup.ConfigInfo cfgInfo, EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfgInfo, Capability capability, NetworkResourcePoolArray resourcePools) {
         mDvPg = dvPg;
         mDvPgCfgInfo = cfgInfo;
         mCapability = capability;

         InitLeftPane();
         if (mDvPgCfgInfo != null) {
            mDvPgGeneralProperties.Init(mDvPgCfgInfo, dvsCfgInfo, mDvPg, mCapability);
            // The 'as' cast yields null when the default port config is of another type.
            mPortPolicy.PortConfigPolicy = mDvPgCfgInfo.DefaultPortConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
            mPortPolicy.DvsConfigInfo = dvsCfgInfo;
            mPortPolicy.DvsCapability = capability;
            mPortPolicy.ResourcePools = resourcePools;
            if (dvsCfgInfo != null) {
               // the dvs and dvpg will have the same uplink policy name;
               mPortPolicy.UplinkPortPolicy = dvsCfgInfo.UplinkPortPolicy as NameArrayUplinkPortPolicy;
            }
            // Runs after every PortPolicy property above is assigned, so Initialize sees the full
            // configuration.
            mPortPolicy.Initialize();
         }
         SelectGeneralPropControl();
      }

      /// <summary>
      /// Returns false without touching cfgSpec when validation fails. When nothing is dirty it
      /// returns true and leaves cfgSpec as passed, so callers tell "no changes" by cfgSpec being
      /// unchanged. The version is copied from the config info given to Init.
      /// </summary>
      public bool UpdateConfigSpec(ref DistributedVirtualPortgroup.ConfigSpec cfgSpec) {
        if (!mPortPolicy.ValidateChanges() ||
           !mDvPgGeneralProperties.ValidateChanges())
        {
            return false;
        }

         // Check if anything changed, else dont send it to server
         if (mPortPolicy.Dirty || mDvPgGeneralProperties.IsConfigDirty) {
            cfgSpec = DistributedVirtualPortgroup.ConfigSpec.NewInstance();
            cfgSpec.ConfigVersion = mDvPgCfgInfo.ConfigVersion;
            mDvPgGeneralProperties.GetChanges(cfgSpec);

            cfgSpec.DefaultPortConfig = (DistributedVirtualPort.Setting)mPortPolicy.FetchUpdatedPortConfigPolicy();
         }
         return true;
      }

      /// <summary>
      /// dvPort must be non-null, and dvsCfgInfo is read below without a null check. When the port
      /// has no config or setting, the whole control is disabled and Init returns before any child
      /// control is set up or any entry is selected.
      /// </summary>
      public void Init(Vmomi.Dvs.DistributedVirtualPort dvPort, EvtetoDistributedVirtualSwitch.ConfigInfo dvsCfgInfo, EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy pgPolicy, Capability dvsCapability, NetworkResourcePoolArray resourcePools) {
         mDvPort = dvPort;
         mCapability = dvsCapability;

         InitLeftPane();
         if (mDvPort.Config == null || mDvPort.Config.Setting == null) { 
            Enabled = false;
            return;
         }

         mDvPortGeneralProperties.PGPolicy = pgPolicy;

         mPortPolicy.PortConfigPolicy = mDvPort.Config.Setting as
            EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
         mDvPortGeneralProperties.Init(mDvPort.Config);
         mPortPolicy.DvsConfigInfo = dvsCfgInfo;
         mPortPolicy.DvsCapability = dvsCapability;
         mPortPolicy.ResourcePools = resourcePools;
         mPortPolicy.UplinkPortPolicy = dvsCfgInfo.UplinkPortPolicy as
            NameArrayUplinkPortPolicy;
         mPortPolicy.PGPolicy = pgPolicy;
         
         //Hide override check boxes for hostside Dvport case
         mPortPolicy.ShowOverrideCheckbox = !String.IsNullOrEmpty(mDvPort.PortgroupKey);

         mPortPolicy.Initialize();

         SelectGeneralPropControl();
      }

      /// <summary>
      /// Only the policy control is validated here. The spec is built only when something is dirty;
      /// it requests an edit of this port's key, and the version is copied only when the port has a
      /// config.
      /// </summary>
      public bool UpdateConfigSpec(ref DistributedVirtualPort.ConfigSpec cfgSpec) {
        if (!mPortPolicy.ValidateChanges()) {
            return false;
        }

        // Check if anything changed, else dont send it to server
        if (mPortPolicy.Dirty || mDvPortGeneralProperties.IsConfigDirty) {
            cfgSpec = DistributedVirtualPort.ConfigSpec.NewInstance();
            cfgSpec.Operation = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.ConfigSpecOperation.edit);
            cfgSpec.Key = mDvPort.Key;
            if (mDvPort.Config != null) {
               cfgSpec.ConfigVersion = mDvPort.Config.ConfigVersion;
            }
            cfgSpec.Setting = DistributedVirtualPort.Setting.NewInstance();

            // The setting from the policy control replaces the instance created just above.
            cfgSpec.Setting = (DistributedVirtualPort.Setting)mPortPolicy.FetchUpdatedPortConfigPolicy();

            // Applied after the setting, so general-properties changes are written last.
            mDvPortGeneralProperties.GetChanges(cfgSpec);
         }
         return true;
      }

      /// <summary>
      /// Depends on an Init having run, since mGeneralProperties is null before
      /// SelectGeneralPropControl assigns it.
      /// </summary>
      public void MarkAsUplink() {
         (mGeneralProperties as GeneralPropertyControl).MarkAsUplink();
         mPortPolicy.MarkAsUplink();
      }

      /// <summary>
      /// Assigning SelectedItem raises SelectedIndexChanged, which shows the General panel of the
      /// chosen control.
      /// </summary>
      private void SelectGeneralPropControl() {
         if (mDvs != null) {
            mGeneralProperties = mDvsGeneralProperties;
            mDvPgGeneralProperties.Visible = false;
            mDvPortGeneralProperties.Visible = false;
            mDvsGeneralProperties.Visible = true;
         } else if (mDvPg != null) {
            mGeneralProperties = mDvPgGeneralProperties;
            mDvPgGeneralProperties.Visible = true;
            mDvPortGeneralProperties.Visible = false;
            mDvsGeneralProperties.Visible = false;
         } else if (mDvPort != null) {
            mGeneralProperties = mDvPortGeneralProperties;
            mDvPgGeneralProperties.Visible = false;
            mDvPortGeneralProperties.Visible = true;
            mDvsGeneralProperties.Visible = false;
         }
         mLeftPane.SelectedItem = PortPolicyCatalog.GeneralToc;
      }

      /// <summary>
      /// Any entry other than General or Advanced is treated as a policy page and its text is
      /// passed to ShowPolicyPanel.
      /// </summary>
      private void mLeftPane_SelectedIndexChanged(object sender, EventArgs e) {
         if (mLeftPane.SelectedItem == null) {
            return;
         }
         string selectedNode = mLeftPane.SelectedItem as string;

         if (selectedNode == PortPolicyCatalog.GeneralToc) {
            mGeneralProperties.Visible = true;
            mPortPolicy.Visible = false;
            (mGeneralProperties as GeneralPropertyControl).ShowGeneralOrAdvancedPanel(true);
            return;
         }

         // display advanced prop
         if (selectedNode == PortPolicyCatalog.AdvancedToc) {
            mGeneralProperties.Visible = true;
            mPortPolicy.Visible = false;
            (mGeneralProperties as GeneralPropertyControl).ShowGeneralOrAdvancedPanel(false);
            return;
         }

         // If none of the above mentioned toc entries, show policy panel
         mPortPolicy.Visible = true;
         mPortPolicy.ShowPolicyPanel(selectedNode);
         mGeneralProperties.Visible = false;
      }

      /// <summary>
      /// Ids depend on the target kind and the selected entry. A null selection, or any policy
      /// entry, falls through to the policies id. The last branch covers both portgroup-bound and
      /// host-side ports, which have no Advanced entry.
      /// </summary>
      public string GetHelpId() {
          string pageName = mLeftPane.SelectedItem as string;
          if (mDvs != null) {
              if (pageName == PortPolicyCatalog.GeneralToc) {
                  return "IDH_DVS_PROP_GEN";
              }
              else if (pageName == PortPolicyCatalog.AdvancedToc) {
                  return "IDH_DVS_PROP_ADV";
              }
              return "IDH_DVS_PROP_POLICIES";
          }
          else if (mDvPg != null) {
              if (pageName == PortPolicyCatalog.GeneralToc) {
                  return "IDH_DVPORT_PROP_GEN";
              } else if (pageName == PortPolicyCatalog.AdvancedToc) {
                  return "IDH_DVPORT_PROP_ADV";
              }
              return "IDH_DVPORT_PROP_POLICIES";
          }
          else {
              if (pageName == PortPolicyCatalog.GeneralToc) {
                  return "IDH_SADVPORT_GEN";
              }
              return "IDH_SADVPORT_POLICIES";
          }
      }
   }
}
