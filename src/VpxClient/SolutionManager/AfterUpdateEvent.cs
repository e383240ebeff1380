/*
 * Callback receiving the selected TreeNode.
 */
#region Using Directives
using System.Windows.Forms;
#endregion

namespace VpxClient.SolutionManager
{
   public delegate void AfterUpdateEventHandler( TreeNode selectedNode );
}
