using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.Admin
{
   /// <summary>
   /// The roles of the server, one row a role with the role as the row's tag (RoleList edits and
   /// removes them). The roles view fills it from the authorization manager's role list and
   /// follows its selection.
   /// </summary>
   public class RoleListControl : UserControl
   {
      private RoleList mRoleList;
      private ColumnHeaderEx mRoleColumn;
      private Vmomi.AuthorizationManager.Role mSelectedRole;
      private Container components = null;

      /// <summary>
      /// Raised when another role (or none) becomes the selected one.
      /// </summary>
      public event EventHandler SelectedRoleChanged;

      public RoleListControl()
      {
         InitializeComponent();
      }

      public void Init() { }

      public RoleList RolesList
      {
         get { return mRoleList; }
      }

      /// <summary>
      /// The first selected role; null when no row is selected. Setting it selects the row of the
      /// role with that label, or clears the selection for null.
      /// </summary>
      public Vmomi.AuthorizationManager.Role SelectedRole
      {
         get { return mSelectedRole; }
         set
         {
            if (value == null)
            {
               mRoleList.RemoveSelections();
               UpdateSelectedRole();
            }
            else
            {
               SelectRole(value.Info.Label);
            }
         }
      }

      /// <summary>
      /// Replaces the rows with the roles, in the server's order; the service is the one that
      /// renames and removes them.
      /// </summary>
      public void FillRoleList(Vmomi.AuthorizationManager.RoleArray roles, VmomiSupport.Service service)
      {
         mRoleList.VIService = service;
         mRoleList.BeginUpdate();
         try
         {
            mRoleList.RemoveItems(true);
            if (roles != null)
            {
               foreach (Vmomi.AuthorizationManager.Role role in roles)
               {
                  ListViewItem item = mRoleList.AddItem(role.Info.Label);
                  mRoleList.SetItemTag(item, role);
                  mRoleList.Items.Add(item);
               }
            }
         }
         finally
         {
            mRoleList.EndUpdate();
         }
         UpdateSelectedRole();
      }

      /// <summary>
      /// Selects the role with the label, alone; nothing changes when no role has it.
      /// </summary>
      public void SelectRole(string label)
      {
         foreach (ListViewItem item in mRoleList.Items)
         {
            Vmomi.AuthorizationManager.Role role = mRoleList.GetItemTag(item) as Vmomi.AuthorizationManager.Role;
            if (role != null && role.Info.Label == label)
            {
               mRoleList.SelectItem(role);
               break;
            }
         }
         UpdateSelectedRole();
      }

      public void SelectFirstRole()
      {
         if (mRoleList.Items.Count > 0)
         {
            mRoleList.SelectItem(mRoleList.GetItemTag(mRoleList.Items[0]));
         }
         UpdateSelectedRole();
      }

      private void UpdateSelectedRole()
      {
         Vmomi.AuthorizationManager.Role role = null;
         if (mRoleList.SelectedItems.Count > 0)
         {
            role = mRoleList.GetItemTag(mRoleList.SelectedItems[0]) as Vmomi.AuthorizationManager.Role;
         }
         if (!ReferenceEquals(role, mSelectedRole))
         {
            mSelectedRole = role;
            if (SelectedRoleChanged != null)
            {
               SelectedRoleChanged(this, EventArgs.Empty);
            }
         }
      }

      private void mRoleList_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateSelectedRole();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(RoleListControl));
         mRoleList = new RoleList();
         mRoleColumn = new ColumnHeaderEx();
         SuspendLayout();

         resources.ApplyResources(mRoleColumn, "mRoleColumn");

         mRoleList.BackColor = Color.White;
         mRoleList.BorderStyle = BorderStyle.None;
         mRoleList.Columns.AddRange(new ColumnHeader[] { mRoleColumn });
         mRoleList.ColumnsEx.Add(mRoleColumn);
         mRoleList.Dock = DockStyle.Fill;
         mRoleList.FullRowSelect = true;
         mRoleList.HideSelection = false;
         mRoleList.View = View.Details;
         resources.ApplyResources(mRoleList, "mRoleList");
         mRoleList.Name = "mRoleList";
         mRoleList.SelectedIndexChanged += new EventHandler(mRoleList_SelectedIndexChanged);

         Controls.Add(mRoleList);
         Name = "RoleListControl";
         resources.ApplyResources(this, "$this");
         ResumeLayout(false);
      }
   }
}
