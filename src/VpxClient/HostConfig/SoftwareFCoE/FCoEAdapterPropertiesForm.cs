/*
 * Shows one FCoE adapter's settings in a dialog: the caller constructs the form, then calls Init
 * with the adapter and its physical NIC, which fills the title and labels from them.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;
using Vmomi.Host;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.SoftwareFCoE {
   public partial class FCoEAdapterPropertiesForm : Form {
      private FibreChannelOverEthernetHba mFCoEAdapter = null;
      private PhysicalNic mUnderlyingNIC = null;

      public FCoEAdapterPropertiesForm() {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// Call before showing the form; the asserts require both arguments to be non-null and the
      /// NIC's device name to equal the adapter's underlying NIC name.
      /// </summary>
      public void Init(FibreChannelOverEthernetHba adapter, PhysicalNic pnic) {
         VpxDebug.Assert(null != adapter, "Invalid HBA detected!");
         VpxDebug.Assert(null != pnic, "Invalid PNIC detected!");
         VpxDebug.Assert(pnic.Device == adapter.UnderlyingNic, "The PNIC does not match the adapter underlying device!");

         mFCoEAdapter = adapter;
         mUnderlyingNIC = pnic;

         this.Text = string.Format(Resource.GetString("HostConfig.SoftwareFCoE.FCoEAdapterProperties.Title"),
                                   mFCoEAdapter.Device);
         
         InitUIControls();
      }

      /// <summary>
      /// Reads only the fields Init stores, so it must run after them; the priority class comes
      /// from the NIC's FCoE configuration, and the VLAN ID and MAC values come from the adapter's
      /// link info.
      /// </summary>
      private void InitUIControls() {
         // Initialize the underlying PNIC
         mLabelPNIC.Text = mFCoEAdapter.UnderlyingNic;

         // Initialize the Priority Class of the adapter.
         FcoeConfig fcoeConfiguration = mUnderlyingNIC.FcoeConfiguration;
         VpxDebug.Assert(null != fcoeConfiguration, "Invalid PNIC FCoE configuration!");
         mLabelPriorityClass.Text = fcoeConfiguration.PriorityClass.ToString();

         // Initialize the link info
         FibreChannelOverEthernetHba.LinkInfo linkInfo = mFCoEAdapter.LinkInfo_;
         mLabelVLANID.Text = linkInfo.VlanId.ToString();
         mLabelVNPortMAC.Text = linkInfo.VnportMac;
         mLabelFCFMAC.Text = linkInfo.FcfMac;
      }
   }
}
