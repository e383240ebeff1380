/*
 * Shows a VM's vApp properties in an editable property list inside the configuration editor, and
 * keeps that list in step with the editor's output spec. Every rebuild of the list goes through
 * Populate. Populate runs when the page is activated and whenever the editor raises its
 * property-changed or IP-policy-changed events. The list is editable only when all of these hold:
 * the spec carries a vApp configuration that is not flagged as removed, the editor holds a
 * non-empty property set, the user has the vApp instance-config privilege, and the VM's networks
 * could be read. IP assignment info is looked up once per activation and then cached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClient.Voe;
using V = Vmomi;

namespace VpxClient.VMConfig
{
   public class OPProperties : GenericPage
   {
      /// <summary>
      /// The parameterless form only builds the controls. With no editor attached, the summary
      /// strings stay null and no editor events are subscribed.
      /// </summary>
      public OPProperties()
      {
         InitializeComponent();

         // Clean any state that depends on object construction.
         mIpAssignmentInfoInvestigated = false;
         mIpAssignmentInfo = null;
         mSummaryDisabled = null;
         mSummaryConfigured = null;
         mSummaryNotConfigured = null;
      }

      public OPProperties(ConfigEditor ce)
	 : base(ce)
      {
         InitializeComponent();
         mHelpID = "IDH_OPT_APPLIANCE_PROP";
         mName = Resource.GetString("CfgEdit.OPProperties.Name");
         mSummaryDisabled = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");
         mSummaryConfigured = Resource.GetString("CfgEdit.OPProperties.SummaryConfigured");
         mSummaryNotConfigured = Resource.GetString("CfgEdit.OPProperties.SummaryNotConfigured");

         mIpAssignmentInfoInvestigated = false;
         mIpAssignmentInfo = null;
         // With these subscriptions the list is rebuilt whenever the editor reports a new property
         // set or a new IP assignment policy, because both handlers call Populate unconditionally.
         mCE.PropertiesChangedEvent += new ConfigEditor.PropertiesChanged(PropertiesChangedHandler);
         mCE.IpAssignmentPolicyChangedEvent += new ConfigEditor.IpAssignmentPolicyChanged(IpAssignmentPolicyChanged);
      }

      private void PropertiesChangedHandler(V.VApp.PropertyInfoArray properties)
      {
         Populate();
      }

      private void IpAssignmentPolicyChanged(string policy)
      {
         Populate();
      }

      /// <summary>
      /// Enabled means the output spec still carries a vApp configuration. A configuration that
      /// exists but is flagged as removed counts as disabled.
      /// </summary>
      private bool IsEnabled()
      {
         // Check if this VM has a vApp configuration (i.e. is an appliance).
         if (mCE.OutSpec.VAppConfig == null)
         {
            return false;
         }

         // Check that the vApp configuration hasn't been dropped.
         if (mCE.OutSpec.VAppConfigRemoved == true)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Configured also requires the editor to hold a property set. An empty but non-null set
      /// still counts as configured here, although Populate treats it the same as having no set.
      /// </summary>
      private bool IsConfigured()
      {
         return IsEnabled() && mCE.VAppProperties != null;
      }

      public override string GetSummary()
      {
         if (IsEnabled())
         {
            if (IsConfigured())
            {
               return mSummaryConfigured;
            }
            else
            {
               return mSummaryNotConfigured;
            }
         }
         else
         {
            return mSummaryDisabled;
         }
      }

      public override void Activate(ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         // Clearing the flag makes GetIpAssignmentInfo query again on this activation instead of
         // reusing the answer from an earlier visit.
         mIpAssignmentInfoInvestigated = false;
         Populate();
      }

      private void Populate()
      {
         // Any state other than poweredOff counts as powered on for the list.
         bool poweredOnState = (mCE.VMPowerState != V.VirtualMachine.PowerState.poweredOff);

         if (!IsEnabled())
         {
            // An empty array, an empty policy and IPv4 replace whatever the list showed before it
            // is disabled.
            mPropertyList.SetProperties(null, new V.VApp.PropertyInfoArray(), "", OvfUtils.Protocol.Ipv4, poweredOnState, false);
            mPropertyList.Enabled = false;
            return;
         }

         // If the property set is empty set to appropirate state.
         if (!IsConfigured() || mCE.VAppProperties.Count == 0)
         {
            mPropertyList.SetProperties(null, new V.VApp.PropertyInfoArray(), "", OvfUtils.Protocol.Ipv4, poweredOnState, false);
            mPropertyList.Enabled = false;
            return;
         }

         bool hasVappInstanceConfigPrivilege = Helper.CheckPrivilegeOnEntity(mCE.VM, VmomiSupport.PrivilegeIds.VApp.InstanceConfig);

         // Get network mappings.
         IpPoolMap ipPoolMap = null;
         V.NetworkArray networks;
         // Networks are fetched only when the user has the privilege. Without an IpPoolMap the
         // properties are still shown, but the list stays disabled.
         if (hasVappInstanceConfigPrivilege && TryGetNetworks(out networks))
         {
            ipPoolMap = new IpPoolMap(networks);
         }

         // Get IP assignment policy.
         V.VApp.IPAssignmentInfo ipAssignment = GetIpAssignmentInfo();
         string policy = null;
         // When no assignment info is available, the policy stays null and the protocol defaults
         // to IPv4.
         OvfUtils.Protocol protocol = OvfUtils.Protocol.Ipv4;
         if (ipAssignment != null)
         {
            policy = ipAssignment.IpAllocationPolicy_;
            protocol = OvfUtils.ProtocolFromString(ipAssignment.IpProtocol);
         }

         mPropertyList.SetProperties(ipPoolMap, mCE.VAppProperties, policy, protocol, poweredOnState, false);

         // For example, a list showing three properties with the privilege granted and the
         // networks read becomes editable; if no property is shown, the list stays disabled.
         mPropertyList.Enabled = mPropertyList.PropertiesShown > 0 
                                 && hasVappInstanceConfigPrivilege != false 
                                 && ipPoolMap != null;
      }

      //
      // The safe way to get IP assignment info is via the Vapp object.
      // However, if the parent of the VM is something else, like a resource pool,
      // then the Vapp object is not resolvable.
      //
      // In that case, we can only get the info from OutSpec.VAppConfig.
      // This is still valid because, in the case of fault tolerance, it is synched
      // to the secondary VM (although it may just be uninitialized data -- however,
      // FT requires static IPs, so we wouldn't have to invoke this method anyway).
      //
      private V.VApp.IPAssignmentInfo GetIpAssignmentInfo()
      {
         // Null is a valid cached answer, so a separate flag records whether the lookup has
         // already run. Populate calls this only after IsEnabled has confirmed that
         // OutSpec.VAppConfig is non-null, and the fallback branch below relies on that.
         if (!mIpAssignmentInfoInvestigated)
         {
            // Try the safe way.
            V.ResourcePool parent = mCE.VM.Service.Inventory.ResourcePoolFor[mCE.VM];
            if (parent is V.VirtualApp)
            {
               V.VirtualApp vapp = (V.VirtualApp) parent;
               // The configuration is read from the root of the vApp tree, which GetRootVApp
               // resolves from the VM's direct parent.
               vapp = VAppTools.GetRootVApp(vapp);
               try
               {
                  mIpAssignmentInfo = vapp.GetVAppConfig().IpAssignment;
               }
               catch (Exception)
               {
                  // A failed server call is cached as null just like a real result, so Populate
                  // uses no policy and IPv4 until the next activation.
                  mIpAssignmentInfo = null;
               }
            }
            else
            {
               // The parent is something else, so fall back to the spec.
               mIpAssignmentInfo = mCE.OutSpec.VAppConfig.IpAssignment;
            }

            mIpAssignmentInfoInvestigated = true;
         }

         return mIpAssignmentInfo;
      }

      /// <summary>
      /// Shows an hourglass cursor while asking the server for the VM's networks. Any exception is
      /// shown to the user in a dialog and produces false, with networks left null.
      /// </summary>
      private bool TryGetNetworks(out V.NetworkArray networks)
      {
         networks = null;
         using (new HourglassCursor())
         {
            try
            {
               networks = mCE.VM.GetNetwork();
               return true;
            }
            catch (Exception e)
            {
               VpxClientCommon.Util.Dialogs.ShowException(e);
               return false;
            }
         }
      }


      #region Windows Form Designer generated code

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resouces = new System.ComponentModel.ComponentResourceManager(typeof(OPProperties));
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mPropertyList = new VpxClient.Voe.EditPropertyListControl();
         this.SuspendLayout();
         // 
         // mDescriptionLabel
         // 
         resouces.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mPropertyList
         // 
         resouces.ApplyResources(this.mPropertyList, "mPropertyList");
         this.mPropertyList.Name = "mPropertyList";
         // 
         // OPProperties
         // 
         this.Controls.Add(this.mPropertyList);
         this.Controls.Add(this.mDescriptionLabel);
         this.Name = "OPProperties";
         resouces.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Localized summary texts loaded by the editor constructor. They are null when the page is
      /// built without an editor.
      /// </summary>
      private string mSummaryConfigured;
      private string mSummaryNotConfigured;
      private string mSummaryDisabled;
      private IContainer components;
      private Label mDescriptionLabel;
      private EditPropertyListControl mPropertyList;
      /// <summary>
      /// True once mIpAssignmentInfo holds this activation's lookup result, including a null
      /// result.
      /// </summary>
      private bool mIpAssignmentInfoInvestigated;
      private V.VApp.IPAssignmentInfo mIpAssignmentInfo;
   }
}
