namespace VpxClient.PluginManager
{
   using System;
   using System.Windows.Forms;

   /// <summary>
   /// Pair up a string with the ListviewItem that it sustain.
   /// </summary>
   public class ComboItemInfo
   {
      /// <summary>
      /// Both fields are set only in the constructor and never reassigned, so a pair keeps its text
      /// and entry for its whole life; neither argument is checked, so either may be null.
      /// </summary>
      private string mText;
      private ListViewItem mItem;


      /// <summary>
      /// String to display to user about Item
      /// </summary>
      public string Text
      {
         get
         {
            return mText;
         }
      }


      /// <summary>
      /// ListViewItem referring data
      /// </summary>
      public ListViewItem Item
      {
         get
         {
            return mItem;
         }
      }


      /// <summary>
      /// Constructor taking string and ListViewItem
      /// </summary>
      /// <param name="text"> String to display to user </param>
      /// <param name="item"> ListViewItem to be selected upon selecting text</param>
      public ComboItemInfo(string text, ListViewItem item)
      {
         mText = text;
         // The entry is kept by reference, so selecting it acts on the list's own item.
         mItem = item;
      }
   }
}
