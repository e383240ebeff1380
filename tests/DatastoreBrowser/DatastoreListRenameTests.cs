/*
 * Checks renaming a datastore in place in the DatastoreList of a DatastoreView shown on a real
 * form, using one StandInSession shared by the class fixture. The list opens its editor on the row
 * and the text is committed with EndEditing(true). The result is then read both from the server
 * object and from the row, and messages the list raises are caught through DisplayMsg.
 */
using System.Windows.Forms;
using Vmomi;
using VpxClientCommon;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.DatastoreBrowser
{
    /// <summary>
    /// A datastore renamed in place in host-03's storage list (host-41, whose one datastore is
    /// datastore1), as the row's Rename opens the editor on its name.
    /// </summary>
    public class DatastoreListRenameTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public DatastoreListRenameTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void ADatastoreIsRenamedInTheListAndAnEmptyNameIsRefused()
        {
            var ds = (Datastore)_session.Client.Service.ManagedObjects["Datastore:ds-11"];
            using (var form = new Form())
            using (var view = new DatastoreView())
            {
                form.Controls.Add(view);
                form.Show();
                DatastoreList list = view.List;
                string shown = null;
                // Keeps the text of the last message so the refusal of an empty name can be
                // checked.
                list.DisplayMsg += (sender, e) => shown = e.Text;
                list.VimContext = _session.ContextOf(_session.Client.Service.ManagedObjects["HostSystem:host-41"]);
                StandInSession.WaitFor(() => list.Items.Count == 1 && list.Items[0].Text == "datastore1");

                list.CreateTextBox(list.Items[0], 0);
                list.EditControl.Text = " ds-renamed ";
                // The spaces around the name are trimmed, so " ds-renamed " is stored as
                // ds-renamed.
                list.EndEditing(true);
                StandInSession.WaitFor(() => ds.GetName() == "ds-renamed" && list.Items[0].Text == "ds-renamed");

                list.CreateTextBox(list.Items[0], 0);
                list.EditControl.Text = " ";
                list.EndEditing(true);
                // A name of only spaces trims to empty, so the list reports NameMustBeSpecified
                // and both the server name and the row keep ds-renamed.
                Assert.Equal("NameMustBeSpecified", shown);
                Assert.Equal("ds-renamed", ds.GetName());
                Assert.Equal("ds-renamed", list.Items[0].Text);
            }
        }
    }
}
