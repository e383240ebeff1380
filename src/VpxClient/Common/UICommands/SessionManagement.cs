namespace VpxClient.Common.UICommands
{
   using System;
   using System.Windows.Forms;
   using VmomiSupport;
   using QuabeVia;
   using Vmomi;
   using VpxClientCommon;
   using VpxClientCommon.Util;

   public class SessionManagement
   {
      /// <summary>
      /// Hides the constructor, static class
      /// </summary>
      private SessionManagement()
      {
      }

      /// <summary>
      /// Terminates all sessions in the list
      /// </summary>
      /// <param name="service">The Vim service associated with the sessions.</param>
      /// <param name="sessions">The list of sessions to terminate.</param>
      public static void TerminateSessions(Service service, System.Collections.ArrayList sessions)
      {
         // Converts the UI session objects to their keys; every item must be a UserSession or the
         // cast throws.
         StringArray sessionIds = new StringArray();
         
         foreach (UserSession session in sessions)
            sessionIds.Append(session.Key);
         
         TerminateSessions(service, sessionIds);
      }

      /// <summary>
      /// Terminates all sessions in the list, while displaying a warning message.
      /// </summary>
      /// <param name="service">The Vim service associated with the sessions.</param>
      /// <param name="sessionIds">The array of session ids to terminate.</param>
      public static void TerminateSessions(Service service, StringArray sessionIds)
      {
         string warningMsg;
         // Chooses the plural wording for two or more sessions; zero and one both use the singular
         // text.
         if (sessionIds.Count > 1)
         {
            warningMsg = VpxClient.Common.Localization.Resource.GetString("SessionManagement.Terminate.Warning2");
         }
         else
         {
            warningMsg = VpxClient.Common.Localization.Resource.GetString("SessionManagement.Terminate.Warning");
         }

         // All clients regardless of their type call themselves "vSphere Client",
         // so we can hard-code this string instead of querying the session details.
         warningMsg = String.Format(warningMsg, "vSphere Client");

         string warningCap = VpxClient.Common.Localization.Resource.GetString("SessionManagement.Caption");
         // Cancel aborts before any server call; only the Terminate call itself is guarded against
         // exceptions.
         if (Dialogs.ShowWarning(warningMsg, warningCap, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            return;
         
         try
         {
            service.ServiceInstanceContent.SessionManager.Terminate(sessionIds);
         }
         catch( Exception e )
         {
            Dialogs.ShowException( e );
         }
      }
   }
}
