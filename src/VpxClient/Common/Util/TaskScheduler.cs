/*
 * Creates and edits scheduled tasks through wizards. AddSchedule lets the user pick a task type,
 * runs that type's wizard in scheduling mode and creates the schedule either on the managed object
 * itself or on a task entity. RescheduleTask reopens the wizard for an existing method-action
 * schedule, then reconfigures it in place or removes it and creates a new one when the target
 * changed. Exceptions are shown in dialogs instead of being thrown.
 */
namespace VpxClient.Common.Util
{
   using System;
   using System.Windows.Forms;
   using Vmomi;
   using VmomiSupport;
   using VpxClient.Common.Localization;
   using VpxClient.ImageCustomization;
   using VpxClient.TaskScheduler;
   using VpxClientCommon.SchedulableWizardFramework;
   using VpxClientCommon.Util;
   using EvteTo.Vim.Ui.Framework;
   using PrivilegeIds = VmomiSupport.PrivilegeIds;

   public class TaskScheduler
   {
      public static Vmomi.Scheduler.ScheduledTask AddSchedule( System.Windows.Forms.Form owner, Service service )
      {

         try
         {
            // The picker is a shared instance, so its VimContext is set again from the given
            // service before each display.
            TaskSelectForm taskSelectForm = TaskSelectForm.Instance;
            taskSelectForm.VimContext = CreateVimContextFor(service);
            if (DialogResult.OK == taskSelectForm.ShowDialog( owner ))
            {
               TaskSelectForm.TaskTypes pt = taskSelectForm.GetTaskType();
               // The plugin task type gets no wizard here and falls through to return null.
               if (pt != TaskSelectForm.TaskTypes.PLUGIN)
               {
                  SchedulableTocWizard wizard = TaskSelectForm.GetWizardForTask( pt, service );

                  if (wizard != null)
                  {
                     using (wizard)
                     {
                        wizard.IsScheduling = true;
                        if (wizard.Run( owner ))
                        {
                           Vmomi.Scheduler.ScheduledTaskManager mgr = service.ServiceInstanceContent.ScheduledTaskManager;
                           // A customization wizard first saves its spec item through
                           // CustomizationSpecManager before the schedule is created.
                           if (wizard is WzCustomize)
                           {
                              CustomizationSpecItem specItem = ((WzCustomize)wizard).SpecItem;
                              service.ServiceInstanceContent.CustomizationSpecManager.Create( specItem );
                           }

                           // we don't need a task entity if that object supports scheduling by itself
                           if (wizard.ManagedTaskEntity == null && wizard.ManagedObject != null)
                              return mgr.CreateObjectScheduledTask( wizard.ManagedObject, wizard.ScheduledTaskSpec );
                           else
                              return mgr.Create( wizard.ManagedTaskEntity, wizard.ScheduledTaskSpec );
                        }
                     }
                  }
                  else
                  {
                     // A task type with no wizard gets a plain message box and no schedule.
                     MessageBox.Show( Resource.GetString( "Common.UiCommands.WizardNotImplemented" ) );
                  }
               }
            }
         }
         catch( Exception e )
         {
 			 Dialogs.ShowException( e );
         }

         // Null means the picker or wizard was cancelled, the plugin type was picked, no wizard
         // existed, or an error was shown.
         return null;
      }

      private static VimContext CreateVimContextFor( Service service )
      {
         // A null service gives a null context.
         if (service == null) {
            return null;
         }

         return new VimContextImpl()
         {
            Service = service
         };
      }

      /// <summary>
      /// Only MethodAction schedules are reopened in a wizard. ActivateExtension runs afterwards
      /// for every schedule, unless an exception occurs or the permission check fails.
      /// </summary>
      public static void RescheduleTask( Vmomi.Scheduler.ScheduledTaskInfo schedInfo )
      {
         try
         {
            Vmomi.Scheduler.ScheduledTask sched = schedInfo.ScheduledTask;
            if (schedInfo.Action is Vmomi.Action.MethodAction)
            {
               Vmomi.Action.MethodAction method = schedInfo.Action as Vmomi.Action.MethodAction;
               TaskSelectForm.TaskTypes tp = TaskSelectForm.GetTaskTypeFromMethod( method.Name, schedInfo.Entity );
               SchedulableTocWizard wizard = TaskSelectForm.GetWizardForTask( tp, sched.Service );

               if (wizard != null)
               {
                  using (wizard)
                  {
                     // The wizard starts from the existing schedule info so its pages show the
                     // current settings.
                     wizard.ScheduledTaskSpec = schedInfo;
                     wizard.IsScheduling = true;
                     if (wizard.Run( null ))
                     {
                        // did the user change the entity/target on the new schedule?
                        bool entityTarget = wizard.ManagedTaskEntity != null;
                        // The new target is compared with the old one using !=: the entity when
                        // the wizard set one, otherwise the managed object against the task
                        // object.
                        bool targetsChanged = false;
                        if (entityTarget)
                           targetsChanged = wizard.ManagedTaskEntity != schedInfo.Entity;
                        else
                           targetsChanged = wizard.ManagedObject != schedInfo.TaskObject;
                           
                        if (targetsChanged)
                        {
                           // if it was on an entity, we'll need to validate that we can create
                           // whatever it is we're creating on the new entity
                           if (entityTarget && !Helper.CheckPrivilegeOnEntity( wizard.ManagedTaskEntity, PrivilegeIds.ScheduledTask.Create ))
                           {
                              // Returning here keeps the old schedule and skips ActivateExtension.
                              Dialogs.ShowError( Resource.GetString("TaskScheduler.NoEntityPermissions" ));
                              return;
                           }

                           // The manager comes from the schedule's own service, since no service
                           // is passed in.
                           Vmomi.Scheduler.ScheduledTaskManager mgr = sched.Service.ServiceInstanceContent.ScheduledTaskManager;

                           // can't change target/entity, just remove it and re-create
                           sched.Remove();
                           
                           // we don't need a task entity if that object supports scheduling by itself
                           if (wizard.ManagedTaskEntity == null && wizard.ManagedObject != null)
                              mgr.CreateObjectScheduledTask( wizard.ManagedObject, wizard.ScheduledTaskSpec );
                           else
                              mgr.Create( wizard.ManagedTaskEntity, wizard.ScheduledTaskSpec );
                        }
                        else
                           sched.Reconfigure( wizard.ScheduledTaskSpec );
                     }
                  }
               }
            }
            // Reached whether or not the wizard ran or was cancelled.
            VpxClient.Plugins.ScheduledTaskManager.ActivateExtension( schedInfo );
         }
         catch (Exception e)
         {
            Dialogs.ShowException( e );
         }
      }
   }

}
