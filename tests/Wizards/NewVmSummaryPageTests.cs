using System.Linq;
using System.Windows.Forms;
using VpxClient.VMConfig;
using Xunit;
using static VpxClient.Tests.Wizards.WizardTests;

namespace VpxClient.Tests.Wizards
{
    /// <summary>
    /// The new virtual machine wizard's last page (Ready to Complete), which the register wizard
    /// also uses: its checkbox table keeps the designer's column styles, so the page can size the
    /// left column to its checkboxes.
    /// </summary>
    public class NewVmSummaryPageTests
    {
        [Fact]
        public void TheLeftCheckboxColumnTakesTheWidestCheckbox()
        {
            using (var form = new Form())
            using (var page = new NWzSummaryPage())
            {
                form.Controls.Add(page);
                form.Show();
                // As the register wizard gives the page its texts; the page then polishes its look.
                page.SetDescriptiveText(string.Empty, "OptionsLabel");
                var table = Find<TableLayoutPanel>(page, "mCheckboxesTable");
                int widest = Find<Panel>(page, "mLeftCheckboxPanel").Controls.Cast<Control>().Max(c => c.Width);
                Assert.Equal(SizeType.Absolute, table.ColumnStyles[0].SizeType);
                Assert.Equal(widest + 5, table.ColumnStyles[0].Width);
            }
        }
    }
}
