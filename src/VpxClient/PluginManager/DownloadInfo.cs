using System.Windows.Forms;

namespace VpxClient.PluginManager
{
/// <summary>
/// Contains download info to be used during asynchronous file downloading.
/// </summary>
public class DownloadInfo
{
   ListViewItem mItem;
   string mDownloadPath;

   public string DownloadPath
      {
      get { return mDownloadPath; }
      set { mDownloadPath = value; }
      }

   public ListViewItem Item
      {
      get { return mItem; }
      set { mItem = value; }
      }

   /// <summary>
   /// Pairs a list row with its download target path. Both are stored as given, without checks.
   /// </summary>
   public DownloadInfo(ListViewItem item, string downloadPath)
   {
      mItem = item;
      mDownloadPath = downloadPath;
   }
}
}
