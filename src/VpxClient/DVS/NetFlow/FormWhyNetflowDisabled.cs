/*
 * Fixed dialog of labels and one Cancel button; applies shared display settings once controls
 * exist.
 */
using System.Windows.Forms;

using VpxClient.Common.Util;

namespace VpxClient.DVS.NetFlow
{
   public partial class FormWhyNetflowDisabled : Form
   {
      public FormWhyNetflowDisabled()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }
   }
}
