/*
 * Turns a plugin's request to deploy an OVF into typed settings, and reports the outcome back to
 * the plugin. OvfDataParser.Parse reads keyed values from a VimContext's Data into an
 * OvfPluginDataInput, and picks a deployment target from the entity named by its Suid.
 * AttachResultCallback then ties that input to a ProgressForm and an ImportBackgroundWork. When
 * the form closes, the importer's state decides whether the success or the failure callback is
 * invoked, and OvfPluginDataOutput holds the result and the deployed entity for that step.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VpxClient.Ovf;
using EvteTo.Vim.Ui.Framework;
using System.Windows.Forms;
using VpxClient.Ovf.Import;
using QuabeVia;
using VmomiSupport;
using QuabeVia.Utils;
using Vmomi;

namespace VpxClient.Plugins {
   static class OvfPluginSupport {
      public static class OvfDataParser {
         // Keys from input data
         public const string MANAGED_ENTITY_SUID = "ManagedEntitySuid";
         public const string OVF_URL = "OVF_URL";
         public const string DISABLE_OVF_SOURCE = "DISABLE_OVF_SOURCE";
         public const string RECOMMEND_AUTO_POWER_ON = "AUTO_POWER_ON_RECOMMENDATION";
         public const string DISABLE_OVF_POWERON_CHANGE = "DISABLE_OVF_POWERON_CHANGE";
         public const string SUCCESS_CALLBACK = "SUCCESS_CALLBACK";
         public const string FAILURE_CALLBACK = "FAILURE_CALLBACK";
         // Keys to the return data
         public const string DEPLOYED_ENTITY_SUID_OUT = "DeployedEntitySuid";
         public const string DEPLOYMENT_RESULT = "DeploymentResult";

         /// <summary>
         /// Requires a context and its Service; if either is null, it throws before any key is
         /// read. Only the auto power-on key is treated as optional, so any exception from the
         /// other reads reaches the caller.
         /// </summary>
         public static OvfPluginDataInput Parse(
            VimContext vimContext) {
            if(null == vimContext) {
               throw new ArgumentNullException("vimContext");
            }
            if(null == vimContext.Service) {
               throw new ArgumentException("vimContext.Service");
            }

            string managedEntitySuid = vimContext.Data.Properties<string>(MANAGED_ENTITY_SUID);
            string ovfUrl = vimContext.Data.Properties<string>(OVF_URL);
            bool disableOvfSource = vimContext.Data.Properties<bool>(DISABLE_OVF_SOURCE);
            // Nullable so that a missing key (null) stays distinct from an explicit false.
            bool? autoPower;
            try {
               autoPower = vimContext.Data.Properties<bool>(RECOMMEND_AUTO_POWER_ON);
            } catch(KeyNotFoundException) {
               Log.Trace("No auto power instructions detected for " + ovfUrl);
               autoPower = null;
            }
            bool disablePowerOnChange = vimContext.Data.Properties<bool>(DISABLE_OVF_POWERON_CHANGE);
            SendOrPostCallback onSuccessCallback = vimContext.Data.Properties<SendOrPostCallback>(SUCCESS_CALLBACK);
            SendOrPostCallback onFailureCallback = vimContext.Data.Properties<SendOrPostCallback>(FAILURE_CALLBACK);


            // A folder is accepted only when its inventory node holds virtual machines. A host,
            // compute resource or resource pool is used as is, and any other object yields a null
            // destination. For example, a folder whose node's FolderType is HostSystem gives null.
            ManagedEntity destination; {
               ManagedObject mo = vimContext.Service.ManagedObjects[managedEntitySuid];
               var folder = mo as Folder;
               if(null != folder) {
                  // The cast assumes that a folder's inventory node is a FolderNode; any other
                  // node type throws InvalidCastException.
                  FolderNode node = (FolderNode)mo.Service.Inventory.GetNode(folder);
                  destination = (node.FolderType == typeof(VirtualMachine)) ?
                     folder : null;
               } else if(mo is HostSystem || mo is ComputeResource || mo is ResourcePool) {
                  destination = (ManagedEntity)mo;
               } else {
                  destination = null;
               }
            }

            return new OvfPluginDataInput {
               AutoPowerOnRecommendation = autoPower,
               DisableOvfPowerOnChange = disablePowerOnChange,
               DisableOvfSource = disableOvfSource,
               ManagedEntity = destination,
               OvfUrl = ovfUrl,
               Service = vimContext.Service,
               SuccessCallback = onSuccessCallback,
               FailureCallback = onFailureCallback
            };
         }
      }

      public class OvfPluginDataInput {
         private VmomiSupport.Service mService;
         private ManagedEntity mManagedEntity;
         private string mOvfUrl;
         private bool mDisableOvfSource;
         /// <summary>
         /// Null when the context carried no auto power-on key.
         /// </summary>
         private bool? mAutoPowerOnRecommendation;
         private bool mDisableOvfPowerOnChange;
         /// <summary>
         /// Backs SuccessCallback, despite its name.
         /// </summary>
         private SendOrPostCallback mResultCallback;
         private SendOrPostCallback mFailureCallback;

         /// <summary>
         /// Must be called while the form is still undisposed and before it closes, because all the
         /// work happens in the FormClosed handler. The callbacks are read from input when the form
         /// closes, not at attach time, so later changes to them take effect.
         /// </summary>
         public static void AttachResultCallback(
            OvfPluginDataInput input,
            ProgressForm form,
            ImportBackgroundWork importer) {
            VpxDebug.Assert(null != input, "input is required.");
            VpxDebug.Assert(null != form, "form is required.");
            VpxDebug.Assert(null != importer, "importer is required.");
            VpxDebug.Assert(!form.IsDisposed, "form is disposed.");

            form.FormClosed += (object sender, FormClosedEventArgs e) => { 
               VpxDebug.Assert(ProgressForm.State.Running != importer.ProgressData.State || importer.ProgressData.Cancelled, "ProgressForm was supposed to cancel its running worker.");
               // UploadWarningForm should not be closing the ProgressForm if the user chooses to upload manually because of the disk issue.
               // When this happens, the workers are still running and they're supposed to provide the callback.
               if(ProgressForm.State.Running != importer.ProgressData.State || importer.ProgressData.Cancelled) {
                  // Reached only when the importer has stopped running or was cancelled; a
                  // still-running importer gets no callback from this handler.
                  var arg = new OvfPluginDataOutput();
                  arg.DeployedEntity = importer.UploadedEntity;
                  // Only the Finished state counts as success; any other state takes the failure
                  // path.
                  arg.Result = (ProgressForm.State.Finished == importer.ProgressData.State);
                  try {
                     if(arg.Result) {
                        // The success callback receives the deployed entity's Suid as its state
                        // object.
                        input.SuccessCallback(arg.DeployedEntity.Suid);
                     } else {
                        // When no entity was uploaded, the failure callback gets an empty string
                        // instead of a Suid.
                        input.FailureCallback(null != arg.DeployedEntity ?
                           arg.DeployedEntity.Suid : string.Empty);
                     }
                  } catch(Exception ex) {
                     // Logged and swallowed so that an exception thrown by a callback does not
                     // escape the FormClosed handler.
                     Log.Trace(ex);
                  }
               }
            };
         }

         public VmomiSupport.Service Service {
            get { return mService; }
            set { mService = value; }
         }

         public ManagedEntity ManagedEntity {
            get { return mManagedEntity; }
            set { mManagedEntity = value; }
         }

         public string OvfUrl {
            get { return mOvfUrl; }
            set { mOvfUrl = value; }
         }

         public bool DisableOvfSource {
            get { return mDisableOvfSource; }
            set { mDisableOvfSource = value; }
         }

         public bool? AutoPowerOnRecommendation {
            get { return mAutoPowerOnRecommendation; }
            set { mAutoPowerOnRecommendation = value; }
         }

         public bool DisableOvfPowerOnChange {
            get { return mDisableOvfPowerOnChange; }
            set { mDisableOvfPowerOnChange = value; }
         }

         public SendOrPostCallback SuccessCallback {
            get { return mResultCallback; }
            set { mResultCallback = value; }
         }

         public SendOrPostCallback FailureCallback {
            get { return mFailureCallback; }
            set { mFailureCallback = value; }
         }
      }

      /// <summary>
      /// Built when the form closes; Result is true only when the import reached the Finished
      /// state.
      /// </summary>
      public class OvfPluginDataOutput {
         private bool mResult;
         private ManagedEntity mDeployedEntity;

         public bool Result {
            get { return mResult; }
            set { mResult = value; }
         }

         public ManagedEntity DeployedEntity {
            get { return mDeployedEntity; }
            set { mDeployedEntity = value; }
         }
      }
   }
}
