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
    }
}
