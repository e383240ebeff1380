/*
 * Lists a VM's snapshot tree and runs revert, delete and delete-all on it. Init stores the VM and
 * calls LoadSnapshots, which rebuilds the TreeView through the recursive AddNode and then
 * refreshes the details and buttons via UpdateSelection. Each button first asks for confirmation
 * and then goes through Run, whose task callback calls LoadSnapshots again on the UI thread. Each
 * snapshot node carries its SnapshotTree in Tag, but the VM root node carries none, so selecting
 * the root disables the per-snapshot buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.VM.Snapshot
{
   /// <summary>
   /// The snapshots of a VM as a tree (the current one marked), with their name, description and
   /// time: go to a snapshot, delete one (its children stay), delete all. The tree is read again
   /// when a change has ended.
   /// </summary>
   public class FormManager : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.TreeView mSnapshotTree;
      private System.Windows.Forms.Label mNameLabel;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
      private System.Windows.Forms.Label mCreatedLabel;
      private System.Windows.Forms.Button mGotoButton;
      private System.Windows.Forms.Button mDeleteButton;
      private System.Windows.Forms.Button mDeleteAllButton;
      private System.Windows.Forms.Button mCloseButton;

      /// <summary>
      /// Set by Init and read by LoadSnapshots and the delete-all action.
      /// </summary>
      private Vmomi.VirtualMachine mVm;

      public FormManager()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// Shows the snapshots of vm.
      /// </summary>
      public void Init(Vmomi.VirtualMachine vm)
      {
         mVm = vm;
         LoadSnapshots();
      }

      /// <summary>
      /// Reads the VM's snapshot info and rebuilds the tree under a root node of the VM.
      /// </summary>
      private void LoadSnapshots()
      {
         // BeginUpdate stops redraws while the tree is cleared and refilled. The finally makes
         // sure EndUpdate runs even if reading the snapshot info throws.
         mSnapshotTree.BeginUpdate();
         try
         {
            mSnapshotTree.Nodes.Clear();
            TreeNode root = new TreeNode(mVm.GetName());
            mSnapshotTree.Nodes.Add(root);
            Vmomi.Vm.SnapshotInfo info = mVm.GetSnapshot();
            TreeNode current = null;
            // A VM without snapshots leaves only the root node and current stays null, so the root
            // is the node that gets selected.
            if (info != null && info.RootSnapshotList != null)
            {
               foreach (Vmomi.Vm.SnapshotTree tree in info.RootSnapshotList)
               {
                  AddNode(root.Nodes, tree, info.CurrentSnapshot, ref current);
               }
            }
            if (current != null)
            {
               // The current snapshot is shown in bold, in the tree's own font.
               current.NodeFont = new Font(mSnapshotTree.Font, FontStyle.Bold);
            }
            mSnapshotTree.ExpandAll();
            mSnapshotTree.SelectedNode = current ?? root;
         }
         catch (Exception e)
         {
            // On failure the tree keeps whatever nodes were added before the error.
            Dialogs.ShowException(e);
         }
         finally
         {
            mSnapshotTree.EndUpdate();
         }
         // This sits outside the try so the details and buttons always follow the tree's final
         // selection, even after a failure.
         UpdateSelection();
      }

      /// <summary>
      /// Adds tree and its descendants depth-first under nodes, in list order. current is set to
      /// the node whose Suid matches the current snapshot. If no node matches, current keeps its
      /// value, so it stays null when there is no current snapshot.
      /// </summary>
      private static void AddNode(TreeNodeCollection nodes, Vmomi.Vm.SnapshotTree tree, Vmomi.Vm.Snapshot currentSnapshot,
                                  ref TreeNode current)
      {
         TreeNode node = new TreeNode(tree.Name);
         node.Tag = tree;
         nodes.Add(node);
         if (currentSnapshot != null && tree.Snapshot != null && tree.Snapshot.Suid == currentSnapshot.Suid)
         {
            current = node;
         }
         if (tree.ChildSnapshotList != null)
         {
            foreach (Vmomi.Vm.SnapshotTree child in tree.ChildSnapshotList)
            {
               AddNode(node.Nodes, child, currentSnapshot, ref current);
            }
         }
      }

      private Vmomi.Vm.SnapshotTree SelectedTree
      {
         get
         {
            // Returns null both when nothing is selected and when the root node is selected, since
            // the root's Tag is never set.
            return mSnapshotTree.SelectedNode == null ? null : mSnapshotTree.SelectedNode.Tag as Vmomi.Vm.SnapshotTree;
         }
      }

      /// <summary>
      /// Shows the selected snapshot's details; the buttons follow what can be done.
      /// </summary>
      private void UpdateSelection()
      {
         Vmomi.Vm.SnapshotTree tree = SelectedTree;
         mNameTextBox.Text = tree == null ? string.Empty : tree.Name;
         mDescriptionTextBox.Text = tree == null ? string.Empty : tree.Description;
         // CreateTime is converted to local time before it is shown.
         mCreatedLabel.Text = tree == null ? string.Empty : tree.CreateTime.ToLocalTime().ToString();
         mGotoButton.Enabled = tree != null;
         mDeleteButton.Enabled = tree != null;
         // Delete-all depends only on whether the root has any snapshot child, not on the
         // selection. For example, one snapshot under the root enables it even while the root
         // itself is selected.
         mDeleteAllButton.Enabled = mSnapshotTree.Nodes.Count > 0 && mSnapshotTree.Nodes[0].Nodes.Count > 0;
      }

      private void mSnapshotTree_AfterSelect(object sender, TreeViewEventArgs e)
      {
         UpdateSelection();
      }

      private void mGotoButton_Click(object sender, EventArgs e)
      {
         Vmomi.Vm.SnapshotTree tree = SelectedTree;
         if (tree == null)
         {
            return;
         }
         // The default button is No, so pressing Enter cancels the revert.
         if (Dialogs.ShowWarning(this,
                String.Format(Resource.GetString("Snapshot.FormManager.RevertToSnapshot"), tree.Name),
                Resource.GetString("Snapshot.FormManager.Confirm"),
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
         {
            return;
         }
         // The delegate captures tree from before the dialog, so the snapshot reverted is the one
         // named in the question.
         Run(delegate { return tree.Snapshot.Revert(null, null); });
      }

      private void mDeleteButton_Click(object sender, EventArgs e)
      {
         Vmomi.Vm.SnapshotTree tree = SelectedTree;
         if (tree == null)
         {
            return;
         }
         if (Dialogs.ShowYesNoQs(this,
                String.Format(Resource.GetString("Snapshot.FormManager.ConfirmDelete"), tree.Name),
                Resource.GetString("Snapshot.FormManager.Confirm")) != DialogResult.Yes)
         {
            return;
         }
         Run(delegate { return tree.Snapshot.Remove(false, null); });
      }

      private void mDeleteAllButton_Click(object sender, EventArgs e)
      {
         if (Dialogs.ShowYesNoQs(this,
                Resource.GetString("Snapshot.FormManager.ConfirmDeleteAll"),
                Resource.GetString("Snapshot.FormManager.Confirm")) != DialogResult.Yes)
         {
            return;
         }
         Run(delegate { return mVm.RemoveAllSnapshots(null); });
      }

      /// <summary>
      /// Starts a server-side change and returns its task, so Run can watch all three actions the
      /// same way.
      /// </summary>
      private delegate Vmomi.Task TaskStarter();

      /// <summary>
      /// Starts the change; when its task has ended (a failure is shown), the tree is read again.
      /// </summary>
      private void Run(TaskStarter start)
      {
         try
         {
            // The wait cursor covers only starting the task. The finally restores it as soon as
            // the task is handed to the monitor, not when the task ends.
            Cursor.Current = Cursors.WaitCursor;
            Vmomi.Task task = start();
            TaskMonitor.Watch(task, delegate(TaskMonitor tm)
            {
               // The callback can fire after the form was closed, and a disposed form must not be
               // touched.
               if (IsDisposed)
               {
                  return;
               }
               // The monitor may call back on another thread, so the reload is queued onto the UI
               // thread with BeginInvoke.
               if (InvokeRequired)
               {
                  BeginInvoke(new MethodInvoker(LoadSnapshots));
               }
               else
               {
                  LoadSnapshots();
               }
            });
         }
         catch (Exception e)
         {
            // Only failures while starting the task land here, and the tree is then left as it
            // was.
            Dialogs.ShowException(e);
         }
         finally
         {
            Cursor.Current = Cursors.Default;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mSnapshotTree = new System.Windows.Forms.TreeView();
         this.mNameLabel = new System.Windows.Forms.Label();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mCreatedLabel = new System.Windows.Forms.Label();
         this.mGotoButton = new System.Windows.Forms.Button();
         this.mDeleteButton = new System.Windows.Forms.Button();
         this.mDeleteAllButton = new System.Windows.Forms.Button();
         this.mCloseButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         //
         // mSnapshotTree
         //
         this.mSnapshotTree.Location = new System.Drawing.Point(12, 12);
         this.mSnapshotTree.Size = new System.Drawing.Size(300, 300);
         this.mSnapshotTree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mSnapshotTree.HideSelection = false;
         this.mSnapshotTree.Name = "mSnapshotTree";
         this.mSnapshotTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mSnapshotTree_AfterSelect);
         //
         // mNameLabel
         //
         this.mNameLabel.Location = new System.Drawing.Point(324, 12);
         this.mNameLabel.Size = new System.Drawing.Size(240, 16);
         this.mNameLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this.mNameLabel.Name = "mNameLabel";
         this.mNameLabel.Text = Resource.GetString("Snapshot.FormManager.Name");
         //
         // mNameTextBox
         //
         this.mNameTextBox.Location = new System.Drawing.Point(324, 30);
         this.mNameTextBox.Size = new System.Drawing.Size(240, 20);
         this.mNameTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this.mNameTextBox.ReadOnly = true;
         this.mNameTextBox.Name = "mNameTextBox";
         //
         // mDescriptionLabel
         //
         this.mDescriptionLabel.Location = new System.Drawing.Point(324, 58);
         this.mDescriptionLabel.Size = new System.Drawing.Size(240, 16);
         this.mDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         this.mDescriptionLabel.Text = Resource.GetString("Snapshot.FormManager.Description");
         //
         // mDescriptionTextBox
         //
         this.mDescriptionTextBox.Location = new System.Drawing.Point(324, 76);
         this.mDescriptionTextBox.Size = new System.Drawing.Size(240, 120);
         this.mDescriptionTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this.mDescriptionTextBox.Multiline = true;
         this.mDescriptionTextBox.ReadOnly = true;
         this.mDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         //
         // mCreatedLabel
         //
         this.mCreatedLabel.Location = new System.Drawing.Point(324, 204);
         this.mCreatedLabel.Size = new System.Drawing.Size(240, 16);
         this.mCreatedLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         this.mCreatedLabel.Name = "mCreatedLabel";
         //
         // mGotoButton
         //
         this.mGotoButton.Location = new System.Drawing.Point(12, 324);
         this.mGotoButton.Size = new System.Drawing.Size(90, 23);
         this.mGotoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         this.mGotoButton.Name = "mGotoButton";
         this.mGotoButton.Text = Resource.GetString("Snapshot.FormManager.GoTo");
         this.mGotoButton.Click += new System.EventHandler(this.mGotoButton_Click);
         //
         // mDeleteButton
         //
         this.mDeleteButton.Location = new System.Drawing.Point(108, 324);
         this.mDeleteButton.Size = new System.Drawing.Size(90, 23);
         this.mDeleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         this.mDeleteButton.Name = "mDeleteButton";
         this.mDeleteButton.Text = Resource.GetString("Snapshot.FormManager.Delete");
         this.mDeleteButton.Click += new System.EventHandler(this.mDeleteButton_Click);
         //
         // mDeleteAllButton
         //
         this.mDeleteAllButton.Location = new System.Drawing.Point(204, 324);
         this.mDeleteAllButton.Size = new System.Drawing.Size(90, 23);
         this.mDeleteAllButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         this.mDeleteAllButton.Name = "mDeleteAllButton";
         this.mDeleteAllButton.Text = Resource.GetString("Snapshot.FormManager.DeleteAll");
         this.mDeleteAllButton.Click += new System.EventHandler(this.mDeleteAllButton_Click);
         //
         // mCloseButton
         //
         this.mCloseButton.Location = new System.Drawing.Point(489, 324);
         this.mCloseButton.Size = new System.Drawing.Size(75, 23);
         this.mCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mCloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseButton.Name = "mCloseButton";
         this.mCloseButton.Text = Resource.GetString("Common.Close");
         //
         // FormManager
         //
         this.CancelButton = this.mCloseButton;
         this.ClientSize = new System.Drawing.Size(576, 359);
         this.Controls.Add(this.mSnapshotTree);
         this.Controls.Add(this.mNameLabel);
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mDescriptionTextBox);
         this.Controls.Add(this.mCreatedLabel);
         this.Controls.Add(this.mGotoButton);
         this.Controls.Add(this.mDeleteButton);
         this.Controls.Add(this.mDeleteAllButton);
         this.Controls.Add(this.mCloseButton);
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.Name = "FormManager";
         this.Text = Resource.GetString("Snapshot.FormManager.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
