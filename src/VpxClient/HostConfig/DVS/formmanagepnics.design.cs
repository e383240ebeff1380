/*
 * Lays out the dialog: OK, Cancel and Help buttons, a panel holding the DVS diagram, and a panel
 * holding the pnic details. OK and Help clicks and the diagram's pnic add, remove and select
 * events go to the form's handlers, which keep the pnic-to-switch maps and redraw the diagram.
 */
namespace VpxClient.HostConfig.DVS
{
    partial class FormManagePnics
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManagePnics));
            this.mOKButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mDiagramPanel = new System.Windows.Forms.Panel();
            this.staticContentPanel = new System.Windows.Forms.Panel();
            this.mPnicDetails = new VpxClient.HostConfig.DVS.PnicDetails();
            this.mDVSDiagram = new VpxClient.DVS.Diagram.DVSDiagramEx();
            this.mDiagramPanel.SuspendLayout();
            this.staticContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mOKButton
            // 
            resources.ApplyResources(this.mOKButton, "mOKButton");
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // mDiagramPanel
            // 
            this.mDiagramPanel.BackColor = System.Drawing.SystemColors.Window;
            this.mDiagramPanel.Controls.Add(this.mDVSDiagram);
            resources.ApplyResources(this.mDiagramPanel, "mDiagramPanel");
            this.mDiagramPanel.Name = "mDiagramPanel";
            // 
            // staticContentPanel
            // 
            resources.ApplyResources(this.staticContentPanel, "staticContentPanel");
            this.staticContentPanel.Controls.Add(this.mPnicDetails);
            this.staticContentPanel.Name = "staticContentPanel";
            // 
            // mPnicDetails
            // 
            resources.ApplyResources(this.mPnicDetails, "mPnicDetails");
            this.mPnicDetails.Name = "mPnicDetails";
            // 
            // mDVSDiagram
            // 
            this.mDVSDiagram.AllowDragDrop = false;
            this.mDVSDiagram.AutoHideSelection = false;
            resources.ApplyResources(this.mDVSDiagram, "mDVSDiagram");
            this.mDVSDiagram.CanvasAutoSize = false;
            this.mDVSDiagram.DiagramAlignment = VpxClientGraphics.DVS.Diagram.DiagramAlignment.Vertical;
            this.mDVSDiagram.DVPortgroupsAvailable = false;
            this.mDVSDiagram.HorizontalScrollBarPolicy = VpxClientGraphics.DVS.Diagram.DvsScrollBarVisibility.Off;
            this.mDVSDiagram.Name = "mDVSDiagram";
            this.mDVSDiagram.SelectionEnabled = false;
            this.mDVSDiagram.ShowDetailsButtons = false;
            this.mDVSDiagram.ShowSecondaryVMs = false;
            this.mDVSDiagram.Switch = null;
            this.mDVSDiagram.SwitchEditMode = false;
            this.mDVSDiagram.X = 15F;
            this.mDVSDiagram.Y = 20F;
            this.mDVSDiagram.OnPnicRemove += new System.EventHandler<VpxClientGraphics.DVS.Diagram.PnicEventArgs>(this.mDVSDiagram_OnPnicRemove);
            this.mDVSDiagram.OnPnicSelected += new System.EventHandler<VpxClientGraphics.DVS.Diagram.PnicEventArgs>(this.mDVSDiagram_OnPnicSelected);
            this.mDVSDiagram.OnPnicAdd += new System.EventHandler<VpxClientGraphics.DVS.Diagram.PnicEventArgs>(this.mDVSDiagram_OnPnicAdd);
            // 
            // FormManagePnics
            // 
            this.AcceptButton = this.mOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.staticContentPanel);
            this.Controls.Add(this.mDiagramPanel);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mHelpButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormManagePnics";
            this.mDiagramPanel.ResumeLayout(false);
            this.staticContentPanel.ResumeLayout(false);
            this.staticContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

      /// <summary>
      /// mOKButton carries no DialogResult: its Click handler sets OK once its check passes.
      /// </summary>
      private System.Windows.Forms.Button mOKButton;
      /// <summary>
      /// As the form's CancelButton with DialogResult.Cancel, clicking it or pressing Escape closes
      /// the dialog without sending any change.
      /// </summary>
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Button mHelpButton;
      /// <summary>
      /// Shows the selected pnic's data and edits the link speed map the form sends on OK.
      /// </summary>
      private PnicDetails mPnicDetails;
      private System.Windows.Forms.Panel mDiagramPanel;
      /// <summary>
      /// Declared as the base DVSDiagram type, but created as DVSDiagramEx in InitializeComponent.
      /// </summary>
      private VpxClientGraphics.DVS.Diagram.DVSDiagram mDVSDiagram;
      private System.Windows.Forms.Panel staticContentPanel;

    }
}
