using EvteTo.CustomControls;

namespace VpxClientCommon
{
   /// <summary>
   /// The tree of a navigation view: the control library's tree that knows the view it belongs
   /// to, so a handler given the tree as sender reaches the view.
   /// </summary>
   public class NavTree : TreeViewEx
   {
      public NavTree(NavView navView)
      {
         NavView = navView;
      }

      public NavView NavView { get; private set; }
   }
}
