/*
 * Thin UI wrappers that send alarm create, reconfigure and action-enable requests to the server.
 * Create and Reconfigure show any exception in a dialog instead of letting it propagate.
 */
namespace VpxClient.Common {

   using System;
   using System.Collections;
   using System.Windows.Forms;
   using QuabeVia;
   using VmomiSupport;
   using Vmomi;
   using EvteTo.CustomControls;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClient.Admin.SystemLogs;

   public partial class UiCommands
   {
      public class Alarm
      {
         public static void Create(ManagedEntity entity, Vmomi.Alarm.AlarmSpec spec)
         {
            try
            {
               // The alarm manager comes from the entity's own service, so the alarm is created on
               // the server that owns the entity.
               Vmomi.Alarm.AlarmManager alarmManager = entity.Service.ServiceInstanceContent.AlarmManager;
               alarmManager.Create(entity, spec);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         public static void Reconfigure(Vmomi.Alarm.Alarm alarm, Vmomi.Alarm.AlarmSpec spec)
         {
            try
            {
               alarm.Reconfigure(spec);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         public static void SetAlarmActionsEnabled(ArrayList entities, bool enabled)
         {
            Vmomi.Alarm.AlarmManager alarmManager;
            // There is no exception handling here, so a failure stops the loop and propagates, and
            // earlier entities stay changed. Each entity uses its own service's manager, so the
            // list may span servers.
            foreach (ManagedEntity entity in entities)
            {
               alarmManager = entity.Service.ServiceInstanceContent.AlarmManager;
               alarmManager.SetAlarmActionsEnabled(entity, enabled);
            }
         }
      }
   }
}
