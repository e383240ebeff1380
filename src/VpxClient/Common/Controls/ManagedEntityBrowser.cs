using System;
using System.Windows.Forms;
using VmomiSupport;
using VmomiSupport.Inventory;

namespace VpxClient.Common.Controls
{
   /// <summary>
   /// A dialog that shows the inventory below an entity (the root folder when none is given) as
   /// a tree, with the entities the filter asks for and the folders and datacenters above them;
   /// HelpText is shown above the tree and, with HasNameField, a name box below it. The entity
   /// picked is Selected after Run, the name typed EntityName.
   /// </summary>
   public class ManagedEntityBrowser : Form
   {
      public enum BrowseFilter
      {
         ComputeResource,
         ComputeResourceFolder,
         VirtualMachineFolder
      }

      private readonly Label mHelpLabel = new Label();
      private readonly TreeView mTree = new TreeView();
      private readonly TextBox mNameBox = new TextBox();
      private readonly Button mOkButton = new Button();
      private readonly Button mCancelButton = new Button();
      private BrowseFilter mFilter = BrowseFilter.ComputeResource;

      public ManagedEntityBrowser()
      {
         FormBorderStyle = FormBorderStyle.SizableToolWindow;
         StartPosition = FormStartPosition.CenterParent;
         ShowInTaskbar = false;
         Width = 360;
         Height = 420;
         mHelpLabel.Dock = DockStyle.Top;
         mHelpLabel.AutoSize = true;
         mTree.Dock = DockStyle.Fill;
         mTree.HideSelection = false;
         mNameBox.Dock = DockStyle.Bottom;
         mNameBox.Visible = false;
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         buttons.Dock = DockStyle.Bottom;
         buttons.FlowDirection = FlowDirection.RightToLeft;
         buttons.AutoSize = true;
         mOkButton.Text = Localization.Resource.GetString("Common.OK");
         mOkButton.DialogResult = DialogResult.OK;
         mCancelButton.Text = Localization.Resource.GetString("Common.Cancel");
         mCancelButton.DialogResult = DialogResult.Cancel;
         buttons.Controls.Add(mCancelButton);
         buttons.Controls.Add(mOkButton);
         Controls.Add(mTree);
         Controls.Add(mNameBox);
         Controls.Add(buttons);
         Controls.Add(mHelpLabel);
         AcceptButton = mOkButton;
         CancelButton = mCancelButton;
      }

      public string HelpText
      {
         get { return mHelpLabel.Text; }
         set { mHelpLabel.Text = value; }
      }

      public bool HasNameField
      {
         get { return mNameBox.Visible; }
         set { mNameBox.Visible = value; }
      }

      public BrowseFilter Filter
      {
         get { return mFilter; }
         set { mFilter = value; }
      }

      public string EntityName
      {
         get { return mNameBox.Text; }
      }

      public Vmomi.ManagedEntity Selected
      {
         get { return mTree.SelectedNode == null ? null : mTree.SelectedNode.Tag as Vmomi.ManagedEntity; }
      }

      /// <summary>
      /// Shows the inventory of the client's server; true when the user confirmed.
      /// </summary>
      public bool Run()
      {
         Service service = Globals.TheApp == null || Globals.TheApp.VimContext == null ? null : Globals.TheApp.VimContext.Service;
         return Run(service == null || service.Inventory == null ? null : service.Inventory.Topology.Root, mFilter);
      }

      public bool Run(Vmomi.ManagedEntity root, BrowseFilter filter)
      {
         mFilter = filter;
         mTree.Nodes.Clear();
         if (root != null && root.Service != null && root.Service.Inventory != null)
         {
            TreeNode node = AddNode(root.Service.Inventory.Topology, root, mTree.Nodes);
            if (node != null)
            {
               node.ExpandAll();
            }
         }
         return ShowDialog() == DialogResult.OK;
      }

      /// <summary>
      /// The node of entity with those of its children that pass the filter or hold one; null
      /// when neither entity nor any child does.
      /// </summary>
      private TreeNode AddNode(Topology topology, Vmomi.ManagedEntity entity, TreeNodeCollection nodes)
      {
         TreeNode node = new TreeNode(topology.NameOf(entity));
         node.Tag = entity;
         foreach (Vmomi.ManagedEntity child in topology.ChildrenOf(entity))
         {
            if (child is Vmomi.Folder || child is Vmomi.Datacenter || Passes(child))
            {
               AddNode(topology, child, node.Nodes);
            }
         }
         if (node.Nodes.Count == 0 && !Passes(entity))
         {
            return null;
         }
         nodes.Add(node);
         return node;
      }

      private bool Passes(Vmomi.ManagedEntity entity)
      {
         Vmomi.Folder folder = entity as Vmomi.Folder;
         switch (mFilter)
         {
            case BrowseFilter.ComputeResource:
               return entity is Vmomi.ComputeResource;
            case BrowseFilter.ComputeResourceFolder:
               return folder != null && Holds(folder, "ComputeResource");
            default:
               return folder != null && Holds(folder, "VirtualMachine");
         }
      }

      private static bool Holds(Vmomi.Folder folder, string childType)
      {
         QuabeVia.StringArray types = folder.GetChildType();
         return types != null && types.Contains(childType);
      }
   }
}
