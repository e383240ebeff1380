/*
 * Builds the search spec from the session's search service and hands the virtual machine type to a
 * property chooser control. It then reads the chooser's private menu by reflection to see which
 * properties it offers. A session is created for each test and released by Dispose.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteTo.SearchControls;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using VimSearchUI.Services;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.SearchUI
{
    /// <summary>
    /// The search screen's criteria: the spec that the metadata of the connection's search service
    /// builds gives each type's property chooser the properties of that type.
    /// </summary>
    public class CriteriaTests : System.IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        [Fact]
        public void ThePropertyChooserOfATypeListsItsProperties()
        {
            SearchSpec spec = new SearchServiceAdaptor(_session.Client.Service).CreateSearchSpec();
            SearchObjectType vms = spec.ObjectTypes.Single(type => type.Type == SearchableType.VM);

            using (SelectPropertyControl chooser = new SelectPropertyControl())
            {
                // Setting ObjectTypeInfo on the control's controller is what fills the menu. The
                // assert expects the menu in the order of the type's properties.
                ControllerManager.GetController<SelectPropertyController>(chooser).ObjectTypeInfo = vms;

                // mMenu is private, so reflection reads it; renaming that field breaks this test.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(SelectPropertyControl)
                    .GetField("mMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chooser);
                Assert.Equal(new[] { "name", "powerState", "template", "role", "faultToleranceState" },
                    menu.Items.Cast<ToolStripItem>().Select(item => item.Text));
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
