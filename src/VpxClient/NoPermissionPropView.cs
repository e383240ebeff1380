/*
 * Shows a property view that holds only one centered label, which carries the localized
 * no-permissions header on a white background. The constructor creates the label after
 * InitializeComponent and docks it to fill the view, and Dispose releases the designer container.
 */
using System.Windows.Forms;
using VpxClientCommon;

namespace VpxClient
{
   public class NoPermissionPropView : PropViewBase
   {
      private System.ComponentModel.IContainer components;
      private Label mNoPermissionsLabel;

      public NoPermissionPropView()
      {
         InitializeComponent();
         
         mNoPermissionsLabel = new Label();         
         mNoPermissionsLabel.Text = Common.Localization.Resource.GetString("VpxClient.NoPermissionPropView.NoPermissionsHeader");
         mNoPermissionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         mNoPermissionsLabel.BackColor = System.Drawing.Color.White;
         mNoPermissionsLabel.Font = new System.Drawing.Font("Tahoma", 12);
         this.Controls.Add(mNoPermissionsLabel);         
         // Docking to Fill stretches the label with the view, so the text stays centered at any
         // size.
         mNoPermissionsLabel.Dock = DockStyle.Fill; 
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
