using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.HostConfig;
using Xunit;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// The host's Security Profile > Firewall Properties dialog: a rule set's check, toggled by a
    /// click on it or by the space bar, is what OK sends; a rule set's allowed address list,
    /// emptied after a refused entry, is sent empty.
    /// </summary>
    public class FirewallSettingsTests
    {
        static void Raise(Control control, string handler, object args)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new[] { args });
        }

        [Fact]
        public void ARuleSetsCheckToggledByTheSpaceBarOrAClickIsSent()
        {
            Vmomi.Host.Ruleset ssh = Vmomi.Host.Ruleset.NewInstance();
            ssh.Key = "sshServer";
            ssh.Label = "SSH Server";
            using (FormSecurityProfile form = new FormSecurityProfile(FormSecurityProfile.Mode.FirewallSettings))
            {
                form.Init(null, new Hashtable { { ssh.Key, ssh } });
                // As the Security Profile page sets it before the form shows.
                form.Capability = Vmomi.Host.Capability.NewInstance();
                form.Show();
                ListViewEx list = (ListViewEx)form.Controls.Find("listServices", true).Single();
                ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => ((ItemInfo)i.Tag).Tag == ssh);
                row.Selected = true;

                Raise(list, "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.Contains(ssh, form.EnabledServices.Cast<object>());

                // The check's image (blank here) is where a click toggles it.
                Rectangle glyph, box, image, text;
                list.GetObject(row.SubItems[0]).Layout(list.GetSubItemBounds(row, 0), out glyph, out box, out image, out text);
                Point center = new Point(image.X + image.Width / 2, image.Y + image.Height / 2);
                Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0));
                Assert.DoesNotContain(ssh, form.EnabledServices.Cast<object>());
            }
        }

        [Fact]
        public void AListClearedAfterAFailedCheckIsSentEmpty()
        {
            Vmomi.Host.Ruleset.IpList list = Vmomi.Host.Ruleset.IpList.NewInstance();
            list.IpAddress.Append("192.0.2.10");
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                using (FormFirewallSetting form = new FormFirewallSetting())
                {
                    form.Init(list);
                    form.Show();
                    TextBox addresses = (TextBox)form.Controls.Find("mIpListTextBox", true).Single();
                    // The second address is refused, then the user empties the list and accepts.
                    addresses.Text = "192.0.2.20, 300.1.1.1";
                    form.AcceptButton.PerformClick();
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    addresses.Text = "";
                    form.AcceptButton.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Empty(form.IpList.IpAddress);
                    Assert.True(form.IsIpRuleChanged);
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
        }
    }
}
