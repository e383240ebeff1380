using System.Collections.Generic;
using EvteTo.CustomControls;
using QuabeVia;
using VmomiSupport;

namespace VpxClientCommon.Toolbars
{
   /// <summary>
   /// The toolbar of an inventory entity: it follows the entity's node in the client's inventory
   /// (OnInventoryNodeChanged) and disables the buttons whose methods are disabled on the entity
   /// (OnDisabledMethodChange). It is as wide as its buttons: the toolbar container sets the
   /// toolbars of the selection side by side by their widths.
   /// </summary>
   public class InventoryToolbar : ToolbarBase
   {
      private InventoryTreeNode mNode;

      /// <summary>
      /// The inventory view the toolbar serves, as a form's designer sets it.
      /// </summary>
      public VpxClient.VimInventoryView InventoryView { get; set; }

      /// <summary>
      /// The container the toolbar sits in, as a form's designer sets it.
      /// </summary>
      public ViewData ToolbarContainer { get; set; }

      public InventoryToolbar()
      {
         AutoSizeToFitWidth = true;
      }

      protected override void SetObject(ManagedObject obj)
      {
         if (mNode != null)
         {
            mNode.DataChangeListeners -= OnNodeDataChanged;
            mNode.NodeRemovalListeners -= OnNodeRemoved;
            mNode = null;
         }
         if (obj != null && obj.Service != null && obj.Service.Inventory != null)
         {
            mNode = obj.Service.Inventory.GetNode(obj);
            if (mNode != null)
            {
               mNode.DataChangeListeners += OnNodeDataChanged;
               mNode.NodeRemovalListeners += OnNodeRemoved;
            }
         }
         base.SetObject(obj);
      }

      private void OnNodeDataChanged(InventoryTreeNode node)
      {
         if (IsDisposed || IsDisposing)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new InventoryNodeChangeHandler(OnInventoryNodeChanged), node);
            }
            return;
         }
         OnInventoryNodeChanged(node);
      }

      private void OnNodeRemoved(InventoryTreeNode node)
      {
         if (IsDisposed || IsDisposing)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new InventoryNodeChangeHandler(OnAssociatedNodeRemoved), node);
            }
            return;
         }
         OnAssociatedNodeRemoved(node);
      }

      /// <summary>
      /// The entity's node left the inventory (the entity was removed): the buttons are updated
      /// as for a change of the node.
      /// </summary>
      protected virtual void OnAssociatedNodeRemoved(InventoryTreeNode node)
      {
         OnInventoryNodeChanged(node);
      }

      /// <summary>
      /// The data of the entity's node changed.
      /// </summary>
      protected virtual void OnInventoryNodeChanged(InventoryTreeNode node)
      {
      }

      /// <summary>
      /// The methods disabled on the entity changed: the buttons that call them are disabled, the
      /// others enabled.
      /// </summary>
      protected virtual void OnDisabledMethodChange(EntityDisabilityUpdateArgs args)
      {
         foreach (KeyValuePair<ButtonEx, MethodName> entry in MethodButtons)
         {
            bool disabled = args.DisabledMethods != null && args.DisabledMethods.Contains(entry.Value);
            if (disabled)
            {
               entry.Key.State = EvteTo.CustomControls.ButtonState.Disabled;
            }
            else if (entry.Key.State == EvteTo.CustomControls.ButtonState.Disabled)
            {
               entry.Key.State = EvteTo.CustomControls.ButtonState.Normal;
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && mNode != null)
         {
            mNode.DataChangeListeners -= OnNodeDataChanged;
            mNode.NodeRemovalListeners -= OnNodeRemoved;
            mNode = null;
         }
         base.Dispose(disposing);
      }
   }
}
