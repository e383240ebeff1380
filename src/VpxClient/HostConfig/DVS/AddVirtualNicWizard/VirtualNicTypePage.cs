using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using PortGroupType = VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
   /// <summary>
   /// Page where the kind of the new virtual NIC is chosen: a kernel NIC, or a service console
   /// NIC where the host has a service console. A new choice starts the NIC's settings over.
   /// </summary>
   public class VirtualNicTypePage : TocWzPage {
      private AddVirtualNicWizard mParent;
      private RadioButton mRadioVMkernel;
      private RadioButton mRadioServiceConsole;

      public VirtualNicTypePage(AddVirtualNicWizard owner)
         : base(owner) {
         mParent = owner;
         InitializeComponent();
         mTocEntry = Resource.GetString("AddVirtualNicWizard.SummaryPage.VNicType");
      }

      /// <summary>
      /// The service console choice shows only on a host whose networking uses a service
      /// console NIC; the wizard's current kind is checked, the kernel NIC when it has none yet.
      /// </summary>
      public override void OnActivate() {
         bool usesConsole = mParent.Capabilities != null && mParent.Capabilities.UsesServiceConsoleNic;
         mRadioServiceConsole.Visible = usesConsole;
         if (usesConsole && mParent.Type == PortGroupType.ServiceConsole) {
            mRadioServiceConsole.Checked = true;
         } else {
            mRadioVMkernel.Checked = true;
         }
         base.OnActivate();
      }

      public override PageValidationResult ValidateData() {
         PortGroupType type = mRadioServiceConsole.Checked ? PortGroupType.ServiceConsole : PortGroupType.vMotion;
         // The settings gathered for another kind are dropped and the NIC is built anew.
         if (type != mParent.Type || mParent.NewVnic == null) {
            mParent.ClearNewVNicAccumulatedInformation();
            mParent.Type = type;
            mParent.InitNewVNic();
            mParent.ReorderIPSettingsPages();
         }
         return PageValidationResult.Success;
      }

      /// <summary>
      /// The connection page's summary names the kind.
      /// </summary>
      public override void AddSummaryItems(ListView list) {
      }

      private void InitializeComponent() {
         mRadioVMkernel = new RadioButton();
         mRadioServiceConsole = new RadioButton();
         SuspendLayout();
         mRadioVMkernel.Name = "mRadioVMkernel";
         mRadioVMkernel.AutoSize = true;
         mRadioVMkernel.Location = new Point(16, 16);
         mRadioVMkernel.Text = Resource.GetString("AddVirtualNicWizard.SummaryPage.VMkernel");
         mRadioVMkernel.Checked = true;
         mRadioServiceConsole.Name = "mRadioServiceConsole";
         mRadioServiceConsole.AutoSize = true;
         mRadioServiceConsole.Location = new Point(16, 44);
         mRadioServiceConsole.Text = Resource.GetString("AddVirtualNicWizard.SummaryPage.ServiceConsole");
         Controls.Add(mRadioVMkernel);
         Controls.Add(mRadioServiceConsole);
         Name = "VirtualNicTypePage";
         ResumeLayout(false);
      }
   }
}
