using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VpxClient.Common.Controls
{
   internal class TreeNodeBase : TreeNode
   {
      /// <summary>
      /// Perform final cleanup. ie removing from its parent nodes collection
      /// Tree nodes must be able to remove themselves from UI as they do not
      /// have direct access to the parents nodes collection.
      /// </summary>
      public virtual void OnDeleteNode()
      {
         // Root nodes have no Parent, so they are removed from the TreeView's own collection.
         TreeNodeCollection parentCollection = null;
         if (null != this.Parent)
         {
            parentCollection = this.Parent.Nodes;
         }
         else if (null != this.TreeView)
         {
            parentCollection = this.TreeView.Nodes;
         }

         if ((null != parentCollection) && (parentCollection.Contains(this)))
         {
            // try to preserve selection path
            System.Windows.Forms.TreeNode nnode = this.NextNode;
            // Moves selection to the next sibling, or failing that to the parent's next sibling,
            // so the selection does not jump to an unrelated node. If neither exists, selection
            // becomes null.
            if ((null == nnode) && (null != this.Parent))
            {
               nnode = this.Parent.NextNode;
            }
            if (this == this.TreeView.SelectedNode)
            {
               this.TreeView.SelectedNode = nnode;
            }

            // final removal
            parentCollection.Remove(this);
         }
      }
   }
}
