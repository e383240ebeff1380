/*
 * Pop-up that shows a column of text lines, one label added per call into its table layout.
 */
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using Vmomi.Profile.Host;
using VmomiBase = Vmomi;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Controls;
using VpxClient.Common;
using VpxClient.Common.Util;


namespace VpxClient.HostProfile
{
   public partial class FormPopupComplianceFailures : FormPopup
   {
      public FormPopupComplianceFailures()
      {
         InitializeComponent();
      }

      public FormPopupComplianceFailures(Control invokedFromControl) : base(invokedFromControl)
      {
         InitializeComponent();
      }

      /// <summary>
      /// Each label is fixed at 20 pixels high and placed in column 1; row -1 puts it in the next
      /// free row.
      /// </summary>
      public void AddLabel(string text)
      {
         Label label = new Label();
         label.AutoSize = true;
         label.Dock = DockStyle.Fill;
         label.MinimumSize = new Size(0, 20);
         label.MaximumSize = new Size(0, 20);

         label.Text = text;
         mTableLayoutPanel.Controls.Add(label, 1, -1);   
      }
   }
}
