/*
 * Implements the host commands behind the client UI: entering maintenance or standby mode, leaving
 * either mode, shutdown and reboot, HA reconfiguration, removal, and two legacy actions. Each
 * single-host entry point wraps its host in a one-item ArrayList and calls the matching Multi
 * method. The Multi methods turn each entity into a HostSystem, using the inventory's HostFor
 * lookup when the entity is a ComputeResource. For each host they register it with AddAsyncTask on
 * a TaskBatch and pass that task's InvocationHandler to the host call, then call DoneAddingTasks
 * once the loop ends. Exceptions are caught and shown in a dialog.
 */
namespace VpxClient.Common
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    using Vim   = QuabeVia;
    using Vmomi = Vmomi;

    using VpxClient.Common.Localization;
    using VpxClient.HostConfig.Escher;
    using System.Web;


	public partial class UiCommands
	{
      public partial class HostSystem
      {

         /// <summary>
         /// Chooses which offline operation EnterOfflineModeMulti runs and is also passed to
         /// FormOfflineHostWarning; the code branches only on these two values.
         /// </summary>
         public enum OfflineType
         {
            MaintenanceMode,
            Standby
         }

         /// <summary>
         /// Validates that none of the given VMs are powered on.
         /// Returns false if any VM is powered on, otherwise returns true.
         /// </summary>
         /// <param name="vmArr">VMs to check power state</param>
         public static bool CheckPoweredOnVms(Vmomi.VirtualMachineArray vmArr)
         {
            // A null array counts as having no powered-on VMs, so the method returns true.
            if (vmArr != null)
            {
               foreach (Vmomi.VirtualMachine vm in vmArr)
               {
                  // Power state comes from the cached inventory node, not from a server call, and
                  // the cast expects every node to be a VirtualMachineNode.
                  Vmomi.VirtualMachine.PowerState vmState = 
                     ((VmomiSupport.VirtualMachineNode)vm.Service.Inventory.GetNode(vm)).PowerState;

                  if (vmState == Vmomi.VirtualMachine.PowerState.poweredOn)
                  {
                     // Stops at the first powered-on VM; for states off, on, suspended it returns
                     // false at the second VM without reading the third.
                     return false;
                  }
               }
            }
            // Reached for a null or empty array, or when no VM is exactly poweredOn; suspended VMs
            // do not count as on.
            return true;
         }

         /// <summary>
         /// Validates that none of the host's VMs are powered on.
         /// If there are any powered-on VMs, let the users know.
         /// </summary>
         /// <param name="host">Host to check VM power state</param>
         public static void CheckForPoweredOnVMsAndWarn(Vmomi.HostSystem host)
         {
            VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)host.Service.Inventory.GetNode(host);
            VmomiSupport.InventoryTreeNode parentNode = hostNode.ParentNode;

            string messageId = null;
            // The DRS cluster message wins: once it is set, the powered-on VM check below is
            // skipped, so at most one warning is shown.
            if (parentNode is VmomiSupport.ClusterNode)
            {
               // Is this host a part of a DRS or DPM cluster
               VmomiSupport.ClusterNode cluster = (VmomiSupport.ClusterNode)parentNode;
               // Enabled is a nullable value; an unset DRS setting counts as not enabled.
               if (cluster.DrsConfig.Enabled.HasValue && cluster.DrsConfig.Enabled.Value)
               {
                  messageId = "Host.EnterOfflineMode.DRSCluster";
               }
            }

            if (messageId == null)
            {
               // Fetches the host's VMs only when no DRS message was chosen.
               Vmomi.VirtualMachineArray vmArr = host.GetVm();
               if (!CheckPoweredOnVms(vmArr))
               {
                  messageId = "Host.EnterOfflineMode.VMsPoweredOn";
               }
            }

            if (messageId != null && messageId.Length > 0)
            {
               // retrieve messageBody from strings file
               string messageBody = Resource.GetString(messageId);
               // The host name fills the resource text's {0} only when a non-empty name exists;
               // otherwise the text is shown unformatted.
               if (hostNode != null && hostNode.Name != null && hostNode.Name.Length > 0)
               {
                  messageBody = String.Format(messageBody, hostNode.Name);
               }
               string messageTitle = Resource.GetString("Common.Util.Warning");
               // The message id is passed a second time as the hint dialog's identifier, next to
               // the body and title.
               VpxClientCommon.Util.DialogBox.ShowHintDialog(
                  MessageBoxIcon.Information, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                  messageBody, messageTitle, messageId, DialogResult.OK);
            }
         }

         public static void EnterMaintenanceMode(Vmomi.HostSystem host)
         {
            ArrayList hosts = new ArrayList();
            hosts.Add(host);

            EnterOfflineModeMulti(OfflineType.MaintenanceMode, hosts);
         }

         public static void EnterOfflineModeMulti(OfflineType opType, ArrayList hosts)
         {
            // A null or empty list returns at once, with no dialogs and no tasks.
            if (hosts == null || hosts.Count < 1)
            {
               return;
            }

            try
            {
                // A non-empty result from CheckMultiOp goes into the confirmation text as {1} and
                // triggers the Yes/No prompt; a null or empty result goes straight to the warning
                // form.
                string cantPutHostStr = CheckMultiOp(hosts);

                if (!String.IsNullOrEmpty(cantPutHostStr))
                {
                    // Ask for confirmation before taking cluster hosts offline
                    string DrsActionString = null;
                    if (opType == OfflineType.MaintenanceMode)
                    {
                        DrsActionString = Resource.GetString("Common.UiCommands.EnterMaintenanceMode");
                    }
                    else if (opType == OfflineType.Standby)
                    {
                        DrsActionString = Resource.GetString("Common.UiCommands.EnterStandbyMode");
                    }
                    else
                    {
                        VpxDebug.Assert(false, "Tried to call HostSystem.EnterOfflineModeMulti() with an unrecognized operation type");
                        return;
                    }
                    string dFmt = "Common.UiCommands.AvailableHost";
                    string message = Resource.GetString(dFmt);
                    // Formatting happens only when an action string was found: {0} is the
                    // localized mode name and {1} is the text from CheckMultiOp.
                    if (!String.IsNullOrEmpty(DrsActionString)) { message = String.Format(message, DrsActionString, cantPutHostStr); }
                    string header = Resource.GetString("Common.UiCommands.ClusterWarning");

                    // The default button is No (Button2), and any answer other than Yes returns
                    // before the warning form is built.
                    DialogResult res = VpxClientCommon.Util.DialogBox.ShowHintDialog(
                        MessageBoxIcon.Question, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2,
                        message, header, dFmt, DialogResult.Yes);

                    if (res != DialogResult.Yes)
                    {
                        return;
                    }
                }

                // The form receives the operation type and the host list, and is disposed when the
                // block ends; its EvacuateOffVMs value is read later for every task call.
                using (VpxClient.Host.FormOfflineHostWarning warningDialog = new VpxClient.Host.FormOfflineHostWarning(opType, hosts))
                {
                    // If we are entering Standby mode and DRS is not enabled, we somehow can't enforce the safety guidelines.  Hence the old warning messaging.
                    if (!ReleaseFeatures.Drs)
                    {
                        // With the Drs release feature off, only standby replaces the form's text;
                        // maintenance mode keeps the form's own default text.
                        if (opType == OfflineType.Standby)
                        {
                            warningDialog.MainText = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostStandbyModePreLogan");
                            warningDialog.AdjustLayout();
                        }
                    }
                    else
                    {
                        // Bug #774147 - Must check whether the hosts are STANDBY SAFE and give a warning message if they are not.
                        // Fishing API - get the master event manager and query for "last ExitStandby" time and then "last ExitStandby Status" Events in a single call.
                        if (opType == OfflineType.Standby)
                        {
                            // The first host's service supplies the EventManager, so the event
                            // query treats all hosts as coming from that one service.
                            Vmomi.ManagedEntity entity = (Vmomi.ManagedEntity)hosts[0];
                            Vmomi.Event.EventManager eventManager = entity.Service.ServiceInstanceContent.EventManager;
                            VmomiSupport.ManagedObjectSet managedObjSet = new VmomiSupport.ManagedObjectSet();
                            foreach (object o in hosts)
                            {
                                managedObjSet.Add((QuabeVia.ManagedObject)o);
                            }
                            // The hosts are repacked into a HostSystemArray so the last
                            // exit-standby events for all of them come back from one query.
                            Vmomi.HostSystemArray hostArray = new Vmomi.HostSystemArray(managedObjSet);
                            Vmomi.Event.EventArray hostEventArray = VpxClient.Common.Util.Events.GetLastTimeExitStandbyEvents(hostArray, eventManager);

                            // Make sure all the hosts have an ExitStandbyMode event and that it has no fault.
                            bool foundStandbyModeSuccess = true;
                            // The flag stays true only if every host's most recent event passes
                            // IsEventExitStandbySuccess; for three hosts whose second fails, the
                            // loop stops there and the not-safe text is used.
                            foreach (Vmomi.HostSystem h in hostArray)
                            {
                                Vmomi.Event.Event hostEvent = VpxClient.Common.Util.Events.GetMostRecentEvent(hostEventArray, h);
                                if (!VpxClient.Common.Util.Events.IsEventExitStandbySuccess(hostEvent))
                                {
                                    foundStandbyModeSuccess = false;
                                    break;
                                }
                            }
                            // If not all the hosts are Standbymode SAFE then show a warning dialog.
                            if (!foundStandbyModeSuccess)
                            {
                                // After the main text changes, AdjustLayout is called so the form
                                // fits the new text.
                                warningDialog.MainText = Resource.GetString("VpxClient.Host.FormOfflineHostWarning.HostStandbyModeNotSafe");
                                warningDialog.AdjustLayout();
                            }
                        }
                    }

                    // Now show either warning dialog
                    if (warningDialog.ShowDialog() == DialogResult.Yes)
                    {
                        // Reached only when the warning form returns Yes; one batch gathers the
                        // tasks for all the hosts.
                        VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

                        foreach (Vmomi.ManagedEntity entity in hosts)
                        {
                            Vmomi.HostSystem host;

                            // A ComputeResource is mapped to its host through the inventory; any
                            // other entity is cast straight to HostSystem, and a failed cast ends
                            // up in the catch below.
                            if (entity is Vmomi.ComputeResource)
                            {
                                host = (Vmomi.HostSystem)entity.Service.Inventory.HostFor[(Vmomi.ComputeResource)entity];
                            }
                            else
                            {
                                host = (Vmomi.HostSystem)entity;
                            }

                            // Shown once per host, before that host's task is issued, so a list of
                            // N hosts can raise up to N modal warnings one after another.
                            CheckForPoweredOnVMsAndWarn(host);

                            if (opType == OfflineType.MaintenanceMode)
                            {
                                // The host is registered with the batch before the call so the
                                // batch's InvocationHandler can be passed in; the warning form's
                                // evacuation choice applies to every host.
                                VpxClientCommon.Util.BatchTaskInfo batchTaskInfo = batch.AddAsyncTask(host);
                                host.EnterMaintenanceMode(0, warningDialog.EvacuateOffVMs, batchTaskInfo.InvocationHandler);
                            }
                            else if (opType == OfflineType.Standby)
                            {
                                VpxClientCommon.Util.BatchTaskInfo batchTaskInfo = batch.AddAsyncTask(host);
                                host.EnterStandbyMode(0, warningDialog.EvacuateOffVMs, batchTaskInfo.InvocationHandler);
                            }
                            else
                            {
                                VpxClient.VpxDebug.Assert(false, "Tried to call HostSystem.EnterOfflineModeMulti() with an unrecognized operation type parameter");
                                return;
                            }
                        }
                        // Called after the loop so the batch knows no more tasks will be added.
                        batch.DoneAddingTasks();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from dialogs, casts or server calls all end here; tasks issued before
                // the failure are not withdrawn.
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         public static void EnterStandbyMode(Vmomi.HostSystem host)
         {
            ArrayList hosts = new ArrayList();
            hosts.Add(host);

            EnterOfflineModeMulti(OfflineType.Standby, hosts);
         }

         public static void ExitStandbyMode(Vmomi.HostSystem host)
         {
            ArrayList hosts = new ArrayList();
            hosts.Add(host);
            ExitStandbyModeMulti(hosts);
         }

         /// <summary>
         /// Asks no questions: every entity is resolved to a host and given an ExitStandbyMode
         /// call, with 900 passed unchanged as the first argument.
         /// </summary>
         public static void ExitStandbyModeMulti(ArrayList hosts)
         {
            try
            {
               VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

               foreach (Vmomi.ManagedEntity entity in hosts)
               {
                  Vmomi.HostSystem host;

                  if (entity is Vmomi.ComputeResource)
                  {
                     host = (Vmomi.HostSystem)entity.Service.Inventory.HostFor[(Vmomi.ComputeResource)entity];
                  }
                  else
                  {
                     host = (Vmomi.HostSystem)entity;
                  }

                  VpxClientCommon.Util.BatchTaskInfo batchTaskInfo = batch.AddAsyncTask(host);
                  // The task is added to the batch before the call so the call can report to that
                  // task's handler.
                  host.ExitStandbyMode(900, batchTaskInfo.InvocationHandler);
               }
               batch.DoneAddingTasks();
            }
            catch (Exception ex)
            {
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         /// <summary>
         /// Same resolution and batching as ExitStandbyModeMulti, also without confirmation
         /// dialogs.
         /// </summary>
         public static void ExitMaintenanceModeMulti(ArrayList hosts)
         {
            try
            {
               VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

               foreach (Vmomi.ManagedEntity entity in hosts)
               {
                  Vmomi.HostSystem host;

                  if (entity is Vmomi.ComputeResource)
                  {
                     host = (Vmomi.HostSystem)entity.Service.Inventory.HostFor[(Vmomi.ComputeResource)entity];
                  }
                  else
                  {
                     host = (Vmomi.HostSystem)entity;
                  }

                  VpxClientCommon.Util.BatchTaskInfo batchTaskInfo = batch.AddAsyncTask(host);
                  host.ExitMaintenanceMode(0, batchTaskInfo.InvocationHandler);
               }
               batch.DoneAddingTasks();
            }
            catch (Exception ex)
            {
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         public static void ExitMaintenanceMode(Vmomi.HostSystem host)
         {
            ArrayList hosts = new ArrayList();
            hosts.Add(host);
            ExitMaintenanceModeMulti(hosts);
         }

         public static void ShutdownMulti(ArrayList hosts, bool reboot)
         {
            try
            {
               String reason = "";
               String operation = "";
               String title = "";

               // Ask for reason.
               if (reboot)
               {
                  title = Resource.GetString("Common.UiCommands.Reboot");
                  if (hosts.Count == 1)
                  {
                     operation = Resource.GetString("Common.UiCommands.RebootHost");
                  }
                  else
                  {
                     operation = Resource.GetString("Common.UiCommands.RebootHosts");
                  }
                  reason = Resource.GetString("Common.UiCommands.RebootOptype");
               }
               else
               {
                  title = Resource.GetString("Common.UiCommands.Shutdown");
                  if (hosts.Count == 1)
                  {
                     operation = Resource.GetString("Common.UiCommands.ShutdownHost");
                  }
                  else
                  {
                     operation = Resource.GetString("Common.UiCommands.ShutdownHosts");
                  }
                  reason = Resource.GetString("Common.UiCommands.ShutdownOptype");
               }

               // The title holds a placeholder that gets the host's inventory name for one host
               // and an empty string for several.
               if (hosts.Count == 1)
               {
                  VmomiSupport.Service service = ((Vim.ManagedObject)hosts[0]).Service;
                  title = String.Format(title, service.Inventory.GetName((Vim.ManagedObject)hosts[0]));
                  // In a single-host inventory the operation text is wrapped in a further warning
                  // format that receives the original text as {0}.
                  if (service.Inventory.IsSingleHost)
                  {
                     string warningDFmt = Resource.GetString("Common.UiCommands.ShutdownDisconnectWarning");
                     operation = String.Format(warningDFmt, operation);
                  }
               }
               else
               {
                  title = String.Format(title, "");
               }

               VpxClientCommon.Util.TaskBatch batch = new VpxClientCommon.Util.TaskBatch();

               foreach (Vmomi.ManagedEntity entity in hosts)
               {
                  VmomiSupport.Service hostService = ((Vim.ManagedObject)entity).Service;
                  // The event manager comes from each entity's own service and is used to log the
                  // reason the user enters.
                  Vmomi.Event.EventManager eventManager =
                      hostService.ServiceInstanceContent.EventManager;

                  Vmomi.HostSystem host;

                  if (entity is Vmomi.ComputeResource)
                  {
                     host = (Vmomi.HostSystem)entity.Service.Inventory.HostFor[(Vmomi.ComputeResource)entity];
                  }
                  else
                  {
                     host = (Vmomi.HostSystem)entity;
                  }

                  VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode)hostService.Inventory.GetNode(host);
                  // Hosts not in maintenance mode get a Yes/No warning that defaults to No;
                  // answering No skips only this host and the loop moves on to the next.
                  if (!hostNode.InMaintenanceMode)
                  {
                     DialogResult res = VpxClientCommon.Util.Dialogs.ShowWarning(
                         String.Format(Resource.GetString("Common.UiCommands.InMaintenanceMode"),
                         hostService.Inventory.GetName(host), reason),
                         String.Format(Resource.GetString("Common.UiCommands.ConfirmOpType"), reason),
                         MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                     if (res == DialogResult.No)
                     {
                        continue;
                     }
                  }
                  DialogResult result;

                  // A reason form is shown for each host; any result other than OK skips that host
                  // without logging or issuing a task.
                  using (FormHostShutdownReboot formReason =
                      new FormHostShutdownReboot(title, operation))
                  {
                     result = formReason.ShowDialog();

                     if (result != DialogResult.OK)
                     {
                        continue;
                     }

                     // The reason is logged as a user event on the host before the shutdown or
                     // reboot is requested; errors from logging go to the silent handler.
                     eventManager.LogUserEvent(host, formReason.Reason,
                         VpxClient.Common.Util.AsyncError.SilentHandler);
                  }


                  VpxClientCommon.Util.BatchTaskInfo batchTaskInfo = batch.AddAsyncTask(host);
                  Vim.MethodInvocationReturnHandler invocationHandler;

                  invocationHandler = batchTaskInfo.InvocationHandler;
                  if (hostService.Inventory.IsSingleHost)
                  {
                     // Appending to the delegate means OnShutdownTaskCreated runs in addition to
                     // the batch handler, and only when the inventory is single-host.
                     invocationHandler += new Vim.MethodInvocationReturnHandler(OnShutdownTaskCreated);
                  }
                  if (reboot)
                  {
                     host.Reboot(true, invocationHandler);
                  }
                  else
                  {
                     host.Shutdown(true, invocationHandler);
                  }
               }
               // Called even if every host was skipped, so the batch is always closed.
               batch.DoneAddingTasks();
            }
            catch (Exception ex)
            {
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         private static void OnShutdownTaskCreated(Vim.MethodInvocation mi)
         {
            // A return value that is null or not a Task leaves nothing to watch.
            Vmomi.Task task = mi.ReturnValue as Vmomi.Task;

            if (task != null)
            {
               VpxClientCommon.TaskMonitor.Watch(task,
                   new VpxClientCommon.TaskMonitor.TaskCompletionHandler(OnShutdownTaskCompleted),
                   VpxClientCommon.TaskMonitor.Options.Silent);
            }
         }

         private static void OnShutdownTaskCompleted(VpxClientCommon.TaskMonitor tm)
         {
            Vmomi.TaskInfo info = tm.TaskInfo;

            // Only a successful task sets the global shutting-down flag; a failed or cancelled
            // task leaves it unchanged.
            if (info.State_ == Vmomi.TaskInfo.State.success)
            {
               Globals.IsHostShuttingDown = true;
            }
         }


         public static void Shutdown(Vmomi.HostSystem host, bool reboot)
         {
            ArrayList hosts = new ArrayList();
            hosts.Add(host);
            ShutdownMulti(hosts, reboot);
         }

         private static DialogResult HostShutdownMessage(string opType)
         {
            string operation = "", title = "";

            // The operation type must match "Shutdown" or "Reboot" exactly; any other string
            // leaves the title and text empty.
            switch (opType)
            {
               case "Shutdown":
                  title = Resource.GetString("Common.UiCommands.Shutdown");
                  operation = Resource.GetString("Common.UiCommands.ShutdownHost");
                  break;
               case "Reboot":
                  title = Resource.GetString("Common.UiCommands.Reboot");
                  operation = Resource.GetString("Common.UiCommands.RebootHost");
                  break;
            }

            return VpxClientCommon.Util.Dialogs.ShowWarning(operation, title,
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
         }

         public static void ReconfigureDas(Vmomi.HostSystem host)
         {
            try
            {
               // Errors reported back by the async call go to AsyncError.Handler; exceptions
               // thrown during the call itself are caught here, one host at a time.
               host.ReconfigureDAS(VpxClient.Common.Util.AsyncError.Handler);
            }
            catch (Exception ex)
            {
               VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
         }

         public static void ReconfigureDas(ArrayList hosts)
         {
            // Each host has its own try block in the overload above, so one host's failure does
            // not stop the others.
            foreach (Vmomi.HostSystem host in hosts)
            {
               ReconfigureDas(host);
            }
         }

         //
         // Removes host systems. Returns true if all hosts are removed, otherwise returns false.
         // 
         public static bool Remove(ArrayList hosts)
         {
            // The cleanup delegate removes performance charts only for resource pools and compute
            // resources; any other entity is left untouched here.
            VpxClientCommon.Util.Helper.CleanUpEntityResourcesDelegate cleanResources =
                delegate(Vmomi.ManagedEntity entity)
                {
                    if (entity is Vmomi.ResourcePool || entity is Vmomi.ComputeResource)
                    {
                        VpxClient.Common.Util.Helper.RemovePerfCharts(entity);
                    }
                };

            // The result of DestroyManagedEntity is returned as is.
            return VpxClientCommon.Util.Helper.DestroyManagedEntity(hosts, cleanResources);
         }

         public class Legacy
         {
            public static void UpdateVmotion(Vmomi.HostSystem host)
            {
               // The dialog opens only when Init accepts the host; the form is disposed either
               // way.
               using (FormVMotionConfig formVMotion = new FormVMotionConfig())
               {
                  if (formVMotion.Init(host))
                  {
                     formVMotion.ShowDialog();
                  }
               }
            }

            public static void LaunchMui(Vmomi.HostSystem  host)
            {
                string hostName = host.Service.Inventory.GetName(host);
                // The address is built by joining the host's inventory name with a query that
                // selects a tab; the name is not encoded.
                string urlDetails = "http://" + hostName + "?tabs=sxOption";
                VpxClientCommon.Util.Dialogs.ShowWebPage(urlDetails);
            }
         }
      }
   }
}
