/*
 * Popup form that stacks lines of text as labels in a table layout panel. The second constructor
 * passes the invoking control on to the FormPopup base.
 */
using VpxClient.Common.Controls;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   public partial class FormPopupEVC : FormPopup
   {
      public FormPopupEVC()
      {
         InitializeComponent();
      }

      public FormPopupEVC(Control invokedFromControl)
         : base(invokedFromControl)
      {
         InitializeComponent();
      }

      public void AddLabel(string text)
      {
         Label lab = new Label();
         lab.AutoSize = true;
         lab.Dock = DockStyle.Fill;
         // Equal minimum and maximum heights, with width 0 meaning no width limit, fix every label
         // at 20 pixels tall.
         lab.MinimumSize = new System.Drawing.Size(0, 20);
         lab.MaximumSize = new System.Drawing.Size(0, 20);
         lab.Text = text;
         // Row -1 lets the table layout place each new label in the next free row of column 1.
         mTableLayoutPanel.Controls.Add(lab, 1, -1);
      }

      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }
   }
}
