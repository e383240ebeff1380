/*
 * Builds the image list shared by every node in the rules tree. While loading it, the tree writes
 * the static icon indexes that DrsRuleTreeNode and DrsRuleVmTreeNode read. Each index equals the
 * position of the matching Images.Add call, so reordering the adds means changing the assigned
 * numbers too.
 */
using System.Windows.Forms;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using System.Drawing;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal class DrsRulesTree : TreeViewEx2
   {
      ImageList mImageListRuleIcons = new ImageList();

      public DrsRulesTree()
      {
         LoadRuleIcons();
      }

      private void LoadRuleIcons()
      {
         // The tree holds a reference to the list, so images added afterwards are visible to it.
         base.ImageList = mImageListRuleIcons;
         mImageListRuleIcons.Images.Clear();

         //
         // Index0 - Affinity Rule
         //
         DrsRuleTreeNode.AFFINITY_IMAGE_INDEX = 0;
         mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleKeepVms"));

         //
         // Index1 - Anti Affinity
         //
         DrsRuleTreeNode.ANTI_AFFINITY_IMAGE_INDEX = 1;
         mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleSplitVms"));

         //
         // index 2 - VM status good
         //
         DrsRuleVmTreeNode.STATUS_GOOD_ICON = 2;
         mImageListRuleIcons.Images.Add(GetImage("icons/virtualMachine"));

         //
         // index 3 - VM conflict
         //
         DrsRuleVmTreeNode.STATUS_CONFLICT_ICON = 3;
         mImageListRuleIcons.Images.Add(GetImage("inventory/VirtualMachineRed"));

         //
         // index 4 Affinity Rule Conflict
         //
         DrsRuleTreeNode.AFFINITY_CONFLICT_IMAGE_INDEX = 4;
         // Both conflict indexes, 4 and 5, load the same image but stay separate slots, so either
         // could get its own icon without touching the nodes.
         mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleConflict"));

         //
         // index 5 Anti Affinity Rule Conflict
         //
         DrsRuleTreeNode.ANTI_AFFINITY_CONFLICT_INDEX = 5;
         mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleConflict"));
      }

      private Image GetImage(string name)
      {
         // Returns the localized resource image as is, with no copy or resize.
         Image imageOrig = VpxClient.Common.Localization.Resource.GetImage(name);
         return imageOrig;
      }
   }
}
