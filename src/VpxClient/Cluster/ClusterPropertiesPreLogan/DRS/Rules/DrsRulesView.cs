/*
 * Wraps a DrsRulesTree and turns a rule collection into top-level rule nodes, kept in a map by
 * rule Key so repeated Populate calls update nodes instead of duplicating them. Selection queries
 * map the selected node back to its rule, or to its rule and machine. Checks and deletes end in
 * UpdateView, which refreshes every rule node. The BeforeCheck handler refuses checks on nodes
 * that are not checkbox nodes or whose CheckEnabled is false. SelectionChanged is raised after
 * each selection change.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal class DrsRulesView : UserControl
   {
      private DrsRulesTree mTreeView;
      public event EventHandler SelectionChanged;
      private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
      /// <summary>
      /// Maps a DrsRule Key to its DrsRuleTreeNode, and is filled and pruned only by Populate.
      /// </summary>
      private Hashtable mTreeNodeMap = new Hashtable();

      public DrsRulesView()
      {
         InitializeComponent();

         // check state changing
         //   state has to transition though unchecked state, otherwise we
         //   have no sense of a changing state, and you can't check something twice
         //   getting from troubling to unchecked is the real problem here.
         mTreeView.BeforeCheck += new TreeViewCancelEventHandler(this.mTreeView_BeforeCheck);
         mTreeView.AfterCheck += new TreeViewEventHandler(this.mTreeView_AfterCheck);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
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
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsRulesView));
         this.mTreeView = new DrsRulesTree();
         this.SuspendLayout();
         // 
         // mTreeView
         // 
         this.mTreeView.AccessibleDescription = resources.GetString("mTreeView.AccessibleDescription");
         this.mTreeView.AccessibleName = resources.GetString("mTreeView.AccessibleName");
         this.mTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTreeView.Anchor")));
         this.mTreeView.AntiAliasedText = false;
         this.mTreeView.BackColor = System.Drawing.Color.White;
         this.mTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTreeView.BackgroundImage")));
         this.mTreeView.DisplayMessage = "";
         this.mTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTreeView.Dock")));
         this.mTreeView.Enabled = ((bool)(resources.GetObject("mTreeView.Enabled")));
         this.mTreeView.Font = ((System.Drawing.Font)(resources.GetObject("mTreeView.Font")));
         this.mTreeView.ImageIndex = ((int)(resources.GetObject("mTreeView.ImageIndex")));
         this.mTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTreeView.ImeMode")));
         this.mTreeView.Indent = ((int)(resources.GetObject("mTreeView.Indent")));
         this.mTreeView.ItemHeight = ((int)(resources.GetObject("mTreeView.ItemHeight")));
         this.mTreeView.Location = ((System.Drawing.Point)(resources.GetObject("mTreeView.Location")));
         this.mTreeView.Name = "mTreeView";
         this.mTreeView.PropagateUp = true;
         this.mTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTreeView.RightToLeft")));
         this.mTreeView.SelectedImageIndex = ((int)(resources.GetObject("mTreeView.SelectedImageIndex")));
         this.mTreeView.Size = ((System.Drawing.Size)(resources.GetObject("mTreeView.Size")));
         this.mTreeView.Sorted = true;
         this.mTreeView.TabIndex = ((int)(resources.GetObject("mTreeView.TabIndex")));
         this.mTreeView.Text = resources.GetString("mTreeView.Text");
         this.mTreeView.Visible = ((bool)(resources.GetObject("mTreeView.Visible")));
         this.mTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreeView_AfterSelect);
         // 
         // DrsRulesView
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mTreeView);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "DrsRulesView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Populate initial items
      /// </summary>
      public void Populate(ICollection drsRules)
      {
         // EndUpdate sits in finally so painting resumes even if building a node throws.
         mTreeView.BeginUpdate();
         try
         {
            foreach (DrsRule drsRule in drsRules)
            {
               DrsRuleTreeNode drsRuleTreeNode = mTreeNodeMap[drsRule.Key] as DrsRuleTreeNode;
               if (null == drsRuleTreeNode)
               {
                  // A rule already marked for deletion never gets a node.
                  if (!drsRule.MarkedForDeletion)
                  {
                     DrsRuleTreeNode dtn = new DrsRuleTreeNode(drsRule, mTreeView.Nodes);
                     mTreeNodeMap[drsRule.Key] = dtn;
                  }
               }
               else
               {
                  if (drsRule.MarkedForDeletion)
                  {
                     // Only the map entry is dropped here; this method does not remove the node
                     // from mTreeView.Nodes.
                     mTreeNodeMap.Remove(drsRule.Key);
                  }
                  else
                  {
                     drsRuleTreeNode.UpdateNode();
                  }
               }
            }
         }
         finally
         {
            mTreeView.EndUpdate();
         }
      }

      public DrsRule GetSelectedRule()
      {
         DrsRule rule = null;
         TreeNode selectedNode = GetSelectedNode();
         // Only rule nodes carry the rule in Tag; machine nodes leave Tag unset, so this returns
         // null when a machine node is selected.
         rule = GetRuleFromTreeNode(selectedNode);
         return rule;
      }

      private TreeNode GetSelectedNode()
      {
         return mTreeView.SelectedNode;
      }

      public bool SelectFirstNode()
      {
         if (mTreeView.Nodes.Count > 0)
         {
            // Setting SelectedNode raises AfterSelect and so SelectionChanged.
            mTreeView.SelectedNode = mTreeView.Nodes[0];
         }
         return false;
      }

      private DrsRule GetRuleFromTreeNode(TreeNode node)
      {
         DrsRule rule = null;
         if (null != node)
         {
            rule = node.Tag as DrsRule;
         }
         return rule;
      }

      private void mTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
      {
         // Machine nodes are not CheckBoxTreeNode, so their check is always cancelled.
         if (!(e.Node is CheckBoxTreeNode))
         {
            e.Cancel = true;
            return;
         }
         CheckBoxTreeNode checkBoxTreeNode = (e.Node as CheckBoxTreeNode);

         if (!checkBoxTreeNode.CheckEnabled)
         {
            // CheckEnabled is false for rules with hard conflicts; see
            // DrsRuleTreeNode.SelectImageIndex.
            e.Cancel = true;
         }
      }

      private void mTreeView_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if (null != SelectionChanged)
         {
            SelectionChanged(this, EventArgs.Empty);
         }
      }

      public void OnDeleteClicked()
      {
         TreeNode selectedNode = GetSelectedNode();
         if (selectedNode is TreeNodeBase)
         {
            TreeNodeBase node = selectedNode as TreeNodeBase;
            // The node's own delete may stop at the confirmation dialog; UpdateView runs in either
            // case.
            node.OnDeleteNode();
            UpdateView();
         }
      }

      public void GetSelectedPair(out DrsRule drsRule, out DrsMachine drsMachine)
      {
         TreeNode selectedNode = GetSelectedNode();
         // Result: (rule, null) for a rule node, (rule, machine) for a machine node, and (null,
         // null) when nothing is selected.
         drsRule = null;
         drsMachine = null;
         if (null != selectedNode)
         {
            if (selectedNode is DrsRuleTreeNode)
            {
               DrsRuleTreeNode node = selectedNode as DrsRuleTreeNode;
               drsRule = node.GetDrsRule();
            }
            else if (selectedNode is DrsRuleVmTreeNode)
            {
               DrsRuleVmTreeNode node = selectedNode as DrsRuleVmTreeNode;
               if (null != node)
               {
                  drsRule = node.GetDrsRule();
                  drsMachine = node.GetDrsMachine();
               }
            }
         }
      }

      public void SelectDrsRule(DrsRule drsRule)
      {
         foreach (TreeNode node in mTreeView.Nodes)
         {
            if (node is DrsRuleTreeNode)
            {
               DrsRuleTreeNode ruleNode = node as DrsRuleTreeNode;
               // Casting to object forces a reference comparison. The loop does not stop after a
               // match.
               if ((object)ruleNode.GetDrsRule() == (object)drsRule)
               {
                  mTreeView.SelectedNode = node;
                  mTreeView.Refresh();
               }
            }
         }
      }

      private void mTreeView_AfterCheck(object sender, TreeViewEventArgs e)
      {
         // TreeViewEx2 subscribed to AfterCheck in its constructor, before this view did, so
         // RuleEnabled is already updated when the nodes are refreshed here.
         UpdateView();
      }

      public void UpdateView()
      {
         // The foreach casts each top-level node to DrsRuleTreeNode; Populate only adds rule nodes
         // at that level.
         foreach (DrsRuleTreeNode node in mTreeView.Nodes)
         {
            node.UpdateNode();
         }
      }
   }
}
