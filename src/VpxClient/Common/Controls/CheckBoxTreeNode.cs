using System.Windows.Forms;

namespace VpxClient.Common.Controls
{
   /// <summary>
   /// TreeNode that manages a CheckBox.
   /// </summary>
   internal class CheckBoxTreeNode : TreeNodeBase
   {
      private bool mCheckEnabled = true;
      private bool mTextEnabled = true;

      /// <summary>
      /// Called by TreeViewEx2 after this node's check state changes. The base does nothing.
      /// </summary>
      public virtual void OnAfterCheck(TreeViewEventArgs e)
      {
      }

      /// <summary>
      /// Gets or sets if checkbox can be changed
      /// </summary>
      public bool CheckEnabled
      {
         // Read by DrsRulesView.BeforeCheck; false cancels any check change.
         get { return mCheckEnabled; }
         set { mCheckEnabled = value; }
      }

      public bool TextEnabled
      {
         // False makes TreeViewEx2 draw the text in GrayText.
         get { return mTextEnabled; }
         set { mTextEnabled = value; }
      }
   }
}
