/*
 * Edits a vSwitch's port count and MTU: the vSwitch constructor stores the switch, then fills the
 * port list and sets the MTU control, and NumPorts and Mtu read the user's choices back.
 */
using System.Windows.Forms;

namespace VpxClient.HostConfig.EthernetVSwitches {
   public partial class vSwitchProperties : System.Windows.Forms.UserControl {

      public vSwitchProperties() {
         InitializeComponent();
      }

      public vSwitchProperties(Vmomi.Host.VirtualSwitch vSwitch) {
         InitializeComponent();
         mVSwitch = vSwitch;

         InitComboBox();
         InitAdvanced();
      }

      /// <summary>
      /// The list shows 8, 24, …, 4088 (powers of two from 16 to 4096, minus 8), and NumPorts adds
      /// the 8 back.
      /// </summary>
      void InitComboBox() {
         mPortsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         //valid values are 8, 24, 56, 120, 248, 504, 1016, 2040, 4088, this ensures we do not have more ports than the limit 4096
         for (int i = 16; i <= (4096); i *= 2) {
            mPortsComboBox.Items.Add(i - 8);
         }
         mPortsComboBox.SelectedItem = mVSwitch.Spec.NumPorts - 8;
      }

      void InitAdvanced() {
         // An unset MTU shows as 1500.
         mMtuConfigControl.Mtu = mVSwitch.Mtu ?? 1500;
      }

      public int NumPorts {
         get {
            if (mPortsComboBox.SelectedItem == null) {
               return (int)mVSwitch.Spec.NumPorts;
            }
            // Example: a selected 120 gives 128.
            return (int)mPortsComboBox.SelectedItem + 8;
         }
      }

      public int Mtu {
         get {
            return mMtuConfigControl.Mtu;
         }
      }

   }
}
