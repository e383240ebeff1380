using System;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;

namespace VpxClientCommon {

   public interface VimNavView : VimViewData {
      TreeStyles TreeStyle { get; set; }
      /// <summary>
      /// TreeFilter combines TreeFilters bits, while TreeStyle holds a single TreeStyles value.
      /// </summary>
      TreeFilters TreeFilter { get; set; }
      /// <summary>
      /// Settable, so callers can move the selection programmatically.
      /// </summary>
      ManagedObject SelectedObject { get; set; }
      TreeNode SelectedNode { get; }
      NodeInfo InfoForSelectedNode { get; }
      TreeView NavTreeEx { get; }
      bool EntityTypePotentiallyBelongsInView (ManagedObject entity);
      void ExpandNodeIfRepresented (ManagedObject entity);
      /// <summary>
      /// Maps a managed object to the tree node that represents it.
      /// </summary>
      TreeNode GetNode (ManagedObject entity);
      /// <summary>
      /// Raised when the TreeStyle of the navigator changes
      /// </summary>
      event EventHandler TreeStyleChanged;

      /// <summary>
      /// Raised when the selection of the tree in the Nav View changes
      /// </summary>
      event SelectionChangedEventHandler SelectionChanged;

      /// <summary>
      /// ShowingType reports visibility for one inventory type; ShowType changes it.
      /// </summary>
      bool ShowingType(Util.Inventory.Types type);
      void ShowType(Util.Inventory.Types type, bool visibility);
   }
}
