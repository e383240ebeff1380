/*
 * Edits which IP assignment schemes (DHCP, OVF environment) and IP protocols are supported,
 * converting between string arrays and OvfUtils flag sets. The constructor parses the incoming
 * arrays into flags and sets the two checkboxes and the protocol combo from them. The two
 * properties read the controls each time they are called and turn their state back into arrays, so
 * they reflect whatever the user has chosen.
 */
using System;
using System.Windows.Forms;
using EvteTo.Vim;
using QuabeVia;
using VpxClient.Ovf;
using VpxClientCommon.Util;

namespace VpxClient.Voe
{
   public partial class NetworkConfiguration : Form
   {
      public NetworkConfiguration(StringArray supportedAssignmentSchemes,
                                  StringArray supportedProtocols)
      {
         InitializeComponent();
         OvfUtils.AssignmentScheme schemes =
            OvfUtils.ArrayToAssignment(supportedAssignmentSchemes);
         // Each box is checked only when its own bit is set in the parsed flags, so bits for other
         // schemes are ignored here.
         cbDhcp.Checked = ((schemes & OvfUtils.AssignmentScheme.Dhcp) ==
               OvfUtils.AssignmentScheme.Dhcp);
         cbOvf.Checked = ((schemes & OvfUtils.AssignmentScheme.OvfEnv) ==
               OvfUtils.AssignmentScheme.OvfEnv);
         OvfUtils.Protocol protos =
            OvfUtils.ArrayToIpProtocol(supportedProtocols);
         // Combo index 0 is IPv4, 1 is IPv6 and 2 is both, in the order the items are added. Any
         // other set, including none, shows index 0.
         if ((OvfUtils.Protocol.Ipv4 | OvfUtils.Protocol.Ipv6) == protos) {
            mProtocolComboBox.SelectedIndex = 2;
         } else if (OvfUtils.Protocol.Ipv6 == protos) {
            mProtocolComboBox.SelectedIndex = 1;
         } else {
            mProtocolComboBox.SelectedIndex = 0;
         }
      }

      public StringArray SupportedAssignmentSchemes {
         get {
            // Starting from None, each checked box ORs in its bit; for example, both checked gives
            // Dhcp | OvfEnv before conversion.
            OvfUtils.AssignmentScheme schemes = OvfUtils.AssignmentScheme.None;
            if (cbDhcp.Checked)
               schemes |= OvfUtils.AssignmentScheme.Dhcp;
            if (cbOvf.Checked)
               schemes |= OvfUtils.AssignmentScheme.OvfEnv;
            StringArray supportedSchemes =
               OvfUtils.AssignmentSchemeToArray(schemes);
            // With neither box checked, a single empty string is returned, so the array is never
            // empty.
            if (supportedSchemes.Count == 0)
               supportedSchemes.Append("");
            return supportedSchemes;
         }
      }

      public StringArray SupportedProtocols {
         get {
            OvfUtils.Protocol protos;
            // Mirrors the constructor's index mapping. Index 0, or -1 with nothing selected, gives
            // IPv4.
            if (mProtocolComboBox.SelectedIndex == 2)
               protos = OvfUtils.Protocol.Ipv4 | OvfUtils.Protocol.Ipv6;
            else if (mProtocolComboBox.SelectedIndex == 1)
               protos = OvfUtils.Protocol.Ipv6;
            else
               protos = OvfUtils.Protocol.Ipv4;
            return OvfUtils.IpProtocolToArray(protos);
         }
      }

      /// <summary>
      /// Setting DialogResult to OK before closing lets a caller of ShowDialog tell confirmation
      /// apart; closing by any other way does not set OK here.
      /// </summary>
      private void btOk_Click(object sender, EventArgs e) {
         DialogResult = DialogResult.OK;
         Close();
      }

      private void mButtonHelp_Click(object sender, EventArgs e) {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VSERVICE_ADVANCED_IP");
      }
   }
}
