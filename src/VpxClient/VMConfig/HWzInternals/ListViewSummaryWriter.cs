/*
 * Writes summary entries as rows of a ListView. The caption, passed through a localized colon
 * format, fills the first column and the text fills the second. The localized entry points treat
 * their arguments as resource keys and fall back to the key itself when no resource is found.
 */
using System.Windows.Forms;
using Vmomi;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals
{
   internal class ListViewSummaryWriter : ISummaryWriter
   {
      /// <summary>
      /// A reference to the list view containing all
      /// the summary information.
      /// </summary>
      protected ListView mListView = null;

      /// <summary>
      /// default constructor
      /// </summary>
      protected ListViewSummaryWriter() {}

      /// <summary>
      /// constructor
      /// </summary>
      public ListViewSummaryWriter(ListView list)
      {
         VpxDebug.Assert(null != list);
         mListView = list;
      }

      #region ISummaryWriter Members

      void ISummaryWriter.AddSummaryItem(string caption, string text)
      {
         AddItem(caption, text);
      }

      /// <summary>
      /// Null or empty keys give an empty string, and a key with no resource is shown unchanged.
      /// </summary>
      private string GetLocString (string name)
      {
         if(name == null || string.Empty == name)
            return string.Empty;

			string loc_string = Resource.GetString (name);
			if (loc_string == null)
				loc_string = name;
			VpxDebug.Assert (null != loc_string);
         return loc_string;
      }

      void ISummaryWriter.AddLocalizedItem2(string caption_name,
                                            string text_name)
      {
         string caption = GetLocString(caption_name);
         string text = GetLocString(text_name);

         AddItem(caption, text);
      }

      void ISummaryWriter.AddLocalizedItem(string caption_name, string text)
      {
         string caption = GetLocString(caption_name);
         AddItem(caption, text);
      }

      public void AddItem(string caption, string text)
      {
         VpxDebug.Assert(null != caption);
         VpxDebug.Assert(null != text);

         // With no list view, as after the protected constructor, the item is silently dropped.
         if (null != mListView)
         {
            string captionHead = string.Format(Resource.GetString(
               "VMConfig.HWzInternals.ListViewSummaryWriter.Colon"), caption);
            ListViewItem item = new ListViewItem(captionHead);

            item.SubItems.Add(text);
            mListView.Items.Add(item);
         }
      }
      #endregion
   }
}
