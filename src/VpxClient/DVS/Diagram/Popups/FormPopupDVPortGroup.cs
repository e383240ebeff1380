/*
 * Shows a details popup for one distributed port group. The constructor computes whether the group
 * is ephemeral and whether the client is attached to a single-host inventory, and Init then builds
 * the rows. General properties are always shown. The policy, port configuration, network I/O
 * control, passthrough, monitoring and troubleshooting sections are added only when the client is
 * not a host client or the group is ephemeral. Init sets the uplink flag before any of those
 * sections runs, and they all read it. Rows appear in the order the methods add them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Vmomi;
using Vmomi.Dvs;

using VpxClient.DVS.Localization;
using VpxClient.DVS.ResourceManagement;
using VpxClient.NetworkPassthrough;

using VpxClientCommon.Util;

using VpxClientGraphics.DVS.Diagram.Common;
using VpxClientGraphics.DVS.Diagram.Data;

using QuabeVia.Utils;

namespace VpxClient.DVS.Diagram.Popups
{
   /// <summary>
   /// Popup for a port group; its layout depends on the three flag fields, which are set before the
   /// sections that read them.
   /// </summary>
   public class FormPopupDVPortGroup : FormPopupDetails
   {
      private DVPortgroupProperties mDVPortgroupProperties;
      private DVSDiagramAdapter mDVSDiagramAdapter;
      private DVSProperties mDVSProperties;
      /// <summary>
      /// Stays false until Init asks the adapter whether this group's GUID is the uplink group.
      /// </summary>
      private bool mIsUplinkPortgroup = false;
      /// <summary>
      /// True only when the adapter, its context and service are all present and the inventory
      /// reports a single host.
      /// </summary>
      private bool mIsHostClient = false;
      /// <summary>
      /// True when the group's type string equals the server name of the ephemeral portgroup enum
      /// value.
      /// </summary>
      private bool mIsEphemeralPG = false;
      private IContainer components;

      /// <summary>
      /// Builds the layout and row widths only; no data rows are added.
      /// </summary>
      public FormPopupDVPortGroup()
      {
         InitializeComponent();
         InitializeSummaryRowWidth();
      }

      /// <summary>
      /// The port group properties are dereferenced here, so they must be non-null. Both flags are
      /// computed before Init because the section gating reads them.
      /// </summary>
      public FormPopupDVPortGroup(Point desiredDesktopLocation, DVPortgroupProperties dvPortgroupProperties,
         DVSDiagramAdapter dvsDiagramAdapter, DVSProperties dvsProperties)
         : base(desiredDesktopLocation)
      {
         mDVPortgroupProperties = dvPortgroupProperties;
         mDVSDiagramAdapter = dvsDiagramAdapter;
         mDVSProperties = dvsProperties;
         mIsEphemeralPG = mDVPortgroupProperties.Type == TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.ephemeral);
         mIsHostClient = mDVSDiagramAdapter != null && mDVSDiagramAdapter.VimContext != null &&
            mDVSDiagramAdapter.VimContext.Service != null && mDVSDiagramAdapter.VimContext.Service.Inventory.IsSingleHost;
         InitializeComponent();
         InitializeSummaryRowWidth();
         Init();
      }

      private void InitializeSummaryRowWidth()
      {
         // Fixed summary row width and name column width, set in both constructors before any row
         // is added.
         mTemplateSummaryRow.Width = 345;
         mTemplateSummaryRow.NameWidth = 180;
      }

      /// <summary>
      /// Sets the header, determines the uplink flag, then adds the sections in order. An exception
      /// is shown in a dialog, and rows added before it remain.
      /// </summary>
      private void Init()
      {
         try
         {
            HeaderText = mDVPortgroupProperties.Name.UnescapeSpecialCharacters();
            mIsUplinkPortgroup = mDVSDiagramAdapter.IsUplinkPortGroupGuid(mDVPortgroupProperties.ManagedObject.Guid);

            // Portgroup Settings.
            InitPortGroupGeneralProperties();

            // For earlier version VC, Portgroup policy and port setting are not supported in esx C#.
            if (!mIsHostClient || mIsEphemeralPG)
            {
               InitPortGroupPolicy();

               // EvteTo VDS specific settings.
               if (mDVPortgroupProperties.Policy is EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy)
               {
                  InitEvteToPortGroupPolicy();
               }

               // Port Settings.
               InitPortConfigSettings(mDVPortgroupProperties.EffectiveDefaultPortConfig);

               // EvteTo VDS specific settings.
               var evtetoPortConfigPolicy = mDVPortgroupProperties.EffectiveDefaultPortConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

               // evtetoPortConfigPolicy is null when the default port config is not a Evteto
               // policy. It is passed on as is.
               InitEvteToPortConfigSettings(evtetoPortConfigPolicy, mIsUplinkPortgroup, mDVSProperties.Capability);

               // Network IO Control.
               InitNetworkIOControlSettings(mDVPortgroupProperties.EffectiveDefaultPortConfig,
                  mDVSProperties.NetworkResourcePool, mDVSProperties.Capability, mIsUplinkPortgroup);

               // Network Passthrough/CDP related Settings.
               InitNPTSettings(mDVPortgroupProperties.EffectiveDefaultPortConfig, mDVSProperties.Capability);

               // Port mirroring and NetFlow settings.
               InitMonitoringSettings(evtetoPortConfigPolicy, mDVSProperties.Capability, mIsHostClient);

               // Only show EvteTo VDS troubleshooting warnings.
               if (!mIsUplinkPortgroup)
               {
                  // Uplink groups get no troubleshooting section; the method repeats the same
                  // check itself.
                  InitEvteToTroubleshootingWarnings();
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Adds the name, the gated VLAN rows, the port count (except on a host client), the
      /// assignment type and, when non-empty, a wrapped description section.
      /// </summary>
      private void InitPortGroupGeneralProperties()
      {
         // Properties
         AddHeading(Resource.GetString("DVS.Diagram.Popups.Properties"));
         AddProperty(Resource.GetString("DVS.Diagram.Popups.Name"), mDVPortgroupProperties.Name.UnescapeSpecialCharacters());

         // For earlier version VC, Portgroup policy and port setting are not supported in esx C#.
         if (!mIsHostClient || mIsEphemeralPG)
         {
            // VLAN settings.
            VlanType vlanType = mDVSDiagramAdapter.GetVLANType(mDVPortgroupProperties.EffectiveDefaultPortConfig);

            // VlanType.None adds no VLAN rows. Trunk and Vlan add the type plus one settings row.
            // Pvlan adds the type plus a formatted PVLAN row, only when both the spec and the
            // adapter's entry are found.
            if (vlanType != VlanType.None)
            {
               AddProperty(Resource.GetString("DVS.Diagram.Popups.VLANType"), mDVSDiagramAdapter.GetVLANTypeString(vlanType));

               if (vlanType == VlanType.Trunk || vlanType == VlanType.Vlan)
               {
                  AddProperty(mDVSDiagramAdapter.GetVLANProperty(vlanType),
                     mDVSDiagramAdapter.GetVLANSettings(mDVPortgroupProperties.EffectiveDefaultPortConfig, vlanType));
               }
               else if (vlanType == VlanType.Pvlan)
               {
                  // The Vlan value is cast with as, so a non-PVLAN spec yields null and no PVLAN
                  // row is added.
                  var pvlanId = (mDVPortgroupProperties.EffectiveDefaultPortConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy).Vlan as EvtetoDistributedVirtualSwitch.PvlanSpec;

                  if (pvlanId != null)
                  {
                     var pvlanEntry = mDVSDiagramAdapter.GetPvlanEntry(pvlanId.PvlanId);

                     if (pvlanEntry != null)
                     {
                        AddProperty(Resource.GetString("DVS.Diagram.Popups.PVLAN"),
                           String.Format( Util.Pvlan, Util.GetPvlanPortTypeForUI(pvlanEntry.PvlanType),
                                                  pvlanEntry.PrimaryVlanId, pvlanEntry.SecondaryVlanId));
                     }
                  }
               }
            }
         }

         // For VC, only Management UI calls this, show NumPorts is enough.
         // For ESX, besides Management UI pass in NumPorts, Host UI also passes in NumStandalonePorts
         // and NumEphemeralPorts. Freeports need to be calculated for both of these cases.
         if (!mIsHostClient)
         {
            AddProperty(Resource.GetString("DVS.Diagram.Popups.NumPorts"), mDVPortgroupProperties.NumPorts.ToString());
         }
         // Type strings are compared against server enum names. Early and late binding get their
         // own labels.
         if (mDVPortgroupProperties.Type == TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.earlyBinding))
         {
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VMAssignment"),
               Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.EarlyBinding"));
         }
         else if (mDVPortgroupProperties.Type == TypeOps.ServerGivenEnumName(DistributedVirtualPortgroup.PortgroupType.lateBinding))
         {
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VMAssignment"),
               Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.LateBinding"));
         }
         else
         {
            // Any type other than early or late binding, ephemeral included, is shown with the
            // ephemeral label.
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VMAssignment"),
               Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.Ephemeral"));
         }

         // Description
         if (!String.IsNullOrEmpty(mDVPortgroupProperties.Description))
         {
            AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.Description"));
            AddWrappedValue(String.Empty, mDVPortgroupProperties.Description);
         }
      }

      /// <summary>
      /// Adds nothing when Policy is null. Nullable flags are compared to true, so a missing value
      /// shows No.
      /// </summary>
      private void InitPortGroupPolicy()
      {
         if (mDVPortgroupProperties.Policy != null)
         {
            AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.Policy"));
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.BlockOverride"),
               mDVPortgroupProperties.Policy.BlockOverrideAllowed == true ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.ShapingOverride"),
               mDVPortgroupProperties.Policy.ShapingOverrideAllowed == true ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VendorOverride"),
               mDVPortgroupProperties.Policy.VendorConfigOverrideAllowed == true ? mStrYes : mStrNo);

                // The network I/O control override row appears only when the switch capability
                // supports user-defined pools; a null flag counts as not allowed.
                if (ResourceManagement.Util.IsUserDefinedPoolSupported(mDVSProperties.Capability))
                {
                    AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.NetworkIOControlOverride"),
                            mDVPortgroupProperties.Policy.NetworkResourcePoolOverrideAllowed ?? false ? mStrYes : mStrNo);
                }
         }
      }

      /// <summary>
      /// Casts directly, relying on Init's type check. The VLAN override row is always added;
      /// teaming and security rows only for non-uplink groups; the NetFlow row only when switch
      /// properties exist and NetFlow is supported.
      /// </summary>
      private void InitEvteToPortGroupPolicy()
      {
         var portgroupPolicy = (EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy)mDVPortgroupProperties.Policy;

         AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VLANOverride"),
            portgroupPolicy.VlanOverrideAllowed == true ? mStrYes : mStrNo);

         if (!mIsUplinkPortgroup)
         {
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.UplinkTeamingOverride"),
               portgroupPolicy.UplinkTeamingOverrideAllowed == true ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.SecurityOverride"),
               portgroupPolicy.SecurityPolicyOverrideAllowed == true ? mStrYes : mStrNo);
         }

         if (mDVSProperties != null && Util.IsNetFlowSupported(mDVSProperties.Capability))
         {
            bool netflowOverrideAllowed = false;
            if (portgroupPolicy != null)
            {
               netflowOverrideAllowed = portgroupPolicy.IpfixOverrideAllowed ?? false;
            }

            AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.NetFlowOverride"),
                        netflowOverrideAllowed ? mStrYes : mStrNo);
         }
      }

      /// <summary>
      /// Returns early, in order: when the feature is hidden, for an uplink group, or on a non-host
      /// client whose capability lacks support. On a host client the capability check is skipped.
      /// </summary>
      private void InitNPTSettings(
              DistributedVirtualPort.Setting setting,
              DistributedVirtualSwitch.Capability capability)
      {
         // NPT are no supported for VDS10.
         if (!NetworkPassthrough.Util.IsCDPTFeatureVisible())
         {
            return;
         }

         // Return if the portgroup is uplink portgroup,
         // because Network Passthrough is not relevant to uplink portgroup.
         if (mIsUplinkPortgroup)
         {
            return;
         }

         // Return if on management UI while supported on indivisual HCT is false
         if (!mIsHostClient && !NetworkPassthrough.Util.IsNPTSupported(capability))
         {
            return;
         }

         // Load NPT.
         if (NetworkPassthrough.Util.IsNPTInfoAvailable(setting))
         {
            AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.VMDirectPathHeader"));
            AddProperty(Resource.GetString("NetworkPassthrough.Util.NetworkPassthroughProperty"),
               NetworkPassthrough.Util.GetNPTDisplayStatus(setting));
         }
      }

      /// <summary>
      /// Checks only the IP-hash load-balancing teaming mode; other modes leave both flags false
      /// and add nothing. One heading is added when either flag is set, followed by a single
      /// warning. For example, beacon probing on with two standby uplinks gives the combined
      /// warning.
      /// </summary>
      private void InitEvteToTroubleshootingWarnings()
      {
         if (mIsUplinkPortgroup)
         {
            // Return if it is an uplink portgroup.
            return;
         }

         var portConfigPolicy = mDVPortgroupProperties.EffectiveDefaultPortConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

         if (portConfigPolicy == null || portConfigPolicy.UplinkTeamingPolicy == null)
         {
            return;
         }

         EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy teamingPolicy = portConfigPolicy.UplinkTeamingPolicy;
         if (teamingPolicy.Policy == null || teamingPolicy.Policy.Value == null)
         {
            return;
         }

         bool beaconProbingEnabled = false;
         bool hasStandbyLink = false;

         if (teamingPolicy.Policy.Value == TypeOps.ServerGivenEnumName(DistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_ip))
         {
            // Beacon probing counts as enabled only when every level of the chain is present and
            // the value is explicitly true.
            if (teamingPolicy.FailureCriteria != null && teamingPolicy.FailureCriteria.CheckBeacon != null && teamingPolicy.FailureCriteria.CheckBeacon.Value.HasValue)
            {
               if (teamingPolicy.FailureCriteria.CheckBeacon.Value.Value)
               {
                  beaconProbingEnabled = true;
               }
            }

            if (teamingPolicy.UplinkPortOrder != null && teamingPolicy.UplinkPortOrder.StandbyUplinkPort != null)
            {
               // Any standby uplink, even one, sets the flag; a missing port order leaves it
               // false.
               hasStandbyLink = teamingPolicy.UplinkPortOrder.StandbyUplinkPort.Count > 0;
            }
         }

         if (beaconProbingEnabled || hasStandbyLink)
         {
             AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.TroubleshootingHeader"));
         }

         if (beaconProbingEnabled)
         {
            if (hasStandbyLink)
            {
               AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabledAndStandbyLinkPresent"));
            }
            else
            {
               AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.BeaconProbingEnabled"));
            }
         }
         else if (hasStandbyLink)
         {
            AddWarningMessage(Resource.GetString("DVS.NicTeamingTroubleshooting.Warning.IPHash.StandbyLinkPresent"));
         }
      }

      /// <summary>
      /// Disposes the component container only on explicit disposal, then delegates to the base
      /// form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Applies this type's form resources inside a suspended layout, then performs a single
      /// layout pass.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPopupDVPortGroup));
         this.SuspendLayout();
         // 
         // FormPopupDVPortGroup
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupDVPortGroup";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
