using System.Windows.Forms;
using VpxClient.StoragePod;
using VpxClient.StoragePod.Controls;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
using Xunit;

namespace VpxClient.Tests.StoragePod
{
    /// <summary>
    /// The advanced runtime options of a storage pod: the load balance interval is shown in the
    /// largest whole unit and kept by the editor in minutes.
    /// </summary>
    public class RuntimeOptionsTests
    {
        [Fact]
        public void LoadBalanceIntervalIsShownInWholeUnitsAndStoredInMinutes()
        {
            IStoragePodConfigImpl editor = new IStoragePodConfigImpl(ViewType.Pod);
            editor.LoadBalanceInterval.Value = 2 * 1440;
            RuntimeAdvancedOptionsControl control = new RuntimeAdvancedOptionsControl();
            control.Attach(editor);
            ComboBox unit = (ComboBox)control.Controls.Find("mLoadBalanceIntervalUnitComboBox", true)[0];
            NumericUpDown number = (NumericUpDown)control.Controls.Find("mLoadBalanceIntervalNumericUpDown", true)[0];

            Assert.Equal((int)Util.DateTimeUnits.Days, unit.SelectedIndex);
            Assert.StartsWith("2 ", control.GetLoadBalanceIntervalText());

            unit.SelectedIndex = (int)Util.DateTimeUnits.Hours;
            Assert.Equal(120, editor.LoadBalanceInterval.Value);
            number.Value = 10;
            Assert.Equal(600, editor.LoadBalanceInterval.Value);

            // In minutes the interval cannot go under an hour.
            unit.SelectedIndex = (int)Util.DateTimeUnits.Minutes;
            Assert.Equal(60, editor.LoadBalanceInterval.Value);
        }
    }
}
