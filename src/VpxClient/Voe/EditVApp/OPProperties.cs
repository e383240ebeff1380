/*
 * Shows the vApp's properties in an EditPropertyListControl and refreshes it on load and whenever
 * the shared EditVAppSettings reports an IP assignment or property change. Populate passes the
 * list the properties, the IP allocation policy and protocol, an IP pool map built from the vApp's
 * networks, and the vApp's run state. The list is editable only when edits are allowed, the
 * privilege is held, the networks were fetched and at least one property is shown.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Ovf;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPProperties : UserControl, IOptionsPage
   {
      private EditVAppSettings mEVS;

      public OPProperties() {
      }

      public OPProperties(EditVAppSettings editVAppSettings) {
         mEVS = editVAppSettings;
         mEVS.IpAssignmentChangedEvent += new EditVAppSettings.IpAssignmentChanged(IpAssignmentChangedHandler);
         mEVS.PropertiesChangedEvent += new EditVAppSettings.PropertiesChanged(PropertiesChangedHandler);
         InitializeComponent();
      }

      public bool ValidatePage() {
         return true;
      }

      private void IpAssignmentChangedHandler(
         Vmomi.VApp.IPAssignmentInfo iPAssignmentInfo) {
         Populate();
      }

      private void PropertiesChangedHandler(
            Vmomi.VApp.PropertyInfoArray properties) {
         Populate();
      }

      private void Populate() {
         if (mEVS == null)
            return;
         bool editEnabled = Helper.CheckPrivilegeOnEntity(
            mEVS.VirtualApp,
            VmomiSupport.PrivilegeIds.VApp.InstanceConfig);
         bool em = !mEVS.EditDisabled && editEnabled;

          // em_running is true only for started, em_suspended for stopped or stopping; any other
          // state gives false to both.
          bool em_running = mEVS.State == Vmomi.VirtualApp.VAppState.started;
          bool em_suspended = mEVS.State == Vmomi.VirtualApp.VAppState.stopped || mEVS.State == Vmomi.VirtualApp.VAppState.stopping;
         
          // With no properties, the list gets no map, an empty array, an empty policy and IPv4,
          // and is disabled.
          if (mEVS.Properties == null) {
              mPropertyList.SetProperties(null, new Vmomi.VApp.PropertyInfoArray(), "", OvfUtils.Protocol.Ipv4, em_running, em_suspended);
              mPropertyList.Enabled = false;
              return;
          }

         // Without the privilege the network lookup is skipped; map then stays null, which also
         // keeps the list disabled below.
         IpPoolMap map = null;
         if (editEnabled) {
            Vmomi.NetworkArray networks;
            if (TryGetNetworks(out networks))
               map = new IpPoolMap(networks);
         }
         string policy = null;
         OvfUtils.Protocol proto = OvfUtils.Protocol.Ipv4;
         if (mEVS.IPAssignmentInfo != null) {
            policy = mEVS.IPAssignmentInfo.IpAllocationPolicy_;
            proto = OvfUtils.ProtocolFromString(
                mEVS.IPAssignmentInfo.IpProtocol);
         }

          mPropertyList.SetProperties(map, mEVS.Properties, policy, proto, em_running, em_suspended);
          mPropertyList.Enabled = mPropertyList.PropertiesShown > 0 && em && map != null;
      }

      private void OPProperties_Load(object sender, EventArgs e)
      {
         Populate();
      }

      /// <summary>
      /// If fetching the networks throws, the error is shown in a dialog and false is returned; the
      /// hourglass cursor shows only during the call.
      /// </summary>
      private bool TryGetNetworks(out Vmomi.NetworkArray networks) {
         networks = null;
         try {
            using (new HourglassCursor()) {
               networks = mEVS.VirtualApp.GetNetwork();
            }
            return true;
         } catch (Exception e) {
            Dialogs.ShowException(e);
            return false;
         }
      }
   }
}
