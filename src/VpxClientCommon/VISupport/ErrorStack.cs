using System.Collections.Generic;

using QuabeVia;
using Vmomi;
using VmomiSupport;

namespace VpxClientCommon.VISupport
{
   /// <summary>
   /// The messages of a task's fault, outermost first: the fault's own text, then each
   /// localizable message the server gave with it (its text, or the catalog's text for its key
   /// when the server sent none).
   /// </summary>
   public class ErrorStack
   {
      private readonly List<string> mKeys = new List<string>();
      private readonly List<string> mMessages = new List<string>();

      /// <summary>
      /// The error stack of a task (TaskInfo) or of the task of a task event; null when it has
      /// no fault.
      /// </summary>
      public static ErrorStack ToErrorStack(Service service, object obj)
      {
         TaskInfo info = obj as TaskInfo;
         Vmomi.Event.TaskEvent taskEvent = obj as Vmomi.Event.TaskEvent;
         if (info == null && taskEvent != null)
         {
            info = taskEvent.Info;
         }
         if (info == null || info.Error == null)
         {
            return null;
         }
         MethodFault fault = info.Error;
         ErrorStack stack = new ErrorStack();
         if (!string.IsNullOrEmpty(fault.Message))
         {
            stack.Add(fault.GetType().Name, fault.Message);
         }
         if (fault.FaultMessage != null)
         {
            foreach (LocalizableMessage message in fault.FaultMessage)
            {
               string text = message.Message;
               if (string.IsNullOrEmpty(text) && service != null && message.Key != null
                   && service.CatalogManager.HasKey(message.Key))
               {
                  text = service.CatalogManager.LocalizedMessageFor(message.Key, message.Arg);
               }
               stack.Add(message.Key, text);
            }
         }
         return stack;
      }

      private void Add(string key, string message)
      {
         if (!string.IsNullOrEmpty(message))
         {
            mKeys.Add(key);
            mMessages.Add(message);
         }
      }

      public bool HasMessages
      {
         get { return mMessages.Count > 0; }
      }

      /// <summary>
      /// One line a message; with withKeys each line starts with the message's key.
      /// </summary>
      public IList<string> GetFullText(bool withKeys)
      {
         List<string> lines = new List<string>(mMessages.Count);
         for (int i = 0; i < mMessages.Count; i++)
         {
            lines.Add(withKeys && !string.IsNullOrEmpty(mKeys[i]) ? mKeys[i] + ": " + mMessages[i] : mMessages[i]);
         }
         return lines;
      }
   }
}
