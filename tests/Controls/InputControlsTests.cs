using System;
using System.Linq;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Controls;
using VpxClient.DVS;
using Xunit;

namespace VpxClient.Tests.Controls
{
    /// <summary>
    /// The number boxes of the settings dialogs as they are left: a machine's memory size, a
    /// client setting, a new switch's uplink port count, a network shaping peak.
    /// </summary>
    public class InputControlsTests
    {
        [Fact]
        public void AMemorySizeSpunInTheBoxIsTold()
        {
            // As the machine's memory page sets it up.
            MemoryControl memory = new MemoryControl { MinMB = 4, MaxMB = 65536, Increment = 4 };
            memory.ValueMB = 512;
            int told = 0;
            memory.ValueChanged += e => told++;

            memory.Controls.OfType<NumericUpDown>().Single().Value = 1024;

            Assert.Equal(1, told);
            Assert.Equal(1024UL, memory.ValueMB);
        }

        [Fact]
        public void ALeftBoxTellsTheFormWhatWasTypedThenHoldsAValueItTakes()
        {
            // As the client settings' page size box: a maximum of 1000, the value shown as default.
            NumericTextBox pageSize = new NumericTextBox { Min = 10, Max = 1000, Default = 100 };
            InputCorrectness told = InputCorrectness.Correct;
            pageSize.OnInputCompleted += (box, result) => told = result;
            using (Form form = new Form())
            {
                form.Controls.Add(pageSize);
                form.Controls.Add(new TextBox());
                form.Show();

                pageSize.Text = "5000";
                form.ValidateChildren();
                Assert.Equal(InputCorrectness.Violation, told);
                Assert.Equal("1000", pageSize.Text);

                pageSize.Text = "";
                form.ValidateChildren();
                Assert.Equal(InputCorrectness.Empty, told);
                Assert.Equal("100", pageSize.Text);
            }
        }

        [Fact]
        public void AnUplinkCountTypedAndLeftIsTaken()
        {
            using (Form form = new Form())
            {
                GeneralProperties general = new GeneralProperties();
                form.Controls.Add(general);
                form.Show();
                general.Init(null, null, null);
                NumericUpDown count = general.Controls[0].Controls.OfType<NumericUpDown>().Single();

                // Typed in the box's text field, as a key press puts it there.
                count.Controls.OfType<TextBox>().Single().Text = "4";
                form.ValidateChildren();

                Assert.Equal(new[] { "1", "2", "3", "4" }, general.UplinkPortPolicy.UplinkPortName.Cast<string>());
            }
        }

        [Fact]
        public void APeakBandwidthTypedBelowTheAverageIsHeldAtTheAverage()
        {
            using (Form form = new Form())
            {
                // As the network shaping page sets up its peak box, then raises its minimum to the
                // average, 50 Mbps.
                BandwidthControl peak = new BandwidthControl();
                form.Controls.Add(peak);
                form.Controls.Add(new TextBox());
                form.Show();
                peak.Maximum = 4398046510080;
                peak.Minimum = 1024;
                peak.Value = 100 * 1048576;
                peak.Minimum = 50 * 1048576;

                peak.Controls.OfType<NumericUpDown>().Single().Controls.OfType<TextBox>().Single().Text = "10";
                form.ValidateChildren();

                Assert.Equal(50 * 1048576L, peak.Value);
            }
        }
    }
}
