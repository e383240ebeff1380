namespace VpxClient.Maps
{
   using System.Collections.Generic;
   using System.Windows.Forms;

   using EvteTo.CustomControls;

   using QuabeVia;

   using VpxClientCommon;

   /// <summary>
   /// The navigation view with a check box on each node of its tree. A click on a box checks or
   /// clears the node (with PropagateUp, its children follow and its parents show the state of
   /// their children) and raises NodeCheckStateChanged with the nodes the click changed, the
   /// clicked node first. The states are kept by entity, so they outlive the tree's rebuilds;
   /// each rebuild raises RefreshTreeEvent. While the change listeners are detached, neither
   /// event is raised.
   /// </summary>
   public class CheckboxNavView : NavView
   {
      public delegate void CheckStateChanged(object sender, Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx> checkedNodes);
      public delegate void RefreshTreeEv();

      public event CheckStateChanged NodeCheckStateChanged;
      public event RefreshTreeEv RefreshTreeEvent;

      private readonly Dictionary<ManagedObject, TreeViewEx.CheckBoxStateEx> mStates =
         new Dictionary<ManagedObject, TreeViewEx.CheckBoxStateEx>();
      private bool mListenersAttached = true;

      public CheckboxNavView()
      {
         mTree.CheckBoxesEx = true;
         mTree.AfterCheck += new TreeViewEventHandler(OnAfterCheck);
      }

      /// <summary>
      /// A check passes to the children, and parents show the state of their children.
      /// </summary>
      public bool PropagateUp
      {
         get { return mTree.PropagateUp; }
         set { mTree.PropagateUp = value; }
      }

      /// <summary>
      /// Starts the tree afresh: no entity is checked.
      /// </summary>
      public void Initialize()
      {
         mStates.Clear();
         RefreshTree();
      }

      public void DetachChangeListeners()
      {
         mListenersAttached = false;
      }

      public void AttachChangeListeners()
      {
         mListenersAttached = true;
      }

      /// <summary>
      /// The entities whose nodes are checked, in the tree's order.
      /// </summary>
      public List<ManagedObject> GetCheckedManagedObjects()
      {
         List<ManagedObject> result = new List<ManagedObject>();
         CollectChecked(mTree.Nodes, result);
         return result;
      }

      private void CollectChecked(TreeNodeCollection nodes, List<ManagedObject> result)
      {
         foreach (TreeNode node in nodes)
         {
            ManagedObject mo = NavViewUtils.ToManagedObject(node);
            if (mo != null && mTree.GetCheckBoxStateEx(node) == TreeViewEx.CheckBoxStateEx.Checked)
            {
               result.Add(mo);
            }
            CollectChecked(node.Nodes, result);
         }
      }

      /// <summary>
      /// The new nodes get the states their entities had.
      /// </summary>
      protected override void OnTreeRefreshed()
      {
         base.OnTreeRefreshed();
         RestoreStates(mTree.Nodes);
         if (mListenersAttached && RefreshTreeEvent != null)
         {
            RefreshTreeEvent();
         }
      }

      private void RestoreStates(TreeNodeCollection nodes)
      {
         foreach (TreeNode node in nodes)
         {
            ManagedObject mo = NavViewUtils.ToManagedObject(node);
            TreeViewEx.CheckBoxStateEx state;
            if (mo == null || !mStates.TryGetValue(mo, out state))
            {
               state = TreeViewEx.CheckBoxStateEx.Unchecked;
            }
            mTree.SetCheckBoxStateEx(node, state);
            RestoreStates(node.Nodes);
         }
      }

      private void OnAfterCheck(object sender, TreeViewEventArgs e)
      {
         Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx> changed = new Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx>();
         Record(e.Node, changed);
         if (mTree.PropagateUp)
         {
            RecordDescendants(e.Node.Nodes, changed);
            for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
            {
               Record(parent, changed);
            }
         }
         if (mListenersAttached && NodeCheckStateChanged != null)
         {
            NodeCheckStateChanged(this, changed);
         }
      }

      private void RecordDescendants(TreeNodeCollection nodes, Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx> changed)
      {
         foreach (TreeNode node in nodes)
         {
            Record(node, changed);
            RecordDescendants(node.Nodes, changed);
         }
      }

      private void Record(TreeNode node, Dictionary<TreeNode, TreeViewEx.CheckBoxStateEx> changed)
      {
         TreeViewEx.CheckBoxStateEx state = mTree.GetCheckBoxStateEx(node);
         changed[node] = state;
         ManagedObject mo = NavViewUtils.ToManagedObject(node);
         if (mo != null)
         {
            mStates[mo] = state;
         }
      }
   }
}
