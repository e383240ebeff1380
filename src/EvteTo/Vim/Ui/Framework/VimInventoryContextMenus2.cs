/*
 * Adds storage pod menus to the context menus; code holding the base interface must type-test to
 * reach them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimInventoryContextMenus2 : VimInventoryContextMenus {
      ContextMenuStrip StoragePodMenuStrip { get; }
      ToolStripMenuItem StoragePodRename { get; }
      void ShowStoragePodMenu(Point pt);
      void ComputeStoragePodMenu();
      void DisableStoragePodMenu();
   }
}
