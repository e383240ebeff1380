using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The context menu strip of the client's lists and views.
   /// </summary>
   public class ContextMenuStripEx : ContextMenuStrip
   {
      public ContextMenuStripEx()
      {
      }

      public ContextMenuStripEx(IContainer container)
         : base(container)
      {
      }

      /// <summary>
      /// An item added here leaves the menu it was in, as Insert and Windows have it. Mono's Add
      /// leaves it in that menu's items too, whose layout takes the item back: the lists that put
      /// their items into each new menu showed them blank, doing nothing, from the second on.
      /// </summary>
      protected override void OnItemAdded(ToolStripItemEventArgs e)
      {
         ToolStrip former = e.Item.GetCurrentParent();
         if (former != null && former != this && former.Items.Contains(e.Item))
         {
            // Leaving the former menu clears the item's owner, so it is put here again.
            int index = Items.IndexOf(e.Item);
            former.Items.Remove(e.Item);
            Items.Remove(e.Item);
            Items.Insert(index, e.Item);
            return;
         }
         base.OnItemAdded(e);
      }
   }
}
