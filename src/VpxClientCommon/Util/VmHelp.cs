using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Opens the client's help (the help service the client registered) at a topic.
   /// </summary>
   public class VmHelp
   {
      /// <summary>
      /// Opens the client's help at its start page.
      /// </summary>
      public static void ShowHTMLHelp()
      {
         HelpService help = VpxClient.Common.Globals.HelpServiceManager.Get(null);
         if (help != null)
         {
            help.ShowDefaultHelp();
         }
      }

      public static void ShowHTMLHelp(string topicID)
      {
         HelpService help = VpxClient.Common.Globals.HelpServiceManager.Get(null);
         if (help != null)
         {
            help.ShowHelp(topicID, null);
         }
      }

      public static void ShowHTMLHelp(string filename, string path, string topicID, string context)
      {
         HelpService help = VpxClient.Common.Globals.HelpServiceManager.Get(null);
         if (help != null)
         {
            help.ShowHelp(filename, path, topicID, context, null);
         }
      }
   }
}
