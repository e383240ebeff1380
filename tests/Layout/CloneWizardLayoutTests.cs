using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VpxClient.Tests.StandIn;
using VpxClient.VMConfig;
using VpxClientCommon.WizardFramework;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Layout
{
    /// <summary>
    /// The clone wizard on the stand-in's test-01, opened as a machine's Clone command opens it
    /// (Utilities.DeployOrClone): its name page shows the name box apart from the folder tree that
    /// the page stretches to its bottom, and its host page, once a host is picked, shows the
    /// compatibility result below the tree that it then docks at its top.
    /// </summary>
    public class CloneWizardLayoutTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        static void AssertApart(TocWzPage page, params string[] names)
        {
            Rectangle[] bounds = names.Select(n => Find<Control>(page, n)).Select(c => page.RectangleToClient(c.RectangleToScreen(c.ClientRectangle))).ToArray();
            for (int i = 0; i < names.Length; i++)
            {
                Assert.True(page.ClientRectangle.Contains(bounds[i]), names[i] + " at " + bounds[i] + " lies outside the page " + page.ClientRectangle);
                for (int j = i + 1; j < names.Length; j++)
                {
                    Assert.False(bounds[i].IntersectsWith(bounds[j]), names[i] + " at " + bounds[i] + " overlaps " + names[j] + " at " + bounds[j]);
                }
            }
        }

        [Fact]
        public void TheNameBoxAndTheCompatibilityResultLieApartFromTheTrees()
        {
            VirtualMachine source = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-24"];
            ComputeResource host = (ComputeResource)_session.Client.Service.ManagedObjects["ComputeResource:domain-s10"];
            TocWzPage hostPage = null;
            bool resultShown = false;
            using (NWz wizard = new NWz(NWzModes.Clone, source))
            {
                wizard.mInDatacenter = source.Service.Inventory.DatacenterFor[source];
                wizard.VimContext = new VimContextImpl() { Service = source.Service };
                Run(wizard, w =>
                {
                    TocWzPage namePage = Shown(w);
                    Assert.IsType<NWzNameLocPage>(namePage);
                    AssertApart(namePage, "lblName", "txtName", "mNavFolders");

                    Find<Control>(namePage, "txtName").Text = "clone-01";
                    Click(w, "btnNext");
                    // The name page checks the name with the server before the host page shows.
                    Wait(() => Shown(w) is NWzHostClusterPage);
                    hostPage = Shown(w);
                    Find<VpxClientCommon.NavView>(hostPage, "navHosts").SelectedObject = host;
                    resultShown = Wait(() => Find<Control>(hostPage, "mUserControlCompatibility").Visible);
                    if (resultShown)
                    {
                        AssertApart(hostPage, "navHosts", "mLabelCompatibility", "mUserControlCompatibility");
                    }
                    Click(w, "BtnCancel");
                });
                Assert.IsType<NWzHostClusterPage>(hostPage);
                Assert.True(resultShown, "no compatibility result was shown");
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
