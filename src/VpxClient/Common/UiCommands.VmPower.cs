/*
 * UI command handlers for VM power operations, plus starting an OVF import behind a progress
 * window and resetting VM file ownership. Single-VM commands first check the entity with
 * VerifyManagedEntityOperation, then may ask for confirmation, then issue an asynchronous call
 * whose return goes to OnTaskCreated. Multi-VM commands confirm once, register each VM in a
 * TaskBatch before its call is issued, and close the batch with DoneAddingTasks. Non-forced power
 * off and reset fetch per-VM power-op settings asynchronously and continue in a callback that
 * picks a hard action or a guest-level one. Outside a single-host inventory, power on goes through
 * the datacenter's PowerOnVm, and completion handlers read its result to show faults, follow the
 * per-VM task or offer host recommendations.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using VpxClientCommon;
using VpxClient.Ovf;
using VpxClient.Ovf.Export;
using VpxClient.Ovf.Import;
using VpxClient;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

using VpxClientCommon.Util;
using QuabeVia.Utils;
using VpxClient.Cluster.Migration;

namespace VpxClient.Common
{
    public partial class UiCommands
    {
        public partial class VirtualMachine
        {            
            /// <summary>
            /// Builds the background import worker and a non-modal progress form bound to the
            /// worker's progress data, and hands both back through the out parameters; nothing else
            /// in this method drives the importer.
            /// </summary>
            static private void StartOvfImporting(
                VMConfig.NWz nwz,
                out ProgressForm form,
                out ImportBackgroundWork importer)
            {
                // The preconditions are a non-null NWz in OvfImport mode, checked only by debug
                // assertions.
                VpxDebug.Assert(nwz != null, "Caller didn't provide NWz instance.");
                VpxDebug.Assert(nwz.Mode == VMConfig.NWzModes.OvfImport, "NWz not in OvfImport mode.");

                //Expand inventory for user to see VM
                if (nwz.OutResPool != null && Globals.TheNavView != null)
                {
                    // Expands the chosen resource pool in the navigation tree so the imported VM
                    // becomes visible there; this is skipped when no pool was chosen or no
                    // navigation view exists.
                    Globals.TheNavView.ExpandNodeIfRepresented(nwz.OutResPool);
                }

                // The name from the output config labels both the worker and its progress form.
                importer = new ImportBackgroundWork(nwz.OvfImporter, nwz.OutConfig.Name);
                form = new ProgressForm(importer.ProgressData, nwz.OutConfig.Name, ProgressForm.Mode.Import);
                // Show (not ShowDialog) with the application as owner, so this returns at once
                // while the progress form stays open.
                form.Show(Globals.TheApp);
             }

            /// <summary>
            /// Builds a trace message from a finished create-VM task, and only the error path
            /// writes it to the log. For example, an InvalidVmConfig fault whose Property is
            /// "memory" gives "Fault, InvalidVmConfig, memory" with the fault message appended
            /// directly after it, with no separator.
            /// </summary>
            static private void OnCreateVmCompletion(TaskMonitor tm)
            {
                Vmomi.TaskInfo taskInfo = tm.TaskInfo;

                string strMessage = "New VM results:";
                if (taskInfo.Error != null)
                {
                    strMessage = "Fault, " + taskInfo.Error.GetType().Name;
                    // InvalidVmConfig names the offending config property, so it is added to point
                    // at the bad setting.
                    if (taskInfo.Error is Vmomi.Fault.InvalidVmConfig)
                    {
                        Vmomi.Fault.InvalidVmConfig ive = taskInfo.Error as Vmomi.Fault.InvalidVmConfig;
                        strMessage += ", " + ive.Property;
                    }
                    strMessage += taskInfo.Error.Message;
                    Log.Trace(strMessage);
                    return;
                }
                strMessage = "No error: " + taskInfo.State_;
            }

            /// <summary>
            /// Finds the VM's files that are not owned by its host, shows the current owner of the
            /// first file the datastore browser can find, asks for confirmation, then sets each
            /// file's owner to the host's datastore principal. A failure on one file is shown and
            /// the loop moves on; any other failure is shown by the outer catch.
            /// </summary>
            public static void UpdateVmFileOwnership(Vmomi.VirtualMachine vm)
            {
                try
                {
                    //Find all files that are not owned by that host
                    QuabeVia.StringArray files = vm.QueryUnownedFiles();
                    // An empty list means there is nothing to change, so the user is told and the
                    // method stops before any confirmation or wait cursor.
                    if (files.Count == 0)
                    {
                        string msg = VpxClient.Common.Localization.Resource.GetString("Vm.ResetFilePermissions.NotNeeded");
                        string caption = VpxClient.Common.Localization.Resource.GetString("Vm.ResetFilePermissions.NotNeededCaption");
                        VpxClientCommon.Util.Dialogs.ShowInfo(msg, caption);
                        return;
                    }

                    //Ask user confirmation if not all files for this VM change (to protect user from misclicks/mistypes)
                    Vmomi.EnvironmentBrowser eb = vm.GetEnvironmentBrowser();
                    Vmomi.Host.DatastoreBrowser db = eb.GetDatastoreBrowser();
                    // The config target supplies the datastore list that the browser UI below is
                    // built with.
                    Vmomi.Vm.ConfigTarget target = eb.QueryConfigTarget(null);
                    VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface ui = new VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface((VmomiSupport.VcService)vm.Service, target.Datastore, db);
                    Vmomi.Host.DatastoreBrowser.FileInfo fileInfo = null;
                    // Probes the unowned files in order until one yields file info. If files[0] is
                    // not found but files[1] is, files[1]'s owner is shown; if none is found, the
                    // localized "unknown" text is shown instead.
                    int i = 0;
                    while (fileInfo == null && i < files.Count)
                    {
                        // The i++ inside the call advances even when the check finds nothing, so
                        // the loop ends once every file has been tried.
                        ui.CheckFileExists(files[i++], out fileInfo, null, true);
                    }
                    using (VpxClient.VM.ResetFilePermissionsForm form = new VpxClient.VM.ResetFilePermissionsForm())
                    {
                        if (fileInfo != null)
                        {
                            form.CurrentOwner = fileInfo.Owner;
                        }
                        else
                        {
                            form.CurrentOwner = VpxClient.Common.Localization.Resource.GetString("Common.Util.strUnknown");
                        }
                        // Only Cancel aborts; any other dialog result goes on to change ownership.
                        DialogResult result = form.ShowDialog();
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    // The wait cursor is set only after the user has answered the dialog; the
                    // finally block clears it on every way out, including the early returns above.
                    Application.UseWaitCursor = true;

                    //Change ownership of all files
                    VmomiSupport.Service vcService = vm.Service;
                    Vmomi.FileManager fm = vcService.ServiceInstanceContent.FileManager;
                    //Read ownership of host's files
                    Vmomi.HostSystem host = vcService.Inventory.HostFor[vm];
                    // The new owner is the host's datastore principal, so the files end up owned
                    // by the same account the host uses.
                    string hostOwnership = host.GetConfig().DatastorePrincipal;
                    // A single-host inventory passes a null datacenter; otherwise the VM's
                    // datacenter goes with each ChangeOwner call.
                    Vmomi.Datacenter dc = vcService.Inventory.IsSingleHost ? null : vcService.Inventory.DatacenterFor[vm];
                    foreach (string file in files)
                    {
                        try
                        {
                            // Each file has its own try, so one failed change shows its error and
                            // the remaining files are still processed.
                            fm.ChangeOwner(file, dc, hostOwnership);
                        }
                        catch (Exception e)
                        {
                            VpxClientCommon.Util.Dialogs.ShowException(e);                            
                        }
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e); 
                }
                finally
                {
                    Application.UseWaitCursor = false;
                }
            }

            /// <summary>
            /// Powers on one VM. VMs inside a vApp get a confirmation unless the user has turned it
            /// off. A single-host inventory calls the VM's PowerOn directly; otherwise the VM goes
            /// into a one-element array sent to its datacenter's PowerOnVm, and the returned task
            /// is watched and routed to PowerOnTaskCompletionHandler.
            /// </summary>
            public static void PowerOn(Vmomi.VirtualMachine vm)
            {
                // The argument 'vm' might belong to a service which no longer
                // exists, or a service which is in a bad state, and which could throw 
                // an exceptions if accessed. To guard against this, VerifyManagedEntityOperation
                // should be always be called.
                if (!VerifyManagedEntityOperation(vm))
                    return;

                VmomiSupport.Service vcService = vm.Service;
                if (VpxClient.Voe.VAppTools.IsInVApp(vm))
                {
                    using (VpxClient.Voe.ConfirmPowerOnDialog dlg = new VpxClient.Voe.ConfirmPowerOnDialog(vm))
                    {
                        // IsMessageDisabled is tested first, so the dialog is only shown when the
                        // user has not suppressed it; only Cancel stops the power on.
                        if (!dlg.IsMessageDisabled && dlg.ShowDialog() == DialogResult.Cancel)
                            return;
                    }
                }


                if (vcService.Inventory.IsSingleHost)
                {
                    vm.PowerOn(null, new QuabeVia.MethodInvocationReturnHandler(OnTaskCreated));
                    return;
                }
                else
                {
                    try
                    {
                        //get the datacenter for first vm in the VM list and call PowerOnVm
                        Vmomi.Datacenter datacenter = vcService.Inventory.DatacenterFor[vm];
                        // A VM with no datacenter gets no call at all, and no message.
                        if (datacenter != null)
                        {
                            Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();
                            vmArray.Append(vm);
                            // Runs when PowerOnVm returns. The return value is the task, which is
                            // watched together with the invocation so the completion handler
                            // receives both.
                            datacenter.PowerOnVm(vmArray, null, delegate(QuabeVia.MethodInvocation mi) { VpxClientCommon.TaskMonitor.Watch((Vmomi.Task)mi.ReturnValue, mi, PowerOnTaskCompletionHandler); });
                        }
                    }
                    catch (Exception e)
                    {
                        VpxClientCommon.Util.Dialogs.ShowException(e);
                    }
                }
            }

            /// <summary>
            /// Entry point for a watched PowerOnVm task. A missing monitor or task info ends
            /// quietly; a result of any type other than PowerOnVmResult becomes null, and the next
            /// handler then returns without doing anything.
            /// </summary>
            static void PowerOnTaskCompletionHandler(TaskMonitor tm)
            {
                if (tm == null || tm.TaskInfo == null)
                {
                    return;
                }

                Vmomi.TaskInfo taskInfo = tm.TaskInfo;
                Vmomi.Cluster.PowerOnVmResult powerRes = taskInfo.Result as Vmomi.Cluster.PowerOnVmResult;
                SinglePowerOnTaskCompletionHandler(taskInfo, powerRes, tm.MethodInvocation);
            }

            /// <summary>
            /// Reads the PowerOnVmResult lists in order (NotAttempted, then Attempted, then
            /// Recommendations), and only the first non-empty list is acted on. Faults go to the
            /// grouped result form or a single exception dialog. An attempted VM's own task is
            /// watched and ends in ShowPowerOnFaults. Recommendations open the host-pick form.
            /// </summary>
            static void SinglePowerOnTaskCompletionHandler(Vmomi.TaskInfo ti, Vmomi.Cluster.PowerOnVmResult powerRes, QuabeVia.MethodInvocation mi)
            {

                if (powerRes == null)
                {
                    return;
                }
                if (powerRes.NotAttempted.Count > 0)
                {
                    //In this case, we have a list of VMs that we could not powerOn
                    //for one reason or another.
                    QuabeVia.MethodFault Fault = powerRes.NotAttempted[0].Fault;
                    if (Fault != null)
                    {
                        if (ContainsMultiplePowerOnFaults(powerRes.NotAttempted))
                        {
                            // Several faults, or one fault with per-host detail, are listed
                            // together in the grouped result form rather than in a single
                            // exception dialog.
                            using (GroupPowerOnResultForm form = new GroupPowerOnResultForm(powerRes, true))
                            {
                                form.ShowDialog();
                            }
                        }
                        else
                        {
                            VpxClientCommon.Util.Dialogs.ShowException(new ErrorInfo() { TaskInfo = ti, Error = Fault });
                            return;
                        }
                    }
                }
                else if (powerRes.Attempted.Count > 0)
                {
                    //In this case, given a single host, we will still be working on creating a new
                    //task to actually power on this virtual machine
                    Vmomi.Task task = powerRes.Attempted[0].Task;
                    if (task != null)
                    {
                        // The original invocation is passed along so that ShowPowerOnFaults gets
                        // the same context when the per-VM task ends.
                        VpxClientCommon.TaskMonitor.Watch(task, mi, new TaskMonitor.TaskCompletionHandler(ShowPowerOnFaults));
                        return; 
                    }
                }
                else if (powerRes.Recommendations.Count > 0)
                {
                    //In this case, we have no faults, a task is created, but we have
                    //recommendations for better placement.
                    using (PickHostRecommendationForVM form = new PickHostRecommendationForVM(powerRes.Recommendations))
                    {
                        form.ShowDialog();
                    }
                }
            }

            /// <summary>
            /// Returns true when more than one VM was not attempted, or when the single entry has a
            /// GenericDrsFault with non-empty HostFaults or a NoCompatibleHost with a non-empty
            /// Error list. For example, one NoCompatibleHost entry with 2 errors gives true; one
            /// entry of any other fault type gives false; zero entries gives false.
            /// </summary>
            static bool ContainsMultiplePowerOnFaults(Vmomi.Cluster.NotAttemptedVmInfoArray vmFaults)
            {
                bool result = false;
                if (vmFaults.Count > 1)
                {
                    result = true;
                }
                else if (vmFaults.Count == 1)
                {
                    QuabeVia.MethodFault fault = vmFaults[0].Fault;
                    if (fault is Vmomi.Fault.GenericDrsFault)
                    {
                        if (((Vmomi.Fault.GenericDrsFault)fault).HostFaults != null
                            && ((Vmomi.Fault.GenericDrsFault)fault).HostFaults.Count > 0)
                        {
                            result = true;
                        }
                    }
                    else if (fault is Vmomi.Fault.NoCompatibleHost)
                    {
                        if (((Vmomi.Fault.NoCompatibleHost)fault).Error != null
                            && ((Vmomi.Fault.NoCompatibleHost)fault).Error.Count > 0)
                        {
                            result = true;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }

                return result;
            }
  
            /// <summary>
            /// Copies the list into a typed array; every element must be a Vmomi.VirtualMachine, or
            /// the foreach cast throws before any try. Zero VMs does nothing, and one VM goes to
            /// PowerOn. For more, the list is verified, then the FT editor gathers its information
            /// and continues in OnFtInfoRetrieved.
            /// </summary>
            public static void PowerOnMulti(ArrayList vms)
            {
                Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();
                foreach (Vmomi.VirtualMachine vm in vms)
                {
                    vmArray.Append(vm);
                }
                if (vmArray.Count == 0)
                {
                    return;
                }
                // A single VM takes the single power-on path, which does its own entity check and
                // vApp confirmation.
                if (vmArray.Count == 1)
                {
                    UiCommands.VirtualMachine.PowerOn(vmArray[0]);
                    return;
                }

                // The function "UiCommands.VerifyManagedEntityListOperation" is going to iterate 
                // over the argument 'vms'. Now, if one of the services referred to by 'vms' from
                // no longer exists, or is in a bad state, calling this function will result
                // in an exception. To guard against this, the function "UiCommands.VerifyManagedEntityListOperation"
                // is called first.
                if (!UiCommands.VerifyManagedEntityListOperation(vms))
                    return;

                try
                {
                    VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl ftEditor = new VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl();
                    // Initialize receives the callback; the power-on calls are only issued once
                    // the editor reports back with the array.
                    ftEditor.Initialize(vmArray, new VpxClient.Cluster.ClusterProperties.DAS.FtEditorRetrieveDelegate( OnFtInfoRetrieved));
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e); 
                }
            }

            /// <summary>
            /// Removes secondary VMs from the array and asks the user to confirm if any were
            /// removed. It then powers on the rest, either with one call per VM in a TaskBatch
            /// (single host) or with one PowerOnVm call per service group through that group's
            /// datacenter.
            /// </summary>
            static void OnFtInfoRetrieved(VpxClient.Cluster.ClusterProperties.DAS.IVmFaultToleranceEditor ftEditor, Vmomi.VirtualMachineArray vmArray)
            {
                if (ftEditor == null || vmArray == null)
                {
                    return;
                }

                try
                {
                    // Remove all the secondary VMs from the array.
                    bool containsSecondary = false;
                    for (int i = 0; i < vmArray.Count; i++)
                    {
                        if (ftEditor.IsSecondaryVm(vmArray[i]))
                        {
                            containsSecondary = true;
                            // Removing an element shifts the later ones down one slot, so i--
                            // makes the loop check the element that moved into slot i. For
                            // example, in [A, S, B] removing S at 1 moves B to 1; i drops to 0 and
                            // then returns to 1, so B is checked.
                            vmArray.Remove(vmArray[i]);
                            i--;
                        }
                    }

                    // There are secondary virtual machines in the original list, gently
                    // warn the user, allowing them either to back out from the operation
                    // entirely, or remove the secondaries from the selected virtual machines.
                    if (containsSecondary &&
                        Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.SecondariesPoweredOnWarning"),
                                            Resource.GetString("Common.UiCommands.ConfirmPowerOn"),
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxDefaultButton.Button1) != DialogResult.OK)
                    {
                        // Cancelling the warning leaves every VM untouched; no call has been
                        // issued yet.
                        return;
                    }

                    // The first remaining VM's inventory decides between the single-host path and
                    // the datacenter path for the whole list.
                    Vmomi.VirtualMachine aVm = vmArray[0];
                    if (aVm.Service.Inventory.IsSingleHost)
                    {
                        TaskBatch tasks = new TaskBatch();

                        foreach (Vmomi.VirtualMachine vmToPowerOn in vmArray)
                        {
                            // Each VM is registered in the batch before its call, and its
                            // invocation handler reports into that entry; DoneAddingTasks after
                            // the loop closes the batch.
                            BatchTaskInfo info = tasks.AddAsyncTask(vmToPowerOn);
                            vmToPowerOn.PowerOn(null, new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                        }

                        tasks.DoneAddingTasks();
                    }
                    else
                    {   //Create a mapping of services to VMs
                        // Groups the VMs by their service, because one PowerOnVm call covers a
                        // group of VMs that share a datacenter object from the same service.
                        Dictionary<VmomiSupport.Service, Vmomi.VirtualMachineArray> serviceToVmListMap = VpxClient.Common.Util.Helper.ServiceSeparateVmArray(vmArray);
                        foreach (VmomiSupport.Service service in serviceToVmListMap.Keys)
                        {
                            QuabeVia.MethodInvocationReturnHandler handler = null;
                            Vmomi.VirtualMachineArray vmGroup = serviceToVmListMap[service];
                            // The datacenter of the group's first VM is used for the whole group,
                            // and a group without a datacenter is skipped.
                            Vmomi.Datacenter dataCenter = service.Inventory.DatacenterFor[vmGroup[0]];
                            if (dataCenter != null)
                            {
                                if (handler == null)
                                {
                                    // vmGroup is declared inside the loop, so each handler
                                    // captures its own group. A group of one is handled like a
                                    // single power on, and larger groups use the multi handler.
                                    handler = new QuabeVia.MethodInvocationReturnHandler(delegate(QuabeVia.MethodInvocation mi)
                                    {
                                        VpxClientCommon.TaskMonitor.TaskCompletionHandler method = PowerOnTaskCompletionHandler;
                                        if (vmGroup.Count > 1)
                                        {
                                            method = new VpxClientCommon.TaskMonitor.TaskCompletionHandler(MultiPowerOnTaskCompletionHandler);
                                        }
                                        VpxClientCommon.TaskMonitor.Watch((Vmomi.Task)mi.ReturnValue, mi, method);
                                    });
                                }

                                dataCenter.PowerOnVm(vmGroup, null, handler);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// Shows the grouped result form only when the PowerOnVmResult has recommendations or
            /// unattempted VMs; a fully attempted result closes silently, and the per-VM tasks are
            /// not followed here.
            /// </summary>
            static void MultiPowerOnTaskCompletionHandler(TaskMonitor tm)
            {
                Vmomi.TaskInfo taskInfo = tm.TaskInfo;
                Vmomi.Cluster.PowerOnVmResult res = taskInfo.Result as Vmomi.Cluster.PowerOnVmResult;
                if (res != null)
                {
                    if (res.Recommendations.Count > 0 || res.NotAttempted.Count > 0)
                    {
                        using (GroupPowerOnResultForm form = new GroupPowerOnResultForm(res))
                        {
                            form.ShowDialog();
                        }
                    }
                }
            }

            /// <summary>
            /// Forced power off skips the settings fetch and passes null settings. Otherwise the
            /// VM's power-op settings are fetched asynchronously and the private overload runs from
            /// the callback, so this try covers only starting the fetch.
            /// </summary>
            public static void PowerOff(Vmomi.VirtualMachine vm, bool force, bool showWarning)
            {
                try
                {
                    if (force)
                    {
                        PowerOff(vm, force, showWarning, null);
                    }
                    else
                    {
                        VMPowerOps.GetPowerOpSettingsAsync(vm, delegate(VMPowerOps.PowerOpSettings settings) { PowerOff(vm, force, showWarning, settings); });
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// A hard power off is chosen when force is set or the settings' PowerOff is "hard",
            /// after an optional Yes/No confirmation that defaults to No. Any other case shuts down
            /// the guest, passing whether tools are running.
            /// </summary>
            private static void PowerOff(Vmomi.VirtualMachine vm, bool force, bool showWarning, VMPowerOps.PowerOpSettings settings)
            {
                VpxDebug.Assert(vm != null);
                // The argument 'vm' might belong to a service which no longer
                // exists, or a service which is in a bad state, and which could throw 
                // an exceptions if accessed. To guard against this, VerifyManagedEntityOperation
                // should be always be called.
                if (!VerifyManagedEntityOperation(vm))
                    return;

                // The name is read only after the entity check, because touching a bad service's
                // inventory can throw.
                String strVmName = vm.Service.Inventory.Topology.NameOf(vm);

                try
                {
                    if (force || (settings != null && settings.PowerOff == "hard"))  //hard power off
                    {
                        // When showWarning is false, the short-circuit skips the dialog and powers
                        // off directly.
                        if (!showWarning || VpxClientCommon.Util.Dialogs.ShowWarning(
                            string.Format(Resource.GetString("Common.UiCommands.VMPowerOff"), strVmName),
                            Resource.GetString("Common.UiCommands.ConfirmPowerOff"),
                                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            vm.PowerOff(new QuabeVia.MethodInvocationReturnHandler(OnTaskCreated));
                        }
                    }
                    else  //shut down the guest
                    {
                        ShutdownGuest(vm, showWarning, settings.ToolsRunning);
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// One VM goes to the single path with the warning always on. Non-forced lists go to
            /// PowerOffMixed, which uses each VM's settings. Forced lists are verified, confirmed
            /// once, then hard powered off in a TaskBatch, and exceptions here are only traced to
            /// the log.
            /// </summary>
            public static void PowerOffMulti(ArrayList vms, bool force)
            {
                if (vms.Count == 1)
                {
                    // The as cast hands the single element on as a VirtualMachine.
                    PowerOff(vms[0] as Vmomi.VirtualMachine , force, true);
                    return;
                }

                if (!force)
                {
                    PowerOffMixed(vms);
                    return;
                }

                // The function "UiCommands.VerifyManagedEntityListOperation" is going to iterate 
                // over the argument 'vms'. Now, if one of the services referred to by 'vms' from
                // no longer exists, or is in a bad state, calling this function will result
                // in an exception. To guard against this, the function "UiCommands.VerifyManagedEntityListOperation"
                // is called first.
                if (!UiCommands.VerifyManagedEntityListOperation(vms))
                    return;

                try
                {
                    string strTitle = Resource.GetString("Common.UiCommands.ConfirmPowerOff");
                    string strMessage = Resource.GetString("Common.UiCommands.VMPowerOffMulti");

                    if (Dialogs.ShowWarning(strMessage, strTitle,
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        VpxClientCommon.Util.TaskBatch tasks = new VpxClientCommon.Util.TaskBatch();
                        foreach (Vmomi.VirtualMachine vm in vms)
                        {
                            VpxClientCommon.Util.BatchTaskInfo info = tasks.AddAsyncTask(vm);

                            // Each VM is added to the batch before its PowerOff is issued, so the
                            // batch's handler has an entry to report into.
                            vm.PowerOff(new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                        }
                        tasks.DoneAddingTasks();
                    }
                }
                catch (Exception e)
                {
                    QuabeVia.Utils.Log.Trace(e);
                }
            }

            /// <summary>
            /// First pass: any hard setting switches the confirmation to the mixed power-off
            /// wording, and soft-setting VMs without tools are counted. Those counted VMs trigger a
            /// second warning and are then left out of the batch. Example: one hard VM and two soft
            /// VMs without tools gives the mixed confirmation, then a warning with count 2, then a
            /// PowerOff call only for the hard VM.
            /// </summary>
            static void PowerOffMixed(ArrayList vms, Dictionary<Vmomi.VirtualMachine, VMPowerOps.PowerOpSettings> vmSettings)
            {
                // The function "UiCommands.VerifyManagedEntityListOperation" is going to iterate 
                // over the argument 'vms'. Now, if one of the services referred to by 'vms' from
                // no longer exists, or is in a bad state, calling this function will result
                // in an exception. To guard against this, the function "UiCommands.VerifyManagedEntityListOperation"
                // is called first.
                if (!UiCommands.VerifyManagedEntityListOperation(vms))
                    return;

                bool hasHardOff = false;
                int noToolsCount = 0;
                foreach (Vmomi.VirtualMachine vm in vms)
                {
                    // The dictionary indexer needs an entry for every VM in the list, or it throws
                    // KeyNotFoundException outside any try.
                    VMPowerOps.PowerOpSettings settings = vmSettings[vm];
                    if (settings.PowerOff == "hard")
                    {
                        hasHardOff = true;
                    }
                    else if (!settings.ToolsRunning)
                    {
                        noToolsCount++;
                    }
                }

                string title, msg;
                if (hasHardOff)
                {
                    title = Resource.GetString("Common.UiCommands.ConfirmPowerOff");
                    msg = string.Format(Resource.GetString("Common.UiCommands.ConfirmMixedPowerOp"),
                            Resource.GetString("Common.UiCommands.VM.PowerOff"));
                }
                else
                {
                    title = Resource.GetString("Common.UiCommands.ConfirmShutdown");
                    msg = Resource.GetString("Common.UiCommands.VMShutdownMulti");
                }
                if (Dialogs.ShowWarning(msg, title, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }

                if (noToolsCount > 0)
                {
                    title = Resource.GetString("Common.Util.Warning");
                    // A count of one uses the singular message; larger counts are formatted into
                    // the plural message.
                    if (noToolsCount == 1)
                    {
                        msg = Resource.GetString("Common.UiCommands.NoVMTools.Shutdown.Multi.One");
                    }
                    else
                    {
                        msg = string.Format(Resource.GetString("Common.UiCommands.NoVMTools.Shutdown.Multi"), noToolsCount);
                    }

                    if (Dialogs.ShowWarning(msg, title, MessageBoxButtons.OKCancel,
                                MessageBoxDefaultButton.Button2) != DialogResult.OK)
                    {
                        return;
                    }
                }

                try
                {
                    VpxClientCommon.Util.TaskBatch tasks = new VpxClientCommon.Util.TaskBatch();
                    tasks.Title = Strings.TaskErrorTitle_PowerOff;
                    foreach (Vmomi.VirtualMachine vm in vms)
                    {
                        VMPowerOps.PowerOpSettings settings = vmSettings[vm];
                        if (settings.PowerOff == "hard")
                        {
                            VpxClientCommon.Util.BatchTaskInfo info = tasks.AddAsyncTask(vm);

                            vm.PowerOff(new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                        }
                        else if (settings.ToolsRunning)
                        {
                            VpxClientCommon.Util.BatchTaskInfo info = tasks.AddAsyncTask(vm);

                            vm.ShutdownGuest(new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                        }
                    }
                    tasks.DoneAddingTasks();
                }
                catch (Exception e)
                {
                    QuabeVia.Utils.Log.Trace(e);
                }
            }

            /// <summary>
            /// Fetches power-op settings for the whole list asynchronously and continues in the
            /// overload that takes the settings map.
            /// </summary>
            static void PowerOffMixed(ArrayList vms)
            {
                VMPowerOps.GetPowerOpSettingsAsync(vms, delegate(Dictionary<Vmomi.VirtualMachine, VMPowerOps.PowerOpSettings> vmSettings) { PowerOffMixed(vms, vmSettings); });
            }

            /// <summary>
            /// Checks the entity, optionally confirms with a Yes/No dialog that defaults to No,
            /// then suspends with OnTaskCreated as the return handler.
            /// </summary>
            public static void Suspend(Vmomi.VirtualMachine vm, bool showWarning)
            {
                VpxDebug.Assert(vm != null);

                // The argument 'vm' might belong to a service which no longer
                // exists, or a service which is in a bad state, and which could throw 
                // an exceptions if accessed. To guard against this, VerifyManagedEntityOperation
                // should be always be called.
                if (!VerifyManagedEntityOperation(vm))
                    return;

                String strVmName = vm.Service.Inventory.Topology.NameOf(vm);

                try
                {
                    if (!showWarning || VpxClientCommon.Util.Dialogs.ShowWarning(
                        string.Format(Resource.GetString("Common.UiCommands.VMSuspend"), strVmName),
                        Resource.GetString("Common.UiCommands.ConfirmSuspend"),
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        vm.Suspend(new QuabeVia.MethodInvocationReturnHandler(OnTaskCreated));
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// One VM goes to Suspend with the warning on. Otherwise the list is verified, one
            /// confirmation covers all VMs, and each suspend is registered in a TaskBatch before it
            /// is issued.
            /// </summary>
            public static void SuspendMulti(ArrayList vms)
            {
                if (vms.Count == 1)
                {
                    Suspend(vms[0] as Vmomi.VirtualMachine, true);
                    return;
                }

                // The function "UiCommands.VerifyManagedEntityListOperation" is going to iterate 
                // over the argument 'vms'. Now, if one of the services referred to by 'vms' from
                // no longer exists, or is in a bad state, calling this function will result
                // in an exception. To guard against this, the function "UiCommands.VerifyManagedEntityListOperation"
                // is called first.
                if (!UiCommands.VerifyManagedEntityListOperation(vms))
                    return;

                if (Dialogs.ShowWarning(Resource.GetString("Common.UiCommands.VMSuspendMulti"),
                    Resource.GetString("Common.UiCommands.ConfirmSuspend"),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    VpxClientCommon.Util.TaskBatch tasks = new VpxClientCommon.Util.TaskBatch();
                    foreach (Vmomi.VirtualMachine vm in vms)
                    {
                        VpxClientCommon.Util.BatchTaskInfo info = tasks.AddAsyncTask(vm);

                        vm.Suspend(new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                    }
                    tasks.DoneAddingTasks();
                }
            }

            /// <summary>
            /// Same split as PowerOff: forced reset passes null settings, while non-forced reset
            /// fetches the VM's power-op settings asynchronously and continues in the private
            /// overload.
            /// </summary>
            public static void Reset(Vmomi.VirtualMachine vm, bool force, bool showWarning)
            {
                try
                {
                    if (force)
                    {
                        Reset(vm, force, showWarning, null);
                    }
                    else
                    {
                        VMPowerOps.GetPowerOpSettingsAsync(vm, delegate(VMPowerOps.PowerOpSettings settings) { Reset(vm, force, showWarning, settings); });
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }

            /// <summary>
            /// One VM goes to the single Reset with the warning on, and non-forced lists go to
            /// ResetMixed. Forced lists are verified, confirmed once, and hard reset in a
            /// TaskBatch, with exceptions only traced to the log.
            /// </summary>
            public static void ResetMulti(ArrayList vms, bool force)
            {
                if (vms.Count == 1)
                {
                    Reset(vms[0] as Vmomi.VirtualMachine, force, true);
                    return;
                }

                if (!force)
                {
                    ResetMixed(vms);
                    return;
                }

                // The function "UiCommands.VerifyManagedEntityListOperation" is going to iterate 
                // over the argument 'vms'. Now, if one of the services referred to by 'vms' from
                // no longer exists, or is in a bad state, calling this function will result
                // in an exception. To guard against this, the function "UiCommands.VerifyManagedEntityListOperation"
                // is called first.
                if (!UiCommands.VerifyManagedEntityListOperation(vms))
                    return;

                try
                {
                    string strTitle = Resource.GetString("Common.UiCommands.ConfirmReset");
                    string strMessage = Resource.GetString("Common.UiCommands.VMResetMulti");

                    if (Dialogs.ShowWarning(strMessage, strTitle,
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        VpxClientCommon.Util.TaskBatch tasks = new VpxClientCommon.Util.TaskBatch();
                        foreach (Vmomi.VirtualMachine vm in vms)
                        {
                            VpxClientCommon.Util.BatchTaskInfo info = tasks.AddAsyncTask(vm);

                            vm.Reset(new QuabeVia.MethodInvocationReturnHandler(info.InvocationHandler));
                        }
                        tasks.DoneAddingTasks();
                    }
                }
                catch (Exception e)
                {
                    QuabeVia.Utils.Log.Trace(e);
                }
            }

            /// <summary>
            /// A hard reset happens when force is set or the settings' Reset is "hard", after an
            /// optional confirmation that defaults to No. Otherwise the guest is rebooted, passing
            /// whether tools are running.
            /// </summary>
            static void Reset(Vmomi.VirtualMachine vm, bool force, bool showWarning, VMPowerOps.PowerOpSettings settings)
            {
                VpxDebug.Assert(vm != null);

                // The argument 'vm' might belong to a service which no longer
                // exists, or a service which is in a bad state, and which could throw 
                // an exceptions if accessed. To guard against this, VerifyManagedEntityOperation
                // should be always be called.
                if (!VerifyManagedEntityOperation(vm))
                    return;

                // The name is read after the entity check, for the same reason as in PowerOff.
                String vmName = vm.Service.Inventory.Topology.NameOf(vm);

                try
                {
                    if (force || (settings != null && settings.Reset == "hard")) //Hard reset
                    {
                        if (!showWarning || VpxClientCommon.Util.Dialogs.ShowWarning(
                                string.Format(Resource.GetString("Common.UiCommands.VMReset"), vmName),
                                    Resource.GetString("Common.UiCommands.ConfirmReset"),
                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            vm.Reset(new QuabeVia.MethodInvocationReturnHandler(OnTaskCreated));
                        }
                    }
                    else  //soft reset
                    {
                        RebootGuest(vm, showWarning, settings.ToolsRunning);
                    }
                }
                catch (Exception e)
                {
                    VpxClientCommon.Util.Dialogs.ShowException(e);
                }
            }
        }
    }
}
