/*
 * Shows the server's privilege list as a checkable tree grouped by dotted group names, and hosts
 * the roles view that lists roles and where they are used. RolePrivilegeControl needs Init with a
 * service before SetRole or PrivIds: the tree root and the cached privilege list come from that
 * call. SetRole clears every box and then checks the role's privileges, and PrivIds reads back the
 * checked privilege leaves. Selecting or checking a node shows its summary and, when tips are
 * enabled, a panel of dependent privileges whose boxes write back into the tree. RolesView watches
 * the authorization manager's role list through a filter, refills the list on each update,
 * restores the previous or newly added selection, and re-raises selection changes.
 */
using System;
using VpxClient.Common.Localization;
namespace VpxClient.Admin
{
   using System.Windows.Forms;
   using System.Security.Authentication;
   using System.Collections;
   using EvteTo.CustomControls;
   using VpxClientCommon.Util;
   using Vmomi = Vmomi;
   using VmomiSupport = VmomiSupport;

   /// <summary>
   /// Every tree node's Tag holds a string id, and every lookup compares against it: the root holds
   /// the localized all-privileges label, group nodes hold their cumulative dotted group prefix,
   /// and leaves hold the privilege id.
   /// </summary>
   public class RolePrivilegeControl : System.Windows.Forms.UserControl
   {

      /**
       * Constructor.
       */
      public RolePrivilegeControl()
      {
         InitializeComponent();
      }

      /**
       * Determines if the control can be edited.
       */
      public bool ReadOnly
      {
         get
         {
            // ReadOnly and Editable read and write the same tree flag, one as the inverse of the
            // other.
            return mTreePrivileges.ReadOnlyCheckBoxesEx;
         }
         set
         {
            mTreePrivileges.ReadOnlyCheckBoxesEx = value;
            // Only setting true restyles the tree; setting false leaves the background and border
            // as they are.
            if( value )
            {
               mTreePrivileges.BackColor = System.Drawing.SystemColors.Control;
               mTreePrivileges.BorderStyle = BorderStyle.Fixed3D;
            }
         }
      }

      /**
       * Enables or disabled the display of the tip panel.
       */
      public bool TipEnabled
      {
         get { return mTipEnabled; }
         set
         {
            mTipEnabled = value;
            // Disabling hides the panel at once, while enabling shows nothing until the next
            // select or check reaches DisplayNodeTip.
            if( !mTipEnabled )
            {
               ShowTip( false );
            }
         }
      }

      /**
       * Shows or hides the tip panel.
       */
      public void ShowTip( bool show )
      {
         // mTipShown starts true, so the first ShowTip(false) from Init really hides the panel
         // instead of being skipped as a no-op.
         if( show != mTipShown )
         {
            mTipPanel.Visible = show;
            mTipShown = show;
            mTreePrivileges.PostRefresh();
         }
      }

      /// <summary>
      /// The root must be added first because AddPrivilegeNode reaches it through
      /// GetAllPrivilegesNode, which asserts there is exactly one top-level node; a second Init
      /// call would add a second root.
      /// </summary>
      public void Init(VmomiSupport.Service service)
      {
         mService = service;

         string allPrivLabel = Resource.GetString( "RolePrivilegeControl.AllPrivileges" );
         // add the root node
         AddNode( null, allPrivLabel, allPrivLabel );

         // Needs mService to be a VcService whose ServiceInstanceContent is available; any other
         // Service type gives null here.
         Vmomi.ServiceInstanceContent svcInst = ((mService as VmomiSupport.VcService).ServiceInstanceContent) as Vmomi.ServiceInstanceContent;
         // The privilege list is fetched once and cached, so SetRole and PrivIds reuse the same
         // array and the same order.
         if( mPrivileges == null )
         {
            mPrivileges = svcInst.AuthorizationManager.GetPrivilegeList();
         }
         foreach( Vmomi.AuthorizationManager.Privilege priv in mPrivileges )
         {
            // Privileges in the "System" group get no node, so later lookups for them return null
            // and PrivIds never reports them.
            if( priv.PrivGroupName != "System" )
            {
               AddPrivilegeNode( priv );
            }
         }

         // sort the tree
         mTreePrivileges.BeginUpdate();
         // Sorting runs once after every node exists, and the whole tree is then unchecked
         // starting from the root, all inside one update batch.
         mTreePrivileges.Sort();
         mTreePrivileges.SetNodeCheckedState( mTreePrivileges.Nodes[0], false );
         mTreePrivileges.EndUpdate();

         // expand the root node
         mTreePrivileges.Nodes[0].Expand();

         // The tip starts disabled and hidden; a caller must set TipEnabled for dependency tips to
         // appear.
         mTipEnabled = false;
         ShowTip( false );
      }

      /// <summary>
      /// Clears every box and then checks or unchecks each cached privilege by role membership,
      /// inside one update batch so the tree repaints once. A null role leaves everything
      /// unchecked.
      /// </summary>
      public void SetRole( Vmomi.AuthorizationManager.Role role )
      {
         mTreePrivileges.BeginUpdate();
         ClearAllPrivileges();

         if( role != null )
         {
            if( mPrivileges == null )
            {
               Vmomi.ServiceInstanceContent svcInst = ((mService as VmomiSupport.VcService).ServiceInstanceContent) as Vmomi.ServiceInstanceContent;
               mPrivileges = svcInst.AuthorizationManager.GetPrivilegeList();
            }
            foreach( Vmomi.AuthorizationManager.Privilege priv in mPrivileges )
            {
               bool hasPriv = RoleHasPrivilege( role, priv );
               // System privileges also reach this call but have no node; that case only asserts.
               CheckPrivilegeNode( priv, hasPriv);
            }
         }
         mTreePrivileges.EndUpdate();
      }

      /// <summary>
      /// The designer default is true; unlike ReadOnly, this setter does not change the tree's
      /// colors or border.
      /// </summary>
      [System.ComponentModel.DefaultValue(true)]
      public bool Editable
      {
         get
         {
            return !mTreePrivileges.ReadOnlyCheckBoxesEx;
         }
         set
         {
            mTreePrivileges.ReadOnlyCheckBoxesEx = !value;
         }
      }

      /// <summary>
      /// Builds the group path one segment at a time. For PrivGroupName "A.B", the first pass finds
      /// or adds a node tagged "A" under the root, the second pass adds "A.B" under it, and the
      /// leaf is added under "A.B". Cumulative tags let GetPrivLabel resolve each level's label.
      /// </summary>
      private void AddPrivilegeNode( Vmomi.AuthorizationManager.Privilege privilege )
      {

         VpxDebug.Assert( privilege != null );

         // start building up the privilege group hierarchy from the "AllPrivileges" node
         string privGroupId = "";
         TreeNode groupNode = GetAllPrivilegesNode();

         // split the privilege group path
         string[] privGroups = privilege.PrivGroupName.Split( '.' );
         foreach( string privGroup in privGroups )
         {
            privGroupId += privGroup;

            groupNode = AddGroupNode( groupNode, privGroupId );

            privGroupId += '.';
         }
         // No duplicate check is done for the leaf, so a PrivId that repeats in the list gets two
         // leaves.
         TreeNode privNode = AddNode( groupNode, privilege.PrivId, ((mService as VmomiSupport.VcService).EntityDescriptions.GetPrivLabel(privilege.PrivId)) );
      }

      /// <summary>
      /// Reuses an existing child with the same tag so that privileges sharing a group share one
      /// node; only direct children of parentNode are searched.
      /// </summary>
      private TreeNode AddGroupNode( TreeNode parentNode, string id )
      {
         TreeNode groupNode = FindGroupNode( parentNode, id);
         if( groupNode == null )
         {
            groupNode = AddNode( parentNode, id, (mService as VmomiSupport.VcService).EntityDescriptions.GetPrivLabel(id) );
         }
         return groupNode;
      }

      private TreeNode FindGroupNode( TreeNode parentNode, string id )
      {
         TreeNode node = null;
         foreach( TreeNode checkNode in parentNode.Nodes )
         {
            VpxDebug.Assert( checkNode.Tag is string );
            // Exact, case-sensitive tag compare; the loop returns null when no direct child
            // matches.
            if( ((string)checkNode.Tag) == id )
            {
               node = checkNode;
               break;
            }
         }
         return node;
      }

      /// <summary>
      /// Assumes Init has already added the single root node.
      /// </summary>
      private TreeNode GetAllPrivilegesNode()
      {
         VpxDebug.Assert( mTreePrivileges.Nodes != null );
         VpxDebug.Assert( mTreePrivileges.Nodes.Count ==  1);
         TreeNode allNode = mTreePrivileges.Nodes[0];
         VpxDebug.Assert( allNode != null );
         return allNode;
      }

      private TreeNode AddNode( TreeNode parentNode, object tag, string text )
      {
         // A null parent places the node at the tree's top level, which only Init does, for the
         // root.
         TreeNodeCollection collection = (parentNode != null) ? parentNode.Nodes : this.mTreePrivileges.Nodes;
         TreeNode node = mTreePrivileges.AddCheckedTreeNode( collection, text, 0, false );
         node.Tag = tag;
         return node;
      }

      /// <summary>
      /// Builds a new array on every read, in the cached server order rather than tree order. Each
      /// privilege triggers a full tree search, and only a fully CHECKED state counts, so System
      /// privileges and unchecked leaves are left out.
      /// </summary>
      public QuabeVia.StringArray PrivIds
      {
         get
         {
            QuabeVia.StringArray privlist = new QuabeVia.StringArray();

            // The lazy fetch still depends on mService having been set by Init.
            if( mPrivileges == null )
            {
               Vmomi.ServiceInstanceContent svcInst = ((mService as VmomiSupport.VcService).ServiceInstanceContent) as Vmomi.ServiceInstanceContent;
               mPrivileges = svcInst.AuthorizationManager.GetPrivilegeList();
            }
            foreach( Vmomi.AuthorizationManager.Privilege priv in mPrivileges )
            {
               TreeNode privNode = FindPrivilegeNode(priv);
               if( privNode != null && mTreePrivileges.GetCheckBoxStateEx(privNode) == TreeViewEx.CheckBoxStateEx.CHECKED )
               {
                  privlist.Append( priv.PrivId );
               }
            }

            return privlist;
         }
      }

      private void ClearAllPrivileges()
      {
         ClearAllPrivileges( mTreePrivileges.Nodes[0] );
      }

      /// <summary>
      /// Unchecks this node first and then recurses into every descendant, so the whole subtree
      /// ends unchecked.
      /// </summary>
      private void ClearAllPrivileges( TreeNode node )
      {
         mTreePrivileges.SetNodeCheckedState( node, false );

         foreach( TreeNode child in node.Nodes )
         {
            ClearAllPrivileges( child );
         }
      }

      private void CheckPrivilegeNode( Vmomi.AuthorizationManager.Privilege privilege, bool hasPrivilege )
      {
         TreeNode node = FindPrivilegeNode( privilege );
         if( node != null )
         {
            mTreePrivileges.SetNodeCheckedState( node, hasPrivilege );
         }
         else
         {
            // Only System-group privileges are expected to have no node.
            VpxDebug.Assert( privilege.PrivGroupName == "System" );
         }
      }

      /// <summary>
      /// Used by the tip checkboxes; an unknown id is ignored without any assertion.
      /// </summary>
      private void CheckPrivilegeNode( string privId, bool hasPrivilege )
      {
         TreeNode node = FindPrivilegeNode( GetAllPrivilegesNode(), privId );
         if( node != null )
         {
            mTreePrivileges.SetNodeCheckedState( node, hasPrivilege );
         }
      }

      /// <summary>
      /// Depth-first search: each child's tag is compared, then that child's subtree is searched
      /// before the next sibling. The first match wins, and parentNode itself is never compared.
      /// </summary>
      private TreeNode FindPrivilegeNode( TreeNode parentNode, string id )
      {
         foreach( TreeNode checkNode in parentNode.Nodes )
         {
            VpxDebug.Assert( checkNode.Tag is string );
            if( ((string)checkNode.Tag) == id )
            {
               return checkNode;
            }
            else
            {
               TreeNode findNode = FindPrivilegeNode( checkNode, id );
               if( findNode != null )
                  return findNode;
            }
         }
         return null;
      }

      private TreeNode FindPrivilegeNode( Vmomi.AuthorizationManager.Privilege privilege )
      {
         return FindPrivilegeNode( GetAllPrivilegesNode(), privilege.PrivId );
      }

      private bool RoleHasPrivilege( Vmomi.AuthorizationManager.Role role, Vmomi.AuthorizationManager.Privilege privilege )
      {
         bool privResult = false;
         // Linear scan with an exact string match, so SetRole costs privileges times role
         // privileges comparisons.
         foreach( string privId in role.Privilege )
         {
            if( privId == privilege.PrivId )
            {
               privResult = true;
               break;
            }
         }
         return privResult;
      }

      /// <summary>
      /// The tree sits in layout row 0, the description panel in row 1 and the tip panel in row 2.
      /// The AfterCheck, AfterSelect and check-now click handlers are wired here.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RolePrivilegeControl));
         this.mTipPanel = new System.Windows.Forms.Panel();
         this.mTipTxtPanel = new System.Windows.Forms.Panel();
         this.mPermissionNameLbl = new System.Windows.Forms.Label();
         this.mTipLbl = new System.Windows.Forms.Label();
         this.mCheckNowBtn = new System.Windows.Forms.Button();
         this.separator1 = new System.Windows.Forms.Label();
         this.mStaticDescPanel = new System.Windows.Forms.Panel();
         this.mPrivilegeSummary = new System.Windows.Forms.Label();
         this.mStaticDescLabel = new System.Windows.Forms.Label();
         this.mTreePrivileges = new EvteTo.CustomControls.TreeViewEx();
         this.mTopTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mTipPanel.SuspendLayout();
         this.mStaticDescPanel.SuspendLayout();
         this.mTopTableLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTipPanel
         // 
         this.mTipPanel.Controls.Add(this.mTipTxtPanel);
         this.mTipPanel.Controls.Add(this.mPermissionNameLbl);
         this.mTipPanel.Controls.Add(this.mTipLbl);
         this.mTipPanel.Controls.Add(this.mCheckNowBtn);
         this.mTipPanel.Controls.Add(this.separator1);
         resources.ApplyResources(this.mTipPanel, "mTipPanel");
         this.mTipPanel.Name = "mTipPanel";
         // 
         // mTipTxtPanel
         // 
         resources.ApplyResources(this.mTipTxtPanel, "mTipTxtPanel");
         this.mTipTxtPanel.Name = "mTipTxtPanel";
         // 
         // mPermissionNameLbl
         // 
         resources.ApplyResources(this.mPermissionNameLbl, "mPermissionNameLbl");
         this.mPermissionNameLbl.Name = "mPermissionNameLbl";
         // 
         // mTipLbl
         // 
         resources.ApplyResources(this.mTipLbl, "mTipLbl");
         this.mTipLbl.Name = "mTipLbl";
         // 
         // mCheckNowBtn
         // 
         resources.ApplyResources(this.mCheckNowBtn, "mCheckNowBtn");
         this.mCheckNowBtn.Name = "mCheckNowBtn";
         this.mCheckNowBtn.UseVisualStyleBackColor = true;
         this.mCheckNowBtn.Click += new System.EventHandler(this.mCheckNowBtn_Click);
         // 
         // separator1
         // 
         resources.ApplyResources(this.separator1, "separator1");
         this.separator1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.separator1.Cursor = System.Windows.Forms.Cursors.Default;
         this.separator1.Name = "separator1";
         // 
         // mStaticDescPanel
         // 
         this.mStaticDescPanel.Controls.Add(this.mPrivilegeSummary);
         this.mStaticDescPanel.Controls.Add(this.mStaticDescLabel);
         resources.ApplyResources(this.mStaticDescPanel, "mStaticDescPanel");
         this.mStaticDescPanel.Name = "mStaticDescPanel";
         // 
         // mPrivilegeSummary
         // 
         resources.ApplyResources(this.mPrivilegeSummary, "mPrivilegeSummary");
         this.mPrivilegeSummary.AutoEllipsis = true;
         this.mPrivilegeSummary.Name = "mPrivilegeSummary";
         // 
         // mStaticDescLabel
         // 
         resources.ApplyResources(this.mStaticDescLabel, "mStaticDescLabel");
         this.mStaticDescLabel.Name = "mStaticDescLabel";
         // 
         // mTreePrivileges
         // 
         this.mTreePrivileges.AntiAliasedText = false;
         this.mTreePrivileges.BackColor = System.Drawing.Color.White;
         this.mTreePrivileges.CheckBoxesEx = true;
         this.mTreePrivileges.DisplayMessage = "";
         resources.ApplyResources(this.mTreePrivileges, "mTreePrivileges");
         this.mTreePrivileges.EnableRedrawOptimizations = true;
         this.mTreePrivileges.FireNodeAddedEvent = false;
         this.mTreePrivileges.IsSelectionOnly = true;
         this.mTreePrivileges.ItemHeight = 16;
         this.mTreePrivileges.MaxLengthInlineEditing = 80;
         this.mTreePrivileges.Name = "mTreePrivileges";
         this.mTreePrivileges.PropagateUp = true;
         this.mTreePrivileges.TopLevelContextMenu = false;
         this.mTreePrivileges.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.mTreePrivileges_AfterCheck);
         this.mTreePrivileges.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreePrivileges_AfterSelect);
         // 
         // mTopTableLayout
         // 
         resources.ApplyResources(this.mTopTableLayout, "mTopTableLayout");
         this.mTopTableLayout.Controls.Add(this.mTreePrivileges, 0, 0);
         this.mTopTableLayout.Controls.Add(this.mTipPanel, 0, 2);
         this.mTopTableLayout.Controls.Add(this.mStaticDescPanel, 0, 1);
         this.mTopTableLayout.Name = "mTopTableLayout";
         // 
         // RolePrivilegeControl
         // 
         this.Controls.Add(this.mTopTableLayout);
         this.Name = "RolePrivilegeControl";
         resources.ApplyResources(this, "$this");
         this.mTipPanel.ResumeLayout(false);
         this.mTipPanel.PerformLayout();
         this.mStaticDescPanel.ResumeLayout(false);
         this.mTopTableLayout.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      /// <summary>
      /// The root shows the localized all-privileges text, any other node shows the summary for its
      /// tag id, and no selection gives empty text.
      /// </summary>
      private void mTreePrivileges_AfterSelect( object sender, TreeViewEventArgs e )
      {
         string desc = String.Empty;
         if( mTreePrivileges.SelectedNode != null )
         {
            if( mTreePrivileges.SelectedNode.Parent != null )
            {
               string id = (string)(mTreePrivileges.SelectedNode.Tag);
               desc = (mService as VmomiSupport.VcService).EntityDescriptions.GetPrivSummary( id );
            }
            else
            {
               desc = VpxClient.Common.Localization.Resource.GetString("RolePrivilegeControl.AllPrivileges");
            }
         }

         System.Drawing.SizeF szDesc = Helper.GetTextExtent(mPrivilegeSummary, desc, false, mPrivilegeSummary.Width);
         mPrivilegeSummary.Text = desc;

         // Example: text measured 30 high with the label at Y 4 gives 38. The panel grows only
         // when 38 exceeds its current height, and it never shrinks back.
         int lblHeight = (int)szDesc.Height + 2 * mPrivilegeSummary.Location.Y;

         if( lblHeight > mStaticDescPanel.Height )
         {
            this.SuspendLayout();
            mStaticDescPanel.Height = lblHeight;
            this.ResumeLayout();
         }

         DisplayNodeTip( e.Node );
      }

      private void mTreePrivileges_AfterCheck( object sender, TreeViewEventArgs e )
      {
         // the selected node changes here, very little we can do about this.
         DisplayNodeTip( e.Node );
      }

      /// <summary>
      /// isChecked comes from the node passed in, but isRoot comes from the currently selected
      /// node. The tip is only rebuilt when enabled, while the post-select always runs.
      /// </summary>
      private void DisplayNodeTip( TreeNode node )
      {
         string privId = node.Tag as string;
         VpxDebug.Assert( privId != null );
         // Only the fully CHECKED state counts; any other state is treated as unchecked.
         bool isChecked = (mTreePrivileges.GetCheckBoxStateEx(node) == TreeViewEx.CheckBoxStateEx.CHECKED);
         bool isRoot = true;
         if( mTreePrivileges.SelectedNode != null && mTreePrivileges.SelectedNode.Parent != null )
         {
            isRoot = false;
         }

         if( mTipEnabled)
         {
            DisplayPrivilegeTip( isRoot, isChecked, privId);
         }

         // The selected node changes after this method completes (an apparent .Net bug). We
         // want to counter this by resetting the selected node.  Use a post, since resetting
         // synchronously doesn't work (also a .Net bug).
         mTreePrivileges.PostSelectNode(node);
      }

      /// <summary>
      /// Always clears the old tip checkboxes first, detaching their handlers. The panel is shown
      /// only when the node is checked and has at least one dependency, and the name label is
      /// updated even when the panel stays hidden.
      /// </summary>
      private void DisplayPrivilegeTip( bool isRoot, bool isChecked, string privId)
      {
         VmomiSupport.PrivilegeId[] privDependencies = Admin.UiPrivilegeDependencies.GetDependencies(privId);
         ClearTipPanel();

         bool showTip = false;
         if( privDependencies != null )
         {
            showTip = CreateTipChks(privDependencies);
         }

         if( !isRoot )
         {
            mPermissionNameLbl.Text = GetIdAsUiPath( privId );
         }
         else
         {
            mPermissionNameLbl.Text = VpxClient.Common.Localization.Resource.GetString("RolePrivilegeControl.AllPrivileges");
         }

         ShowTip( isChecked && showTip);
      }

      // returns true if there are dependencies that need to be shown
      private bool CreateTipChks( params VmomiSupport.PrivilegeId[] dependencies )
      {
         mTipTxtPanel.SuspendLayout();
         // Rows start at 2 and advance by each box's height minus 5; for example, boxes 24 high
         // are placed at 2, 21 and 40.
         int yPos = 2;
         foreach( VmomiSupport.PrivilegeId privId in dependencies )
         {
            string str = GetIdAsUiPath(privId);
            CheckBox chk = new CheckBox();
            chk.Text = str;
            chk.Checked = IsPrivilegeChecked(privId);
            chk.AutoSize = true;
            chk.Location = new System.Drawing.Point( 2, yPos );
            // The raw id string in Tag is what OnTipCheckStateChanged uses to find the matching
            // tree node.
            chk.Tag = privId.Value;
            chk.CheckStateChanged += new EventHandler( OnTipCheckStateChanged );
            mTipTxtPanel.Controls.Add( chk );
            yPos += (chk.Height - 5);
         }
         mTipTxtPanel.ResumeLayout();
         // An empty dependency array creates no boxes and returns false, which keeps the tip
         // hidden.
         return dependencies.Length > 0;
      }

      private string GetIdAsUiPath( VmomiSupport.PrivilegeId privelegeId )
      {
         return GetIdAsUiPath( privelegeId.Value );
      }

      /// <summary>
      /// Joins the label of each cumulative prefix with " &gt; ". For "A.B.C" it looks up "A",
      /// "A.B" and "A.B.C". The counter adds the separator after every segment except the last, so
      /// a single segment gives just its own label.
      /// </summary>
      private string GetIdAsUiPath( string privId )
      {
         VmomiSupport.VcService service = (mService as VmomiSupport.VcService);
         string str = string.Empty;

         string[] dependencies = privId.Split( '.' );
         int last = 1;
         string label = String.Empty;
         foreach( string id in dependencies )
         {
            label += id;
            str += service.EntityDescriptions.GetPrivLabel( label );
            label += '.';
            if( last < dependencies.Length )
            {
               str += " > ";
            }
            ++last;
         }
         return str;
      }

      /// <summary>
      /// Handlers are removed before the boxes are cleared so that discarded checkboxes cannot
      /// write into the tree. Removing with a new delegate works because delegates compare equal by
      /// target and method.
      /// </summary>
      private void ClearTipPanel()
      {
         if( mTipTxtPanel.Controls.Count > 0 )
         {
            foreach( Control c in mTipTxtPanel.Controls )
            {
               CheckBox chk = c as CheckBox;
               if( chk != null )
               {
                  chk.CheckStateChanged -= new EventHandler( OnTipCheckStateChanged );
               }
            }
            mTipTxtPanel.Controls.Clear();
         }
      }

      /// <summary>
      /// Pushes the tip checkbox's state into the tree node with the same id; ids without a node
      /// are ignored.
      /// </summary>
      private void OnTipCheckStateChanged( object sender, EventArgs e )
      {
         CheckBox chk = sender as CheckBox;
         string id = chk.Tag as string;
         CheckPrivilegeNode( id, chk.Checked );
      }

      /// <summary>
      /// A missing node counts as unchecked.
      /// </summary>
      bool IsPrivilegeChecked( VmomiSupport.PrivilegeId privilege )
      {
         bool ret = false;

         TreeNode node = FindPrivilegeNode( GetAllPrivilegesNode(), privilege.Value );
         if( node != null )
         {
            ret = (mTreePrivileges.GetCheckBoxStateEx(node) == TreeViewEx.CheckBoxStateEx.CHECKED);
         }
         return ret;
      }

      /// <summary>
      /// Each box that changes from unchecked to checked raises CheckStateChanged, which forwards
      /// the change to the tree; boxes already checked raise nothing.
      /// </summary>
      private void mCheckNowBtn_Click( object sender, EventArgs e )
      {
         foreach( Control c in mTipTxtPanel.Controls )
         {
            CheckBox chk = c as CheckBox;
            if( chk != null )
            {
               chk.Checked = true;
            }
         }
      }

      private bool mTipShown = true;
      private VmomiSupport.Service mService = null;
      bool mTipEnabled = false;
      private System.Windows.Forms.Panel mTipPanel;
      private System.Windows.Forms.Label mTipLbl;
      private System.Windows.Forms.Panel mStaticDescPanel;
      private System.Windows.Forms.Label mPrivilegeSummary;
      private System.Windows.Forms.Label mStaticDescLabel;
      private EvteTo.CustomControls.TreeViewEx mTreePrivileges;
      private System.Windows.Forms.TableLayoutPanel mTopTableLayout;
      private System.Windows.Forms.Panel mTipTxtPanel;
      private System.Windows.Forms.Button mCheckNowBtn;
      private System.Windows.Forms.Label mPermissionNameLbl;
      private System.Windows.Forms.Label separator1;
      /// <summary>
      /// Null until first needed, then fetched once from the authorization manager and kept for the
      /// life of the control.
      /// </summary>
      private Vmomi.AuthorizationManager.PrivilegeArray mPrivileges;

   }

   /**
    * The content for the roles view
    */
   public class RolesView : VpxClientCommon.ViewData
   {
      public RolesView()
      {
         InitializeComponent();

         // Stores the new-role notice so that the next role-list update can select that role.
         VpxClient.Common.UICommands.Authorization.NewRoleAdded +=
            new VpxClient.Common.UICommands.NewRoleAddedDelegate( Authorization_NewRoleAdded );

         mMultiVcIcon.Image = VpxClient.Common.Localization.Resource.GetImage( "icons/dialogBulletInfo" );
      }

      /// <summary>
      /// Consumed and cleared by the next enter or modify update in OnUpdates.
      /// </summary>
      void Authorization_NewRoleAdded( VpxClient.Common.UICommands.NewRoleAddedEventArgs args )
      {
         newRoleAddedArgs = args;
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Returns a new, empty spec on each read.
            return new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
         }
      }

      //from ViewData
      public override void Init(Form main, Control parent, long styleEx)
      {
         // The parent must be an AdminPropView or this cast throws. Init must run before
         // AfterViewActivated, which uses mParent.
         mParent = (AdminPropView)parent;
         mRoleListControl.Init();
         mRoleUsageControl.Init();


         mRoleListControl.SelectedRoleChanged +=new EventHandler(mRoleListControl_SelectedRoleChanged);

      }
      public ListViewEx RolesList
      {
         get
         {
            return mRoleListControl.RolesList;
         }
      }

      protected override void OnVisibleChanged( EventArgs e )
      {
         base.OnVisibleChanged( e );

         // currently this method is only in charge of the role specific data.
         // Therefore we don't need to do an update if a role is selected.
         // The only time this control can't be displayed is if no role is selected.
         // We decided that when newly created roles are saved we want to display the
         // selected role's info.  When a new role was saved we obviously do not have
         // a selected role, hence it needs to be displayed.  (250240)
         if( mRoleListControl.SelectedRole != null)
         {
            // Refreshes the usage display only when a role is selected.
            ShowSelectedRole();
         }
      }

      public Vmomi.AuthorizationManager.Role SelectedRole
      {
         get
         {
            return mRoleListControl.SelectedRole;
         }
      }

      #region Designer code


      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RolesView));
         this.viewIDObject1 = new EvteTo.CustomControls.ViewIDObject();
         this.mRoleListControl = new VpxClient.Admin.RoleListControl();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.mRoleUsageControl = new VpxClient.Admin.RoleUsageControl();
         this.mRolesPanel = new System.Windows.Forms.Panel();
         this.mMultiVcNote = new System.Windows.Forms.Label();
         this.mMultiVcNotePanel = new System.Windows.Forms.Panel();
         this.mMultiVcIcon = new System.Windows.Forms.PictureBox();
         this.mRolesPanel.SuspendLayout();
         this.mMultiVcNotePanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mMultiVcIcon)).BeginInit();
         this.SuspendLayout();
         // 
         // viewIDObject1
         // 
         this.viewIDObject1.ViewID = EvteTo.CustomControls.ViewID.ManageTabRoles;
         // 
         // mRoleListControl
         // 
         this.mRoleListControl.BackColor = System.Drawing.SystemColors.Window;
         resources.ApplyResources(this.mRoleListControl, "mRoleListControl");
         this.mRoleListControl.Name = "mRoleListControl";
         this.mRoleListControl.SelectedRole = null;
         // 
         // splitter1
         // 
         this.splitter1.BackColor = System.Drawing.Color.White;
         resources.ApplyResources(this.splitter1, "splitter1");
         this.splitter1.Name = "splitter1";
         this.splitter1.TabStop = false;
         // 
         // mRoleUsageControl
         // 
         this.mRoleUsageControl.BackColor = System.Drawing.SystemColors.Window;
         resources.ApplyResources(this.mRoleUsageControl, "mRoleUsageControl");
         this.mRoleUsageControl.Name = "mRoleUsageControl";
         // 
         // mRolesPanel
         // 
         this.mRolesPanel.Controls.Add(this.mRoleUsageControl);
         this.mRolesPanel.Controls.Add(this.splitter1);
         this.mRolesPanel.Controls.Add(this.mRoleListControl);
         resources.ApplyResources(this.mRolesPanel, "mRolesPanel");
         this.mRolesPanel.Name = "mRolesPanel";
         // 
         // mMultiVcNote
         // 
         resources.ApplyResources(this.mMultiVcNote, "mMultiVcNote");
         this.mMultiVcNote.AutoEllipsis = true;
         this.mMultiVcNote.Name = "mMultiVcNote";
         // 
         // mMultiVcNotePanel
         // 
         this.mMultiVcNotePanel.Controls.Add(this.mMultiVcIcon);
         this.mMultiVcNotePanel.Controls.Add(this.mMultiVcNote);
         resources.ApplyResources(this.mMultiVcNotePanel, "mMultiVcNotePanel");
         this.mMultiVcNotePanel.Name = "mMultiVcNotePanel";
         // 
         // mMultiVcIcon
         // 
         resources.ApplyResources(this.mMultiVcIcon, "mMultiVcIcon");
         this.mMultiVcIcon.Name = "mMultiVcIcon";
         this.mMultiVcIcon.TabStop = false;
         // 
         // RolesView
         // 
         this.AutoArrangeButtons = false;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mRolesPanel);
         this.Controls.Add(this.mMultiVcNotePanel);
         this.Name = "RolesView";
         resources.ApplyResources(this, "$this");
         this.mRolesPanel.ResumeLayout(false);
         this.mMultiVcNotePanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mMultiVcIcon)).EndInit();
         this.ResumeLayout(false);

      }


      #endregion

      #region Event Handlers



      /// <summary>
      /// Updates the usage display first and then re-raises the event to this view's subscribers
      /// with the same arguments.
      /// </summary>
      private void mRoleListControl_SelectedRoleChanged( object sender, EventArgs e )
      {
         ShowSelectedRole();

         if( SelectedRoleChanged != null )
         {
            // re-throw the event
            SelectedRoleChanged( this, e );
         }
      }
      #endregion

      //ViewData
      //sent when this specific view is made the currently active view
      public override void AfterViewActivated()
      {

         mParent.NewViewActivated();


      }

      //--------------------------------------//
      //            Private methods           //
      //--------------------------------------//

      // Figures out which roles are selected and then displays the users with the role.  Then
      // displays the permissions of the (first) selected role.
      private void ShowSelectedRole()
      {

         this.Cursor = Cursors.WaitCursor;
         Vmomi.AuthorizationManager.Role role = mRoleListControl.SelectedRole;

         // A null role is still passed through so the usage control is reset, and the usage text
         // is then cleared.
         mRoleUsageControl.SetRole( role, mVimContext.Service );
         if( role != null )
         {
            mRoleUsageControl.UsageText = String.Format( VpxClient.Common.Localization.Resource.GetString("Admin.RolesView.Usage_C"), role.Info.Label );
         }
         else
         {
            mRoleUsageControl.UsageText = "";
         }
         this.Cursor = Cursors.Arrow;

      }

      //Refresh 1: get the system roles

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // The first context triggers the refresh that creates the role-list filter.
         RefreshManagedObjectRelatedData();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // The multi-service note is updated and the filter is created before the base refresh
         // runs.
         ShowHideNotes();

         Vmomi.ServiceInstanceContent svcContent = VimContext.Service.ServiceInstanceContent;
         Vmomi.AuthorizationManager am = svcContent.AuthorizationManager;
         // Watches the RoleList property; its changes arrive in OnUpdates.
         CreateFilter( am, VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.RoleList);

         //Do this second
         base.RefreshManagedObjectRelatedData();
      }

      //Refresh 2: repopulate the system roles
      protected override void OnUpdates( Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates )
      {
         foreach( Vmomi.Core.PropertyCollector.FilterUpdate updates in fUpdates )
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = updates.ObjectSet;
            foreach( Vmomi.Core.PropertyCollector.ObjectUpdate change in objUpdates)
            {
               VpxDebug.Assert(change != null);
               if( change.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.enter || change.Kind_ == Vmomi.Core.PropertyCollector.ObjectUpdate.Kind.modify )
               {
                  // Assumes the first change carries the full role array, which replaces the
                  // list's contents.
                  Vmomi.AuthorizationManager.RoleArray roleArray = (Vmomi.AuthorizationManager.RoleArray)change.ChangeSet[0].Val;

                  // The selected label is saved before FillRoleList replaces the items, because
                  // only the label survives the refill.
                  string  selectedRole = null;
                  if( mRoleListControl.SelectedRole != null )
                  {
                     selectedRole = mRoleListControl.SelectedRole.Info.Label;
                  }

                  mRoleListControl.FillRoleList( roleArray, mVimContext.Service);

                  // Selection priority is the newly added role's name, then the previous label,
                  // then the first role. The notice is cleared so it is applied only once.
                  if( newRoleAddedArgs != null )
                  {
                     mRoleListControl.SelectRole( newRoleAddedArgs.NewRoleName );

                     if( newRoleAddedArgs.IsClonedRole)
                     {
                        // We need to bring up the edit box directly after creation. (240043)
                        this.mRoleListControl.RolesList.CreateTextBox( this.mRoleListControl.RolesList.SelectedItems[0], 0 );
                     }

                     newRoleAddedArgs = null;
                  }
                  else if( selectedRole != null )
                  {
                     mRoleListControl.SelectRole( selectedRole );
                  }
                  else
                  {
                     mRoleListControl.SelectFirstRole();
                  }

                  // The selected role should only be null if all roles are deleted or renamed.  We want to make sure to
                  // show the newly selected users/privs.  PR 249616  The pages shouldn't have changed from the first update.
                  if( mRoleListControl.SelectedRole == null)
                  {
                     // When nothing could be selected, the usage display is still refreshed so it
                     // shows no role.
                     ShowSelectedRole();
                  }

                  if( SelectedRoleChanged != null )
                  {
                     // Raised with null EventArgs after every enter or modify update, whether or
                     // not the selection actually changed.
                     SelectedRoleChanged( this, null );
                  }
               }
            }
         }
      }

      public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // ListView.Focused turns out to be buggy. The [Remove] command execuion depends on it,
         // but there is no way to figure the focus reliably and easily. So it is better to ignore it
         if( ignoreFocus || this.mRoleListControl.RolesList.Focused )
         {
            // Without ignoreFocus the selection is returned only while the list has focus;
            // otherwise the result is null.
            return this.mRoleListControl.RolesList.GetSelection();
         }
         else
         {
            return null;
         }
      }

      public override bool DoRename()
      {
         return this.mRoleListControl.RolesList.DoRename();
      }

      public override bool DoRemove()
      {
         return this.mRoleListControl.RolesList.DoDelete();
      }

      private void ShowHideNotes()
      {
         // Display multi-vc notes if necessary
         VmomiSupport.MultiServiceGroup serviceGroup = VmomiSupport.ServiceManager.MultiServiceGroupFor(mVimContext.Service);
         // The note panel is visible only when more than one service takes part in the service
         // group.
         if( serviceGroup.ParticipatingServices.Length > 1)
         {
            mMultiVcNotePanel.Visible = true;
         }
         else
         {
            mMultiVcNotePanel.Visible = false;
         }
      }

      /// <summary>
      /// Raised on each list selection change and after each role-list update.
      /// </summary>
      public event EventHandler SelectedRoleChanged;


      private EvteTo.CustomControls.ViewIDObject viewIDObject1;
      private RoleListControl mRoleListControl;
      private System.Windows.Forms.Splitter splitter1;
      private RoleUsageControl mRoleUsageControl;
      private AdminPropView mParent;
      private System.Windows.Forms.Panel mRolesPanel;
      private System.Windows.Forms.Label mMultiVcNote;
      private System.Windows.Forms.Panel mMultiVcNotePanel;
      private System.Windows.Forms.PictureBox mMultiVcIcon;
      private VpxClient.Common.UICommands.NewRoleAddedEventArgs newRoleAddedArgs;

   }
}
