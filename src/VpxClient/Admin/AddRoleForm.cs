/*
 * A modal dialog that creates a role from a typed name and the privileges ticked in a
 * RolePrivilegeControl. Init must supply the service before OK is clicked, because both the
 * privilege control and the role creation use it. OK is enabled only while the trimmed name is
 * non-empty. Clicking it sends the name and the selected privilege ids to
 * Authorization.AddRoleUnique and closes the dialog with OK only when that call succeeds. Pressing
 * Enter moves focus to OK before the normal dialog key handling runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient;
using VpxClient.Common;
using VpxClientCommon;
using VpxClient.Common.UICommands;
using VpxClientCommon.SchedulableWizardFramework;

namespace VpxClient.Admin
{
   /// <summary>
   /// Dialog which prompts the user for the Role name and the access rights.
   /// Opens when the "Add Role" button is clicked.
   /// </summary>
   public class AddRoleForm : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Button okButton;
      private System.Windows.Forms.Button cancelButton;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private System.Windows.Forms.TextBox roleNameTextBox;
      private System.Windows.Forms.Label roleNameLabel;
      private System.Windows.Forms.Label instructionsLabel;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Label privilegesLabel;
      private RolePrivilegeControl rolePrivilegeControl;
      private System.Windows.Forms.Label separator1;
      /// <summary>
      /// Required designer variable
      /// </summary>
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Set by Init and read by okButton_Click. It stays null if Init is never called.
      /// </summary>
      private VmomiSupport.Service mService;

      public AddRoleForm()
      {
         InitializeComponent();
         VpxClient.Common.Util.Helper.SetMaxLength (this.roleNameTextBox);

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams (this);
      }

      /// <summary>
      /// Initializes the dialog with the service used to create the role.
      /// </summary>
      public void Init(VmomiSupport.Service service)
      {
         mService = service;

         rolePrivilegeControl.Init(mService);
         
         // Disable tool tips.  Modal dialogs are annoying.
         rolePrivilegeControl.TipEnabled = false;

         // Computed here as well as in TextChanged, so OK's starting state matches whatever text
         // the box already holds before the first edit.
         okButton.Enabled = this.roleNameTextBox.Text.Trim().Length > 0;
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddRoleForm));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.mHelpButton = new System.Windows.Forms.Button();
			this.panelEx1 = new EvteTo.CustomControls.PanelEx();
			this.separator1 = new System.Windows.Forms.Label();
			this.privilegesLabel = new System.Windows.Forms.Label();
			this.rolePrivilegeControl = new VpxClient.Admin.RolePrivilegeControl();
			this.roleNameTextBox = new System.Windows.Forms.TextBox();
			this.instructionsLabel = new System.Windows.Forms.Label();
			this.roleNameLabel = new System.Windows.Forms.Label();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			// 
			// mHelpButton
			// 
			resources.ApplyResources(this.mHelpButton, "mHelpButton");
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
			// 
			// panelEx1
			// 
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.panelEx1.Controls.Add(this.separator1);
			this.panelEx1.Controls.Add(this.privilegesLabel);
			this.panelEx1.Controls.Add(this.rolePrivilegeControl);
			this.panelEx1.Controls.Add(this.roleNameTextBox);
			this.panelEx1.Controls.Add(this.instructionsLabel);
			this.panelEx1.Controls.Add(this.roleNameLabel);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// separator1
			// 
			this.separator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.separator1, "separator1");
			this.separator1.Name = "separator1";
			// 
			// privilegesLabel
			// 
			resources.ApplyResources(this.privilegesLabel, "privilegesLabel");
			this.privilegesLabel.Name = "privilegesLabel";
			// 
			// rolePrivilegeControl
			// 
			resources.ApplyResources(this.rolePrivilegeControl, "rolePrivilegeControl");
			this.rolePrivilegeControl.Name = "rolePrivilegeControl";
			this.rolePrivilegeControl.ReadOnly = false;
			this.rolePrivilegeControl.TipEnabled = false;
			// 
			// roleNameTextBox
			// 
			this.roleNameTextBox.AcceptsReturn = true;
			resources.ApplyResources(this.roleNameTextBox, "roleNameTextBox");
			this.roleNameTextBox.Name = "roleNameTextBox";
			this.roleNameTextBox.TextChanged += new System.EventHandler(this.roleNameTextBox_TextChanged);
			// 
			// instructionsLabel
			// 
			resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
			this.instructionsLabel.Name = "instructionsLabel";
			// 
			// roleNameLabel
			// 
			resources.ApplyResources(this.roleNameLabel, "roleNameLabel");
			this.roleNameLabel.Name = "roleNameLabel";
			// 
			// AddRoleForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.mHelpButton);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddRoleForm";
			this.ShowInTaskbar = false;
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			this.ResumeLayout(false);

      }
		#endregion

      /// <summary>
      /// The dialog closes with OK once the role is added, and stays open otherwise. The name is
      /// passed untrimmed. A name of only whitespace cannot reach this point
      /// because OK is disabled for it.
      /// </summary>
      private void okButton_Click(object sender, System.EventArgs e)
      {
         VpxDebug.Assert(mService != null, "Set the VmomiSupport.Service");

         string name = roleNameTextBox.Text;
         // Takes the privilege ids from the control at click time, so whatever is ticked at that
         // moment is what gets sent.
         QuabeVia.StringArray PrivIds = rolePrivilegeControl.PrivIds;

         this.Cursor = Cursors.WaitCursor;

         bool success = Authorization.AddRoleUnique (name, PrivIds, mService);
         if (success)
         {
            DialogResult = DialogResult.OK;
         }

         // The cursor is restored after the call in both outcomes, so on failure the open dialog
         // no longer shows a wait cursor.
         this.Cursor = Cursors.Arrow;
      }

      private void roleNameTextBox_TextChanged(object sender, System.EventArgs e)
      {
         // Example: "  ab " trims to "ab", length 2, so OK is enabled. "   " trims to "", length
         // 0, so OK is disabled.
         okButton.Enabled = this.roleNameTextBox.Text.Trim().Length > 0;
      }

      protected override void OnShown(System.EventArgs e)
      {
         base.OnShown(e);
         // Done in OnShown rather than the constructor, because a control can take focus only once
         // the form is visible.
         this.roleNameTextBox.Focus();
      }

      protected override bool ProcessDialogKey(Keys keyData)
      {
         // Focus moves to OK first, and then the key still goes on to base handling, where
         // okButton is the form's AcceptButton.
         if (keyData == Keys.Return)
         {
            okButton.Focus ();
         }

         return base.ProcessDialogKey (keyData);
      }

      private void mHelpButton_Click(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp ("IDH_ADMIN_ROLES_ADD");
      }
   }
}
