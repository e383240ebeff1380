/*
 * Shows the system and custom storage capability labels of a datastore or storage pod. Each load
 * clears the labels and then asks StoragePbmServicesFactory for a capability service through a
 * callback. With that service it queries the capabilities, then queries the label information for
 * them, and finally fills the matching label and info-button pair. mStorageCapabilityService holds
 * the service between these two asynchronous steps. Listeners learn of progress through
 * StorageCapabilitiesLoaded, which can fire more than once per load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using VpxClient.Common.Localization;
using VFControls = EvteTo.CustomControls;

using Vmomi;
using Sps.Datastore;

using QuabeVia;
using VpxClientCommon;

namespace VpxClient.StoragePBM.StorageCapabilies {
   public partial class DatastoreCapabilitiesControl : UserControl {
      #region Public member functions

      /// <summary>
      /// InitializeComponent must run first, because ResetLabels uses the labels and buttons that
      /// it creates.
      /// </summary>
      public DatastoreCapabilitiesControl() {
         InitializeComponent();
         ResetLabels();
      }

      #endregion

      /// <summary>
      /// Subscribers are called by FireStorageCapabilitiesLoaded. On a load that succeeds, it runs
      /// once when the capability array arrives and again after the label information has been
      /// applied.
      /// </summary>
      public event EventHandler StorageCapabilitiesLoaded {
         add { mStorageCapabilitiesLoaded += value; }
         remove { mStorageCapabilitiesLoaded -= value; }
      }

      /// <summary>
      /// Sets both labels to the localized "vpxClient.NA" text and hides and disables both info
      /// buttons. Results from an earlier load stay hidden until new information arrives. The
      /// buttons' Tag values are not cleared.
      /// </summary>
      private void ResetLabels() {
          mSystemCapabilityLabel.Text = Resource.GetString("vpxClient.NA");
          mCustomCapabilityLabel.Text = Resource.GetString("vpxClient.NA");
          mSystemCapabilityInfoButton.Enabled = false;
          mSystemCapabilityInfoButton.Visible = false;
          mCustomCapabilityInfoButton.Enabled = false;
          mCustomCapabilityInfoButton.Visible = false;
      }

      /// <summary>
      /// A null datastore leaves the labels reset and returns without raising the event.
      /// </summary>
      public void LoadStorageCapabilities(Datastore datastore) {
         ResetLabels();

         if (datastore == null) {
            return;
         }

         mStorageCapabilityService = null; // reset

         StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(datastore.Service, delegate(StorageCapabilityService capabilityService) {
            // Even when no service is available, the event is still raised, so the parent is not
            // left waiting.
            if (capabilityService == null) {
               FinishLoading();
               return;
            }
            mStorageCapabilityService = capabilityService;

            mStorageCapabilityService.QueryDatastoreCapability(datastore, OnQueryCapabilityRetrieved);
         } );
      }

      /// <summary>
      /// Follows the same path as LoadStorageCapabilities, but queries the pod's capability.
      /// </summary>
      public void LoadStorageCapabilitiesForPod(Vmomi.StoragePod pod) {
         ResetLabels();

         if (pod == null) {
            return;
         }

         StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(pod.Service, delegate(StorageCapabilityService capabilityService) {
            if (capabilityService == null) {
               FinishLoading();
               return;
            }
            mStorageCapabilityService = capabilityService;

            mStorageCapabilityService.QueryStoragePODCapability(pod, OnQueryCapabilityRetrieved);
         });
      }

      private void OnQueryCapabilityRetrieved(MethodInvocation mi) {
         // InvalidArgument faults are only traced. Any other fault goes to
         // StoragePbmError.Handler. Both cases end the load.
         if (mi.Error != null) {
            if (mi.Error is Vmomi.Fault.InvalidArgument) {
               VpxDebug.Log.Trace(mi.Error);
            } else {
               StoragePbmError.Handler(this, mi);
            }
            FinishLoading();
            return;
         }

         StorageCapabilityArray capabilityArray = (StorageCapabilityArray)mi.ReturnValue;
         FireStorageCapabilitiesLoaded(); // fire event in advance so the parent page can show the proper labels

         // At most one system and one custom capability are expected. With an empty array the
         // event fires twice: once above and once in FinishLoading.
         VpxDebug.Assert(capabilityArray.Count <= 2, "QueryDatastoreCapability returned more than 2 capabilities for a datastore!");
         if (capabilityArray.Count == 0) {
            FinishLoading();
            return;
         }

         StorageLabelCapabilityArray labelCapabilityArray = new StorageLabelCapabilityArray(capabilityArray.Count);
         // The foreach casts each capability to StorageLabelCapability, so the array can be passed
         // to QueryLabelCapabilityInfo.
         foreach (StorageLabelCapability capability in capabilityArray) {
            labelCapabilityArray.Append(capability);
         }

         mStorageCapabilityService.QueryLabelCapabilityInfo(labelCapabilityArray, OnCapabilityInformationRetrieved);
      }

      void OnCapabilityInformationRetrieved(MethodInvocation mi) {
         if (mi.Error != null) {
            StoragePbmError.Handler(this, mi);
         }
         else {
            PopulateCapabilityLabels((StorageLabelCapability.InformationArray)mi.ReturnValue);
         }
         // Runs whether or not the query failed.
         FinishLoading();
      }

      void PopulateCapabilityLabels(StorageLabelCapability.InformationArray capabilityInformationArray) {
         Label label;
         InfoButton button;

         // Each entry fills the pair chosen by its type, so a later entry of the same type
         // overwrites an earlier one. An unknown type stops the loop, and any entries after it are
         // not shown.
         foreach (StorageLabelCapability.Information info in capabilityInformationArray) {
            if (info.Capability is CustomLabelCapability) {
               label = mCustomCapabilityLabel;
               button = mCustomCapabilityInfoButton;
            }
            else if (info.Capability is SystemLabelCapability) {
               label = mSystemCapabilityLabel;
               button = mSystemCapabilityInfoButton;
            }
            else {
               VpxDebug.Assert(false, "Unknow StorageCapability type in DatastoreCapabilitiesControl!");
               return;
            }
            label.Text = info.Label;
            label.Height = 14; // workaround for the multiline problem
            label.Visible = true;
            label.Enabled = true;
            // mCapabilityInfoButton_Click reads this Tag and passes it to the popup.
            button.Tag = info;
            button.Enabled = true;
            button.Visible = true;
         }
      }

      /// <summary>
      /// This property can only be set. Assigning false leaves the current fonts unchanged.
      /// </summary>
      public bool Bold {
         set {
            if (value == true) {
               mCustomCapabilityLabel.Font = new System.Drawing.Font(mCustomCapabilityLabel.Font, System.Drawing.FontStyle.Bold);
               mSystemCapabilityLabel.Font = new System.Drawing.Font(mSystemCapabilityLabel.Font, System.Drawing.FontStyle.Bold);
            }
         }
      }

      private void FinishLoading() {
         FireStorageCapabilitiesLoaded();
      }

      private void FireStorageCapabilitiesLoaded() {
         if (mStorageCapabilitiesLoaded != null) {
            mStorageCapabilitiesLoaded.Invoke(this, EventArgs.Empty);
         }
      }

      #region private variables
      private EventHandler mStorageCapabilitiesLoaded;

      /// <summary>
      /// Set in the factory callback and then used by OnQueryCapabilityRetrieved for the
      /// label-information query.
      /// </summary>
      private StorageCapabilityService mStorageCapabilityService;
      #endregion
   }
}
