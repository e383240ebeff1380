/*
 * Presents migration check results in a fixed-border dialog with no minimize, maximize or taskbar
 * entry, with sizes, texts and layout read from the form's resources. The results control sits
 * inside a raised-border panel, and the prompt label and buttons sit in a second panel. Loading
 * the form is the step that pushes the result list into the results control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi.Vm;
using System.Collections.Generic;
using Vmomi.Vm.Check;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Modal warning dialog whose Yes and No buttons close it with DialogResult.Yes or
   /// DialogResult.No, so the caller reads the user's choice from ShowDialog.
   /// </summary>
   public class FormMigrationWarnings : Form
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private Container components = null;

      /// <summary>
      /// Receives mResultArray in OnLoad and renders it; it is the only child of staticPanelEx1.
      /// </summary>
      private MigrationCompatibilityUserControl mUserControlErrors;
      private EvteTo.CustomControls.PanelEx staticPanelEx1;
      private Panel panel1;
      private Button mButtonNo;
      private Button mButtonYes;
      private Label label1;
      /// <summary>
      /// Fill this list before the form is shown, because OnLoad hands it to the results control
      /// once and later additions are never displayed.
      /// </summary>
      public List<ResultArray> mResultArray = new List<ResultArray>();

      public FormMigrationWarnings()
      {
         InitializeComponent();
      }

      #region Windows Forms Code

      protected override void OnLoad(EventArgs e)      
      {
         base.OnLoad(e);
         // Runs after base.OnLoad, so handlers of the Load event can still fill mResultArray
         // before it is displayed.
         mUserControlErrors.ShowResultsList(mResultArray);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // InitializeComponent never assigns components, so this branch is skipped and the child
         // controls are released through base.Dispose.
         if(disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Generated Code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMigrationWarnings));
         this.mUserControlErrors = new VpxClient.VMMigration.MigrationCompatibilityUserControl();
         this.staticPanelEx1 = new EvteTo.CustomControls.PanelEx();
         this.panel1 = new System.Windows.Forms.Panel();
         this.label1 = new System.Windows.Forms.Label();
         this.mButtonNo = new System.Windows.Forms.Button();
         this.mButtonYes = new System.Windows.Forms.Button();
         this.staticPanelEx1.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mUserControlErrors
         // 
         this.mUserControlErrors.AccessibleDescription = resources.GetString("mUserControlErrors.AccessibleDescription");
         this.mUserControlErrors.AccessibleName = resources.GetString("mUserControlErrors.AccessibleName");
         this.mUserControlErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mUserControlErrors.Anchor")));
         this.mUserControlErrors.AutoScroll = ((bool)(resources.GetObject("mUserControlErrors.AutoScroll")));
         this.mUserControlErrors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mUserControlErrors.AutoScrollMargin")));
         this.mUserControlErrors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mUserControlErrors.AutoScrollMinSize")));
         this.mUserControlErrors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mUserControlErrors.BackgroundImage")));
         this.mUserControlErrors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mUserControlErrors.Dock")));
         this.mUserControlErrors.Enabled = ((bool)(resources.GetObject("mUserControlErrors.Enabled")));
         this.mUserControlErrors.Font = ((System.Drawing.Font)(resources.GetObject("mUserControlErrors.Font")));
         this.mUserControlErrors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mUserControlErrors.ImeMode")));
         this.mUserControlErrors.Location = ((System.Drawing.Point)(resources.GetObject("mUserControlErrors.Location")));
         this.mUserControlErrors.Name = "mUserControlErrors";
         this.mUserControlErrors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mUserControlErrors.RightToLeft")));
         this.mUserControlErrors.Size = ((System.Drawing.Size)(resources.GetObject("mUserControlErrors.Size")));
         this.mUserControlErrors.TabIndex = ((int)(resources.GetObject("mUserControlErrors.TabIndex")));
         this.mUserControlErrors.Visible = ((bool)(resources.GetObject("mUserControlErrors.Visible")));
         // 
         // staticPanelEx1
         // 
         this.staticPanelEx1.AccessibleDescription = resources.GetString("staticPanelEx1.AccessibleDescription");
         this.staticPanelEx1.AccessibleName = resources.GetString("staticPanelEx1.AccessibleName");
         this.staticPanelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticPanelEx1.Anchor")));
         this.staticPanelEx1.AutoScroll = ((bool)(resources.GetObject("staticPanelEx1.AutoScroll")));
         this.staticPanelEx1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("staticPanelEx1.AutoScrollMargin")));
         this.staticPanelEx1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("staticPanelEx1.AutoScrollMinSize")));
         this.staticPanelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticPanelEx1.BackgroundImage")));
         this.staticPanelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.staticPanelEx1.Controls.Add(this.mUserControlErrors);
         this.staticPanelEx1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticPanelEx1.Dock")));
         this.staticPanelEx1.Enabled = ((bool)(resources.GetObject("staticPanelEx1.Enabled")));
         this.staticPanelEx1.Font = ((System.Drawing.Font)(resources.GetObject("staticPanelEx1.Font")));
         this.staticPanelEx1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticPanelEx1.ImeMode")));
         this.staticPanelEx1.Location = ((System.Drawing.Point)(resources.GetObject("staticPanelEx1.Location")));
         this.staticPanelEx1.Name = "staticPanelEx1";
         this.staticPanelEx1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticPanelEx1.RightToLeft")));
         this.staticPanelEx1.Side = System.Windows.Forms.Border3DSide.All;
         this.staticPanelEx1.Size = ((System.Drawing.Size)(resources.GetObject("staticPanelEx1.Size")));
         this.staticPanelEx1.TabIndex = ((int)(resources.GetObject("staticPanelEx1.TabIndex")));
         this.staticPanelEx1.Text = resources.GetString("staticPanelEx1.Text");
         this.staticPanelEx1.Visible = ((bool)(resources.GetObject("staticPanelEx1.Visible")));
         // 
         // panel1
         // 
         this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
         this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
         this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
         this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
         this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
         this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
         this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
         this.panel1.Controls.Add(this.label1);
         this.panel1.Controls.Add(this.mButtonNo);
         this.panel1.Controls.Add(this.mButtonYes);
         this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
         this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
         this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
         this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
         this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
         this.panel1.Name = "panel1";
         this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
         this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
         this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
         this.panel1.Text = resources.GetString("panel1.Text");
         this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
         // 
         // label1
         // 
         this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
         this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
         this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
         this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
         this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
         this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
         this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
         this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
         this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
         this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
         this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
         this.label1.Name = "label1";
         this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
         this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
         this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
         this.label1.Text = resources.GetString("label1.Text");
         this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
         this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
         // 
         // mButtonNo
         // 
         this.mButtonNo.AccessibleDescription = resources.GetString("mButtonNo.AccessibleDescription");
         this.mButtonNo.AccessibleName = resources.GetString("mButtonNo.AccessibleName");
         this.mButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonNo.Anchor")));
         this.mButtonNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonNo.BackgroundImage")));
         this.mButtonNo.DialogResult = System.Windows.Forms.DialogResult.No;
         this.mButtonNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonNo.Dock")));
         this.mButtonNo.Enabled = ((bool)(resources.GetObject("mButtonNo.Enabled")));
         this.mButtonNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonNo.FlatStyle")));
         this.mButtonNo.Font = ((System.Drawing.Font)(resources.GetObject("mButtonNo.Font")));
         this.mButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("mButtonNo.Image")));
         this.mButtonNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonNo.ImageAlign")));
         this.mButtonNo.ImageIndex = ((int)(resources.GetObject("mButtonNo.ImageIndex")));
         this.mButtonNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonNo.ImeMode")));
         this.mButtonNo.Location = ((System.Drawing.Point)(resources.GetObject("mButtonNo.Location")));
         this.mButtonNo.Name = "mButtonNo";
         this.mButtonNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonNo.RightToLeft")));
         this.mButtonNo.Size = ((System.Drawing.Size)(resources.GetObject("mButtonNo.Size")));
         this.mButtonNo.TabIndex = ((int)(resources.GetObject("mButtonNo.TabIndex")));
         this.mButtonNo.Text = resources.GetString("mButtonNo.Text");
         this.mButtonNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonNo.TextAlign")));
         this.mButtonNo.Visible = ((bool)(resources.GetObject("mButtonNo.Visible")));
         // 
         // mButtonYes
         // 
         this.mButtonYes.AccessibleDescription = resources.GetString("mButtonYes.AccessibleDescription");
         this.mButtonYes.AccessibleName = resources.GetString("mButtonYes.AccessibleName");
         this.mButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonYes.Anchor")));
         this.mButtonYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonYes.BackgroundImage")));
         this.mButtonYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
         this.mButtonYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonYes.Dock")));
         this.mButtonYes.Enabled = ((bool)(resources.GetObject("mButtonYes.Enabled")));
         this.mButtonYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonYes.FlatStyle")));
         this.mButtonYes.Font = ((System.Drawing.Font)(resources.GetObject("mButtonYes.Font")));
         this.mButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("mButtonYes.Image")));
         this.mButtonYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonYes.ImageAlign")));
         this.mButtonYes.ImageIndex = ((int)(resources.GetObject("mButtonYes.ImageIndex")));
         this.mButtonYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonYes.ImeMode")));
         this.mButtonYes.Location = ((System.Drawing.Point)(resources.GetObject("mButtonYes.Location")));
         this.mButtonYes.Name = "mButtonYes";
         this.mButtonYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonYes.RightToLeft")));
         this.mButtonYes.Size = ((System.Drawing.Size)(resources.GetObject("mButtonYes.Size")));
         this.mButtonYes.TabIndex = ((int)(resources.GetObject("mButtonYes.TabIndex")));
         this.mButtonYes.Text = resources.GetString("mButtonYes.Text");
         this.mButtonYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonYes.TextAlign")));
         this.mButtonYes.Visible = ((bool)(resources.GetObject("mButtonYes.Visible")));
         // 
         // FormMigrationWarnings
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.staticPanelEx1);
         this.Controls.Add(this.panel1);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormMigrationWarnings";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.ShowInTaskbar = false;
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.staticPanelEx1.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #endregion

      private void label1_Click(object sender, EventArgs e)
      {

      }
   }
}
