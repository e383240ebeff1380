/*
 * Declares a help service with a standard help directory and an id, plus ShowHelp overloads
 * ranging from a topic id alone to filename, path, topic and context; every ShowHelp overload
 * takes a client version last.
 */
namespace EvteTo.Vim.Ui.Framework {

   public interface HelpService {
      string StandardHelpDirectory {
         get;
      }

      string ID { get; }

      void ShowDefaultHelp();
      void ShowHelp(string topicID, string clientVersion);
      void ShowHelp(string filename, string path, string clientVersion);
      void ShowHelp(string filename, string path, string topicID, string clientVersion);
      void ShowHelp(string filename, string path, string topicID, string context, string clientVersion);
   }
}
