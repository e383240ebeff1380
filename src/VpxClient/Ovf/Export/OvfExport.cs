/*
 * Runs the OVF export of a virtual machine or vApp from the UI. The server's OvfManager builds a
 * descriptor only so that its errors, warnings and image-file flag can be collected.
 * ResolveErrorsAndWarnings then decides whether to go on. If it may, the entity's name and
 * annotation prefill the export dialog, and on OK an ExportBackgroundWork starts with a
 * ProgressForm watching its ProgressData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia;

namespace VpxClient.Ovf.Export {
    public class OvfExport {

        public static void Export(Vmomi.ManagedEntity me) {
            List<QuabeVia.MethodFault> errors;
            List<QuabeVia.MethodFault> warnings;
            bool canIncludeImageFiles = false;
            // The hourglass covers the server call and is disposed before any dialog appears.
            using (var cursor = new HourglassCursor()) {
                ValidateExport(me, out errors, out warnings, out canIncludeImageFiles);
            }
            if (!ResolveErrorsAndWarnings(errors, warnings, me)) {
                return;
            }
            string originalName;
            string originalDescription;
            using (var cursor = new HourglassCursor()) {
                if (me is Vmomi.VirtualApp) {
                    Vmomi.VirtualApp vapp = (Vmomi.VirtualApp) me;
                    originalName = vapp.Service.Inventory.GetName(vapp);
                    originalDescription = vapp.GetVAppConfig().Annotation;
                } else if (me is Vmomi.VirtualMachine) {
                    Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine) me;
                    originalName = vm.Service.Inventory.GetName(vm);
                    Vmomi.Vm.ConfigInfo cfgInfo = vm.GetConfig();
                    originalDescription = cfgInfo.Annotation;
                } else {
                    VpxDebug.Assert(false, "Only VirtualMachines and VirtualApps supported");
                    return;
                }
                if (originalDescription != null) {
                    // Line endings become CRLF. Collapsing CRLF to LF first keeps existing pairs
                    // from being doubled, so "a\r\nb\nc" becomes "a\r\nb\r\nc".
                    originalDescription = originalDescription.Replace("\r\n", "\n").Replace("\n","\r\n");
                }

                using (ExportToOvfTemplateForm form = new ExportToOvfTemplateForm(originalName, originalDescription, canIncludeImageFiles)) {
                    if (form.ShowDialog() == DialogResult.OK) {
                        var folder = form.Directory;
                        ExportBackgroundWork exportBackgroundWork =
                            new ExportBackgroundWork(me, form.TemplateName, form.Description, form.Directory, form.Format, form.IncludeImageFiles);
                        // The form and the background work share the same ProgressData instance.
                        // The form is shown modeless, owned by Globals.TheApp, before Start, so it
                        // is already open when the work begins updating that data.
                        ProgressForm pf = new ProgressForm(exportBackgroundWork.ProgressData, form.TemplateName, ProgressForm.Mode.Export);
                        pf.Show(Globals.TheApp);
                        exportBackgroundWork.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Default CreateDescriptorParams are passed and the descriptor itself is unused. Only the
        /// fault lists and the IncludeImageFiles flag are copied out. The out values start empty
        /// and false, so they are set even when the catch path runs.
        /// </summary>
        private static void ValidateExport(Vmomi.ManagedEntity me, out List<QuabeVia.MethodFault> errors, out List<QuabeVia.MethodFault> warnings, out bool hasAttachedImageFiles) {
            errors = new List<QuabeVia.MethodFault>();
            warnings = new List<QuabeVia.MethodFault>();
            hasAttachedImageFiles = false;

            Vmomi.OvfManager ovfManager = me.Service.ServiceInstanceContent.OvfManager;
            Vmomi.OvfManager.CreateDescriptorParams createDescriptorParams = new Vmomi.OvfManager.CreateDescriptorParams();
            try {
                Vmomi.OvfManager.CreateDescriptorResult createDescriptorResult = ovfManager.CreateDescriptor(me, createDescriptorParams);
                // If IncludeImageFiles is nullable, an unset value counts as false here.
                hasAttachedImageFiles = createDescriptorResult.IncludeImageFiles == true;
                foreach (QuabeVia.MethodFault errorFault in createDescriptorResult.Error) {
                    errors.Add(errorFault);
                }
                foreach (QuabeVia.MethodFault warningFault in createDescriptorResult.Warning) {
                    warnings.Add(warningFault);
                }
            } catch (Vmomi.Fault.InvalidType ex) {
                // An InvalidType fault naming vim.ResourcePool becomes a localized error entry, so
                // the user sees a message rather than an exception. Any other InvalidType is
                // rethrown.
                if (ex.Argument.Value == "vim.ResourcePool") {
                    errors.Add(new QuabeVia.RuntimeFault(Resource.GetString("vpxClient.OvfExport.ResourcePoolError")));
                } else {
                    throw ex;
                }
            }
        }

        private static bool ResolveErrorsAndWarnings(List<QuabeVia.MethodFault> errors, List<QuabeVia.MethodFault> warnings, Vmomi.ManagedEntity me) {
            bool doContinue = true;
            // Errors take precedence, and warnings are shown only when the error list is null or
            // empty. With both lists empty, the method returns true without a dialog.
            if (errors != null && errors.Count > 0) {
                string title = Resource.GetString("vpxClient.Ovf.ErrorTitle");
                string buttonText = me is Vmomi.VirtualMachine ?
                        Resource.GetString("vpxClient.OvfExport.ExportVMFailed") :
                        Resource.GetString("vpxClient.OvfExport.ExportVSFailed");
                // The error dialog offers only OK and its result is ignored, so any error cancels
                // the export.
                using (Form form = new ShowMultipleMessages(title, buttonText, errors, "", "", ButtonStyle.OK)) {
                    form.ShowDialog();
                }
                doContinue = false;
            } else if (warnings != null && warnings.Count > 0) {
                string title = Resource.GetString("vpxClient.Ovf.WarningTitle");
                string buttonText = Resource.GetString("vpxClient.ExportBackgroundWork.ExportWarnings");
                string yesButtonText = Resource.GetString("vpxClient.Ovf.Continue");
                using (Form form = new ShowMultipleMessages(title, buttonText, warnings, yesButtonText, "", ButtonStyle.YesNo)) {
                    // Only an explicit Yes continues, and closing the dialog any other way
                    // cancels.
                    doContinue = form.ShowDialog() == DialogResult.Yes;
                }
            }
            return doContinue;
        }
    }
}
