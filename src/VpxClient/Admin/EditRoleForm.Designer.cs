using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VirtualInfrastructure = global::QuabeVia;
using VpxDebug = VpxClient.VpxDebug;
 
namespace VpxClient.Admin
{
   /// <summary>
   /// Form for editing a Role.
   /// </summary>
   public class EditRoleForm : System.Windows.Forms.Form
   {
      private System.Windows.Forms.Button okButton;
      private System.Windows.Forms.Button cancelButton;
      private string rolePrivilegeControlFormat;

      #region Accessible components.


      private EvteTo.CustomControls.PanelEx panelEx1;
      private System.Windows.Forms.TextBox mName;
      private System.Windows.Forms.Label label1;
      private RolePrivilegeControl rolePrivilegeControl;
      private System.Windows.Forms.Label instructionsLabel;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label label2;
      #endregion

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components;
      private Vmomi.AuthorizationManager.Role currentRole;
      private VmomiSupport.Service mService;

      public EditRoleForm()
      {
         InitializeComponent();
         Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         rolePrivilegeControlFormat = Common.Localization.Resource.GetString( "EditRoleForm.PrivilegesTitleFormat" );
         okButton.Enabled = mName.Text.Trim().Length > 0;

         Common.Util.Helper.SetMaxLength( mName );
      }//EditRoleForm


      public void Init( VmomiSupport.Service service )
      {
         mService = service;
         this.rolePrivilegeControl.Init( service );
         rolePrivilegeControl.TipEnabled = false;
      }


      public Vmomi.AuthorizationManager.Role CurrentRole
      {
         get
         {
            return currentRole;
         }
         set
         {
            currentRole = value;
            rolePrivilegeControl.SetRole( currentRole );
            mName.Text = value.Info.Label;
            okButton.Enabled = mName.Text.Trim().Length > 0; 
            rolePrivilegeControl.Name = string.
                  Format( rolePrivilegeControlFormat, 
                     currentRole.Info.Label );
         }
      }


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
            components.Dispose();
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRoleForm));
         this.okButton = new System.Windows.Forms.Button();
         this.cancelButton = new System.Windows.Forms.Button();
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.instructionsLabel = new System.Windows.Forms.Label();
         this.mName = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.label2 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.rolePrivilegeControl = new VpxClient.Admin.RolePrivilegeControl();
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
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.label3);
         this.panelEx1.Controls.Add(this.label2);
         this.panelEx1.Controls.Add(this.rolePrivilegeControl);
         this.panelEx1.Controls.Add(this.mName);
         this.panelEx1.Controls.Add(this.label1);
         this.panelEx1.Controls.Add(this.instructionsLabel);
         this.panelEx1.Name = "panelEx1";
         this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // instructionsLabel
         // 
         resources.ApplyResources(this.instructionsLabel, "instructionsLabel");
         this.instructionsLabel.Name = "instructionsLabel";
         // 
         // mName
         // 
         resources.ApplyResources(this.mName, "mName");
         this.mName.Name = "mName";
         this.mName.TextChanged += new System.EventHandler(this.mName_TextChanged);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.label3.Name = "label3";
         // 
         // rolePrivilegeControl
         // 
         resources.ApplyResources(this.rolePrivilegeControl, "rolePrivilegeControl");
         this.rolePrivilegeControl.Name = "rolePrivilegeControl";
         this.rolePrivilegeControl.ReadOnly = false;
         this.rolePrivilegeControl.TipEnabled = false;
         // 
         // EditRoleForm
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.panelEx1);
         this.Controls.Add(this.cancelButton);
         this.Controls.Add(this.okButton);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditRoleForm";
         this.ShowInTaskbar = false;
         this.panelEx1.ResumeLayout(false);
         this.panelEx1.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private void okButton_Click( object sender, EventArgs eventArgs)
      {
         VirtualInfrastructure.StringArray privIds = rolePrivilegeControl.PrivIds;

         VpxDebug.Assert( mService != null, "Set the VmomiSupport.Service" );
         string roleName;
         if (mName.Text == currentRole.Info.Label)
         {
            roleName = currentRole.Name;
         }
         else
         {
            roleName = mName.Text.Trim();
         }
                        

         bool success = Common.UICommands.Authorization.UpdateRole
            ( currentRole.RoleId,
              roleName,
              privIds,
             mService );

         if ( success )
         {
            DialogResult = DialogResult.OK;
         }
      }//okButton_Click

      private void mName_TextChanged(object sender, System.EventArgs e)
      {
         okButton.Enabled = mName.Text.Trim().Length > 0;
      }

      private void mHelpButton_Click(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_ADMIN_ROLES_EDIT");
      }

   }
}
