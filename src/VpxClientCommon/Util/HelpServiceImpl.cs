using System;
using System.IO;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// The client's help: the help pages in the help folder (StandardHelpDirectory), opened in
   /// the user's browser at a topic; a page a path names lies in that folder of the help folder.
   /// </summary>
   public class HelpServiceImpl : HelpService
   {
      private const string DEFAULT_FILE = "index.html";

      private readonly string mHelpDirectory;

      public HelpServiceImpl(string helpDirectory)
      {
         mHelpDirectory = helpDirectory;
      }

      public string StandardHelpDirectory
      {
         get { return mHelpDirectory; }
      }

      public string ID
      {
         get { return GetType().FullName; }
      }

      public void ShowDefaultHelp()
      {
         ShowHelp(DEFAULT_FILE, null, null, null, null);
      }

      public void ShowHelp(string topicID, string clientVersion)
      {
         ShowHelp(DEFAULT_FILE, null, topicID, null, clientVersion);
      }

      public void ShowHelp(string filename, string path, string clientVersion)
      {
         ShowHelp(filename, path, null, null, clientVersion);
      }

      public void ShowHelp(string filename, string path, string topicID, string clientVersion)
      {
         ShowHelp(filename, path, topicID, null, clientVersion);
      }

      /// <summary>
      /// Opens the page filename (in the folder path of the help folder) at topicID; context names
      /// the page's part the topic belongs to.
      /// </summary>
      public void ShowHelp(string filename, string path, string topicID, string context, string clientVersion)
      {
         string folder = string.IsNullOrEmpty(path) ? mHelpDirectory : System.IO.Path.Combine(mHelpDirectory, path);
         string page = System.IO.Path.Combine(folder, string.IsNullOrEmpty(filename) ? DEFAULT_FILE : filename);
         string url = new Uri(System.IO.Path.GetFullPath(page)).AbsoluteUri;
         if (!string.IsNullOrEmpty(context))
         {
            url += "?context=" + Uri.EscapeDataString(context);
         }
         if (!string.IsNullOrEmpty(topicID))
         {
            url += "#" + Uri.EscapeDataString(topicID);
         }
         Dialogs.ShowWebPage(url);
      }
   }
}
