using System.Linq;
using System.Windows.Forms;
using VpxClient.Common.Util;
using Xunit;

namespace VpxClient.Tests.Wizards
{
    /// <summary>
    /// The resources control of the new vApp wizard's Resource Allocation page and the vApp's
    /// Resources settings: the page goes on only while the control can exit.
    /// </summary>
    public class VAppResourcesTests
    {
        [Fact]
        public void AnInvalidCpuReservationKeepsThePageAfterAMemoryChange()
        {
            using (var form = new Form())
            using (var control = new ResourceControl())
            {
                form.Controls.Add(control);
                form.Show();
                ResPoolEditInfo info;
                Helper.InitResPoolEditInfo(out info);
                info.mReservationCpuRangeMax = info.mLimitCpuRangeMax = 1000;
                info.mReservationMemoryRangeMax = info.mLimitMemoryRangeMax = 1000;
                control.Initialize(info);
                Control cpu = control.Controls.Find("mCPUResAllocControl", true).Single();
                Control memory = control.Controls.Find("mMemoryResAllocControl", true).Single();
                // A CPU reservation past its maximum is typed and left, then the memory
                // reservation is moved.
                NumericUpDown cpuReservation = (NumericUpDown)cpu.Controls.Find("mSpinReservation", true).Single();
                cpuReservation.Focus();
                cpuReservation.Text = (cpuReservation.Maximum + 1).ToString();
                memory.Controls.Find("mSpinReservation", true).Single().Focus();
                TrackBar memoryReservation = (TrackBar)memory.Controls.Find("mTrackReservation", true).Single();
                memoryReservation.Value = memoryReservation.Maximum;
                Assert.False(control.CanExit);
            }
        }
    }
}
