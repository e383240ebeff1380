using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The link text of a cell was clicked.
   /// </summary>
   public class LinkLabelClickedEventArgs : EventArgs
   {
      private readonly TextObject mLink;
      private readonly LinkLabel.Link mClickedLink;

      public LinkLabelClickedEventArgs(TextObject link, LinkLabel.Link clickedLink)
      {
         mLink = link;
         mClickedLink = clickedLink;
      }

      /// <summary>
      /// The cell whose link was clicked.
      /// </summary>
      public TextObject LinkObject
      {
         get { return mLink; }
      }

      /// <summary>
      /// The link clicked among the cell's Links (null for a cell without them).
      /// </summary>
      public LinkLabel.Link Link
      {
         get { return mClickedLink; }
      }

      /// <summary>
      /// The row of the cell.
      /// </summary>
      public ListViewItem Item
      {
         get { return mLink.Item; }
      }
   }
}
