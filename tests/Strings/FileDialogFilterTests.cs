using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Strings
{
    /// <summary>
    /// A file dialog whose filter the program reads from its string table: File > Report > Host
    /// Summary (Helper.DoReportHostSummary) on the stand-in's host-01 opens its Save As dialog,
    /// offering the filter's two file types, and the user cancels it.
    /// </summary>
    public class FileDialogFilterTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public FileDialogFilterTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void TheHostSummaryReportOpensItsSaveDialog()
        {
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-31"];
            int types = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        timer.Stop();
                        // The file type list holds the filter's entries (the file name box is editable).
                        types = dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox)
                            && c.DropDownStyle == ComboBoxStyle.DropDownList).Items.Count;
                        dialog.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.Cancel).PerformClick();
                    }
                };
                timer.Start();
                VpxClient.Common.Util.Helper.DoReportHostSummary(host);
            }
            Assert.Equal(2, types);
        }
    }
}
