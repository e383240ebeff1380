using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A ListViewEx is about to show its context menu for Item (null on empty space) at Location,
   /// in screen coordinates.
   /// </summary>
   public class ContextMenuEventArgs : EventArgs
   {
      private readonly ListViewItem mItem;
      private readonly Point mLocation;

      public ContextMenuEventArgs(ListViewItem item, Point location)
      {
         mItem = item;
         mLocation = location;
      }

      public ListViewItem Item
      {
         get { return mItem; }
      }

      public Point Location
      {
         get { return mLocation; }
      }
   }
}
