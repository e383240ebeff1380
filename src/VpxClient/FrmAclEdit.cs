/*
 * Fills a drop-down with the server's roles, leaving out the two ids FrmAclAdd names as the view
 * and anonymous roles, and maps each label to its Role in mRoleMap. Choosing a role shows its
 * privileges in a read-only RolePrivilegeControl. The caller sets the starting role with SetRoleId
 * or ClearRoleSelection and afterwards reads GetRole and Propagate. A failure while loading clears
 * mOK, and the form cancels itself once it is activated.
 */
namespace VpxClient
{
   using System;
   using System.Windows.Forms;
   using Localization = VpxClient.Common.Localization.Resource;
   using VpxClient.Admin;

   /// <summary>
   /// Edits the role and propagation of existing permissions. The roles offered are those of
   /// FrmAclAdd; with no role selected GetRole returns null, so each permission keeps its own.
   /// </summary>
   public class FrmAclEdit : System.Windows.Forms.Form
   {
      private System.Windows.Forms.ComboBox mRoleList;
      private System.Windows.Forms.CheckBox mPropagate;
      private VpxClient.Admin.RolePrivilegeControl rolePrivilegeControl;
      private System.Windows.Forms.Button mButtonOk;
      private System.Windows.Forms.Button mButtonCancel;

      /// <summary>
      /// Keyed by role label, the same text the drop-down items hold, so GetRole can find the role
      /// from the selected item.
      /// </summary>
      System.Collections.Hashtable mRoleMap = new System.Collections.Hashtable();
      /// <summary>
      /// Cleared when loading fails in the constructor; OnActivated checks it.
      /// </summary>
      bool mOK = true;

      public FrmAclEdit(VmomiSupport.Service service)
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         try {
            rolePrivilegeControl.Init(service);
            foreach(Vmomi.AuthorizationManager.Role r in service.PermissionsManager.RoleById.Values)
            {
               if(r.RoleId == FrmAclAdd.ROLE_VIEW_ID || r.RoleId == FrmAclAdd.ROLE_ANON_ID)
               {
                  continue;
               }
               mRoleList.Items.Add(r.Info.Label);
               mRoleMap[r.Info.Label] = r;
            }
            VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mRoleList);
         }
         catch(Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            mOK = false;
         }
      }

      public bool Propagate
      {
         get { return mPropagate.Checked; }
         set { mPropagate.Checked = value; }
      }

      /// <summary>
      /// Selects the role with that id through its label; an id that is not listed clears the
      /// selection, and GetRole then returns null.
      /// </summary>
      public void SetRoleId(int roleId)
      {
         foreach(Vmomi.AuthorizationManager.Role r in mRoleMap.Values)
         {
            if(r.RoleId == roleId)
            {
               mRoleList.SelectedItem = r.Info.Label;
               return;
            }
         }
         ClearRoleSelection();
      }

      public void ClearRoleSelection()
      {
         // Index -1 leaves no item selected, and the privilege view is cleared explicitly as well.
         mRoleList.SelectedIndex = -1;
         rolePrivilegeControl.SetRole(null);
      }

      public Vmomi.AuthorizationManager.Role GetRole()
      {
         return mRoleList.SelectedItem == null ? null : (Vmomi.AuthorizationManager.Role)mRoleMap[mRoleList.SelectedItem.ToString()];
      }

      protected override void OnActivated(EventArgs e)
      {
         // A load failure has already been reported in the constructor.
         if(!mOK)
         {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
         }
         else
         {
            base.OnActivated (e);
         }
      }

      private void InitializeComponent()
      {
         this.mRoleList = new System.Windows.Forms.ComboBox();
         this.mPropagate = new System.Windows.Forms.CheckBox();
         this.rolePrivilegeControl = new VpxClient.Admin.RolePrivilegeControl();
         this.mButtonOk = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.SuspendLayout();

         this.mRoleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mRoleList.Location = new System.Drawing.Point(8, 8);
         this.mRoleList.Size = new System.Drawing.Size(240, 21);
         this.mRoleList.SelectedIndexChanged += new System.EventHandler(this.mRoleList_SelectedIndexChanged);

         this.mPropagate.Location = new System.Drawing.Point(8, 36);
         this.mPropagate.Size = new System.Drawing.Size(240, 20);
         this.mPropagate.Text = "mPropagate";

         this.rolePrivilegeControl.Location = new System.Drawing.Point(8, 62);
         this.rolePrivilegeControl.Size = new System.Drawing.Size(380, 300);
         this.rolePrivilegeControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.rolePrivilegeControl.ReadOnly = true;

         this.mButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOk.Location = new System.Drawing.Point(232, 372);
         this.mButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonOk.Text = Localization.GetString("Common.OK");

         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Location = new System.Drawing.Point(313, 372);
         this.mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonCancel.Text = Localization.GetString("Common.Cancel");

         this.AcceptButton = this.mButtonOk;
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = new System.Drawing.Size(396, 404);
         this.Controls.Add(this.mRoleList);
         this.Controls.Add(this.mPropagate);
         this.Controls.Add(this.rolePrivilegeControl);
         this.Controls.Add(this.mButtonOk);
         this.Controls.Add(this.mButtonCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FrmAclEdit";
         this.Text = "FrmAclEdit";
         this.ResumeLayout(false);
      }

      private void mRoleList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Keeps the privilege list in step with the selection; with nothing selected, null is
         // passed.
         rolePrivilegeControl.SetRole(GetRole());
      }
   }
}
