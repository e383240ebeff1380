using System.Linq;
using System.Windows.Forms;
using VpxClient.Cluster;
using Xunit;

namespace VpxClient.Tests.Strings
{
    /// <summary>
    /// The HA status form of a cluster (its summary's cluster status) reads its OK button's caption
    /// from the string table, under the key the table holds ("Common.OK"; a key differing from it
    /// only by case is dropped by the build).
    /// </summary>
    public class OkButtonTests
    {
        [Fact]
        public void TheClusterStatusFormsOkButtonReadsItsText()
        {
            using (DasClusterStatusForm form = new DasClusterStatusForm(null))
            {
                Button ok = form.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK);
                Assert.Equal("OK", ok.Text);
            }
        }
    }
}
