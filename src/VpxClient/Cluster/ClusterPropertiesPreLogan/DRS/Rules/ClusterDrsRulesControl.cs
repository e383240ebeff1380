/*
 * A Windows Forms control that shows the DRS rules held by an attached rules editor in a
 * DrsRulesView, with buttons and context menus to add, edit, remove and show details of rules and
 * their machines. A caller must call Attach before the control loads, because OnLoad fills the
 * view from the editor's rule collection. Every selection change runs UpdateButtons, which reads
 * the selected rule and machine pair, enables the buttons to match and picks the view's context
 * menu. Add and edit dialogs open modally, and afterwards the view is rebuilt with a rule
 * reselected. InitDialog is a separate helper that runs a callback once, on a form's first
 * activation.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   /// <summary>
   /// Runs a callback on the first Activated event of a form. Hookup keeps no reference to the new
   /// instance; the form's event subscription keeps it reachable until it removes its own handler.
   /// </summary>
   class InitDialog
   {
      private EventHandler        mOnInitDialog;
      private Form                mForm;
      /// <summary>
      /// Cleared on the first activation even when no callback is set, so later activations never
      /// call anything.
      /// </summary>
      private bool                mFirstTimeActivated = true;

      public InitDialog(Form form, EventHandler onInitDialog)
      {
         mForm         = form;
         mOnInitDialog = onInitDialog;
         form.Activated += new EventHandler(this.form_Activated);
      }

      public static void Hookup(Form form, EventHandler onInitDialog)
      {
         new InitDialog(form, onInitDialog);
      }

      private void form_Activated(object sender, EventArgs e)
      {
         if (mFirstTimeActivated)
         {
            mFirstTimeActivated = false;
            if (mOnInitDialog != null)
            {
               // The callback receives this InitDialog as sender, not the form.
               mOnInitDialog(this, EventArgs.Empty);
               // A new delegate over the same target and method compares equal to the one added in
               // the constructor, so this removes that subscription.
               mForm.Activated -= new EventHandler(this.form_Activated);
               mOnInitDialog = null;
            }
         }
      }
   }

   /// <summary>
   /// Read-only view for the list of rules for a VI3 cluster.
   /// </summary>
   internal class ClusterDrsRulesControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Set once by Attach. It supplies the rules collection and is passed to each edit dialog and
      /// VM table.
      /// </summary>
      private IClusterRulesEditor   mRulesEditor;

      // Required designer variable.
      private System.Windows.Forms.Label staticLabelTitle;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.Button mButtonEdit;
      private System.Windows.Forms.Button mButtonRemove;
      private DrsRulesView mDrsRulesView;
      private System.Windows.Forms.Button mButtonDetails;
      private System.Windows.Forms.ContextMenu mContextMenuForRule;
      private System.Windows.Forms.ContextMenu mContextMenuForMachine;
      private System.Windows.Forms.MenuItem menuItem7;
      private System.Windows.Forms.MenuItem menuItem8;
      private System.Windows.Forms.MenuItem mMenuItemVmRemove;
      private System.Windows.Forms.MenuItem mMenuItemMachineDetails;
      private System.Windows.Forms.MenuItem mMenuItemAddVm;
      private System.Windows.Forms.MenuItem mMenuItemRuleRemove;
      private System.Windows.Forms.MenuItem mMenuItemRuleEdit;
      private System.Windows.Forms.MenuItem mMenuItemRuleDetails;
      private System.ComponentModel.Container components = null;

      private const int UNCHECKED_IMAGE_INDEX = 0;
      private const int CHECKED_IMAGE_INDEX   = 1;

      public ClusterDrsRulesControl() : base()
      {
         // Required by the designer for designing the form.
         InitializeComponent();
         InitializeSelf();
      }

      private void InitializeSelf()
      {
         mDrsRulesView.SelectionChanged += new System.EventHandler(this.mDrsRulesView_SelectionChanged);
      }

      /// <summary>
      /// Must be called once, with a non-null editor, before the control loads; the asserts check
      /// both conditions.
      /// </summary>
      public void Attach(IClusterRulesEditor rulesEditor)
      {
         VpxDebug.Assert(false == (null == rulesEditor));
         VpxDebug.Assert(null == mRulesEditor);   // This is a first-time attach...mustn't already be attached.
         mRulesEditor = rulesEditor;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // A null rule makes UpdateAllViews select the first node.
         UpdateAllViews(null);
         VpxDebug.Assert(!(null == mRulesEditor));
      }

      /// <summary>
      /// Rebuilds the whole view from the editor's current collection. It then selects the given
      /// rule, or the first node when rule is null, and ends with UpdateButtons so the buttons
      /// match the new selection.
      /// </summary>
      private void UpdateAllViews(DrsRule rule)
      {
         System.Collections.ICollection col = mRulesEditor.DrsRulesCollection;
         mDrsRulesView.Populate(col);
         if (rule == null)
         {
            // Select the first node
            mDrsRulesView.SelectFirstNode();
         }
         else
         {
            // Select the rule
            mDrsRulesView.SelectDrsRule(rule);
         }
         UpdateButtons();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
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

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClusterDrsRulesControl));
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.mContextMenuForMachine = new System.Windows.Forms.ContextMenu();
            this.mMenuItemVmRemove = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.mMenuItemMachineDetails = new System.Windows.Forms.MenuItem();
            this.mButtonAdd = new System.Windows.Forms.Button();
            this.mButtonEdit = new System.Windows.Forms.Button();
            this.mButtonRemove = new System.Windows.Forms.Button();
            this.mDrsRulesView = new DrsRulesView();
            this.mButtonDetails = new System.Windows.Forms.Button();
            this.mContextMenuForRule = new System.Windows.Forms.ContextMenu();
            this.mMenuItemAddVm = new System.Windows.Forms.MenuItem();
            this.mMenuItemRuleRemove = new System.Windows.Forms.MenuItem();
            this.mMenuItemRuleEdit = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.mMenuItemRuleDetails = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // staticLabelTitle
            // 
            this.staticLabelTitle.AccessibleDescription = resources.GetString("staticLabelTitle.AccessibleDescription");
            this.staticLabelTitle.AccessibleName = resources.GetString("staticLabelTitle.AccessibleName");
            this.staticLabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelTitle.Anchor")));
            this.staticLabelTitle.AutoSize = ((bool)(resources.GetObject("staticLabelTitle.AutoSize")));
            this.staticLabelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelTitle.Dock")));
            this.staticLabelTitle.Enabled = ((bool)(resources.GetObject("staticLabelTitle.Enabled")));
            this.staticLabelTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelTitle.Font")));
            this.staticLabelTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelTitle.Image")));
            this.staticLabelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.ImageAlign")));
            this.staticLabelTitle.ImageIndex = ((int)(resources.GetObject("staticLabelTitle.ImageIndex")));
            this.staticLabelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelTitle.ImeMode")));
            this.staticLabelTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelTitle.Location")));
            this.staticLabelTitle.Name = "staticLabelTitle";
            this.staticLabelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelTitle.RightToLeft")));
            this.staticLabelTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelTitle.Size")));
            this.staticLabelTitle.TabIndex = ((int)(resources.GetObject("staticLabelTitle.TabIndex")));
            this.staticLabelTitle.Text = resources.GetString("staticLabelTitle.Text");
            this.staticLabelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.TextAlign")));
            this.staticLabelTitle.Visible = ((bool)(resources.GetObject("staticLabelTitle.Visible")));
            // 
            // mContextMenuForMachine
            // 
            this.mContextMenuForMachine.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mMenuItemVmRemove,
            this.menuItem7,
            this.mMenuItemMachineDetails});
            this.mContextMenuForMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mContextMenuForMachine.RightToLeft")));
            // 
            // mMenuItemVmRemove
            // 
            this.mMenuItemVmRemove.Enabled = ((bool)(resources.GetObject("mMenuItemVmRemove.Enabled")));
            this.mMenuItemVmRemove.Index = 0;
            this.mMenuItemVmRemove.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemVmRemove.Shortcut")));
            this.mMenuItemVmRemove.ShowShortcut = ((bool)(resources.GetObject("mMenuItemVmRemove.ShowShortcut")));
            this.mMenuItemVmRemove.Text = resources.GetString("mMenuItemVmRemove.Text");
            this.mMenuItemVmRemove.Visible = ((bool)(resources.GetObject("mMenuItemVmRemove.Visible")));
            this.mMenuItemVmRemove.Click += new System.EventHandler(this.mMenuItemVmRemove_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Enabled = ((bool)(resources.GetObject("menuItem7.Enabled")));
            this.menuItem7.Index = 1;
            this.menuItem7.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem7.Shortcut")));
            this.menuItem7.ShowShortcut = ((bool)(resources.GetObject("menuItem7.ShowShortcut")));
            this.menuItem7.Text = resources.GetString("menuItem7.Text");
            this.menuItem7.Visible = ((bool)(resources.GetObject("menuItem7.Visible")));
            // 
            // mMenuItemMachineDetails
            // 
            this.mMenuItemMachineDetails.Enabled = ((bool)(resources.GetObject("mMenuItemMachineDetails.Enabled")));
            this.mMenuItemMachineDetails.Index = 2;
            this.mMenuItemMachineDetails.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemMachineDetails.Shortcut")));
            this.mMenuItemMachineDetails.ShowShortcut = ((bool)(resources.GetObject("mMenuItemMachineDetails.ShowShortcut")));
            this.mMenuItemMachineDetails.Text = resources.GetString("mMenuItemMachineDetails.Text");
            this.mMenuItemMachineDetails.Visible = ((bool)(resources.GetObject("mMenuItemMachineDetails.Visible")));
            this.mMenuItemMachineDetails.Click += new System.EventHandler(this.mMenuItemMachineDetails_Click);
            // 
            // mButtonAdd
            // 
            this.mButtonAdd.AccessibleDescription = resources.GetString("mButtonAdd.AccessibleDescription");
            this.mButtonAdd.AccessibleName = resources.GetString("mButtonAdd.AccessibleName");
            this.mButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonAdd.Anchor")));
            this.mButtonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.BackgroundImage")));
            this.mButtonAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonAdd.Dock")));
            this.mButtonAdd.Enabled = ((bool)(resources.GetObject("mButtonAdd.Enabled")));
            this.mButtonAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonAdd.FlatStyle")));
            this.mButtonAdd.Font = ((System.Drawing.Font)(resources.GetObject("mButtonAdd.Font")));
            this.mButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.Image")));
            this.mButtonAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.ImageAlign")));
            this.mButtonAdd.ImageIndex = ((int)(resources.GetObject("mButtonAdd.ImageIndex")));
            this.mButtonAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonAdd.ImeMode")));
            this.mButtonAdd.Location = ((System.Drawing.Point)(resources.GetObject("mButtonAdd.Location")));
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonAdd.RightToLeft")));
            this.mButtonAdd.Size = ((System.Drawing.Size)(resources.GetObject("mButtonAdd.Size")));
            this.mButtonAdd.TabIndex = ((int)(resources.GetObject("mButtonAdd.TabIndex")));
            this.mButtonAdd.Text = resources.GetString("mButtonAdd.Text");
            this.mButtonAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.TextAlign")));
            this.mButtonAdd.Visible = ((bool)(resources.GetObject("mButtonAdd.Visible")));
            this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
            // 
            // mButtonEdit
            // 
            this.mButtonEdit.AccessibleDescription = resources.GetString("mButtonEdit.AccessibleDescription");
            this.mButtonEdit.AccessibleName = resources.GetString("mButtonEdit.AccessibleName");
            this.mButtonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonEdit.Anchor")));
            this.mButtonEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonEdit.BackgroundImage")));
            this.mButtonEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonEdit.Dock")));
            this.mButtonEdit.Enabled = ((bool)(resources.GetObject("mButtonEdit.Enabled")));
            this.mButtonEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonEdit.FlatStyle")));
            this.mButtonEdit.Font = ((System.Drawing.Font)(resources.GetObject("mButtonEdit.Font")));
            this.mButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("mButtonEdit.Image")));
            this.mButtonEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonEdit.ImageAlign")));
            this.mButtonEdit.ImageIndex = ((int)(resources.GetObject("mButtonEdit.ImageIndex")));
            this.mButtonEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonEdit.ImeMode")));
            this.mButtonEdit.Location = ((System.Drawing.Point)(resources.GetObject("mButtonEdit.Location")));
            this.mButtonEdit.Name = "mButtonEdit";
            this.mButtonEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonEdit.RightToLeft")));
            this.mButtonEdit.Size = ((System.Drawing.Size)(resources.GetObject("mButtonEdit.Size")));
            this.mButtonEdit.TabIndex = ((int)(resources.GetObject("mButtonEdit.TabIndex")));
            this.mButtonEdit.Text = resources.GetString("mButtonEdit.Text");
            this.mButtonEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonEdit.TextAlign")));
            this.mButtonEdit.Visible = ((bool)(resources.GetObject("mButtonEdit.Visible")));
            this.mButtonEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
            // 
            // mButtonRemove
            // 
            this.mButtonRemove.AccessibleDescription = resources.GetString("mButtonRemove.AccessibleDescription");
            this.mButtonRemove.AccessibleName = resources.GetString("mButtonRemove.AccessibleName");
            this.mButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonRemove.Anchor")));
            this.mButtonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.BackgroundImage")));
            this.mButtonRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonRemove.Dock")));
            this.mButtonRemove.Enabled = ((bool)(resources.GetObject("mButtonRemove.Enabled")));
            this.mButtonRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonRemove.FlatStyle")));
            this.mButtonRemove.Font = ((System.Drawing.Font)(resources.GetObject("mButtonRemove.Font")));
            this.mButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.Image")));
            this.mButtonRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.ImageAlign")));
            this.mButtonRemove.ImageIndex = ((int)(resources.GetObject("mButtonRemove.ImageIndex")));
            this.mButtonRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonRemove.ImeMode")));
            this.mButtonRemove.Location = ((System.Drawing.Point)(resources.GetObject("mButtonRemove.Location")));
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonRemove.RightToLeft")));
            this.mButtonRemove.Size = ((System.Drawing.Size)(resources.GetObject("mButtonRemove.Size")));
            this.mButtonRemove.TabIndex = ((int)(resources.GetObject("mButtonRemove.TabIndex")));
            this.mButtonRemove.Text = resources.GetString("mButtonRemove.Text");
            this.mButtonRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.TextAlign")));
            this.mButtonRemove.Visible = ((bool)(resources.GetObject("mButtonRemove.Visible")));
            this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
            // 
            // mDrsRulesView
            // 
            this.mDrsRulesView.AccessibleDescription = resources.GetString("mDrsRulesView.AccessibleDescription");
            this.mDrsRulesView.AccessibleName = resources.GetString("mDrsRulesView.AccessibleName");
            this.mDrsRulesView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDrsRulesView.Anchor")));
            this.mDrsRulesView.AutoScroll = ((bool)(resources.GetObject("mDrsRulesView.AutoScroll")));
            this.mDrsRulesView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mDrsRulesView.AutoScrollMargin")));
            this.mDrsRulesView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mDrsRulesView.AutoScrollMinSize")));
            this.mDrsRulesView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDrsRulesView.BackgroundImage")));
            this.mDrsRulesView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDrsRulesView.Dock")));
            this.mDrsRulesView.Enabled = ((bool)(resources.GetObject("mDrsRulesView.Enabled")));
            this.mDrsRulesView.Font = ((System.Drawing.Font)(resources.GetObject("mDrsRulesView.Font")));
            this.mDrsRulesView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDrsRulesView.ImeMode")));
            this.mDrsRulesView.Location = ((System.Drawing.Point)(resources.GetObject("mDrsRulesView.Location")));
            this.mDrsRulesView.Name = "mDrsRulesView";
            this.mDrsRulesView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDrsRulesView.RightToLeft")));
            this.mDrsRulesView.Size = ((System.Drawing.Size)(resources.GetObject("mDrsRulesView.Size")));
            this.mDrsRulesView.TabIndex = ((int)(resources.GetObject("mDrsRulesView.TabIndex")));
            this.mDrsRulesView.Visible = ((bool)(resources.GetObject("mDrsRulesView.Visible")));
            // 
            // mButtonDetails
            // 
            this.mButtonDetails.AccessibleDescription = resources.GetString("mButtonDetails.AccessibleDescription");
            this.mButtonDetails.AccessibleName = resources.GetString("mButtonDetails.AccessibleName");
            this.mButtonDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonDetails.Anchor")));
            this.mButtonDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonDetails.BackgroundImage")));
            this.mButtonDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonDetails.Dock")));
            this.mButtonDetails.Enabled = ((bool)(resources.GetObject("mButtonDetails.Enabled")));
            this.mButtonDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonDetails.FlatStyle")));
            this.mButtonDetails.Font = ((System.Drawing.Font)(resources.GetObject("mButtonDetails.Font")));
            this.mButtonDetails.Image = ((System.Drawing.Image)(resources.GetObject("mButtonDetails.Image")));
            this.mButtonDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonDetails.ImageAlign")));
            this.mButtonDetails.ImageIndex = ((int)(resources.GetObject("mButtonDetails.ImageIndex")));
            this.mButtonDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonDetails.ImeMode")));
            this.mButtonDetails.Location = ((System.Drawing.Point)(resources.GetObject("mButtonDetails.Location")));
            this.mButtonDetails.Name = "mButtonDetails";
            this.mButtonDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonDetails.RightToLeft")));
            this.mButtonDetails.Size = ((System.Drawing.Size)(resources.GetObject("mButtonDetails.Size")));
            this.mButtonDetails.TabIndex = ((int)(resources.GetObject("mButtonDetails.TabIndex")));
            this.mButtonDetails.Text = resources.GetString("mButtonDetails.Text");
            this.mButtonDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonDetails.TextAlign")));
            this.mButtonDetails.Visible = ((bool)(resources.GetObject("mButtonDetails.Visible")));
            this.mButtonDetails.Click += new System.EventHandler(this.mButtonDetails_Click);
            // 
            // mContextMenuForRule
            // 
            this.mContextMenuForRule.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mMenuItemAddVm,
            this.mMenuItemRuleRemove,
            this.mMenuItemRuleEdit,
            this.menuItem8,
            this.mMenuItemRuleDetails});
            this.mContextMenuForRule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mContextMenuForRule.RightToLeft")));
            // 
            // mMenuItemAddVm
            // 
            this.mMenuItemAddVm.Enabled = ((bool)(resources.GetObject("mMenuItemAddVm.Enabled")));
            this.mMenuItemAddVm.Index = 0;
            this.mMenuItemAddVm.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemAddVm.Shortcut")));
            this.mMenuItemAddVm.ShowShortcut = ((bool)(resources.GetObject("mMenuItemAddVm.ShowShortcut")));
            this.mMenuItemAddVm.Text = resources.GetString("mMenuItemAddVm.Text");
            this.mMenuItemAddVm.Visible = ((bool)(resources.GetObject("mMenuItemAddVm.Visible")));
            this.mMenuItemAddVm.Click += new System.EventHandler(this.mMenuItemAddVm_Click);
            // 
            // mMenuItemRuleRemove
            // 
            this.mMenuItemRuleRemove.Enabled = ((bool)(resources.GetObject("mMenuItemRuleRemove.Enabled")));
            this.mMenuItemRuleRemove.Index = 1;
            this.mMenuItemRuleRemove.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemRuleRemove.Shortcut")));
            this.mMenuItemRuleRemove.ShowShortcut = ((bool)(resources.GetObject("mMenuItemRuleRemove.ShowShortcut")));
            this.mMenuItemRuleRemove.Text = resources.GetString("mMenuItemRuleRemove.Text");
            this.mMenuItemRuleRemove.Visible = ((bool)(resources.GetObject("mMenuItemRuleRemove.Visible")));
            this.mMenuItemRuleRemove.Click += new System.EventHandler(this.mMenuItemRuleRemove_Click);
            // 
            // mMenuItemRuleEdit
            // 
            this.mMenuItemRuleEdit.Enabled = ((bool)(resources.GetObject("mMenuItemRuleEdit.Enabled")));
            this.mMenuItemRuleEdit.Index = 2;
            this.mMenuItemRuleEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemRuleEdit.Shortcut")));
            this.mMenuItemRuleEdit.ShowShortcut = ((bool)(resources.GetObject("mMenuItemRuleEdit.ShowShortcut")));
            this.mMenuItemRuleEdit.Text = resources.GetString("mMenuItemRuleEdit.Text");
            this.mMenuItemRuleEdit.Visible = ((bool)(resources.GetObject("mMenuItemRuleEdit.Visible")));
            this.mMenuItemRuleEdit.Click += new System.EventHandler(this.mMenuItemRuleEdit_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Enabled = ((bool)(resources.GetObject("menuItem8.Enabled")));
            this.menuItem8.Index = 3;
            this.menuItem8.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem8.Shortcut")));
            this.menuItem8.ShowShortcut = ((bool)(resources.GetObject("menuItem8.ShowShortcut")));
            this.menuItem8.Text = resources.GetString("menuItem8.Text");
            this.menuItem8.Visible = ((bool)(resources.GetObject("menuItem8.Visible")));
            // 
            // mMenuItemRuleDetails
            // 
            this.mMenuItemRuleDetails.Enabled = ((bool)(resources.GetObject("mMenuItemRuleDetails.Enabled")));
            this.mMenuItemRuleDetails.Index = 4;
            this.mMenuItemRuleDetails.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mMenuItemRuleDetails.Shortcut")));
            this.mMenuItemRuleDetails.ShowShortcut = ((bool)(resources.GetObject("mMenuItemRuleDetails.ShowShortcut")));
            this.mMenuItemRuleDetails.Text = resources.GetString("mMenuItemRuleDetails.Text");
            this.mMenuItemRuleDetails.Visible = ((bool)(resources.GetObject("mMenuItemRuleDetails.Visible")));
            this.mMenuItemRuleDetails.Click += new System.EventHandler(this.mMenuItemRuleDetails_Click);
            // 
            // ClusterDrsRulesControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mButtonDetails);
            this.Controls.Add(this.mButtonRemove);
            this.Controls.Add(this.mButtonEdit);
            this.Controls.Add(this.mButtonAdd);
            this.Controls.Add(this.staticLabelTitle);
            this.Controls.Add(this.mDrsRulesView);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ClusterDrsRulesControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

      }
      #endregion

      #region Event handling
      private void mButtonAdd_Click(object sender, EventArgs e)
      {
         ShowDialog_AddRule();
         UpdateButtons();
      }

      private void mButtonEdit_Click(object sender, EventArgs e)
      {
         ShowDialog_EditRule();
      }

      private void mButtonRemove_Click(object sender, EventArgs e)
      {
         OnRemoveRule();
      }

      /// <summary>
      /// The view performs the deletion on its own current selection. UpdateButtons then resets the
      /// buttons for whatever is selected afterwards.
      /// </summary>
      private void OnRemoveRule()
      {
         mDrsRulesView.OnDeleteClicked();
         // grey out controls?
         UpdateButtons();
      }

      private void mButtonDetails_Click(object sender, EventArgs e)
      {
         DoShowDetails();
      }

      /// <summary>
      /// Handles three cases: a machine under a rule is selected, only a rule is selected, or
      /// nothing is selected. Each case sets the buttons and the view's context menu together.
      /// </summary>
      private void UpdateButtons()
      {
         DrsRule     drsRule;
         DrsMachine  drsMachine;

         mDrsRulesView.GetSelectedPair(out drsRule, out drsMachine);

         // A selected machine comes paired with its rule, and the rule is used here. For example,
         // a rule with 3 machines enables Remove, but one with 2 disables it. Removal from here
         // can therefore never leave a rule with fewer than two machines.
         if (drsMachine != null)
         {
            // Must be the only menu type with context menu
            mButtonAdd.Enabled      = false;
            mButtonDetails.Enabled  = true;
            mButtonEdit.Enabled     = false;

            // If rule has 2 or less machines, it doesn't make sense
            // to remove one.
            if (drsRule.GetAttachedMachines().Count > 2)
            {
               mMenuItemVmRemove.Enabled = mButtonRemove.Enabled = true;
            }
            else
            {
               mMenuItemVmRemove.Enabled = mButtonRemove.Enabled = false;
            }

            // Right-clicking a machine then offers the machine menu, whose Remove item was just
            // enabled or disabled above.
            mDrsRulesView.ContextMenu = mContextMenuForMachine;
         }
         else
         {
            if (drsRule != null)
            {
               mButtonAdd.Enabled      = true;
               mButtonRemove.Enabled   = true;
               mButtonDetails.Enabled  = true;
               mButtonEdit.Enabled     = true;

               mDrsRulesView.ContextMenu = mContextMenuForRule;
            }
            else
            {
               mButtonAdd.Enabled      = true;
               mButtonDetails.Enabled  = false;
               mButtonEdit.Enabled     = false;
               mButtonRemove.Enabled   = false;
            
               // With nothing selected, right-clicking the view shows no menu.
               mDrsRulesView.ContextMenu = null;
            }
         }
      }

      private void mMenuItemVmRemove_Click(object sender, EventArgs e)
      {
         mDrsRulesView.OnDeleteClicked();
      }

      private void mMenuItemMachineDetails_Click(object sender, EventArgs e)
      {
         DoShowDetails();
      }

      private void mMenuItemAddVm_Click(object sender, EventArgs e)
      {
         // drsrule currently selected, must use this
         DrsRule rule = GetSelectedRule();
         if (rule != null)
         {
            ShowDialog_AddVm(rule);
         }
         // Runs even when no rule is selected or the dialog is cancelled. Rebuilding shows any
         // machines the dialog added and keeps the rule selected.
         UpdateAllViews(rule);
      }

      private void mMenuItemRuleRemove_Click(object sender, EventArgs e)
      {
         OnRemoveRule();
      }

      private void mMenuItemRuleEdit_Click(object sender, EventArgs e)
      {
         ShowDialog_EditRule();
      }

      private void mMenuItemRuleDetails_Click(object sender, EventArgs e)
      {
         DoShowDetails();
      }

      #endregion

      private void ShowDialog_AddRule()
      {
         // Passing a null rule starts a new rule. The list of existing names gives the dialog the
         // names already in use.
         ClusterDrsRuleEditControl dlg = new ClusterDrsRuleEditControl();
         dlg.Attach(mRulesEditor);
         DrsRule     rule    = null;
         dlg.EditRule(rule, BuildExistingNames());
         if (DialogResult.OK == dlg.ShowDialog(this))
         {
            // The new rule comes from the dialog only on OK. On cancel, rule stays null and
            // UpdateAllViews selects the first node.
            rule = dlg.CreateRuleInfo();
         }
         UpdateAllViews(rule);
      }

      private void ShowDialog_EditRule()
      {
         using (ClusterDrsRuleEditControl dlg = new ClusterDrsRuleEditControl())
         {
            dlg.Attach(mRulesEditor);
            DrsRule     rule    = GetSelectedRule();
            dlg.EditRule(rule, BuildExistingNames());
            DialogResult dr = dlg.ShowDialog(this);
            // The view is rebuilt whatever the dialog returned, and the edited rule is reselected.
            UpdateAllViews(rule);
         }
      }

      /// <summary>
      /// Collects the names of rules not marked for deletion, so a deleted rule's name counts as
      /// free. For example, rules A, B (marked) and C give the list A, C.
      /// </summary>
      private StringCollection BuildExistingNames()
      {
         StringCollection names = new StringCollection();
         System.Collections.ICollection col = mRulesEditor.DrsRulesCollection;
         foreach (DrsRule rule in col)
         {
            if (!rule.MarkedForDeletion)
            {
               string name = rule.GetRuleName();
               names.Add(name);
            }
         }
         return names;
      }

      private DrsRule GetSelectedRule()
      {
         DrsRule     rule = mDrsRulesView.GetSelectedRule();
         return rule;
      }

      /// <summary>
      /// Returns the localized name for affinity and anti-affinity rule specs, and an empty string
      /// for any other type.
      /// </summary>
      private string GetRuleTypeDisplayName(Vmomi.Cluster.RuleInfo ruleInfo)
      {
         string ret = string.Empty;
         if (ruleInfo is Vmomi.Cluster.AffinityRuleSpec)
         {
            ret = Common.Localization.Resource.GetString("Cluster.AffinityRule");
         }
         else
         {
            if (ruleInfo is Vmomi.Cluster.AntiAffinityRuleSpec)
            {
               ret = Common.Localization.Resource.GetString("Cluster.AntiAffinityRule");
            }
            else
            {
               ret = "";
            }
         }
         return ret;
      }

      /// <summary>
      /// A selected machine takes precedence over its rule. With nothing selected, no dialog opens.
      /// </summary>
      private void DoShowDetails()
      {
         DrsRule     drsRule;
         DrsMachine  drsMachine;
         mDrsRulesView.GetSelectedPair(out drsRule, out drsMachine);

         if (drsMachine != null)
         {
            DrsMachine_ShowDetails(drsRule, drsMachine);
         }
         else
         {
            if (drsRule != null)
            {
               DrsRule_ShowDetails(drsRule);
            }
         }
      }

      private void DrsMachine_ShowDetails(DrsRule drsRule, DrsMachine drsMachine)
      {
         using (DrsMachineDetailsForm form = new DrsMachineDetailsForm(drsMachine, drsRule))
         {
            DialogResult res = form.ShowDialog(this);
            // The detail form can name another rule to go to. Only on OK with a non-null rule does
            // the view move its selection there.
            if (DialogResult.OK == res)
            {
               DrsRule gotoRule = form.GetGotoDrsRule();
               if (gotoRule != null)
               {
                  // Rule Goto accepted
                  mDrsRulesView.SelectDrsRule(gotoRule);
               }
            }
         }
      }

      private void DrsRule_ShowDetails(DrsRule drsRule)
      {
         using (DrsRuleDetailsForm form = new DrsRuleDetailsForm(drsRule))
         {
            DialogResult res = form.ShowDialog(this);
            // The same jump as for machine details, using the rule details form's destination
            // rule.
            if (DialogResult.OK == res)
            {
               DrsRule gotoRule = form.GetDestinationRule();
               if (gotoRule != null)
               {
                  // Rule Goto accepted
                  mDrsRulesView.SelectDrsRule(gotoRule);
               }
            }
         }
      }

      private void mDrsRulesView_SelectionChanged(object sender, System.EventArgs e)
      {
         UpdateButtons();
      }

      #region "AddVM"
      /// <summary>
      /// VirtualMachineTable builds the checkable VM list from the rule and the editor. After OK,
      /// it writes the checked machines back to the rule.
      /// </summary>
      private void ShowDialog_AddVm(DrsRule drsRule)
      {
         using (ClusterDrsRuleAddVmForm dlg = new ClusterDrsRuleAddVmForm())
         {
            VirtualMachineTable addVmTable = new VirtualMachineTable(drsRule, mRulesEditor);
            dlg.AttachVirtualMachineList(addVmTable.GetCollection());

            // At least two VMs must stay checked, the same floor UpdateButtons enforces for
            // removal.
            dlg.MinimumCheckedCount = 2;

            // -1 means unlimited
            if (drsRule.GetAffinity())
            {
               dlg.MaximumCheckedCount = -1;
            }
            else
            {
               dlg.MaximumCheckedCount = 2;
            }

            // The dialog opens without an owner, and its result is read back from dlg.DialogResult
            // rather than from the return value.
            dlg.ShowDialog();
            if (DialogResult.OK == dlg.DialogResult)
            {
               addVmTable.UpdateDrsRuleMachines();
            }
         }
      }
      #endregion
   }
}
