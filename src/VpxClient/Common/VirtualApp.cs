/*
 * Runs user-started vApp operations: power off, suspend, shut down, power on, edit settings or
 * annotation, create, clone and remove from inventory. Most single-vApp methods first call
 * VerifyManagedEntityOperation and stop when it returns false. The power-off, suspend, shutdown
 * and remove methods then ask for confirmation in a warning dialog whose default button is No.
 * Power-off, suspend and shutdown requests are sent with AsyncError.Handler receiving the outcome,
 * while power-on watches its returned task. The list overloads skip any object that is not a
 * VirtualApp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Voe;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Common
{
   public partial class UiCommands
   {
      public class VirtualApp
      {
         public static void PowerOff(Vmomi.VirtualApp va)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            string title = Resource.GetString("Common.UiCommands.VAppPowerOffTitle");
            string text = Resource.GetString("Common.UiCommands.VAppPowerOffText");
            DialogResult result = Dialogs.ShowWarning(text, title,
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
               return;
            }

            // Passing false here is the only difference from Shutdown, which passes true. The call
            // takes AsyncError.Handler to receive the outcome.
            va.PowerOff(false, new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
         } // PowerOff
         
         /// <summary>
         /// Unlike the single-vApp overload and the other list overloads, this one runs no
         /// verification, and one confirmation covers the whole list.
         /// </summary>
         public static void PowerOff(ManagedObjectArray vApps)
         {
            string title = Resource.GetString("Common.UiCommands.VAppPowerOffTitle");
            string text = Resource.GetString("Common.UiCommands.VAppsPowerOffText");
            DialogResult result = Dialogs.ShowWarning(text, title,
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes) {
               return;
            }

            // Requests are sent one after another without waiting, and each failure is reported
            // separately through AsyncError.Handler.
            foreach (ManagedObject mo in vApps) {
               if (mo is Vmomi.VirtualApp)
               {
                  ((Vmomi.VirtualApp)mo).PowerOff(false, new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
               }
            }
         } // PowerOff

         /// <summary>
         /// Suspend mirrors PowerOff: a false verification or any answer other than Yes returns
         /// without contacting the server.
         /// </summary>
         public static void Suspend(Vmomi.VirtualApp va)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            string title = Resource.GetString("Common.UiCommands.VAppSuspendTitle");
            string text = Resource.GetString("Common.UiCommands.VAppSuspendText");
            DialogResult result = Dialogs.ShowWarning(text, title,
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
               return ;
            }

            va.Suspend(new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
         } // Suspend

         /// <summary>
         /// VerifyManagedEntityListOperation checks the whole list once, and a false result cancels
         /// the operation for every item before any dialog.
         /// </summary>
         public static void Suspend(ManagedObjectArray vApps)
         {
            if (!VerifyManagedEntityListOperation(vApps.List))
            {
               return;
            }

            string title = Resource.GetString("Common.UiCommands.VAppSuspendTitle");
            string text = Resource.GetString("Common.UiCommands.VAppsSuspendText");
            DialogResult result = Dialogs.ShowWarning(text, title,
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
               return;
            }

            foreach (ManagedObject mo in vApps) {
               if (mo is Vmomi.VirtualApp)
               {
                  ((Vmomi.VirtualApp)mo).Suspend(new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
               }
            }
         } // Suspend

         public static void Shutdown(Vmomi.VirtualApp va)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            string title = Resource.GetString("Common.UiCommands.VAppShutdownTitle");
            string text = Resource.GetString("Common.UiCommands.VAppShutdownText");
            DialogResult result = Dialogs.ShowWarning(text, title,
                  MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);

            if (result != DialogResult.Yes)
            {
               return;
            }

            // Shutdown issues the same PowerOff call as PowerOff, but with true as the first
            // argument.
            va.PowerOff(true, new MethodInvocationReturnHandler(Common.Util.AsyncError.Handler));
         } // Shutdown

         public static void PowerOn(Vmomi.VirtualApp va)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            // The parent is cast to ResourcePool, so a parent of another type throws
            // InvalidCastException.
            Vmomi.ResourcePool parent = (Vmomi.ResourcePool)va.Service.Inventory.Topology.ParentOf(va);
            // The confirmation dialog applies only when the parent pool is itself inside a vApp;
            // otherwise power-on goes ahead at once.
            if (VpxClient.Voe.VAppTools.IsInVApp(parent))
            {
               using (ConfirmPowerOnDialog dialog = new ConfirmPowerOnDialog(va))
               {
                  // The dialog is shown only when it is not disabled, and only Cancel stops the
                  // power-on; any other result goes ahead.
                  if (!dialog.IsMessageDisabled)
                  {
                     DialogResult result = dialog.ShowDialog();
                     if (result == DialogResult.Cancel)
                        return;
                  }
               }
            }
            // The completion callback takes the returned task and has TaskMonitor call
            // ShowPowerOnFaults when it finishes.
            va.PowerOn(delegate(MethodInvocation mi) {
               VpxClientCommon.TaskMonitor.Watch((Vmomi.Task)mi.ReturnValue, mi, new VpxClientCommon.TaskMonitor.TaskCompletionHandler(ShowPowerOnFaults));
            });
         } // PowerOn 

         /// <summary>
         /// Verifies the list once, then reuses the single-vApp PowerOn for each item. Each item is
         /// therefore verified again and may show its own confirmation dialog.
         /// </summary>
         public static void PowerOn(ManagedObjectArray vApps)
         {
            if (!VerifyManagedEntityListOperation(vApps.List))
            {
               return;
            }

            foreach (ManagedObject mo in vApps) {
                if (mo is Vmomi.VirtualApp)
                {
                    PowerOn((Vmomi.VirtualApp)mo);
                }
            }
         } // PowerOn

         /// <summary>
         /// Settings editing is left entirely to the EditVAppSettings dialog, and its result is not
         /// examined here.
         /// </summary>
         public static void EditSettings(Vmomi.VirtualApp va)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            using (VpxClient.Voe.EditVApp.EditVAppSettings editSettings = new VpxClient.Voe.EditVApp.EditVAppSettings(va))
            {
               editSettings.ShowDialog();
            }
         } // EditSettings

         /// <summary>
         /// No verification is made here. The wizard receives the parent pool and folder, and its
         /// context carries the given service.
         /// </summary>
         public static void CreateVApp(Vmomi.ResourcePool rp, Vmomi.Folder folder, Service service)
         {
            using (VpxClient.Voe.NewVApp.NewVAppWizard wizard = new VpxClient.Voe.NewVApp.NewVAppWizard(rp, folder))
            {
               VimContextImpl context = new VimContextImpl();
               context.Service = service;
               wizard.VimContext = context;
               wizard.Run(null);
            }
         } // CreateVApp
         
         public static void CloneVApp(Vmomi.VirtualApp vApp, Service service)
         {
            if (!VerifyManagedEntityOperation(vApp))
            {
               return;
            }
            // Cloning runs only after verification passes, and the wizard's context carries the
            // service passed in.
            using (VpxClient.Voe.CloneVApp.CloneVAppWizard wizard = new VpxClient.Voe.CloneVApp.CloneVAppWizard(vApp))
            {
               VimContextImpl context = new VimContextImpl();
               context.Service = service;
               wizard.VimContext = context;
               wizard.Run(null);
            }
         }
         
         public static void EditAnnotation(Vmomi.VirtualApp va, string annotation)
         {
            if (!VerifyManagedEntityOperation(va))
            {
               return;
            }

            // Any failure is reported to the user in an error dialog. The finally
            // block always restores the cursor.
            try
            {
               ((Control)Globals.TheApp).Cursor = Cursors.WaitCursor;
               // Only Annotation is set on the new spec before it is sent.
               Vmomi.VApp.VAppConfigSpec configSpec = Vmomi.VApp.VAppConfigSpec.NewInstance();
               configSpec.Annotation = annotation;
               va.UpdateVAppConfig(configSpec);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
            finally
            {
               ((Control)Globals.TheApp).Cursor = Cursors.Arrow;
            }
         } // EditAnnotation

         public static void RemoveFromInventory(Vmomi.VirtualApp va)
         {
            try
            {
               // check the privilege first
               PermissionsManager pm = va.Service.PermissionsManager;
               // The privilege check runs before VerifyManagedEntityOperation, so a missing
               // Unregister privilege shows a no-privilege error without further checks.
               ReadOnlySet<MethodName> methodsDisabled = pm.MethodsDisabledOnEntity(va);
               if (!Common.Util.Helper.HasPrivilege(va, methodsDisabled, MetaTypes.Vmomi.VirtualApp.Unregister,
                  PrivilegeIds.VApp.Unregister))
               {
                  Dialogs.ShowError(Resource.GetString("Util.CannotRemoveVApp"), Resource.GetString("NoPrivilege"));
                  return;
               }
               if (!VerifyManagedEntityOperation(va))
               {
                  return;
               }
               // Unregister is called only on Yes, and No is the default button.
               if (Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.RemoveVApp"),
                  Resource.GetString("Common.UiCommands.ConfirmRemove"), MessageBoxButtons.YesNo,
                  MessageBoxDefaultButton.Button2) == DialogResult.Yes)
               {

                  va.Unregister();
               }
            }
            catch (Exception e)
            {
               // Any exception from the privilege lookup, the verification or Unregister ends up
               // here and is shown to the user.
               Dialogs.ShowException(e);
               return;
            }
         } // RemoveFromInventory
      }
   }
}
