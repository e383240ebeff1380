using System;
using System.Diagnostics;
using System.Windows.Forms;
using QuabeVia.Utils;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// The message boxes the client shows: errors, warnings, questions, information, and the
   /// faults of failed server calls and tasks (their message). With PopupMessagesEnabled off
   /// (the -m option), nothing is shown: each message goes to the log and the default button's
   /// answer is returned.
   /// </summary>
   public class Dialogs
   {
      // The client's string table, read as VpxClient.Common.Localization.Resource reads it.
      private static readonly QuabeVia.Utils.StringResourceRepository sStrings =
         new QuabeVia.Utils.StringResourceRepository("VpxClient.vpxClientStrings", typeof(Dialogs).Assembly);

      private static bool sPopupMessagesEnabled = true;
      private static bool sForceShowStack;
      private static bool sExpandErrorStack;

      public static bool PopupMessagesEnabled
      {
         get { return sPopupMessagesEnabled; }
         set { sPopupMessagesEnabled = value; }
      }

      /// <summary>
      /// Adds the stack of an exception to its message (the show-stack option).
      /// </summary>
      public static bool ForceShowStack
      {
         get { return sForceShowStack; }
         set { sForceShowStack = value; }
      }

      /// <summary>
      /// Adds the messages of the inner exceptions to an exception's message (the expand-stack
      /// option).
      /// </summary>
      public static bool ExpandErrorStack
      {
         get { return sExpandErrorStack; }
         set { sExpandErrorStack = value; }
      }

      public static DialogResult ShowError(string message)
      {
         return ShowError(null, message, ErrorCaption);
      }

      public static DialogResult ShowError(string message, string caption)
      {
         return ShowError(null, message, caption);
      }

      public static DialogResult ShowError(IWin32Window owner, string message)
      {
         return ShowError(owner, message, ErrorCaption);
      }

      public static DialogResult ShowError(IWin32Window owner, string message, string caption)
      {
         return Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      }

      /// <summary>
      /// Shows the message of e: for a fault from the server, the message the server gave.
      /// </summary>
      public static DialogResult ShowException(Exception e)
      {
         return ShowException(null, e, ErrorCaption);
      }

      public static DialogResult ShowException(Exception e, string caption)
      {
         return ShowException(null, e, caption);
      }

      public static DialogResult ShowException(IWin32Window owner, Exception e)
      {
         return ShowException(owner, e, ErrorCaption);
      }

      private static DialogResult ShowException(IWin32Window owner, Exception e, string caption)
      {
         Log.Trace(e);
         return ShowError(owner, GetMessage(e), caption);
      }

      /// <summary>
      /// Shows why a task failed: the message of its fault.
      /// </summary>
      public static DialogResult ShowTaskError(Vmomi.TaskInfo info)
      {
         return ShowException(info.Error);
      }

      /// <summary>
      /// Shows the caller's message over the message of the error (or of the task's fault), with
      /// the icon info names.
      /// </summary>
      public static DialogResult ShowException(ErrorInfo info)
      {
         Exception error = info.Error;
         if (error == null && info.TaskInfo != null)
         {
            error = info.TaskInfo.Error;
         }
         if (error != null)
         {
            Log.Trace(error);
         }
         string message = GetMessage(error);
         if (!string.IsNullOrEmpty(info.ErrorMessage))
         {
            message = string.IsNullOrEmpty(message) ? info.ErrorMessage : info.ErrorMessage + Environment.NewLine + Environment.NewLine + message;
         }
         return Show(null, message, ErrorCaption, MessageBoxButtons.OK, info.Icon, MessageBoxDefaultButton.Button1);
      }

      public static DialogResult ShowWarning(string message, string caption)
      {
         return ShowWarning(null, message, caption);
      }

      public static DialogResult ShowWarning(IWin32Window owner, string message, string caption)
      {
         return ShowWarning(owner, message, caption, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
      }

      /// <summary>
      /// A warning in two parts: a title line over its details.
      /// </summary>
      public static DialogResult ShowWarning(IWin32Window owner, string title, string details, string caption)
      {
         return ShowWarning(owner, title + Environment.NewLine + Environment.NewLine + details, caption);
      }

      public static DialogResult ShowWarning(string message, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
      {
         return ShowWarning(null, message, caption, buttons, defaultButton);
      }

      public static DialogResult ShowWarning(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
      {
         return Show(owner, message, caption, buttons, MessageBoxIcon.Warning, defaultButton);
      }

      public static DialogResult ShowYesNoQs(string message, string caption)
      {
         return ShowYesNoQs(null, message, caption);
      }

      public static DialogResult ShowYesNoQs(IWin32Window owner, string message, string caption)
      {
         return Show(owner, message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
      }

      public static DialogResult ShowInfo(string message)
      {
         return ShowInfo(null, message, string.Empty);
      }

      public static DialogResult ShowInfo(string message, string caption)
      {
         return ShowInfo(null, message, caption);
      }

      public static DialogResult ShowInfo(IWin32Window owner, string message, string caption)
      {
         return Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
      }

      public static DialogResult ShowMessage(string message, string caption)
      {
         return ShowMessage(null, message, caption);
      }

      public static DialogResult ShowMessage(IWin32Window owner, string message, string caption)
      {
         return Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
      }

      /// <summary>
      /// Opens url in the user's browser.
      /// </summary>
      public static void ShowWebPage(string url)
      {
         try
         {
            Process.Start(url);
         }
         catch (Exception e)
         {
            ShowException(e);
         }
      }

      private static string ErrorCaption
      {
         get { return sStrings.GetString("Common.Util.Error"); }
      }

      internal static string GetMessage(Exception e)
      {
         if (e == null)
         {
            return string.Empty;
         }
         string message = e.Message;
         if (sExpandErrorStack)
         {
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
            {
               message += Environment.NewLine + inner.Message;
            }
         }
         if (sForceShowStack)
         {
            message += Environment.NewLine + Environment.NewLine + e.StackTrace;
         }
         return message;
      }

      internal static DialogResult Show(IWin32Window owner, string message, string caption, MessageBoxButtons buttons,
                                       MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
      {
         if (!sPopupMessagesEnabled)
         {
            Log.Trace(message, caption);
            return DefaultAnswer(buttons, defaultButton);
         }
         return owner != null
            ? MessageBox.Show(owner, message, caption, buttons, icon, defaultButton)
            : MessageBox.Show(message, caption, buttons, icon, defaultButton);
      }

      /// <summary>
      /// The answer of the default button, as if the user had pressed Enter.
      /// </summary>
      internal static DialogResult DefaultAnswer(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
      {
         DialogResult[] answers;
         switch (buttons)
         {
            case MessageBoxButtons.OKCancel: answers = new[] { DialogResult.OK, DialogResult.Cancel }; break;
            case MessageBoxButtons.AbortRetryIgnore: answers = new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }; break;
            case MessageBoxButtons.YesNoCancel: answers = new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }; break;
            case MessageBoxButtons.YesNo: answers = new[] { DialogResult.Yes, DialogResult.No }; break;
            case MessageBoxButtons.RetryCancel: answers = new[] { DialogResult.Retry, DialogResult.Cancel }; break;
            default: answers = new[] { DialogResult.OK }; break;
         }
         int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
         return answers[Math.Min(index, answers.Length - 1)];
      }
   }
}
