using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// The list of a DRSRecommendationView: one row per recommendation action, the rows of a
   /// recommendation group followed by a separator row.
   /// </summary>
   public class RecommendationsList : ListViewEx
   {
      /// <summary>
      /// Appends an empty, disabled row that sets one group of rows apart from the next. It holds
      /// no recommendation, so the check code passes over it.
      /// </summary>
      public ListViewItem AddSeparator()
      {
         ListViewItem separator = new ListViewItem(string.Empty);
         ItemInfo info = new ItemInfo();
         info.Enabled = false;
         separator.Tag = info;
         Items.Add(separator);
         return separator;
      }
   }
}
