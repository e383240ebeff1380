using System;
using System.Windows.Forms;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What an error dialog shows (Dialogs.ShowException): a message of the caller's, the error
   /// itself (or the fault of a failed task) and the icon.
   /// </summary>
   public class ErrorInfo
   {
      private MessageBoxIcon mIcon = MessageBoxIcon.Error;

      /// <summary>
      /// The caller's text, shown above the error's message.
      /// </summary>
      public string ErrorMessage { get; set; }

      /// <summary>
      /// The error; when null, the fault of TaskInfo.
      /// </summary>
      public Exception Error { get; set; }

      /// <summary>
      /// The failed task the error comes from.
      /// </summary>
      public Vmomi.TaskInfo TaskInfo { get; set; }

      public MessageBoxIcon Icon
      {
         get { return mIcon; }
         set { mIcon = value; }
      }
   }
}
