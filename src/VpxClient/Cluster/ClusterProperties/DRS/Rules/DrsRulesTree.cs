/*
 * Serves as the tree control for DRS rules and fills its image list with eight icons when it is
 * constructed. Before each image is added, its index is written into a static field of
 * DrsRuleTreeNode or DrsRuleVmTreeNode. Those node classes read the fields to pick their icons,
 * and the fields hold -1 until a tree has been built.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   using Vmomi;

   internal class DrsRulesTree : VpxClient.Common.Controls.TreeViewEx2
   {
      /// <summary>
      /// Assigned to this tree as its ImageList, so indices 0 to 7 follow the order of the Add
      /// calls below.
      /// </summary>
      private System.Windows.Forms.ImageList mImageListRuleIcons = new System.Windows.Forms.ImageList();

      public DrsRulesTree()
      {
         LoadRuleIcons();
      }
      private void LoadRuleIcons()
      {
         this.ImageList = mImageListRuleIcons;
         // Clearing first keeps each stored index equal to the image's position in the list; any
         // image left in front would shift every icon by one.
         this.mImageListRuleIcons.Images.Clear();

         // add "Affinity" icon
         DrsRuleTreeNode.AFFINITY_IMAGE_INDEX = 0;
         this.mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleKeepVms"));

         // add "Anti-Affinity" icon
         DrsRuleTreeNode.ANTI_AFFINITY_IMAGE_INDEX = 1;
         this.mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleSplitVms"));

         // add "OK" icon
         DrsRuleVmTreeNode.STATUS_GOOD_ICON = 2;
         this.mImageListRuleIcons.Images.Add(GetImage("icons/virtualMachine"));

         // add "Has conflicts" icon
         DrsRuleVmTreeNode.STATUS_CONFLICT_ICON = 3;
         this.mImageListRuleIcons.Images.Add(GetImage("inventory/VirtualMachineRed"));

         // add "Affinity has conflicts" icon
         DrsRuleTreeNode.AFFINITY_CONFLICT_IMAGE_INDEX = 4;
         this.mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleConflict"));

         // add "Anti-Affinity has conflicts" icon
         DrsRuleTreeNode.ANTI_AFFINITY_CONFLICT_INDEX = 5;
         // Uses the same image as the affinity conflict icon, so affinity and anti-affinity rules
         // with conflicts look alike.
         this.mImageListRuleIcons.Images.Add(GetImage("icons/DrsRuleConflict"));

         // add "OK" primary VM icon
         DrsRuleVmTreeNode.STATUS_GOOD_ICON_PRIMARY = 6;
         this.mImageListRuleIcons.Images.Add(GetImage("inventory/VirtualMachinePrimaryFT"));

         // add "Has conflicts" icon primary VM
         DrsRuleVmTreeNode.STATUS_CONFLICT_ICON_PRIMARY = 7;
         this.mImageListRuleIcons.Images.Add(GetImage("inventory/VirtualMachineRedPrimaryFT"));
      }
      private System.Drawing.Image GetImage(string name)
      {
         System.Drawing.Image img = VpxClient.Common.Localization.Resource.GetImage(name);
         return img;
      }
   }
}
