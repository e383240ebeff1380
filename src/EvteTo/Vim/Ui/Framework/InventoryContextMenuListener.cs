/*
 * Declares the callback signature for inventory context menus, which receives the menus object and
 * a type string.
 */
using System.Windows.Forms;

namespace EvteTo.Vim.Ui.Framework {
   public delegate void
      InventoryContextMenuListener(VimInventoryContextMenus menu,
                                   string type);
}
