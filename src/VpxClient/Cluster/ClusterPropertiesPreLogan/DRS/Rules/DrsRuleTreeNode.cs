/*
 * Shows one DRS rule as a checkbox tree node and keeps its label, icon, check state and child
 * machine nodes in step with the rule object. The constructor adds the node to the given
 * collection before calling UpdateNode. That order matters because UpdateCheckBoxState only acts
 * once the node belongs to a TreeViewEx2. UpdateNode picks the icon from the rule's affinity and
 * soft conflicts, blocks user checking when there are hard conflicts, renders the checkbox from
 * RuleEnabled, and then reconciles the child nodes against the rule's attached machines. User
 * check changes flow back into RuleEnabled through OnAfterCheck, and a confirmed delete marks the
 * rule for deletion before the node removes itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using VpxClient.Common.Controls;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;


namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal class DrsRuleTreeNode : CheckBoxTreeNode
   {
      /// <summary>
      /// These icon indexes stay -1 until a DrsRulesTree is constructed and writes them; all rule
      /// nodes share them.
      /// </summary>
      public static int AFFINITY_IMAGE_INDEX = -1;
      public static int AFFINITY_CONFLICT_IMAGE_INDEX = -1;
      public static int ANTI_AFFINITY_IMAGE_INDEX = -1;
      public static int ANTI_AFFINITY_CONFLICT_INDEX = -1;
      private DrsRule mDrsRule;

      public DrsRule GetDrsRule()
      {
         return mDrsRule;
      }

      /// <summary>
      /// Maps a DrsMachine Key to its child DrsRuleVmTreeNode, and is rebuilt from this.Nodes on
      /// every PopulateChildrenNodes call.
      /// </summary>
      Hashtable mTreeNodeTable = new Hashtable();

      public DrsRuleTreeNode(DrsRule drsRule, TreeNodeCollection treeNodes)
      {
         VpxDebug.Assert(null != drsRule);
         mDrsRule = drsRule;

         CheckEnabled = true;
         Text = drsRule.GetRuleName();
         Tag = drsRule;

         // Added before UpdateNode so this.TreeView is set; otherwise UpdateCheckBoxState would
         // skip setting the initial checkbox state.
         treeNodes.Add(this);

         UpdateNode();
      }

      public void UpdateNode()
      {
         Text = mDrsRule.GetRuleName();
         // SelectImageIndex also decides CheckEnabled from hard conflicts, so it runs before the
         // checkbox state is applied.
         SelectImageIndex();
         UpdateCheckBoxState();
         PopulateChildrenNodes();
      }

      /// <summary>
      /// UpdateChildren
      /// </summary>
      private void UpdateChildren()
      {
         UpdateCheckBoxState();
         PopulateChildrenNodes();
      }

      /// <summary>
      /// PopulateChildrenNodes
      /// </summary>
      private void PopulateChildrenNodes()
      {
         // Reconciles children in three passes: index existing nodes by Key, add or refresh one
         // node per attached machine, then drop nodes whose machine is no longer attached.
         // Example: children A, B with attached B, C gives B refreshed, C added, A removed.
         mTreeNodeTable.Clear();
         foreach (DrsRuleVmTreeNode ruleNode in this.Nodes)
         {
            mTreeNodeTable[ruleNode.GetDrsMachine().Key] = ruleNode;
         }

         // The attached machines are copied into an ArrayList so the removal pass can use
         // Contains; that pass compares machine objects, while the first two passes match by Key.
         ArrayList attachedVMs = new ArrayList(mDrsRule.GetAttachedMachines());
         foreach (DrsMachine drsMachine in attachedVMs)
         {
            DrsRuleVmTreeNode ruleNode = mTreeNodeTable[drsMachine.Key] as DrsRuleVmTreeNode;
            if (null == ruleNode)
            {
               DrsRuleVmTreeNode drsRuleVmTreeNode = new DrsRuleVmTreeNode(mDrsRule, drsMachine);
               this.Nodes.Add(drsRuleVmTreeNode);
               mTreeNodeTable[drsMachine.Key] = drsRuleVmTreeNode;
            }
            else
            {
               ruleNode.UpdateNode();
            }
         }

         // Works on a snapshot of Nodes because nodes are removed inside the loop, which the live
         // collection's enumerator would not allow.
         ArrayList currentNodes = new ArrayList(this.Nodes);
         foreach (DrsRuleVmTreeNode ruleNode in currentNodes)
         {
            if (!attachedVMs.Contains(ruleNode.GetDrsMachine()))
            {
               mTreeNodeTable.Remove(ruleNode.GetDrsMachine().Key);
               this.Nodes.Remove(ruleNode);
            }
         }
      }

      /// <summary>
      /// UpdateCheckBoxState
      /// </summary>
      private void UpdateCheckBoxState()
      {
         // Only TreeViewEx2 offers SetCheckBoxStateEx; for a node outside such a tree, the
         // checkbox is left unchanged.
         if (this.TreeView is TreeViewEx2)
         {
            TreeViewEx2 treeView = (this.TreeView as TreeViewEx2);
            // An enabled rule shows checked even with hard conflicts. A disabled rule with hard
            // conflicts shows the third state, and any other rule shows unchecked.
            if (mDrsRule.RuleEnabled)
            {
               treeView.SetCheckBoxStateEx(this, TreeViewEx.CheckBoxStateEx.CheckedEx);
            }
            else if (mDrsRule.HasHardConflicts)
            {
               treeView.SetCheckBoxStateEx(this, TreeViewEx.CheckBoxStateEx.ThirdState);
            }
            else
            {
               treeView.SetCheckBoxStateEx(this, TreeViewEx.CheckBoxStateEx.UncheckedEx);
            }
         }
      }

      /// <summary>
      /// SelectImageIndex
      /// </summary>
      private void SelectImageIndex()
      {
         // Two flags choose among four icons: affinity or anti-affinity, each with or without soft
         // conflicts.
         if (mDrsRule.GetAffinity())
         {
            if (mDrsRule.HasSoftConflicts)
            {
               SetImageIndex(AFFINITY_CONFLICT_IMAGE_INDEX);
            }
            else
            {
               SetImageIndex(AFFINITY_IMAGE_INDEX);
            }
         }
         else if (!mDrsRule.GetAffinity())
         {
            if (mDrsRule.HasSoftConflicts)
            {
               SetImageIndex(ANTI_AFFINITY_CONFLICT_INDEX);
            }
            else
            {
               SetImageIndex(ANTI_AFFINITY_IMAGE_INDEX);
            }
         }
         else
         {
            VpxDebug.Assert(false);
            SetImageIndex(-1);
         }

         // When CheckEnabled is false, DrsRulesView's BeforeCheck handler cancels the user's
         // check, so a rule with hard conflicts cannot be toggled from the tree.
         if (mDrsRule.HasHardConflicts)
         {
            CheckEnabled = false;
         }
         else
         {
            CheckEnabled = true;
         }
      }

      private void SetImageIndex(int index)
      {
         // Setting both indexes keeps the icon the same whether or not the node is selected.
         this.ImageIndex = this.SelectedImageIndex = index;
      }

      /// <summary>
      /// OnAfterCheck - Override of CheckBoxTreenode implementation
      /// </summary>
      /// <param name="e"></param>
      public override void OnAfterCheck(TreeViewEventArgs e)
      {
         // TreeViewEx2 calls this with its own AfterCheck args, so e.Node is expected to be this
         // node.
         if (this != e.Node)
         {
            VpxDebug.Assert(false);
         }
         else
         {
            base.OnAfterCheck(e);
            // update drsRule.Enabled based on selection state
            TreeViewEx treeViewEx = this.TreeView as TreeViewEx;
            if (null != treeViewEx)
            {
               TreeViewEx.CheckBoxStateEx checkBoxstateEx = treeViewEx.GetCheckBoxStateEx(this);

               // Any state other than CheckedEx, including the third state, disables the rule.
               if (TreeViewEx.CheckBoxStateEx.CheckedEx == checkBoxstateEx)
               {
                  mDrsRule.RuleEnabled = true;
               }
               else
               {
                  mDrsRule.RuleEnabled = false;
               }
            }
         }
      }

      /// <summary>
      /// OnDeleteNode - Let UI know that it should delete the associated drsRule
      /// </summary>
      public override void OnDeleteNode()
      {
         string strickRule = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveRuleCaption");
         string strWarning = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveRuleWarning");

         // Only a Yes answer changes anything; the rule is marked before the node leaves the tree,
         // and DrsRulesCollection then hides it.
         if (Dialogs.ShowWarning(strWarning, strickRule,
            System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)
            == DialogResult.Yes)
         {
            mDrsRule.MarkForDeletion();
            base.OnDeleteNode();
         }
      }

   }
}
