using System.Linq;
using System.Windows.Forms;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// The add permission dialog (File > New > Add Permission, a permissions tab's Add Permission)
    /// against the server stand-in, whose roles are Administrator, Read-only and the roles made
    /// from them.
    /// </summary>
    public class AddPermissionTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public AddPermissionTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheDialogOffersTheServersRolesWithReadOnlyChosen()
        {
            using (FrmAclAdd dialog = new FrmAclAdd(_session.Client.Service))
            {
                ComboBox roles = (ComboBox)dialog.Controls.Find("mRoleList", true).Single();
                Assert.Contains("Administrator", roles.Items.Cast<object>());
                Assert.Equal("Read-only", roles.SelectedItem);
            }
        }

        [Fact]
        public void TheUserPickersOkKeepsTheDialogOpenOnAnUnknownUserAndHandsOnAKnownOne()
        {
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            bool openAfterUnknown = false;
            try
            {
                using (FrmAclAddUser dialog = new FrmAclAddUser(_session.Client.Service, false))
                using (Timer timer = new Timer { Interval = 2000 })
                {
                    Control user = null;
                    Button ok = null;
                    int ticks = 0;
                    dialog.Shown += delegate
                    {
                        user = dialog.Controls.Find("mTxtUser", true).Single();
                        ok = (Button)dialog.Controls.Find("mButtonOk", true).Single();
                        user.Text = "nobody";
                        ok.PerformClick();
                        timer.Start();
                    };
                    timer.Tick += delegate
                    {
                        if (++ticks == 1)
                        {
                            openAfterUnknown = dialog.Visible;
                            user.Text = "operator";
                            ok.PerformClick();
                            return;
                        }
                        timer.Stop();
                        dialog.DialogResult = DialogResult.Cancel;
                    };
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                    Assert.Equal(new[] { "operator" }, dialog.Users);
                }
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
            Assert.True(openAfterUnknown);
        }
    }
}
