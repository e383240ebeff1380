/*
 * Runs the virtual machine creation and OVF deployment commands. Every path builds the wizard in
 * one of two modes and prepares it through SetNewVmWizardCommonContext, which sets a new
 * VimContextImpl holding the service, the starting entity and the welcome page. In normal mode
 * NewVMCore either applies storage DRS recommendations or creates the VM through a vApp pool or a
 * folder, then watches the task without showing progress. The OVF paths start importing only when
 * the wizard finishes, and the plugin path reports success or failure back to the plugin. The
 * public NewVM overloads catch exceptions, show them and return null.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using VpxClient.Common;
using Vim = QuabeVia;
using VpxClientCommon;

namespace VpxClient.Common {
    public partial class UiCommands {
        public partial class VirtualMachine {

        // ****************** VMthings from entities ******************

        // Fire off a deployment wizard with a given entity
        public static Vmomi.Task NewVM(Vmomi.ManagedEntity entity)
        {
            VpxDebug.Assert((entity != null) &&
                (entity is Vmomi.Folder ||
                entity is Vmomi.ComputeResource ||
                entity is Vmomi.HostSystem ||
                entity is Vmomi.ResourcePool ||
                entity is Vmomi.Datacenter ||
                entity is Vmomi.Datastore || 
                entity is Vmomi.Network), "NewVM called on invalid entity type");

            try {
                // The entity's own service becomes the wizard's working service.
                return NewVMCore(entity.Service, entity);
            }
            catch (Exception ex) {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
            // Reached only after an exception was shown; cancelled wizards already return null
            // from NewVMCore.
            return null;
        }

        /// <summary>
        /// Runs the New Virtual Machine wizard for the given service without a starting entity.
        /// </summary>
        /// <param name="service">Service the virtual machine is created on</param>
        /// <returns>The creation task, or null if nothing was created</returns>
        public static Vmomi.Task NewVM(VmomiSupport.Service service) {
            VpxDebug.Assert(service != null, "NewVM with no service.");
            try {
                return NewVMCore(service, null);
            }
            catch (Exception ex) {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
            return null;
        }




        public static void DeployOvfTemplate(Vmomi.ManagedEntity entity, bool forceVmtn, VmomiSupport.Service service)
        {
            // Unlike NewVM, a null entity is allowed here, so the wizard can start with no
            // starting location.
            VpxDebug.Assert(entity == null ||
                (entity is Vmomi.Folder ||
                entity is Vmomi.ComputeResource ||
                entity is Vmomi.HostSystem ||
                entity is Vmomi.ResourcePool ||
                entity is Vmomi.Datacenter ||
                entity is Vmomi.Datastore ||
                entity is Vmomi.Network), "ImportVM called on invalid entity type");

            VpxDebug.Assert(service != null);
               
            try
            {
                using (VpxClient.VMConfig.NWz wiz = new VpxClient.VMConfig.NWz(VpxClient.VMConfig.NWzModes.OvfImport))
                {
                    SetNewVmWizardCommonContext(service, entity, wiz);

                    // Bug#906305: VMTN is a third party source, so we should show
                    // the generic Ovf Source step if VMTN is forced
                    if (forceVmtn)
                    {
                        // Forcing VMTN makes the wizard show the generic OVF source step.
                        wiz.ForceVmtn();
                    }

                    // Importing starts only when Run returns true; the progress form and import
                    // task returned below are not used further in this overload.
                    bool isSuccess = wiz.Run(Globals.TheApp);

                    if (isSuccess)
                    {
                        VpxClient.Ovf.ProgressForm ovfProgressForm;
                        VpxClient.Ovf.Import.ImportBackgroundWork ovfTask;

                        StartOvfImporting(wiz, out ovfProgressForm, out ovfTask);
                    }
                }
            }
            catch (Exception ex)
            {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }

        }


        /// <summary>
        /// Everything comes from the parsed plugin context, and nothing here catches exceptions, so
        /// failures reach the caller.
        /// </summary>
        internal static void DeployOvfTemplate(EvteTo.Vim.Ui.Framework.VimContext vimContext)
        {
            VpxClient.Plugins.OvfPluginSupport.OvfPluginDataInput ovfPluginInput = VpxClient.Plugins.OvfPluginSupport.OvfDataParser.Parse(vimContext);

            Vmomi.ManagedEntity entity = ovfPluginInput.ManagedEntity;
            string ovfUrl = ovfPluginInput.OvfUrl;
            bool disableOvfSource = ovfPluginInput.DisableOvfSource;
            VmomiSupport.Service service = ovfPluginInput.Service;
            bool? autoPowerOnRecommendation = ovfPluginInput.AutoPowerOnRecommendation;
            bool disableAutoPowerOn = ovfPluginInput.DisableOvfPowerOnChange;

            VpxDebug.Assert(service != null, "DeployOvfTemplated called with no service.");

            using (VpxClient.VMConfig.NWz wiz = new VpxClient.VMConfig.NWz(VpxClient.VMConfig.NWzModes.OvfImport))
            {
                SetNewVmWizardCommonContext(service, entity, wiz);

                // The second argument is the inverse of the plugin's disable flag; for example,
                // DisableOvfSource true passes false.
                wiz.ForceOvfSource(ovfUrl, !disableOvfSource);
                wiz.ForceAutoPowerOnRecommendation(autoPowerOnRecommendation, !disableAutoPowerOn); 

                bool isSuccess = wiz.Run(Globals.TheApp);

                if (isSuccess)
                {
                    VpxClient.Ovf.ProgressForm ovfProgressForm;
                    VpxClient.Ovf.Import.ImportBackgroundWork ovfTask;

                    StartOvfImporting(wiz, out ovfProgressForm, out ovfTask);

                    // The progress form and import task are handed to the plugin so it can receive
                    // the import's outcome.
                    VpxClient.Plugins.OvfPluginSupport.OvfPluginDataInput.AttachResultCallback(
                        ovfPluginInput, ovfProgressForm, ovfTask);
                }
                else
                {
                    // A wizard that did not finish reports failure to the plugin with a null
                    // argument.
                    ovfPluginInput.FailureCallback(null);
                }
            }
        }


        //
        // Creates a new VM via the New VM wizard. Return null if there 
        // was an exception or user cancelled the operation.
        //
        static Vmomi.Task NewVMCore(VmomiSupport.Service service, Vmomi.ManagedEntity entity) {
           // This exception is caught and shown by the public NewVM overloads.
           if (service == null) {
              throw new ArgumentNullException("service");
           }

           if (entity != null) {
              // A service mismatch is only written to the trace; the wizard still runs.
              Trace.WriteIf(((Vim.ManagedObject)entity).Service != service,
                 "Entity service doesn't match working context service." +
                 "New Virtual Machine wizard may not be able to select default entity location.");
           }
           using (VpxClient.VMConfig.NWz wiz = new VpxClient.VMConfig.NWz(VpxClient.VMConfig.NWzModes.Normal)) 
           {
              // Setup context
              SetNewVmWizardCommonContext(service, entity, wiz);
              // Run wizard
              Vmomi.Task task = null;
              // A VM is created only if the wizard finishes and its install mode is NoInstall; any
              // other mode returns null.
              if (wiz.Run(Globals.TheApp) &&
                  wiz.EasyInstall.InstallMode == VpxClient.GOSInstall.EasyInstall.EasyInstallMode.NoInstall) {
                 // Pending storage DRS recommendations take priority: they are applied instead of
                 // a direct create, and the returned task stays null.
                 if (wiz.OutRecommendationsToApply != null && wiz.OutRecommendationsToApply.Count > 0)
                 {
                    UiCommands.StorageDrs.ApplyStorageDrsRecommendations(wiz.OutRecommendationsToApply, service,
                        wiz.VirtualDiskTaskTrackerSpec);
                 }
                 else
                 {
                    // Create the VM.
                    if (VpxClient.Voe.VAppTools.IsInVApp(wiz.OutResPool))
                    {
                        task = wiz.OutResPool.CreateVm(wiz.OutConfig, wiz.OutPinHost);
                    }
                    else
                    {
                        task = wiz.OutFolder.CreateVm(wiz.OutConfig, wiz.OutResPool, wiz.OutPinHost);
                    }
                    // The completion handler is attached to the new task, and the watch runs
                    // silently.
                    VpxClientCommon.TaskMonitor.Watch(task, new VpxClientCommon.TaskMonitor.TaskCompletionHandler(OnCreateVmCompletion),
                        VpxClientCommon.TaskMonitor.Options.Silent);

                    // Storage policy settings from the wizard are applied against the create task
                    // before it is returned.
                    VpxClient.StoragePBM.StoragePbmUtil.HandleStoragePbmConfiguration(task, wiz.VirtualDiskTaskTrackerSpec);
                    return task;
                 }
              }
              return task;
           }
        }

        static void SetNewVmWizardCommonContext(VmomiSupport.Service service, Vmomi.ManagedEntity entity, VpxClient.VMConfig.NWz nwz)
        {
            VpxDebug.Assert(service != null, "service is required parameter.");
            VpxDebug.Assert(nwz != null, "nwz is required parameter.");

           // A new context is made on each call, and only its Service is set here.
           EvteTo.Vim.Ui.Framework.VimContextImpl ctx = new EvteTo.Vim.Ui.Framework.VimContextImpl();

           // The hourglass cursor shows only while these properties are set and is restored when
           // the block ends.
           using (new VpxClient.Common.Util.HourglassCursor()) {

              ctx.Service = service;
              nwz.VimContext = ctx;
              nwz.StartupManagedEntity = entity;
              nwz.ShowWelcomePage = true;
           }
        }
        }
    }
}
