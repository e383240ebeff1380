/*
 * Handles the user-facing commands for virtual machines: guest reboot, shutdown and standby,
 * reset, hardware upgrade, console actions, settings and annotation edits, template conversion,
 * cloning and deployment, migration and snapshots. The multi-VM power commands first fetch each
 * VM's power-operation settings with VMPowerOps.GetPowerOpSettingsAsync. A private overload then
 * runs in the callback: it sorts the VMs by whether guest tools are running, asks the user to
 * confirm, and queues one server call per eligible VM into a TaskBatch. It calls DoneAddingTasks
 * once the queueing loop ends. Most commands first pass VerifyManagedEntityOperation or
 * VerifyManagedEntityListOperation and stop quietly if that check fails. Most then show exceptions
 * to the user with Dialogs.ShowException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Log = QuabeVia.Utils.Log;
using Vmomi;
using QuabeVia;
using VpxClientCommon.Util;
using System.Management;

namespace VpxClient.Common
{
   public partial class UiCommands
   {
      public partial class VirtualMachine
      {
         #region Reboot
         /// <summary>
         /// The vmSettings dictionary must hold an entry for every VM in vms, because the
         /// Dictionary indexer throws KeyNotFoundException for a missing key. A first pass decides
         /// which prompts to show, and a second pass issues the calls. Example: three VMs, one set
         /// to "hard", two soft with tools running on only one. hardReset becomes true and
         /// hardResetNoTools becomes 1, so the reset confirmation appears, then the single-VM
         /// no-tools warning. Tasks are then queued for the hard VM (Reset) and the soft VM with
         /// tools (RebootGuest), and the soft VM without tools is skipped.
         /// </summary>
         private static void ResetMixed(ArrayList vms, Dictionary<Vmomi.VirtualMachine, VMPowerOps.PowerOpSettings> vmSettings)
         {
            if (!VerifyManagedEntityListOperation(vms))
            {
               return;
            }

            VMPowerOps.PowerOpSettings powerOpSettings;
            bool hardReset = false;
            int hardResetNoTools = 0;

            foreach (Vmomi.VirtualMachine vm in vms)
            {
               powerOpSettings = vmSettings[vm];

               // The comparison is exact and case-sensitive. Any other Reset value counts as a
               // soft reset, which needs guest tools.
               if (powerOpSettings.Reset == "hard")
               {
                  hardReset = true;
               }
               else
               {
                  if (!powerOpSettings.ToolsRunning)
                  {
                     ++hardResetNoTools;
                  }
               }
            }

            string titleText;
            string messageText;

            // A single hard reset in the selection is enough to switch the whole prompt to the
            // mixed power-op wording, with the localized Reset verb formatted into it. Otherwise
            // the plain multi-VM reboot confirmation is used.
            if (hardReset)
            {
               titleText = Resource.GetString("Common.UiCommands.ConfirmReset");
               messageText = string.Format(Resource.GetString("Common.UiCommands.ConfirmMixedPowerOp"), Resource.GetString("Common.UiCommands.VM.Reset"));
            }
            else
            {
               titleText = Resource.GetString("Common.UiCommands.ConfirmReboot");
               messageText = Resource.GetString("Common.UiCommands.VMRebootMulti");
            }

            // Button2 (No) is the default, so pressing Enter cancels the operation.
            if (Dialogs.ShowWarning(messageText, titleText, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
               return;
            }
            else
            {
               // The second warning appears only when some soft-reset VMs lack running tools. A
               // count of 1 picks the singular message, and larger counts are formatted into the
               // plural message.
               if (hardResetNoTools > 0)
               {
                  titleText = Resource.GetString("Common.Util.Warning");
                  if (hardResetNoTools == 1)
                  {
                     messageText = Resource.GetString("Common.UiCommands.NoVMTools.Restart.Multi.One");
                  }
                  else
                  {
                     messageText = string.Format(Resource.GetString("Common.UiCommands.NoVMTools.Restart.Multi"), hardResetNoTools);
                  }
                  if (Dialogs.ShowWarning(messageText, titleText, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                  {
                     return;
                  }
               }

               // The second pass reads each VM's settings again so that it applies the same rules
               // as the counting pass. An exception here is only traced, not shown, and it ends
               // the loop.
               try
               {
                  TaskBatch tb = new TaskBatch();
                  tb.Title = Strings.TaskErrorTitle_Reset;

                  foreach (Vmomi.VirtualMachine vm in vms)
                  {
                     powerOpSettings = vmSettings[vm];

                     if (powerOpSettings.Reset == "hard")
                     {
                        // The BatchTaskInfo is created before the server call so that the call's
                        // completion handler reports into this batch entry.
                        BatchTaskInfo bti = tb.AddAsyncTask(vm);
                        vm.Reset(new MethodInvocationReturnHandler(bti.InvocationHandler));
                     }
                     else
                     {
                        if (powerOpSettings.ToolsRunning)
                        {
                           BatchTaskInfo bti = tb.AddAsyncTask(vm);
                           vm.RebootGuest(new MethodInvocationReturnHandler(bti.InvocationHandler));
                        }
                     }
                  }

                  // This tells the batch that no more tasks will be added, after every eligible VM
                  // has been queued.
                  tb.DoneAddingTasks();
               }
               catch (Exception e)
               {
                  Log.Trace(e);
               }
            }
         }

         /// <summary>
         /// Settings arrive asynchronously, so the dialogs and calls in the overload run in the
         /// callback, possibly after this method has returned.
         /// </summary>
         private static void ResetMixed(ArrayList vms)
         {
            VMPowerOps.GetPowerOpSettingsAsync(vms, (vmSettings) =>
            {
               ResetMixed(vms, vmSettings);
            });
         }
         /// <summary>
         /// Fetches the VM's settings first and passes only its ToolsRunning flag on as toolsOK.
         /// </summary>
         public static void RebootGuest(Vmomi.VirtualMachine vm, bool showWarning)
         {
            VMPowerOps.GetPowerOpSettingsAsync(
               vm,
               (VMPowerOps.PowerOpSettings settings) =>
               {
                  RebootGuest(vm, showWarning, settings.ToolsRunning);
               });
         }
         /// <summary>
         /// With tools running, it reboots after a Yes, or directly when showWarning is false.
         /// Without tools, it shows an error only when showWarning is set; otherwise it does
         /// nothing.
         /// </summary>
         private static void RebootGuest(
            Vmomi.VirtualMachine vm,
            bool showWarning,
            bool toolsOK)
         {
            VpxDebug.Assert(vm != null);

            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            // The inventory name is needed only for the confirmation text.
            string vmName = vm.Service.Inventory.Topology.NameOf(vm);
            if (toolsOK)
            {
               if (!showWarning ||
                   Dialogs.ShowWarning(
                      string.Format(Resource.GetString("Common.UiCommands.VMReboot"), vmName),
                      Resource.GetString("Common.UiCommands.ConfirmReboot"),
                      MessageBoxButtons.YesNo,
                      MessageBoxDefaultButton.Button2) == DialogResult.Yes)
               {
                  try
                  {
                     vm.RebootGuest(OnTaskCreated);
                  }
                  catch (Exception e)
                  {
                     Dialogs.ShowException(e);
                  }
               }
            }
            else
            {
               if (showWarning)
               {
                  Dialogs.ShowError(
                      Resource.GetString("Common.UiCommands.NoVMTools.Restart"));
               }
            }
         }

         /// <summary>
         /// A null or empty list returns at once. VMs with tools running are collected, and the
         /// rest are only counted, so tool-less VMs never receive a reboot call. If any VM lacks
         /// tools, the OK/Cancel warning replaces the Yes/No confirmation, so the user sees one
         /// prompt either way. Example: four VMs with one lacking tools shows the singular warning;
         /// on OK, three reboots are queued.
         /// </summary>
         private static void RebootGuestMulti(ArrayList vms, Dictionary<Vmomi.VirtualMachine, VMPowerOps.PowerOpSettings> vmSettings)
         {
            if (vms == null || vms.Count == 0)
            {
               return;
            }

            if (!VerifyManagedEntityListOperation(vms))
            {
               return;
            }

            VirtualMachineArray toolsOK = new VirtualMachineArray();
            VMPowerOps.PowerOpSettings powerOpSettings;
            int vmInRestartNeeded = 0;

            foreach (Vmomi.VirtualMachine vm in vms)
            {
               powerOpSettings = vmSettings[vm];

               if (powerOpSettings.ToolsRunning)
               {
                  toolsOK.Append(vm);
               }
               else
               {
                  ++vmInRestartNeeded;
               }
            }


            string titleText;
            string messageText;

            if (vmInRestartNeeded > 0)
            {
               titleText = Resource.GetString("Common.Util.Warning");
               if (vmInRestartNeeded == 1)
               {
                  messageText = Resource.GetString("Common.UiCommands.NoVMTools.Restart.Multi.One");
               }
               else
               {
                  messageText = string.Format(Resource.GetString("Common.UiCommands.NoVMTools.Restart.Multi"), vmInRestartNeeded);
               }

               if (Dialogs.ShowWarning(messageText, titleText, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) != DialogResult.OK)
               {
                  return;
               }
            }
            else if (Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.VMRebootMulti"),
                                         Resource.GetString("Common.UiCommands.ConfirmReboot"), 
                                         MessageBoxButtons.YesNo, 
                                         MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
               return;
            }

            // Each VM is queued in its own try block, so a failure on one VM shows its exception
            // and the loop goes on to the rest.
            TaskBatch tb = new TaskBatch();

            foreach (Vmomi.VirtualMachine vm in toolsOK)
            {
               try
               {
                  BatchTaskInfo bti = tb.AddAsyncTask(vm);
                  vm.RebootGuest(new MethodInvocationReturnHandler(bti.InvocationHandler));
               }
               catch (Exception e)
               {
                  Dialogs.ShowException(e);
               }
            }

            // DoneAddingTasks is reached even when some calls failed, since each failure was
            // caught inside the loop.
            tb.DoneAddingTasks();
         }

         /// <summary>
         /// vms must not be null, because Count is read first. A single VM takes the named
         /// single-VM path with showWarning true. Any other count, including zero, goes through the
         /// async settings fetch and the multi overload.
         /// </summary>
         public static void RebootGuestMulti(ArrayList vms) 
         { 
            if (vms.Count == 1) 
            { 
               RebootGuest(vms[0] as Vmomi.VirtualMachine, true); 
            } 
            else 
            { 
               VMPowerOps.GetPowerOpSettingsAsync(vms,  (vmSettings) =>
               { 
                  RebootGuestMulti(vms, vmSettings); 
               }); 
            }  
         }
         #endregion Reboot

         #region Shutdown
         /// <summary>
         /// Mirrors RebootGuest: it fetches settings asynchronously and passes ToolsRunning on to
         /// the private overload.
         /// </summary>
         public static void ShutdownGuest(Vmomi.VirtualMachine vm, bool showWarning)
         {
            VMPowerOps.GetPowerOpSettingsAsync(
               vm,
               (VMPowerOps.PowerOpSettings settings) =>
               {
                  ShutdownGuest(vm, showWarning, settings.ToolsRunning);
               });
         }

         /// <summary>
         /// With tools running, it shuts down after confirmation, or directly when showWarning is
         /// false. Without tools, an error is shown only if showWarning is set.
         /// </summary>
         private static void ShutdownGuest(Vmomi.VirtualMachine vm, bool showWarning, bool toolsRunning)
         {
            VpxDebug.Assert(vm != null);

            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            string vmName = vm.Service.Inventory.Topology.NameOf(vm);
            if (toolsRunning)
            {
               if (!showWarning ||
                   Dialogs.ShowWarning(
                      string.Format(Resource.GetString("Common.UiCommands.VMShutdown"), vmName),
                      Resource.GetString("Common.UiCommands.ConfirmShutdown"),
                      MessageBoxButtons.YesNo,
                      MessageBoxDefaultButton.Button2) == DialogResult.Yes)
               {
                  try
                  {
                     // OnTaskCreated is the completion handler for this single-VM call, in place
                     // of a batch entry.
                     vm.ShutdownGuest(OnTaskCreated);
                  }
                  catch (Exception e)
                  {
                     Dialogs.ShowException(e);
                  }
               }
            }
            else
            {
               if (showWarning)
               {
                  Dialogs.ShowError(
                      Resource.GetString("Common.UiCommands.NoVMTools.Shutdown"));
               }
            }
         }

         /// <summary>
         /// Has the same structure as RebootGuestMulti but no null or empty check before
         /// VerifyManagedEntityListOperation. VMs without running tools are counted and excluded
         /// from the shutdown calls.
         /// </summary>
         private static void ShutdownGuestMulti(ArrayList vms, Dictionary<Vmomi.VirtualMachine, VMPowerOps.PowerOpSettings> vmSettings)
         {
            if (!VerifyManagedEntityListOperation(vms))
            {
               return;
            }

            VirtualMachineArray toolsExist = new VirtualMachineArray();
            VMPowerOps.PowerOpSettings powerOpSettings;
            int vmNoTools = 0;

            foreach (Vmomi.VirtualMachine vm in vms)
            {
               powerOpSettings = vmSettings[vm];

               if (powerOpSettings.ToolsRunning)
               {
                  toolsExist.Append(vm);
               }
               else
               {
                  ++vmNoTools;
               }
            }


            string titleText;
            string messageText;
            // When any VM lacks tools, the OK/Cancel warning is the only prompt; otherwise the
            // Yes/No shutdown confirmation is used.
            if (vmNoTools > 0)
            {
               titleText = Resource.GetString("Common.Util.Warning");
               if (vmNoTools == 1)
               {
                  messageText = Resource.GetString("Common.UiCommands.NoVMTools.Shutdown.Multi.One");
               }
               else
               {
                  messageText = string.Format(Resource.GetString("Common.UiCommands.NoVMTools.Shutdown.Multi"), vmNoTools);
               }

               if (Dialogs.ShowWarning(messageText, titleText, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2) != DialogResult.OK)
               {
                  return;
               }
            }
            else if (Dialogs.ShowWarning(
                     Resource.GetString("Common.UiCommands.VMShutdownMulti"),
                     Resource.GetString("Common.UiCommands.ConfirmShutdown"),
                     MessageBoxButtons.YesNo,
                     MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
               return;
            }

            TaskBatch tb = new TaskBatch();

            // Only VMs with tools running are queued. Each call is wrapped separately, so one
            // failure does not stop the others.
            foreach (Vmomi.VirtualMachine vm in toolsExist)
            {
               try
               {
                  BatchTaskInfo bti = tb.AddAsyncTask(vm);
                  vm.ShutdownGuest(new MethodInvocationReturnHandler(bti.InvocationHandler));
               }
               catch (Exception e)
               {
                  Dialogs.ShowException(e);
               }
            }

            tb.DoneAddingTasks();
         }


         /// <summary>
         /// One VM is routed to the named single-VM confirmation; any other count fetches settings
         /// first.
         /// </summary>
         public static void ShutdownGuestMulti(ArrayList vms)
         {
            if (vms.Count == 1)
            {
               ShutdownGuest(vms[0] as Vmomi.VirtualMachine, true);
            }
            else
            {
               VMPowerOps.GetPowerOpSettingsAsync(vms, (vmSettings) =>
               {
                  ShutdownGuestMulti(vms, vmSettings);
               });
            }
         }
         #endregion Shutdown

         /// <summary>
         /// Issues the standby call with no confirmation and no tools check.
         /// </summary>
         public static void StandbyGuest(Vmomi.VirtualMachine vm)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               vm.StandbyGuest(OnTaskCreated);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// After a single Yes, every VM in the list is queued, with no tools check. There is no
         /// try block here, so an exception from queueing or from a call reaches the caller.
         /// </summary>
         public static void StandbyGuestMulti(ArrayList vms)
         {
            if (!VerifyManagedEntityListOperation(vms))
            {
               return;
            }

            if (Dialogs.ShowWarning(
               Resource.GetString("Common.UiCommands.VMStandby"),
               Resource.GetString("Common.UiCommands.ConfirmStandby"),
               MessageBoxButtons.YesNo,
               MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
               TaskBatch tb = new TaskBatch();

               foreach (Vmomi.VirtualMachine vm in vms)
               {
                  BatchTaskInfo bti = tb.AddAsyncTask(vm);
                  vm.StandbyGuest(new MethodInvocationReturnHandler(bti.InvocationHandler));
               }

               tb.DoneAddingTasks();
            }
         }

         /// <summary>
         /// The whole body, including the entity check, is inside the try block, so any exception
         /// is shown. Each VM gets null as the first UpgradeVirtualHardware argument.
         /// </summary>
         public static void UpgradeHardwareMulti(ArrayList vms)
         {
            try
            {
               if (!VerifyManagedEntityListOperation(vms))
               {
                  return;
               }

               if (Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.UpgradeVM"),
                                       Resource.GetString("Common.UiCommands.ConfirmUpgradeVM"),
                                       MessageBoxButtons.YesNo,
                                       MessageBoxDefaultButton.Button2) == DialogResult.Yes)
               {
                  TaskBatch tb = new TaskBatch();

                  foreach (Vmomi.VirtualMachine vm in vms)
                  {
                     BatchTaskInfo bti = tb.AddAsyncTask(vm);
                     vm.UpgradeVirtualHardware(null, new MethodInvocationReturnHandler(bti.InvocationHandler));
                  }

                  tb.DoneAddingTasks();
               }
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// Opening the console is left entirely to FormConsoleManager; no entity check is made
         /// here.
         /// </summary>
         public static void ShowConsoleDialog(Vmomi.VirtualMachine vm)
         {
            VpxClient.VMRC.FormConsoleManager.OpenConsole(vm);
         }

         /// <summary>
         /// Does nothing without an application instance or when the entity check fails. When
         /// hosted in a console window, the keystroke goes through FormConsoleManager. Otherwise it
         /// goes to the active property view, but only if that view has the MKS ID and casts to
         /// VMRCMksView.
         /// </summary>
         public static void SendCADToMKS(Vmomi.VirtualMachine vm, bool isHostedInConsole)
         {
            if (Globals.TheApp == null)
            {
               return;
            }

            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            if (isHostedInConsole)
            {
               VpxClient.VMRC.FormConsoleManager.SendCADToMKS(vm);
               return;
            }

            if (Globals.TheApp.GetActivePropView().ViewID == EvteTo.CustomControls.ViewID.VMMks)
            {
               VpxClient.VMRC.VMRCMksView mksView = Globals.TheApp.GetActivePropView() as VpxClient.VMRC.VMRCMksView;
               if (mksView != null)
               {
                  mksView.SendCAD();
               }
            }
         }

         /// <summary>
         /// Acts only on the active property view, and only when that view is the MKS view.
         /// </summary>
         public static void SetFullScreen(Vmomi.VirtualMachine vm, bool isHostedInConsole)
         {
            if (Globals.TheApp == null)
            {
               return;
            }

            if (Globals.TheApp.GetActivePropView().ViewID == EvteTo.CustomControls.ViewID.VMMks)
            {
               VpxClient.VMRC.VMRCMksView mksView = Globals.TheApp.GetActivePropView() as VpxClient.VMRC.VMRCMksView;
               if (mksView != null)
               {
                  mksView.SetFullScreen();
               }
            }
         }

         #region Configure

         /// <summary>
         /// Opens the editor on its default tab.
         /// </summary>
         public static void Edit(Vmomi.VirtualMachine vm)
         {
            Edit(vm, false);
         }
         /// <summary>
         /// Shows a wait cursor while client device keys load, then opens the ConfigEditor. The
         /// editor is disposed when the using block ends. On OK, the result is either applied as
         /// storage DRS recommendations or sent as a Reconfigure of the output spec, never both.
         /// </summary>
         public static void Edit(Vmomi.VirtualMachine vm, bool startWithProfilesTab)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
               ICollection clientDeviceKeys = ClientDeviceManager.Instance.GetClientDeviceKeys(vm);

               // Client devices feature is disabled, provide an empty ICollection.
               if (clientDeviceKeys == null)
               {
                  // ConfigEditor receives an empty collection in place of null, so it never sees
                  // null keys.
                  clientDeviceKeys = new ArrayList();
               }

               using (VpxClient.VMConfig.ConfigEditor ce = new VpxClient.VMConfig.ConfigEditor(vm, clientDeviceKeys))
               {
                  ce.VIService = vm.Service;
                  ce.StartWithProfilesTab = startWithProfilesTab;
                  // The arrow cursor is restored before the modal dialog runs, so the user does
                  // not edit under a wait cursor.
                  System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;

                  System.Windows.Forms.DialogResult dlgResult = ce.Run(Globals.TheApp);
                  if (System.Windows.Forms.DialogResult.OK == dlgResult)
                  {
                     MethodInvocationReturnHandler reconfigureHandler = null;
                     System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                     // The outgoing spec is logged before anything is sent to the server.
                     DebugUtil.LogObject(ce.OutSpec, "ConfigEditor.OutSpec");

                     // For Storage PBM, we need some extra task tracking for disk creation/reconfig operation
                     VpxClient.StoragePBM.VirtualDiskTaskTrackerSpec diskTaskTrackerSpec
                        = ce.VirtualDiskTaskTrackerSpec;

                     // If the storage DRS recommendations exist, apply them
                     if (ce.OutStorageRecommendations != null && ce.OutStorageRecommendations.Count > 0)
                     {
                        // When recommendations exist, they take the place of the direct
                        // Reconfigure call, and the disk tracker spec goes with them.
                        UiCommands.StorageDrs.ApplyStorageDrsRecommendations(ce.OutStorageRecommendations,
                           vm.Service, diskTaskTrackerSpec);
                     }
                     else
                     {
                        // The handler runs when the invocation completes. It lets the editor react
                        // first, then starts storage policy handling only if the return value is a
                        // Task.
                        vm.Reconfigure(
                           ce.OutSpec,
                           reconfigureHandler = (MethodInvocation mi) =>
                           {
                              ce.OnReconfigureCompleted(mi);
                              // handle storage policy configuration/operation after VM spec reconfigure is done

                              Vmomi.Task task = mi.ReturnValue as Vmomi.Task;
                              if (task != null)
                              {
                                 VpxClient.StoragePBM.StoragePbmUtil.HandleStoragePbmConfiguration(
                                    task, diskTaskTrackerSpec);
                              }
                           });
                     }

                  }
               }
            }
            catch (VpxClient.VMConfig.ConfigEditor.StartupException ex)
            {
               // The catch clauses are ordered most specific first: editor startup failures get a
               // generic localized message and a trace entry, and every other exception is shown
               // in full.
               Dialogs.ShowError(Resource.GetString("CfgEdit.General.StartupFailure"));
               Log.Trace(ex, "ConfigEditor startup failure");
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
            finally
            {
               // The application cursor is reset on every path, including early failures in
               // ConfigEditor construction.
               Globals.TheApp.Cursor = Cursors.Arrow;
            }
         }

         /// <summary>
         /// Defaults force to false, so the entity check applies.
         /// </summary>
         public static void EditAnnotation(Vmomi.VirtualMachine vm, string annotation)
         {
            EditAnnotation(vm, annotation, false);
         }

         /// <summary>
         /// With force set, the managed-entity check is skipped. Any exception is shown to the
         /// user.
         /// </summary>
         public static void EditAnnotation(Vmomi.VirtualMachine vm, string annotation, bool force)
         {
            try
            {
               if (!force && !VerifyManagedEntityOperation(vm))
               {
                  return;
               }
               Globals.TheApp.Cursor = Cursors.WaitCursor;

               // Only Annotation is set on the new spec, so the reconfigure changes the note and
               // nothing else.
               Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
               spec.Annotation = annotation;

               vm.Reconfigure(spec, OnTaskCreated);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
            finally
            {
               Globals.TheApp.Cursor = Cursors.Arrow;
            }
         }
         #endregion Configure

         #region CloneTememplate/DeployVM

         /// <summary>
         /// Tests if the given VM exists as a template.
         /// </summary>
         private static bool ExistsAsTemplate(Vmomi.VirtualMachine vm)
         {
            // The nullable result can be true, false or null. Null fails both helpers, so a VM
            // whose template status is unknown is neither a template nor a VM here.
            bool? status = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
            return (status == true && status != null);
         }
         private static bool ExistsAsVM(Vmomi.VirtualMachine vm)
         {
            bool? status = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
            return (status == false && status != null);
         }

         /// <summary>
         /// performs cloneVm_Task/cloneVmToTemplate, prompts for necessary params
         /// </summary>
         /// <param name="vm"></param>
         public static void Clone(Vmomi.VirtualMachine vm)
         {
            // Cloning is refused for a known template with an error dialog. Any other status,
            // unknown included, goes on to the clone utility.
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               if (ExistsAsTemplate(vm))
               {
                  Dialogs.ShowError(
                     Resource.GetString("Common.UiCommands.DeployNewVMTemplate"),
                     Resource.GetString("Common.Util.Error"));
                  return;
               }

               ImageCustomization.Utilities.Clone(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// Performs templatize, prompts user with dialog
         /// </summary>
         /// <param name="vm"></param>
         public static void Templatize(Vmomi.VirtualMachine vm)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               // The assertion is a debug check only; the templatize call runs regardless.
               VpxDebug.Assert(ExistsAsVM(vm), "not a non-template VM");
               ImageCustomization.Utilities.Templatize(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         public static void ConvertToVirtualMachine(Vmomi.VirtualMachine vm)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               // Again a debug-only check; conversion proceeds whatever the status.
               VpxDebug.Assert(ExistsAsTemplate(vm), "not a template VM");
               ImageCustomization.Utilities.ConvertToVirtualMachine(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// performs deployVM, prompts user with dialog
         /// </summary>
         /// <param name="vm"></param>
         public static void Deploy(Vmomi.VirtualMachine vm)
         {
            // Only a known non-template is rejected. A null status is allowed through to Deploy.
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               bool? isTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
               if (isTemplate == false && isTemplate != null)
               {
                  Dialogs.ShowError(
                     Resource.GetString("Common.UiCommands.CloneNewVMTemplate"),
                     Resource.GetString("Common.Util.Error"));
                  return;
               }

               VpxClient.ImageCustomization.Utilities.Deploy(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         public static void CloneTemplateToTemplate(Vmomi.VirtualMachine vm)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               // A failure is shown with the clone-template caption.
               VpxClient.ImageCustomization.Utilities.CloneVmToTemplate(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e, Resource.GetString("Common.UiCommands.CloneTemplate"));
            }
         }

         public static void CloneVmToTemplate(Vmomi.VirtualMachine vm)
         {
            if (!VerifyManagedEntityOperation(vm))
            {
               return;
            }

            try
            {
               bool? isTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
               // The debug check expects a known non-template; the call runs either way.
               VpxDebug.Assert(isTemplate == false && isTemplate != null);
               VpxClient.ImageCustomization.Utilities.CloneVmToTemplate(vm);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e, Resource.GetString("Common.UiCommands.CloneVMTemp"));
            }
         }
         #endregion CloneTememplate/DeployVM

         #region Migrate/Relocate

         /// <summary>
         /// The check receives the array's underlying List; the migration itself is left to
         /// MigrationFacade.
         /// </summary>
         public static void Migrate(Vmomi.VirtualMachineArray vms, Vmomi.ComputeResource dest, Vmomi.ResourcePool resPool)
         {
            if (!VerifyManagedEntityListOperation(vms.List))
            {
               return;
            }

            VpxClient.VMMigration.MigrationFacade mf = new VpxClient.VMMigration.MigrationFacade();
            mf.MigrateOrRelocate(vms, dest, resPool);
         }

         /// <summary>
         /// Same pattern as Migrate, but the target is a datastore.
         /// </summary>
         public static void RelocateDatastore(Vmomi.VirtualMachineArray vms, Vmomi.Datastore destination)
         {
            if (!VerifyManagedEntityListOperation(vms.List))
            {
               return;
            }

            VpxClient.VMMigration.MigrationFacade mf = new VpxClient.VMMigration.MigrationFacade();
            mf.RelocateDatastore(vms, destination);
         }
         #endregion Migrate/Relocate

         #region Snapshot
         /// <summary>
         /// Takes a snapshot of the VM. With showWarning set, a default snapshot
         /// is taken after confirming that an existing one may be overwritten;
         /// otherwise the user enters the snapshot details in a dialog.
         /// </summary>
         public static void TakeSnapshot(Vmomi.VirtualMachine vm, bool showWarning)
         {
            // The quick path (showWarning) prompts only when a snapshot already exists. It then
            // snapshots with the localized default name, an empty description and quiesce off,
            // capturing memory only if the VM is powered on. The dialog path offers a memory
            // snapshot only if the VM is powered on, the capability allows memory snapshots, and
            // any fault tolerance role is not 1.
            if (!VerifyManagedEntityOperation(vm))
            {
               return ;
            }

            try
            {
               // The cast throws InvalidCastException if the node is not a VirtualMachineNode, and
               // the catch below shows that exception.
               VmomiSupport.VirtualMachineNode vmNode = (VmomiSupport.VirtualMachineNode)vm.Service.Inventory.GetNode(vm);
               if (showWarning)
               {
                  Vmomi.Vm.SnapshotInfo snapInfo = vm.GetSnapshot();

                  if (snapInfo == null ||
                      Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.OverwriteSnapshotWarning"),
                                              Resource.GetString("Common.UiCommands.OverwriteSnapshotCaption"),
                                              MessageBoxButtons.YesNo,
                                              MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                  {
                     bool isVMOn = vmNode.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn;
                     vm.CreateSnapshot(
                        Resource.GetString("Common.UiCommands.EvteToServerSnapshotName"),
                        "",
                        isVMOn,
                        false,
                        new MethodInvocationReturnHandler(AsyncError.Handler));
                  }
                  // The quick path returns here whether or not the user agreed, so the dialog is
                  // never shown with showWarning set.
                  return;
               }
               bool powerOn = vmNode.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn;
               bool memorySnapshotPossible = powerOn;
               memorySnapshotPossible &= vm.GetCapability().MemorySnapshotsSupported;
               if (vmNode.FaultToleranceInfo != null)
               {
                  memorySnapshotPossible &= (vmNode.FaultToleranceInfo.Role != 1);
               }

               using (VM.Snapshot.FormTakeSnapshot ts = new VM.Snapshot.FormTakeSnapshot(memorySnapshotPossible, powerOn))
               {
                  if (ts.ShowDialog() == DialogResult.OK)
                  {
                     Cursor.Current = Cursors.WaitCursor;
                     // Completion and errors go to AsyncError.Handler, not to a task batch.
                     vm.CreateSnapshot(
                        ts.SnapshotName,
                        ts.SnapshotDescription,
                        ts.MemorySnapshot,
                        ts.Quiesce,
                        new MethodInvocationReturnHandler(AsyncError.Handler));
                  }
               }
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
            finally
            {
               // The cursor is reset on every exit, including the early return from the quick
               // path.
               Cursor.Current = Cursors.Arrow;
            }
         }
         /// <summary>
         /// The manager form is initialized with the VM before being shown modally and is disposed
         /// when it closes.
         /// </summary>
         public static void ShowSnapshotManager(Vmomi.VirtualMachine vm)
         {
            try
            {
               if (!VerifyManagedEntityOperation(vm))
               {
                  return;
               }

               using (VM.Snapshot.FormManager form = new VM.Snapshot.FormManager())
               {
                  form.Init(vm);
                  form.ShowDialog();
               }
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }

         /// <summary>
         /// Reverting is delegated to GotoSnapshot with null as the snapshot argument.
         /// </summary>
         public static void RevertSnapshot(Vmomi.VirtualMachine vm)
         {
            GotoSnapshot(vm, null);
         }
         #endregion
      }
   }
}
