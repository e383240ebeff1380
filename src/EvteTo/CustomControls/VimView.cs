using System.Collections;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A view of the client: identified by its ViewID, it can hold nested views, show an object,
   /// and offers its selectable control and its remove and rename commands to the menus.
   /// </summary>
   public interface VimView
   {
      ViewID ViewID { get; set; }

      ViewType ViewType { get; set; }

      /// <summary>
      /// A separator line is drawn at the view's right edge.
      /// </summary>
      bool RightSeparator { get; set; }

      void Init(Form main, Control parent, long styleEx);

      Control Selectable(bool ignoreCount);

      bool DoRemove();

      bool DoRename();

      void SelectObject(object selectionObject);

      VimView SetActiveVimView(ViewID viewID);

      VimView GetActiveVimView();

      bool DoProcessKeyDown(ref Message m);

      IEnumerator GetTraverser(TraverseSpec spec);
   }
}
