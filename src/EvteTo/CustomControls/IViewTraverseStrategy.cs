using System.Collections;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// What a ViewTraverser walks: a view's nested views by index; setting ActiveViewIndex shows
   /// that view, and GetActiveViewTraverser walks the one shown (null when it has nothing to walk).
   /// </summary>
   public interface IViewTraverseStrategy
   {
      int ActiveViewIndex { get; set; }

      int ViewCount { get; }

      IEnumerator GetActiveViewTraverser();
   }
}
