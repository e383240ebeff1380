/*
 * Extends TreeViewEx with direct control of each node's checkbox state, including a third state,
 * by writing the state image index with TVM_SETITEM. Its own AfterCheck handler forwards to
 * CheckBoxTreeNode.OnAfterCheck and queues a repaint. Nodes with TextEnabled false draw in gray.
 * At construction, state image slot 3 is replaced with a disabled checkbox image.
 */
using System.Windows.Forms;
using System.Drawing;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Win32;
using VpxClient.Common.Localization;

namespace VpxClient.Common.Controls
{
   /// <summary>
   /// TreeViewEx2 extends the functionality of EvteTo.CustomControls.TreeViewEx
   /// </summary>
   internal class TreeViewEx2 : EvteTo.CustomControls.TreeViewEx
   {
      private delegate void RefreshDelegate();

      public TreeViewEx2()
      {
         OverrideStateImageList();
         AfterCheck += new System.Windows.Forms.TreeViewEventHandler(TreeViewEx2_AfterCheck);
      }

      #region TreeViewEx Overrides
      /// <summary>
      /// SetCheckedStateForNodeAndDescendents
      /// Sets the checkbox state of node and its descendents.
      /// </summary>
      /// <param name="treeNode">Node for which to set the checkbox state</param>
      /// <param name="checkBoxState">Checkbox state</param>
      protected override void SetCheckedStateForNodeAndDescendents(TreeNode treeNode, CheckBoxStateEx checkBoxState)
      {
         VpxDebug.Assert(CheckBoxesEx);
         if (treeNode != null)
         {
            // Nodes without a checkbox are left alone, but the recursion still reaches their
            // descendants.
            if (GetCheckBoxStateEx(treeNode) != CheckBoxStateEx.NoCheckbox)
            {
               SetCheckBoxStateEx(treeNode, checkBoxState);
            }
            foreach (TreeNode anode in treeNode.Nodes)
            {
               SetCheckedStateForNodeAndDescendents(anode, checkBoxState);
            }
         }
      }

      protected override System.Drawing.Color GetTextColor(TreeNode node)
      {
         if (node is CheckBoxTreeNode)
         {
            CheckBoxTreeNode checkBoxTreeNode = (node as CheckBoxTreeNode);
            if (!checkBoxTreeNode.TextEnabled)
            {
               return System.Drawing.SystemColors.GrayText;
            }
         }
         return base.GetTextColor(node);
      }

      private void OverrideStateImageList()
      {
         Image disabledImage = VpxClient.Common.Localization.Resource.GetImage("icons/CheckBoxDisabled");
         ImageList imageList = new ImageList();
         // Six copies of the disabled image are swapped in only to get back the current list,
         // which SetCheckBoxStateImageList returns.
         for (int i = 0; i < 6; i++)
         {
            imageList.Images.Add(disabledImage);
         }
         ImageList oldImageList = base.SetCheckBoxStateImageList(imageList);
         oldImageList.Images[3] = disabledImage;
         // The original list comes back with only slot 3 replaced.
         base.SetCheckBoxStateImageList(oldImageList);
      }
      #endregion

      private void InitializeComponent()
      {
      }

      /// <summary>
      /// SetCheckBoxStateEx
      /// </summary>
      /// <param name="treeNode">TreeNode whose checkbox state is being set</param>
      /// <param name="checkBoxStateEx">CheckBoxState state to render checkbox in</param>
      public void SetCheckBoxStateEx(TreeNode treeNode, CheckBoxStateEx checkBoxStateEx)
      {
         // CheckBoxesEx is forced on at every call, so the state is always written.
         CheckBoxesEx = true;
         VpxDebug.Assert(CheckBoxesEx);
         if (this.CheckBoxesEx)
         {
            TVITEM item = new TVITEM();
            if (treeNode != null)
            {
               item.mask = 0x0018;        // TVIF_STATE | TVIF_HANDLE
               item.hItem = treeNode.Handle;
               item.stateMask = 0xF000;   // TVIS_STATEIMAGEMASK
               // The enum value goes into the state image bits; for example a value of 2 becomes
               // 0x2000, and stateMask keeps only those upper four bits.
               item.state = (int)checkBoxStateEx << 12;  // See MSDN TVITEM
               // Uses the node's and the control's window handles, so both must exist.
               WinUserCall.SendMessage(Handle, TreeViewMessages.TVM_SETITEMA, 0, ref item);
            }
         }
      }

      protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
      {
         base.OnBeforeCheck(e);
      }

      /// <summary>
      /// Use UI thread to invoke updates otherwise new tree nodes may not draw correctly.
      /// </summary>
      private void PostRefreshMsg()
      {
         // BeginInvoke queues Refresh until after the current check handling; it needs the
         // control's handle to be created.
         BeginInvoke(new RefreshDelegate(Refresh));
      }

      private void TreeViewEx2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
      {
         if (e.Node is CheckBoxTreeNode)
         {
            CheckBoxTreeNode checkBoxTreeNode = (e.Node as CheckBoxTreeNode);
            // Runs before handlers added later, such as DrsRulesView's, so the node's model is
            // updated before they react.
            checkBoxTreeNode.OnAfterCheck(e);
            PostRefreshMsg();
         }
      }
   }
}
