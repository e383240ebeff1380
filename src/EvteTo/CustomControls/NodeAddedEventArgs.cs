using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A node was added to a TreeViewEx.
   /// </summary>
   public class NodeAddedEventArgs : EventArgs
   {
      private readonly TreeNode mNode;

      public NodeAddedEventArgs(TreeNode node)
      {
         mNode = node;
      }

      public TreeNode Node
      {
         get { return mNode; }
      }
   }
}
