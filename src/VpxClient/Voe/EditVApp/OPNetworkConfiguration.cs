/*
 * Binds the vApp's IP allocation settings to an IPAllocationControl and keeps both sides in step.
 * On load, the control gets the vApp's networks and its change event is hooked. Edits in the
 * control become a new IPAssignmentInfo stored on the shared EditVAppSettings. The settings'
 * IpAssignmentChangedEvent runs Populate again to refresh the control and its enabled state.
 * Editing needs both edits not disabled and the vApp instance-config privilege.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClientCommon.WizardFramework;
using Helper = VpxClientCommon.Util.Helper;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPNetworkConfiguration : UserControl, IOptionsPage
   {
      private EditVAppSettings mEVS;

      public OPNetworkConfiguration() {
         mEVS = null;
         InitializeComponent();
      }

      public OPNetworkConfiguration(EditVAppSettings editVAppSettings) {
         mEVS = editVAppSettings;
         InitializeComponent();
         mEVS.IpAssignmentChangedEvent += new
            EditVAppSettings.IpAssignmentChanged(
               IpAssignmentChangedHandler);
      }

      public bool ValidatePage() {
         return true;
      }

      private void IpAssignmentChangedHandler(
         Vmomi.VApp.IPAssignmentInfo iPAssignmentInfo) {
         Populate();
      }

      private void Populate() {
         bool canEdit = Helper.CheckPrivilegeOnEntity(
            mEVS.VirtualApp,
            VmomiSupport.PrivilegeIds.VApp.InstanceConfig);
         bool editEnabled = !mEVS.EditDisabled && canEdit;
         mIpAllocationControl.Enabled = editEnabled;
         mIpAllocationControl.SetIPAssignmentInfo(mEVS.IPAssignmentInfo);
      }

      private void OPNetworkConfiguration_Load(object sender, EventArgs e)
      {
         // The parameterless constructor leaves mEVS null, and then the control is never
         // initialized or subscribed.
         if (mEVS == null)
            return;

         mIpAllocationControl.Initialize(mEVS.Networks);
         mIpAllocationControl.IpAllocationChangedEvent += new
            IPAllocationControl.IpAllocationChanged(IpAllocationChanged);
         Populate();
      }

      private void IpAllocationChanged(string policy, string protocol) {
         Vmomi.VApp.IPAssignmentInfo ipAssInfo = new
            Vmomi.VApp.IPAssignmentInfo();
         ipAssInfo.IpAllocationPolicy_ = policy;
         ipAssInfo.IpProtocol = protocol;
         // The supported schemes and protocols are carried over from the previous info, so only
         // policy and protocol change; with no previous info they stay unset.
         if (mEVS.IPAssignmentInfo != null) {
            ipAssInfo.SupportedAllocationScheme =
               mEVS.IPAssignmentInfo.SupportedAllocationScheme;
            ipAssInfo.SupportedIpProtocol =
               mEVS.IPAssignmentInfo.SupportedIpProtocol;
         }
         mEVS.IPAssignmentInfo = ipAssInfo;
      }
   }
}
