/*
 * Shows DRS rules as a sorted, checkable tree, with each rule as a top-level DrsRuleTreeNode. For
 * affinity or anti-affinity rules, each attached machine is a DrsRuleVmTreeNode child. Populate
 * reconciles the tree with a rule collection through a map keyed by rule key, and either creates,
 * refreshes or unmaps nodes. Checking a rule's box writes the state into RuleEnabled through the
 * node's OnAfterCheck, and the view's AfterCheck handler refreshes every rule node. Selection
 * queries prefer the node under the context menu over the selected node, and each selection change
 * is raised again as SelectionChanged.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   using System;
   using System.Collections;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using Vmomi;
   using Vmomi.Cluster;

   internal class DrsRulesView : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Raised with empty args after every AfterSelect on the tree, so the owner can read
      /// GetSelectedRule or GetSelectedPair again.
      /// </summary>
      public event EventHandler SelectionChanged;

      private DrsRulesTree mTreeView;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = new System.ComponentModel.Container();

      /// <summary>
      /// Maps a rule's Key to its top-level node, so repeated Populate calls update existing nodes
      /// instead of adding duplicates.
      /// </summary>
      private Hashtable mTreeNodeMap = new Hashtable();
      public DrsRulesView()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         ((TreeView)this.DrsTreeView).BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.mTreeView_BeforeCheck);
         this.DrsTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.mTreeView_AfterCheck);
      }
      public DrsRulesTree DrsTreeView
      {
         get
         {
            return this.mTreeView;
         }
      }
      protected override void Dispose( bool disposing )
      {
         if(disposing && components != null)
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
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DrsRulesView));
         this.mTreeView = new DrsRulesTree();
         this.SuspendLayout();
         // 
         // mTreeView
         // 
         this.DrsTreeView.AccessibleDescription = resources.GetString("mTreeView.AccessibleDescription");
         this.DrsTreeView.AccessibleName = resources.GetString("mTreeView.AccessibleName");
         this.DrsTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTreeView.Anchor")));
         this.DrsTreeView.AntiAliasedText = false;
         this.DrsTreeView.BackColor = System.Drawing.Color.White;
         this.DrsTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTreeView.BackgroundImage")));
         this.DrsTreeView.DisplayMessage = "";
         this.DrsTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTreeView.Dock")));
         this.DrsTreeView.Enabled = ((bool)(resources.GetObject("mTreeView.Enabled")));
         this.DrsTreeView.Font = ((System.Drawing.Font)(resources.GetObject("mTreeView.Font")));
         this.DrsTreeView.ImageIndex = ((int)(resources.GetObject("mTreeView.ImageIndex")));
         this.DrsTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTreeView.ImeMode")));
         this.DrsTreeView.Indent = ((int)(resources.GetObject("mTreeView.Indent")));
         this.DrsTreeView.ItemHeight = ((int)(resources.GetObject("mTreeView.ItemHeight")));
         this.DrsTreeView.Location = ((System.Drawing.Point)(resources.GetObject("mTreeView.Location")));
         this.mTreeView.Name = "mTreeView";
         this.mTreeView.PropagateUp = true;
         this.mTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTreeView.RightToLeft")));
         this.mTreeView.SelectedImageIndex = ((int)(resources.GetObject("mTreeView.SelectedImageIndex")));
         this.mTreeView.Size = ((System.Drawing.Size)(resources.GetObject("mTreeView.Size")));
         this.mTreeView.Sorted = true;
         this.mTreeView.TabIndex = ((int)(resources.GetObject("mTreeView.TabIndex")));
         this.mTreeView.Text = resources.GetString("mTreeView.Text");
         this.mTreeView.Visible = ((bool)(resources.GetObject("mTreeView.Visible")));
         ((TreeView)this.mTreeView).AfterSelect += new TreeViewEventHandler(mTreeView_AfterSelect);
         // 
         // $this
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
      /// Can be called again with the same or an updated collection. An unknown key that is not
      /// marked for deletion gets a new node, and a known key that is marked loses its map entry.
      /// Any other known key has its node refreshed, and an unknown rule that is already marked is
      /// skipped. Example: a first call with keys 5 and -1 adds two nodes; a later call with -1
      /// marked drops -1 from the map and refreshes 5.
      /// </summary>
      public void Populate(ICollection drsRules)
      {
         ((TreeView)this.mTreeView).BeginUpdate();
         // BeginUpdate suspends repainting during the changes, and the finally block runs
         // EndUpdate even if a rule throws, so the tree does not stay frozen.
         try
         {
            DrsRuleTreeNode ruleTreeNode = null;
            DrsRuleTreeNode newTreeNode;
            foreach ( DrsRule rule in drsRules )
            {
               ruleTreeNode = this.mTreeNodeMap[rule.Key] as DrsRuleTreeNode;
               if ( null == ruleTreeNode )
               {
                  if ( false == rule.MarkedForDeletion )
                  {
                     // The node constructor adds the node to the root collection and builds its
                     // machine children.
                     newTreeNode = new DrsRuleTreeNode(rule, ((TreeView)this.mTreeView).Nodes);
                     this.mTreeNodeMap[rule.Key] = newTreeNode;
                  }
               }
               else
               {
                  if ( rule.MarkedForDeletion )
                  {
                     this.mTreeNodeMap.Remove(rule.Key);
                  }
                  else
                  {
                     ruleTreeNode.UpdateNode();
                  }
               }
            }
         }
         finally
         {
            ((TreeView)this.mTreeView).EndUpdate();
         }
      }
      /// <summary>
      /// Returns null when nothing is selected or when the node's Tag is not a DrsRule;
      /// GetSelectedPair also resolves machine nodes.
      /// </summary>
      public DrsRule GetSelectedRule()
      {
         DrsRule selectedRule = null;
         TreeNode selectedNode = GetSelectedNode();
         selectedRule = GetRuleFromTreeNode(selectedNode);
         return selectedRule;
      }
      private TreeNode GetSelectedNode() 
      {
         // The node that was right-clicked for a context menu takes priority, so menu commands act
         // on the node the user clicked rather than the highlighted one.
         TreeNode targetNode = this.mTreeView.ContextMenuNode;
         if ( null == targetNode )
         {
            targetNode = ((TreeView)this.mTreeView).SelectedNode;
         }
         return targetNode;
      }
      /// <summary>
      /// Selects the first root node if there is one; returns false whether or not a node was
      /// selected.
      /// </summary>
      public bool SelectFirstNode() 
      {
         if ( 0 < ((TreeView)this.mTreeView).Nodes.Count )
         {
            ((TreeView)this.mTreeView).SelectedNode = ((TreeView)this.mTreeView).Nodes[0];
         }
         return false;
      }
      private DrsRule GetRuleFromTreeNode(TreeNode node) 
      {
         DrsRule drsRule = null;
         if ( null != node )
         {
            drsRule = node.Tag as DrsRule;
         }
         return drsRule;
      }
      /// <summary>
      /// Cancels the change for any node that is not a CheckBoxTreeNode, and for checkbox nodes
      /// whose CheckEnabled is false. DrsRuleTreeNode sets CheckEnabled to false when its rule has
      /// hard conflicts.
      /// </summary>
      private void mTreeView_BeforeCheck(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
      {
         if ( ! ( e.Node is VpxClient.Common.Controls.CheckBoxTreeNode ) )
         {
            e.Cancel = true;
            return;
         }

         VpxClient.Common.Controls.CheckBoxTreeNode node;
         node = e.Node as VpxClient.Common.Controls.CheckBoxTreeNode;

         if ( ! node.CheckEnabled)
         {
            e.Cancel = true;
         }
      }
      private void mTreeView_AfterSelect(object sender, TreeViewEventArgs e)
      {
         if( SelectionChanged != null )
         {
            SelectionChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// The node's OnDeleteNode asks for confirmation, then either marks the rule for deletion or
      /// detaches the machine; every rule node is refreshed afterwards, even when the user answers
      /// No.
      /// </summary>
      public void OnDeleteClicked()
      {
         TreeNode selNode = GetSelectedNode();

         if(selNode is VpxClient.Common.Controls.TreeNodeBase)
         {
            VpxClient.Common.Controls.TreeNodeBase treeNode = selNode as VpxClient.Common.Controls.TreeNodeBase;
            treeNode.OnDeleteNode();

            UpdateView();
         }
      }
      /// <summary>
      /// Both outputs start as null. A rule node fills only drsRule, and a machine node fills
      /// drsRule with its DrsRuleVm and drsMachine with its machine; any other node, or no
      /// selection, leaves both null.
      /// </summary>
      public void GetSelectedPair(out DrsRule drsRule, out DrsMachine drsMachine)
      {
         TreeNode selNode = GetSelectedNode();

         drsRule = null;
         drsMachine = null;
         if(null != selNode)
         {
            if(selNode is DrsRuleTreeNode)
            {
               DrsRuleTreeNode ruleTreeNode = selNode as DrsRuleTreeNode;
               drsRule = ruleTreeNode.GetDrsRule();
            }
            else if(selNode is DrsRuleVmTreeNode)
            {
               DrsRuleVmTreeNode ruleVmTreeNode = selNode as DrsRuleVmTreeNode;
               if(null != ruleVmTreeNode)
               {
                  drsRule = ruleVmTreeNode.GetDrsRule();
                  drsMachine = ruleVmTreeNode.GetDrsMachine();
               }
            }
         }
      }

      /// <summary>
      /// Scans only root nodes and compares by reference, not by key; each match is selected in
      /// turn, so if there are duplicates the last one stays selected.
      /// </summary>
      public void SelectDrsRule(DrsRule drsRule)
      {
         foreach(TreeNode node in this.mTreeView.Nodes)
         {
            if(node is DrsRuleTreeNode)
            {
               DrsRuleTreeNode ruleNode = node as DrsRuleTreeNode;
               if(ruleNode.GetDrsRule() == drsRule)
               {
                  this.mTreeView.SelectedNode = node;
                  this.mTreeView.Refresh();
               }
            }
         }
      }

      private void mTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
      {
         UpdateView();
      }
      /// <summary>
      /// Refreshes the text, icon, check state and children of each root node; the foreach casts
      /// every root to DrsRuleTreeNode, so the root level must hold only rule nodes.
      /// </summary>
      public void UpdateView()
      {
         foreach( DrsRuleTreeNode rule in this.mTreeView.Nodes )
         {
            rule.UpdateNode();
         }
      }
   }

   /// <summary>
   /// A top-level node for one DrsRule, which keeps its icon, checkbox and machine child nodes in
   /// step with the rule.
   /// </summary>
   internal class DrsRuleTreeNode : VpxClient.Common.Controls.CheckBoxTreeNode
   {
      private DrsRule mDrsRule;
      public DrsRule GetDrsRule() 
      {
         return this.mDrsRule;
      }

      /// <summary>
      /// Indices into the tree's image list; each stays -1 until a DrsRulesTree is constructed and
      /// assigns it.
      /// </summary>
      public static int AFFINITY_IMAGE_INDEX = -1;
      public static int AFFINITY_CONFLICT_IMAGE_INDEX = -1;
      public static int ANTI_AFFINITY_IMAGE_INDEX = -1;
      public static int ANTI_AFFINITY_CONFLICT_INDEX = -1;

      /// <summary>
      /// Cleared and rebuilt on each PopulateChildrenNodes call, mapping a machine's Key to its
      /// existing child node.
      /// </summary>
      private System.Collections.Hashtable mTreeNodeTable = new Hashtable();

      /// <summary>
      /// Created for each node and initialized again with the attached machines before every child
      /// rebuild, so that it can report which machines are primary VMs.
      /// </summary>
      VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditor mFtEditor =
            new VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl();
      /// <summary>
      /// treeNodes may be null, and then the node is attached to nothing. When it is given, the
      /// node is added before UpdateNode runs, so that UpdateCheckBoxState can reach the tree; an
      /// unattached node skips that step.
      /// </summary>
      public DrsRuleTreeNode(DrsRule drsRule, TreeNodeCollection treeNodes)
      {
         VpxDebug.Assert(null != drsRule);
         this.mDrsRule = drsRule;
         CheckEnabled = true;
         Text = drsRule.GetRuleName();
         Tag = drsRule;
         if(null != treeNodes)
         {
            treeNodes.Add(this);
         }
         UpdateNode();
      }
      public void UpdateNode()
      {
         Text = this.mDrsRule.GetRuleName();
         SelectImageIndex();
         UpdateCheckBoxState();
         PopulateChildrenNodes();
      }

      private void UpdateChildren()
      {
         UpdateCheckBoxState();
         PopulateChildrenNodes();
      }
      /// <summary>
      /// Builds children only for affinity or anti-affinity rules, and casts those rules to
      /// DrsRuleVm. Existing children are indexed by machine key, and each attached machine gets a
      /// new node or has its node refreshed. Children whose machine is no longer attached are then
      /// removed. Example: children A and B with attached machines B and C end with B refreshed, C
      /// added and A removed.
      /// </summary>
      private void PopulateChildrenNodes()
      {
         this.mTreeNodeTable.Clear();
         if(this.mDrsRule.GetAffinity() || this.mDrsRule.GetAntiAffinity())
         {
            DrsRuleVm drsRuleVm = this.mDrsRule as DrsRuleVm;
            foreach(DrsRuleVmTreeNode treeNode in this.Nodes)
            {
               this.mTreeNodeTable[treeNode.GetDrsMachine().Key] = treeNode;
            }

            ArrayList attachedMachines = new ArrayList(drsRuleVm.GetAttachedMachines());
            this.mFtEditor.Initialize(this.ConvertToVmArray(attachedMachines));

            foreach(DrsMachine drsMachine in attachedMachines)
            {
               DrsRuleVmTreeNode childNode = this.mTreeNodeTable[drsMachine.Key] as DrsRuleVmTreeNode;
               if(null == childNode)
               {
                  // The primary flag is read only here, so an existing child keeps the flag it was
                  // built with.
                  DrsRuleVmTreeNode newChildNode = new DrsRuleVmTreeNode(drsRuleVm, 
                     drsMachine, this.mFtEditor.IsPrimaryVm(drsMachine.GetVirtualMachine()));
                  this.Nodes.Add(newChildNode);
                  this.mTreeNodeTable[drsMachine.Key] = newChildNode;
               }
               else
               {
                  childNode.UpdateNode();
               }
            }
            // Iterates over a copy, because removing from Nodes while enumerating it would
            // invalidate the enumerator.
            ArrayList nodesToRemove = new ArrayList(this.Nodes);
            foreach(DrsRuleVmTreeNode treeNode in nodesToRemove)
            {
               if(false == attachedMachines.Contains(treeNode.GetDrsMachine()))
               {
                  this.mTreeNodeTable.Remove(treeNode.GetDrsMachine().Key);
                  this.Nodes.Remove(treeNode);
               }
            }

         }
      }
      /// <summary>
      /// The box is checked when the rule is enabled; otherwise there is no checkbox if the rule
      /// has hard conflicts, and an unchecked box if it does not. Nothing is set unless the node
      /// sits in a TreeViewEx2.
      /// </summary>
      private void UpdateCheckBoxState()
      {
         if(this.TreeView is VpxClient.Common.Controls.TreeViewEx2)
         {
            VpxClient.Common.Controls.TreeViewEx2 treeViewEx = 
               this.TreeView as VpxClient.Common.Controls.TreeViewEx2;
            if(this.mDrsRule.RuleEnabled)
            {
               treeViewEx.SetCheckBoxStateEx(this, EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.Checked);
            }
            else
            {
               if(this.mDrsRule.HasHardConflicts)
               {
                  treeViewEx.SetCheckBoxStateEx(this, EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.NoCheckBox);
               }
               else
               {
                  treeViewEx.SetCheckBoxStateEx(this, EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.Unchecked);
               }
            }
         }
      }
      /// <summary>
      /// Picks the affinity icon, or the anti-affinity icon for any rule whose GetAffinity is
      /// false, and uses the conflict variant on soft conflicts. The checkbox is disabled on hard
      /// conflicts, and the view's BeforeCheck handler enforces this.
      /// </summary>
      private void SelectImageIndex()
      {
         
         if(mDrsRule.GetAffinity())
         {
            // affinity rule
            if(this.mDrsRule.HasSoftConflicts)
            {
                // has conflicts
                SetImageIndex(AFFINITY_CONFLICT_IMAGE_INDEX);
            }
            else
            {
               // rule's OK
               SetImageIndex(AFFINITY_IMAGE_INDEX);
            }
         }
         else if(!this.mDrsRule.GetAffinity())
         {
            // anti-affinity rule
            if(this.mDrsRule.HasSoftConflicts)
            {
                // has conflicts
                SetImageIndex(ANTI_AFFINITY_CONFLICT_INDEX);
            }
            else
            {
               // rule's OK
               SetImageIndex(ANTI_AFFINITY_IMAGE_INDEX);
            }
         }
         else
         {
            // something's really wrong
            VpxDebug.Assert(false);
            SetImageIndex(-1);
         }

         if(this.mDrsRule.HasHardConflicts)
         {
            // disable the selection box
            CheckEnabled = false;
         }
         else
         {
            CheckEnabled = true;
         }
      }

      private void SetImageIndex(int index)
      {
         // Sets the same icon for the selected and unselected states, so selecting a node does not
         // change its picture.
         ImageIndex = SelectedImageIndex = index;
      }
      /// <summary>
      /// Ignores events for other nodes. After the base handler runs, the tree's extended check
      /// state is read back: Checked enables the rule, and any other state disables it.
      /// </summary>
      public override void OnAfterCheck(TreeViewEventArgs e)
      {
         if((object) this != e.Node)
         {
            VpxDebug.Assert(false);
            return;
         }
         base.OnAfterCheck (e);

         EvteTo.CustomControls.TreeViewEx treeViewEx = 
            this.TreeView as EvteTo.CustomControls.TreeViewEx;
         if(null != treeViewEx)
         {
            EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx checkState = treeViewEx.GetCheckBoxStateEx(this);
            if(EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.Checked == checkState)
            {
               // Check State
               mDrsRule.RuleEnabled = true;
            }
            else
            {
               mDrsRule.RuleEnabled = false;
            }
         }
      }

      public override void OnDeleteNode ()
      {
         string strCaption = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveRuleCaption");
         string strMessage = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveRuleWarning");

         if(DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowWarning(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
         {
            // Reached only on a Yes answer. The rule stays in the editor's table, and
            // DrsRulesCollection and Populate leave it out through MarkedForDeletion.
            this.mDrsRule.MarkForDeletion();

            base.OnDeleteNode();
         }
      }
      /// <summary>
      /// A null list gives an empty array; otherwise the array follows the list's order.
      /// </summary>
      private VirtualMachineArray ConvertToVmArray(ArrayList drsMachines)
      {
         VirtualMachineArray ret = new VirtualMachineArray();
         if(null != drsMachines)
         {
            foreach(DrsMachine drsMachine in drsMachines)
            {
               ret.Append(drsMachine.GetVirtualMachine());
            }
         }
         return ret;
      }
   }


   /// <summary>
   /// A child node for one machine attached to a VM rule, showing the machine's display name with a
   /// good or conflict icon, each with a primary-VM variant.
   /// </summary>
   internal class DrsRuleVmTreeNode : VpxClient.Common.Controls.TreeNodeBase
   {
      /// <summary>
      /// Indices assigned by DrsRulesTree; each stays -1 until then.
      /// </summary>
      public static int STATUS_GOOD_ICON = -1;
      public static int STATUS_CONFLICT_ICON = -1;
      public static int STATUS_GOOD_ICON_PRIMARY = -1;
      public static int STATUS_CONFLICT_ICON_PRIMARY = -1;

      private DrsRuleVm mDrsRule;
      public DrsRuleVm GetDrsRule()
      {
         return this.mDrsRule;
      }

      private DrsMachine mDrsMachine;
      public DrsMachine GetDrsMachine()
      {
         return this.mDrsMachine;
      }
      
      /// <summary>
      /// Fixed at construction; UpdateNode never recomputes it.
      /// </summary>
      private bool mIsPrimaryVm;

      public DrsRuleVmTreeNode(DrsRuleVm drsRule, DrsMachine drsMachine, bool isPrimaryVm)
      {
         VpxDebug.Assert(null != drsRule);
         VpxDebug.Assert(null != drsMachine);
         this.mDrsRule = drsRule;
         this.mDrsMachine = drsMachine;
         this.mIsPrimaryVm = isPrimaryVm;
         UpdateNode();
      }
      public override void OnDeleteNode ()
      {
         string strCaption = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
         string strMessage = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");

         if(DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowWarning(strMessage, strCaption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
         {
            // The machine is detached only from affinity or anti-affinity rules, and this happens
            // before the base removal.
            if(this.mDrsRule.GetAffinity() || this.mDrsRule.GetAntiAffinity())
            {
               ((DrsRuleVm) this.mDrsRule).DetachDrsMachine(this.mDrsMachine);
            }
            base.OnDeleteNode();
         }
      }
      /// <summary>
      /// Covers four cases: conflict and primary, conflict only, primary only, and plain; a
      /// conflict takes priority over the primary variant.
      /// </summary>
      public void UpdateNode()
      {
         Text = this.mDrsMachine.GetDisplayName();

         if(this.mDrsMachine.HasConflicts())
         {
            if(this.mIsPrimaryVm)
            {
               ImageIndex = SelectedImageIndex = STATUS_CONFLICT_ICON_PRIMARY;
               return;
            }

            ImageIndex = SelectedImageIndex = STATUS_CONFLICT_ICON;
            return;
         }

         if(this.mIsPrimaryVm)
         {
            ImageIndex = SelectedImageIndex = STATUS_GOOD_ICON_PRIMARY;
            return;
         }

         ImageIndex = SelectedImageIndex = STATUS_GOOD_ICON;
         return;
      }
   }
}
