/*
 * One row in a per-NIC settings list, pairing a link name label with an IPv4 address editor and a
 * type label. RemoveUselessControls drops the editor for DHCP or custom IP generators and shows
 * the matching type text instead. SetFixedIPAddress fills in a fixed address and sets whether it
 * can be edited. Every address edit asks the enclosing NWzCustomizeInputPage to re-check its Next
 * button, and that page can call EnableNextButton to learn whether this row still lacks an
 * address.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace VpxClient.VMConfig {
   public class NicSettingsInputRow : System.Windows.Forms.UserControl {
      private EvteTo.CustomControls.IPAddressEdit mIPv4AddressEdit;
      private System.Windows.Forms.Label mLinkName;
      private System.Windows.Forms.Label mLabelIPv4Type;
      private int mNicIndex;

      public string IPv4Address {
         get { return mIPv4AddressEdit.AddressString; }
         set { mIPv4AddressEdit.AddressString = value; }
      }

      public string LinkName {
         get { return mLinkName.Text; }
         set { mLinkName.Text = value; }
      }

      public string LabelIPv4Type {
         get { return mLabelIPv4Type.Text; }
         set { mLabelIPv4Type.Text = value; }
      }

      public int NicIndex {
         get { return mNicIndex; }
         set { mNicIndex = value; }
      }

      public NicSettingsInputRow() {
         InitializeComponent();
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources
            = new System.ComponentModel.ComponentResourceManager(typeof(NicSettingsInputRow));
         mIPv4AddressEdit = new EvteTo.CustomControls.IPAddressEdit();
         mLinkName = new System.Windows.Forms.Label();
         mLabelIPv4Type = new System.Windows.Forms.Label();
         SuspendLayout();

         // 
         // mIPv4AddressEdit
         // 
         mIPv4AddressEdit.Address = 0;
         mIPv4AddressEdit.AddressString = "";
         resources.ApplyResources
            (mIPv4AddressEdit, "mIPv4AddressEdit");
         this.mIPv4AddressEdit.Name = "mIPv4AddressEdit";
         this.mIPv4AddressEdit.IpAddressChanged += new System.EventHandler(this.mIPv4AddressEdit_IpAddressChanged);
         // 
         // mLinkName
         // 
         resources.ApplyResources
            (mLinkName, "mLinkName");
         this.mLinkName.Name = "mLinkName";
         // 
         // mLabelIPv4Type
         // 
         resources.ApplyResources
            (mLabelIPv4Type, "mLabelIPv4Type");
         this.mLabelIPv4Type.Name = "mLabelIPv4Type";
         // 
         // NicSettingsInputRow
         // 
         Controls.Add(mLabelIPv4Type);
         Controls.Add(mIPv4AddressEdit);
         Controls.Add(mLinkName);
         Name = "NicSettingsInputRow";
         resources.ApplyResources(this, "$this");
         ResumeLayout(false);
         PerformLayout();
      }

      public void FocusIPv4Address() {
         mIPv4AddressEdit.Focus();
      }

      public void RemoveUselessControls(Vmomi.Vm.Customization.IpGenerator ipv4Gen) {
         // The comparison is on exact types, so a subclass of either generator does not match and
         // keeps the editor.
         if (ipv4Gen.GetType() == typeof(Vmomi.Vm.Customization.DhcpIpGenerator)) {
            Controls.Remove(mIPv4AddressEdit);
            mLabelIPv4Type.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.NicSettingsInputRow.DHCP");
         }
         else if (ipv4Gen.GetType() == typeof(Vmomi.Vm.Customization.CustomIpGenerator)) {
            Controls.Remove(mIPv4AddressEdit);
            mLabelIPv4Type.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.NicSettingsInputRow.Custom");
         }
      }

      public void SetFixedIPAddress(Vmomi.Vm.Customization.IpGenerator ipv4Gen, bool enabled) {
         // Any generator other than FixedIp leaves the editor untouched.
         if (ipv4Gen.GetType() == typeof( Vmomi.Vm.Customization.FixedIp)) {
            mIPv4AddressEdit.AddressString = ((Vmomi.Vm.Customization.FixedIp)ipv4Gen).IpAddress;
            mIPv4AddressEdit.Enabled = enabled;
         }
      }

      private void mIPv4AddressEdit_IpAddressChanged(object sender, System.EventArgs e) {
         EnableWizardNextButton();
      }

      public void EnableWizardNextButton() {
         // The row expects to sit in a container whose own parent is an NWzCustomizeInputPage; the
         // explicit cast throws if the grandparent is some other control.
         if (Parent != null && Parent.Parent != null) {
            ((NWzCustomizeInputPage) Parent.Parent).EnableNextBtn();
         }
      }

      public bool EnableNextButton() {
         // A row holds back Next only while its editor is still on the row, enabled and empty. An
         // editor that has been removed or disabled never blocks.
         if (Contains(mIPv4AddressEdit) && mIPv4AddressEdit.Enabled && mIPv4AddressEdit.AddressString.Length == 0) {
            return false;
         }
         return true;
      }
   }
}
