using System.Linq;
using System.Windows.Forms;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// The add permission dialog (File > New > Add Permission, a permissions tab's Add Permission)
    /// and the edit dialog of a permissions tab's rules against the server stand-in, whose roles
    /// are Administrator, Read-only and the roles made from them.
    /// </summary>
    public class AddPermissionTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// One fixture instance, and so one client session, serves every test of this class.
        /// </summary>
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
        public void TheEditDialogHasATitleAndItsPropagateBoxACaption()
        {
            using (FrmAclEdit dialog = new FrmAclEdit(_session.Client.Service))
            {
                Assert.NotEqual("", dialog.Text);
                Assert.NotEqual("", dialog.Controls.OfType<CheckBox>().Single().Text);
            }
        }

        [Fact]
        public void TheUserPickersOkKeepsTheDialogOpenOnAnUnknownUserAndHandsOnAKnownOne()
        {
            // Switched off only while the picker runs; the finally turns it back on even when an
            // assertion inside fails.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            bool openAfterUnknown = false;
            try
            {
                using (FrmAclAddUser dialog = new FrmAclAddUser(_session.Client.Service, false))
                using (Timer timer = new Timer { Interval = 500 })
                {
                    Control user = dialog.Controls.Find("mTxtUser", true).Single();
                    Button ok = (Button)dialog.Controls.Find("mButtonOk", true).Single();
                    int step = 0, waited = 0;
                    // ShowDialog blocks this thread, so the timer starts once the dialog is up,
                    // and its ticks run on the dialog's modal message loop.
                    dialog.Shown += delegate { timer.Start(); };
                    // The user types and presses OK once the dialog takes input: after the domain
                    // list has arrived, and after each validation has ended (a minute at most).
                    timer.Tick += delegate
                    {
                        // The waited counter is not reset between steps, so at 500 ms a tick the
                        // 120 ticks cap the waiting at one minute over the whole test.
                        if (!user.Enabled && ++waited < 120)
                        {
                            return;
                        }
                        switch (step++)
                        {
                            case 0:
                                user.Text = "nobody";
                                ok.PerformClick();
                                break;
                            case 1:
                                // Taken before the second OK, so it tells whether the unknown
                                // user's OK left the dialog open.
                                openAfterUnknown = dialog.Visible;
                                user.Text = "operator";
                                ok.PerformClick();
                                break;
                            // Reached only if the dialog is still open after the known user's OK;
                            // cancelling it then makes the assertion on ShowDialog's result fail.
                            default:
                                timer.Stop();
                                dialog.DialogResult = DialogResult.Cancel;
                                break;
                        }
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
