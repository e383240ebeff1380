/*
 * Routes an exception to a UI dialog. Null is ignored, argument exceptions become one fixed error
 * message, and login failures that wrap a web exception get a localized reason appended.
 * Everything else is shown as it is.
 */
using System;
using System.Net;
using System.Text;
using QuabeVia.Localization;
using VpxClientCommon.Util;
using VimSearchUI.Resources;

namespace VimSearchUI.Services
{
   internal static class ExceptionManager
   {
      public static void HandleException(Exception exception)
      {
         if (null != exception)
         {
            // Any ArgumentException, subclasses included, shows the same resource message whatever
            // its own text says.
            if( exception is ArgumentException )
            {
               Dialogs.ShowError( InternalResource.ErrMsgAddedTheSameCriterion );
            }
            else if( exception.Data.Contains("LoginErrorToLocalizeKey") && exception.InnerException is WebException)
            {
               StringBuilder sb = new StringBuilder();
               sb.AppendLine(exception.Message);
               sb.Append(ExceptionLocalizer.ToLoginFailedString((WebException)(exception.InnerException)));
               // The new exception wraps the inner web exception, not the outer one, so the
               // dialog's detail chain starts at the web failure.
               Exception exceptionToShow = new Exception(sb.ToString(), exception.InnerException);
               Dialogs.ShowException(exceptionToShow);
            }
            else
            {
               Dialogs.ShowException(exception);
            }            
         }
      }
   }
}
