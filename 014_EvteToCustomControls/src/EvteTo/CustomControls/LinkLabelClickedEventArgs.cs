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

      public LinkLabelClickedEventArgs(TextObject link)
      {
         mLink = link;
      }

      /// <summary>
      /// The cell whose link was clicked.
      /// </summary>
      public TextObject LinkObject
      {
         get { return mLink; }
      }

      /// <summary>
      /// The same cell, for handlers that read its LinkData.
      /// </summary>
      public TextObject Link
      {
         get { return mLink; }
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
