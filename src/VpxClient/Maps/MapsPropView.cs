/*
 * Hosts a maps view that pairs a checkbox inventory tree with a graph manager, under a toolbar
 * docked along the top. Assigning a new context rebuilds the tree from the service inventory and
 * binds the graph manager to it. After that, checking or unchecking a tree node is passed to the
 * graph manager as an add or remove of the matching managed object, and a tree refresh redraws the
 * current map. Init must run once before use: it initializes the toolbar, the tree and the graph
 * manager, docks them in a set order and registers the tree and the graph manager as child views.
 */
namespace VpxClient.Maps
{
   using System.Collections;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Data;
   using System.Drawing;
   using System.Drawing.Imaging;
   using System.Windows.Forms;
   using System.Text;
   using EvteTo.CustomControls;

   using VpxClient.Common;
   using VpxClientCommon;

   using VpxClientGraphics.Maps;

   using QuabeVia;

   /// <summary>
   /// Summary description for MapsPropView.
   /// </summary>
   public class MapsPropView : ViewData
   {
      MapsToolbar mToolbar;
      GraphManagerView mGraphManager;
      private CheckboxNavView m_navView;

      private System.ComponentModel.Container components;

      /// <summary>
      /// Each read builds and returns a new spec with nothing set on it.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();

            return spec;
         }
      }

      /// <summary>
      /// InitializeComponent runs first, so Name is already "MapsPropView" and the tree is renamed
      /// "MapsPropView.CheckboxNavView". Both tree handlers are wired here, before any context
      /// arrives.
      /// </summary>
      public MapsPropView()
      {
         InitializeComponent();
         ViewID = ViewID.Maps;
         // The toolbar reaches CurrentMap through this parent when its print or export button is
         // clicked, so this call must come before any click.
         this.mToolbar.SetParent(this);

         m_navView.ShowDomainSelector = false;
         m_navView.Name = this.Name + "." + m_navView.GetType().Name;
         m_navView.NodeCheckStateChanged += new CheckboxNavView.CheckStateChanged(OnNavViewNodeCheckStateChanged);
         m_navView.RefreshTreeEvent += new CheckboxNavView.RefreshTreeEv(OnNavViewTreeRefresh);
      }

      public CheckboxNavView NavView
      {
         get
         {
            return m_navView;
         }
      }
      /// <summary>
      /// Delegates to the graph manager, whose CurrentMap InitializeComponent sets to null.
      /// </summary>
      public InventoryMapView CurrentMap
      {
         get
         {
            return mGraphManager.CurrentMap;
         }
      }
      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      { 
         get
         {
            return base.VimContext;
         }
         // Null values, values without a service, and values equivalent to the current context all
         // return early, so assigning the same context again does not rebuild the tree.
         set
         {                        
            if( value == null || value.Service == null )
               return;

            if( VpxClientCommon.NavView.AreEquivalent( base.VimContext, value ) == true )
               return;

            // Listeners stay detached while the tree is cleared and refilled, and are attached
            // again only after the graph manager has been bound to the rebuilt tree.
            m_navView.DetachChangeListeners();

            // Hold on to our VimContext
            base.VimContext = value;
    
            // First let the view's init add all entities to the nav tree
            m_navView.Initialize();
            m_navView.Clear();
            m_navView.AddInventory( mVimContext.Service.Inventory );

            this.mGraphManager.InitManager(m_navView);

            m_navView.AttachChangeListeners();
         }
      }

      /// <summary>
      /// The main form is the top-level control cast with "as", so it is null when that control is
      /// not a Form.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();

         Init(TopLevelControl as Form, this.Parent, 0);
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         // The Initialized guard keeps a repeated call from adding the child controls and views a
         // second time.
         if (!Initialized)
         {
            // First call the base class
            base.Init(main, parent, styleEx);

            // Then init the toolbar
            mToolbar.Init(null, this, 0);

            m_navView.HasBorder = true;
            m_navView.ViewType = ViewType.ViewDependant;
            m_navView.Init( main, this, 6176L );

            m_navView.PostInit();
            m_navView.m_splitter.BackColor = SystemColors.Control;

            // Set toolbar to dock along the top of the window
            mToolbar.Dock = DockStyle.Top;

            // Replaces the Static view type that InitializeComponent gave the graph manager.
            mGraphManager.ViewType = ViewType.ViewDependant;
            this.mGraphManager.Init(main, this, 513L);
            this.mGraphManager.PostInit();

            // Add all controls child views owns to the control list.  Since we're a 
            // docking style view, they will be sized based on the order placed in this list
            this.Controls.AddRange(new Control[]{
                                                    this.mGraphManager,

                                                    // Use the nav view's splitter to separate the inventory tree on the left
                                                    // from the right hand docking side
                                                    m_navView.m_splitter,

                                                    m_navView,
                                                    mToolbar,
                                                }
            );

            // Notify ourselves that our child views are here
            Views.Add(m_navView);
            Views.Add(this.mGraphManager);

            // Runs once, inside the guard, after both child views are registered.
            PostInit();
         }
      }

      /// <summary>
      /// PostInitEx runs only after the base PostInit has returned.
      /// </summary>
      public override void PostInit()
      {
          // We're done, call the base and return
          base.PostInit();

         PostInitEx();
      }

      public override void OnFirstActive()
      {
          base.OnFirstActive();
      }

      /// <summary>
      /// The designer container is disposed only when disposing is true; the base Dispose is called
      /// in both cases.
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

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MapsPropView));
         this.m_navView = new CheckboxNavView();
         this.mGraphManager = new VpxClient.Maps.GraphManagerView();
         this.mToolbar = new VpxClient.Maps.MapsToolbar();
         // 
         // m_navView
         // 
         this.m_navView.AccessibleDescription = resources.GetString("m_navView.AccessibleDescription");
         this.m_navView.AccessibleName = resources.GetString("m_navView.AccessibleName");
         this.m_navView.Active = false;
         this.m_navView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_navView.Anchor")));
         this.m_navView.AutoArrangeButtons = false;
         this.m_navView.AutoScroll = ((bool)(resources.GetObject("m_navView.AutoScroll")));
         this.m_navView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_navView.AutoScrollMargin")));
         this.m_navView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_navView.AutoScrollMinSize")));
         this.m_navView.BackColor = System.Drawing.SystemColors.Control;
         this.m_navView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_navView.BackgroundImage")));
         this.m_navView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_navView.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.m_navView.BottomSeparator = false;
         this.m_navView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.m_navView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.m_navView.CanHideToolbar = true;
         this.m_navView.CanShowButtonsTextOptions = true;
         this.m_navView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_navView.Dock")));
         this.m_navView.Enabled = ((bool)(resources.GetObject("m_navView.Enabled")));
         this.m_navView.Font = ((System.Drawing.Font)(resources.GetObject("m_navView.Font")));
         this.m_navView.GapBetweenButtons = 4;
         this.m_navView.HasBorder = true;
         this.m_navView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_navView.ImeMode")));
         this.m_navView.LeftSeparator = false;
         this.m_navView.Location = ((System.Drawing.Point)(resources.GetObject("m_navView.Location")));
         this.m_navView.Name = "m_navView";
         this.m_navView.RightSeparator = false;
         this.m_navView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_navView.RightToLeft")));
         this.m_navView.SelectedObject = null;
         this.m_navView.SelectionOnlyMode = true;
         this.m_navView.Size = ((System.Drawing.Size)(resources.GetObject("m_navView.Size")));
         this.m_navView.SlidingBtnText = "";
         this.m_navView.StyleEx = ((long)(0));
         this.m_navView.TabIndex = ((int)(resources.GetObject("m_navView.TabIndex")));
         this.m_navView.TabStyleButtons = false;
         this.m_navView.TopSeparator = false;
         this.m_navView.TreeStyle = VpxClientCommon.TreeStyles.SelectionOnly;
         this.m_navView.ViewID = EvteTo.CustomControls.ViewID.Undefined;
         this.m_navView.ViewType = EvteTo.CustomControls.ViewType.ViewDependant;
         this.m_navView.Visible = ((bool)(resources.GetObject("m_navView.Visible")));
         // 
         // mGraphManager
         // 
         this.mGraphManager.AccessibleDescription = resources.GetString("mGraphManager.AccessibleDescription");
         this.mGraphManager.AccessibleName = resources.GetString("mGraphManager.AccessibleName");
         this.mGraphManager.Active = false;
         this.mGraphManager.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGraphManager.Anchor")));
         this.mGraphManager.AutoArrangeButtons = true;
         this.mGraphManager.AutoScroll = ((bool)(resources.GetObject("mGraphManager.AutoScroll")));
         this.mGraphManager.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mGraphManager.AutoScrollMargin")));
         this.mGraphManager.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mGraphManager.AutoScrollMinSize")));
         this.mGraphManager.BackColor = System.Drawing.Color.White;
         this.mGraphManager.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGraphManager.BackgroundImage")));
         this.mGraphManager.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mGraphManager.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mGraphManager.BottomSeparator = false;
         this.mGraphManager.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mGraphManager.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.mGraphManager.CanHideToolbar = true;
         this.mGraphManager.CanShowButtonsTextOptions = true;
         this.mGraphManager.CurrentMap = null;
         this.mGraphManager.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGraphManager.Dock")));
         this.mGraphManager.Enabled = ((bool)(resources.GetObject("mGraphManager.Enabled")));
         this.mGraphManager.Font = ((System.Drawing.Font)(resources.GetObject("mGraphManager.Font")));
         this.mGraphManager.GapBetweenButtons = 4;
         this.mGraphManager.HasBorder = false;
         this.mGraphManager.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGraphManager.ImeMode")));
         this.mGraphManager.LeftSeparator = false;
         this.mGraphManager.Location = ((System.Drawing.Point)(resources.GetObject("mGraphManager.Location")));
         this.mGraphManager.Name = "mGraphManager";
         this.mGraphManager.RightSeparator = false;
         this.mGraphManager.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGraphManager.RightToLeft")));
         this.mGraphManager.Size = ((System.Drawing.Size)(resources.GetObject("mGraphManager.Size")));
         this.mGraphManager.SlidingBtnText = "";
         this.mGraphManager.StyleEx = ((long)(0));
         this.mGraphManager.TabIndex = ((int)(resources.GetObject("mGraphManager.TabIndex")));
         this.mGraphManager.TabStyleButtons = false;
         this.mGraphManager.TopSeparator = false;
         this.mGraphManager.ViewID = EvteTo.CustomControls.ViewID.Undefined;
         this.mGraphManager.ViewType = EvteTo.CustomControls.ViewType.Static;
         this.mGraphManager.Visible = ((bool)(resources.GetObject("mGraphManager.Visible")));
         // 
         // mToolbar
         // 
         this.mToolbar.AccessibleDescription = resources.GetString("mToolbar.AccessibleDescription");
         this.mToolbar.AccessibleName = resources.GetString("mToolbar.AccessibleName");
         this.mToolbar.Active = false;
         this.mToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mToolbar.Anchor")));
         this.mToolbar.AutoArrangeButtons = true;
         this.mToolbar.AutoScroll = ((bool)(resources.GetObject("mToolbar.AutoScroll")));
         this.mToolbar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mToolbar.AutoScrollMargin")));
         this.mToolbar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mToolbar.AutoScrollMinSize")));
         this.mToolbar.AutoSizeToFitWidth = true;
         this.mToolbar.BackColor = System.Drawing.SystemColors.Control;
         this.mToolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mToolbar.BackgroundImage")));
         this.mToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mToolbar.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mToolbar.BottomSeparator = false;
         this.mToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 0);
         this.mToolbar.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnRight;
         this.mToolbar.CanHideToolbar = true;
         this.mToolbar.CanShowButtonsTextOptions = true;
         this.mToolbar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mToolbar.Dock")));
         this.mToolbar.Enabled = ((bool)(resources.GetObject("mToolbar.Enabled")));
         this.mToolbar.Font = ((System.Drawing.Font)(resources.GetObject("mToolbar.Font")));
         this.mToolbar.GapBetweenButtons = 6;
         this.mToolbar.HasBorder = false;
         this.mToolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mToolbar.ImeMode")));
         this.mToolbar.LeftSeparator = false;
         this.mToolbar.Location = ((System.Drawing.Point)(resources.GetObject("mToolbar.Location")));
         this.mToolbar.Name = "mToolbar";
         this.mToolbar.RightSeparator = false;
         this.mToolbar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mToolbar.RightToLeft")));
         this.mToolbar.Size = ((System.Drawing.Size)(resources.GetObject("mToolbar.Size")));
         this.mToolbar.SlidingBtnText = "";
         this.mToolbar.StyleEx = ((long)(0));
         this.mToolbar.TabIndex = ((int)(resources.GetObject("mToolbar.TabIndex")));
         this.mToolbar.TabStyleButtons = false;
         this.mToolbar.TopSeparator = false;
         this.mToolbar.ViewID = EvteTo.CustomControls.ViewID.Undefined;
         this.mToolbar.ViewType = EvteTo.CustomControls.ViewType.Toolbar;
         this.mToolbar.Visible = ((bool)(resources.GetObject("mToolbar.Visible")));
         // 
         // $this
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Control;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "MapsPropView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.TabStyleButtons = false;
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewType = ViewType.ViewDependant;
      }
      #endregion

      /// <summary>
      /// Climbs the parent chain recursively and returns true at the first ancestor whose state is
      /// Checked. A root node, or a chain with no Checked ancestor, gives false. For example, with
      /// a grandparent that is Checked and a parent that is not, the first call tests the parent
      /// and gets false, then recurses and returns true at the grandparent.
      /// </summary>
      private bool AnyAncestorChecked(TreeNode node)
      {
         if (node.Parent == null)
         {
            return false;
         }
         else
         {
            if (m_navView.NavTree.GetCheckBoxStateEx(node.Parent) == TreeViewEx.CheckBoxStateEx.Checked)
               return true;
            else
               return AnyAncestorChecked(node.Parent);
         }
      }

      /// <summary>
      /// Tests only the immediate parent. A root node gives false, and any state other than Checked
      /// counts as unchecked.
      /// </summary>
      private bool IsParentChecked(TreeNode node)
      {
         if (node.Parent == null)
         {
            return false;
         }
         else
         {
            return m_navView.NavTree.GetCheckBoxStateEx(node.Parent) == TreeViewEx.CheckBoxStateEx.Checked;
         }
      }

      /// <summary>
      /// Handles only the first key the dictionary enumerates and ignores any other entries.
      /// </summary>
      private void OnNavViewNodeCheckStateChanged(object sender, Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx> checkedNodes)
      {
         if (checkedNodes != null && checkedNodes.Count > 0)
         {
            TreeNode keyNode = null;
            foreach (TreeNode node in checkedNodes.Keys)
            {
               keyNode = node;
               break;
            }//foreach

            TreeViewEx.CheckBoxStateEx checkBoxStat = checkedNodes[keyNode];
            // Non-selectable nodes, and nodes that map to no managed object, return without
            // touching the graph.
            if (NavViewUtils.IsNonSelectableNode(keyNode))
            {
               return;
            }

            ManagedObject mo = NavViewUtils.ToManagedObject(keyNode);
            if (mo == null)
            {
               return;
            }
            bool anyAncestorChecked = this.AnyAncestorChecked(keyNode);
            bool isParentChecked = this.IsParentChecked(keyNode);
            // Checked adds and Unchecked removes. Any other state makes no call. Both ancestor
            // flags are passed along unchanged in either case.
            if (checkBoxStat == TreeViewEx.CheckBoxStateEx.Checked)
            {
               mGraphManager.AddRemoveEntity(mo, true, anyAncestorChecked, isParentChecked);
            }
            else if (checkBoxStat == TreeViewEx.CheckBoxStateEx.Unchecked)
            {
               mGraphManager.AddRemoveEntity(mo, false, anyAncestorChecked, isParentChecked);
            }
         }
      }//OnNavViewNodeCheckStateChanged
            
      /// <summary>
      /// Re-arranges the buttons after the toolbar's visibility has changed.
      /// </summary>
      private void DoResetDockPadding()
      {
         if (mToolbar != null)
         {
            DoAutoArrangeButtons();
         }
      }

      /// <summary>
      /// Falls back to the base answer only when there is no toolbar.
      /// </summary>
      public override bool ToolbarVisible()
      {
         if (mToolbar != null)
         {
            return mToolbar.Visible;
         }
         else
         {
            return base.ToolbarVisible();
         }
      }

      /// <summary>
      /// Each call flips the toolbar's visibility and then re-arranges the buttons. With no toolbar
      /// the call does nothing.
      /// </summary>
      public override void ShowToolbar()
      {
         if (mToolbar != null)
         {
            mToolbar.Visible = !mToolbar.Visible;
            DoResetDockPadding();
         }
      }

      /// <summary>
      /// Handler for the tree's RefreshTreeEvent, which the constructor wires up.
      /// </summary>
      void OnNavViewTreeRefresh()
      {
         this.mGraphManager.RefreshCurrentMap();
      }

      /// <summary>
      /// The tree is refreshed before the base control refresh.
      /// </summary>
      public override void Refresh()
      {
         m_navView.RefreshTree();
         base.Refresh();
      }

      /// <summary>
      /// The selection is taken from the tree, with focus handling passed through.
      /// </summary>
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
          return m_navView.GetCurrSelectionObject(ignoreFocus);
      }
   }
}
