using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A TreeViewEx is about to show a context menu for Node at Location (screen coordinates).
   /// </summary>
   public class TreeContextMenuEventArgs : EventArgs
   {
      private readonly TreeNode mNode;
      private readonly Point mLocation;

      public TreeContextMenuEventArgs(TreeNode node, Point location)
      {
         mNode = node;
         mLocation = location;
      }

      public TreeNode Node
      {
         get { return mNode; }
      }

      public Point Location
      {
         get { return mLocation; }
      }
   }
}
