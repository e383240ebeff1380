using System;
using System.Collections.Generic;

using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using VpxClientCommon.Util;
using VpxClientCommon.Util.HtmlTemplate;
using VpxClientCommon.VISupport;

namespace VpxClientCommon.RAS
{
   /// <summary>
   /// The assistance page of an event or a task: what it was, on what, by whom, when, on which
   /// server, and the messages of its error stack, shown in the user's browser.
   /// </summary>
   public class AskEvteToPage : TemplatePage
   {
      public AskEvteToPage(Service service, Logger logger)
         : base(VpxClient.RAS.RASStrings.EventDetailsTemplate, service, logger)
      {
         if (service != null && service.Url != null)
         {
            Template.AddValue("ServerInvolved", service.Url.Host);
         }
      }

      /// <summary>
      /// The text of the tooltip of the link that opens the page.
      /// </summary>
      public static string AskEvteToToolTipText
      {
         get { return VpxClient.RAS.RASStrings.DetailsTaskView_SubmitToEvteTo; }
      }

      public void AddEventData(Vmomi.Event.Event e)
      {
         Vmomi.Event.TaskEvent taskEvent = e as Vmomi.Event.TaskEvent;
         if (taskEvent != null && taskEvent.Info != null)
         {
            AddTaskData(taskEvent.Info);
            return;
         }
         Template.AddValue("EventMessage", e.FullFormattedMessage);
         Template.AddValue("InitiatedBy", e.UserName);
         Template.AddValue("StartTime", e.CreatedTime.ToString());
      }

      public void AddTaskData(TaskInfo info)
      {
         Template.AddValue("Target", info.EntityName);
         Template.AddValue("TaskName", EventHelper.GetTaskDescription(info));
         Template.AddValue("Status", info.State_.ToString());
         TaskReasonUser user = info.Reason as TaskReasonUser;
         if (user != null)
         {
            Template.AddValue("InitiatedBy", user.UserName);
         }
         if (info.StartTime.HasValue)
         {
            Template.AddValue("StartTime", info.StartTime.Value.ToString());
         }
         if (info.CompleteTime.HasValue)
         {
            Template.AddValue("CompletionTime", info.CompleteTime.Value.ToString());
         }
      }

      /// <summary>
      /// The messages of errorStack, keys included, one after the other; nothing for null.
      /// </summary>
      public void AddErrorDetail(ErrorStack errorStack)
      {
         if (errorStack == null)
         {
            return;
         }
         IList<string> lines = errorStack.GetFullText(true);
         string[] text = new string[lines.Count];
         lines.CopyTo(text, 0);
         Template.AddValue("ErrorDetails", string.Join(Environment.NewLine, text));
      }

      protected override string FileNamePrefix
      {
         get { return "AskEvteTo"; }
      }
   }
}
