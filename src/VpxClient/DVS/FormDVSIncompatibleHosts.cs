/*
 * Dialog that wraps a control listing hosts incompatible with a given distributed switch product
 * spec, handing the spec and managed entity to that control's Init. Close shuts the dialog and
 * Help opens a fixed help topic.
 */
using System.Windows.Forms;
using Vmomi;
using Dvs = Vmomi.Dvs;
using VpxClient.Common.Util;

namespace VpxClient.DVS
{
   public partial class FormDVSIncompatibleHosts : Form
   {
      public FormDVSIncompatibleHosts()
      {
         InitializeComponent();
      }

      public FormDVSIncompatibleHosts(Dvs.ProductSpec productInfo, ManagedEntity managedEntity)
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mDvsIncompatibleHosts.Init(productInfo, managedEntity);
      }

      private void mCloseBtn_Click(object sender, System.EventArgs e)
      {
         Close();
      }

      private void OnHelpBtnClick(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VDS_INCOMPATIBLE");
      }
   }
}
