/*
 * Shows one virtual machine under a rule node, with its display name and a good or conflict icon.
 * On a confirmed delete it detaches the machine from the rule and removes itself from the tree.
 */
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Controls;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   internal class DrsRuleVmTreeNode : TreeNodeBase
   {
      /// <summary>
      /// Both icons stay -1 until DrsRulesTree assigns them when it loads its image list.
      /// </summary>
      public static int STATUS_GOOD_ICON = -1;
      public static int STATUS_CONFLICT_ICON = -1;

      private DrsRule mDrsRule;
      private DrsMachine mDrsMachine;

      public DrsRule GetDrsRule()
      {
         return mDrsRule;
      }

      public DrsMachine GetDrsMachine()
      {
         return mDrsMachine;
      }

      public DrsRuleVmTreeNode(DrsRule drsRule, DrsMachine drsMachine)
      {
         VpxDebug.Assert(null != drsRule);
         VpxDebug.Assert(null != drsMachine);
         mDrsRule = drsRule;
         mDrsMachine = drsMachine;
         UpdateNode();
      }

      /// <summary>
      /// OnDeleteNode - Let UI know that it should detach the drsMachine
      /// </summary>
      public override void OnDeleteNode()
      {
         string strickRuleVm = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
         string strWarnindVm = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");

         if (Dialogs.ShowWarning(strWarnindVm, strickRuleVm,
            System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)
            == DialogResult.Yes)
         {
            // Detaching comes first, so when DrsRulesView.UpdateView later rebuilds the parent's
            // children from the attached machines, this machine stays gone.
            mDrsRule.DetachDrsMachine(mDrsMachine);
            base.OnDeleteNode();
         }

      }

      public void UpdateNode()
      {
         Text = mDrsMachine.GetDisplayName();
         // Called again on every parent UpdateNode, so the icon follows the machine's current
         // conflict state.
         if (mDrsMachine.HasConflicts())
         {
            ImageIndex = SelectedImageIndex = STATUS_CONFLICT_ICON;
         }
         else
         {
            ImageIndex = SelectedImageIndex = STATUS_GOOD_ICON;
         }
      }
   }
}
