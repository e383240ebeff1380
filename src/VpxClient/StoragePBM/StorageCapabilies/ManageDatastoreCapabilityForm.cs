using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using Sps.Datastore;
using Vmomi;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.StoragePBM.StorageCapabilies {
   /// <summary>
   /// Dialog that gives the selected datastores one custom label capability or removes it. Loading
   /// runs as a callback chain: the service, then each datastore's current label, then all custom
   /// labels, then the combo box. OK and New are switched on only at the end of that chain.
   /// </summary>
   public class ManageDatastoreCapabilityForm : Form {
      private readonly ArrayList mDatastores;
      private CustomLabelCapability mCurrentlyAssignedCapability;
      private Map<StorageCapability,
         StorageLabelCapability.Information> mStorageCapabilitiesInformaionMap;
      /// <summary>
      /// Every datastore is a key from Init onward. A null value means no custom label was found,
      /// including when the query failed.
      /// </summary>
      private Map<Vmomi.Datastore, CustomLabelCapability> mDatastoreCapabilityMap;
      private StorageCapabilityService mStorageCapabilityService;
      /// <summary>
      /// Map to index storage capability for a given UI index.
      /// </summary>
      private Map<int, StorageCapability> mStorageCapabilitiesIndex;

      #region constructors
      /// <param name="datastores">datastores</param>
      public ManageDatastoreCapabilityForm(ArrayList datastores) {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mDatastores = datastores;
         // An empty list only asserts. Construction continues, VIService is null and the countdown
         // in LoadCustomDatastoreCapabilities never reaches zero.
         if (mDatastores.Count == 0) {
            VpxDebug.Assert(false,
               "ManageDatastoreCapabilityForm is called without supplying datastores.");
         }
         Init();

         StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(
            VIService,
            OnStorageCapabilityServiceRetrieved);
      }

      /// <param name="datastore">datastore</param>
      public ManageDatastoreCapabilityForm(Vmomi.Datastore datastore)
         : this(new ArrayList(new Vmomi.Datastore[] { datastore })) {
      }
      #endregion

      #region initialization, dispose and initialize component
      private void Init() {
         // Initialize datastoreCapabilityMap dictionary
         mDatastoreCapabilityMap = new Map<Vmomi.Datastore, CustomLabelCapability>(
            mDatastores.Count);
         // Seeding every key makes the map's Count the number of queries
         // LoadCustomDatastoreCapabilities waits for.
         foreach (Vmomi.Datastore datastore in mDatastores) {
            mDatastoreCapabilityMap[datastore] = null;
         }
      }

      private VmomiSupport.Service VIService {
         get {
            if (mDatastores == null || mDatastores.Count == 0) {
               return null;
            }
            // The first datastore's service is used for every call, so all selected datastores
            // must come from the same server.
            return (((Vmomi.Datastore)mDatastores[0]) as
               QuabeVia.ManagedObject).Service;
         }
      }

      /// <param name="storageCapabilityService">storageCapabilityService</param>
      private void OnStorageCapabilityServiceRetrieved(
         StorageCapabilityService storageCapabilityService) {
         // if storageCapabilityService is null then that would mean that vCenter does
         // not support SPBM -- in that case display unable to connect saying the service
         // is not available
         if (storageCapabilityService == null) {
            DisplayConnectionError();
         } else {
            mStorageCapabilityService = storageCapabilityService;
            LoadCustomDatastoreCapabilities();
         }
      }

      /// <summary>
      /// Display connection error
      /// </summary>
      private void DisplayConnectionError() {
         // remove All Item from the list
         mCapabilitiesComboBox.Items.Clear();

         // display the picture to indicate the connection error
         var toolTip = new ToolTip();
         toolTip.SetToolTip(
            mNotConnectedPictureBox,
            Resource.GetString("StoragePBM.CannotConnectErrorMessage.Short"));
         mNotConnectedPictureBox.Image = Resource.GetImage("icons/error");
         mNotConnectedPictureBox.Visible = true;
         // The service callback can arrive before the form is shown. In that case the error box
         // waits for Shown so it appears over the dialog.
         if (Visible) {
            VpxClientCommon.Util.Dialogs.ShowError(
               this,
               Resource.GetString("StoragePBM.CannotConnectErrorMessage.Short"));
         } else {
            Shown += (_, __) => VpxClientCommon.Util.Dialogs.ShowError(
               this,
               Resource.GetString("StoragePBM.CannotConnectErrorMessage.Short"));
         }
      }

      private void LoadCustomDatastoreCapabilities() {
         // Display loading text so that user is informed meanwhile
         mCapabilitiesComboBox.Items.Add(
            Resource.GetString("StoragePBM.LoadingText"));
         // Setting the index raises SelectedIndexChanged. The handler returns early while the
         // combo box is disabled, and LoadCapabilities enables it.
         mCapabilitiesComboBox.SelectedIndex = 0;

         // Load custom datastore capability for all the selected datastores.
         int datastoresCount = mDatastoreCapabilityMap.Count;
         // One asynchronous query per datastore. The countdown below starts LoadCustomCapabilities
         // once, after the last reply.
         foreach (Vmomi.Datastore datastore in mDatastoreCapabilityMap.Keys) {
            // Code analysis tool 'resharper' has indicted that the iteration variable
            // will change the captured variable by the ananymous method/delegate, to
            // avoid that an intermediary variable called localDatastoreRef is used
            // here.
            Vmomi.Datastore localDatastoreRef = datastore;
            mStorageCapabilityService.QueryDatastoreCapability(
               datastore,
               method => {
                  if (method.Error != null) {
                     // If current vc does not support computing capability for
                     // unmounted datastores, treat it as no custom capability
                     // this expectation is based on the UI behavior as explained
                     // in the PR 704152
                     if (method.Error is Vmomi.Fault.InvalidArgument) {
                        VpxDebug.Log.Trace(method.Error);
                     } else {
                        StoragePbmError.Handler(this, method); 
                     }
                  } else {
                     // current datastore's capability was successfully retrieved
                     var capability = method.ReturnValue as StorageCapabilityArray;
                     if (capability != null) {
                        foreach (StorageCapability storageCapability in capability) {
                           // Only the first custom label in the result is kept. Any others on the
                           // same datastore are ignored.
                           if (storageCapability is CustomLabelCapability) {
                              mDatastoreCapabilityMap[localDatastoreRef] = 
                                 storageCapability as CustomLabelCapability;
                              break;
                           }
                        }
                     }
                  }
                  // if set of datastores whose capability has been computed gets
                  // exhausting then load the list of available capability into
                  // the user interface.
                  datastoresCount--;
                  if (datastoresCount == 0) {
                     LoadCustomCapabilities();
                  }
               });
         }
      }

      private void LoadCustomCapabilities() {
         StoragePbmUtil.RetrieveStorageCapabilties<CustomLabelCapability>(
            VIService,
            OnCapabilitiesRetrieved);
      }

      /// <param name="storageCapabilitiesInformaionMap">storageCapabilitiesInformaionMap
      /// </param>
      private void OnCapabilitiesRetrieved(
         Map<StorageCapability, StorageLabelCapability.Information> 
            storageCapabilitiesInformaionMap) {
         if (storageCapabilitiesInformaionMap == null) {
            VpxDebug.Assert(false, "StoragePbmUtil.RetrieveStorageCapabilties returned null.");
            return;
         }
         mStorageCapabilitiesInformaionMap = storageCapabilitiesInformaionMap;

         // Compute the currentlyAssignedCapability if all the selected datastores have the 
         // same capability, otherwise it will be null
         // asuming that currentlyAssignedCapability variable won't be used before 
         // LoadCapabilities call in this method.
         mCurrentlyAssignedCapability = ComputeCurrentlyAssgnedCustomCapability();
         LoadCapabilities();

         // Enable this UI only if the user has the privilege to update the datastore
         bool enableUI = StoragePbmUtil.HasUpdatePrivilege(VIService);
         mOkButton.Enabled = enableUI;
         mNewCapabilityButton.Enabled = enableUI;
      }

      /// <summary>
      /// Compute and return the common capability enabled on the selected datastores
      /// </summary>
      private CustomLabelCapability ComputeCurrentlyAssgnedCustomCapability() {
         // The first value becomes the candidate, and any later value that differs clears it. For
         // example, {A, A} gives A, while {A, B} and {A, null} give null. With no datastores the
         // result is null.
         int counter = 0;
         CustomLabelCapability candidate = null;
         foreach (CustomLabelCapability capability in mDatastoreCapabilityMap.Values) {
            counter++;
            if (counter == 1) {
               candidate = capability;
            } else {
               if (candidate != capability) {
                  candidate = null;
                  break;
               }
            }
         }
         return candidate;
      }

      /// <summary>
      /// Rebuilds the list from scratch, with "None" at 0 and one item per known custom label. The
      /// shared label is matched with Equals because it comes from a different query than the list
      /// entries.
      /// </summary>
      private void LoadCapabilities() {
         // clear list for other message or items
         mCapabilitiesComboBox.Items.Clear();
         mCapabilitiesComboBox.Enabled = true;
         mCapabilitiesComboBox.Items.Add(
            Resource.GetString("StoragePBM.Datastore.ManageDatastoreCapabilityForm." +
            "NoneCapability"));
         mStorageCapabilitiesIndex = new Map<int, StorageCapability>(
            mStorageCapabilitiesInformaionMap.Count);

         // default value
         var selectedIndex = 0;
         foreach (var storageCapabilityMap in mStorageCapabilitiesInformaionMap) {
            var capability = storageCapabilityMap.Key;
            var information = storageCapabilityMap.Value;

            // add item to the list and show label
            var index = mCapabilitiesComboBox.Items.Add(information.Label);

            // Update storage capability for selected index
            mStorageCapabilitiesIndex[index] = capability;

            // If this capability is the assigned capability then mark it as current
            // by populating index member
            if (mCurrentlyAssignedCapability != null &&
               mCurrentlyAssignedCapability.Equals(capability)) {
               selectedIndex = index;
            } 
         }
         // With the combo box now enabled, this fires the handler, which fills in the description.
         mCapabilitiesComboBox.SelectedIndex = selectedIndex;
      }

      /// <summary>
      /// On capability selection (from drop down menu).
      /// </summary>
      /// <param name="sender">CapabilitiesComboBox instance</param>
      /// <param name="e">Event descriptor</param>
      private void mCapabilitiesComboBox_SelectedIndexChanged(object sender, EventArgs e) {
         // just return if combobox is shown as disable, 
         // some inner operations would case SelectedIndexChanged event
         if (!mCapabilitiesComboBox.Enabled) {
            return;
         }

         // Index 0 has no entry and lands in the null branch below.
         var selectedCapability = mStorageCapabilitiesIndex[mCapabilitiesComboBox.SelectedIndex];
         if (selectedCapability != null) {
            mDescriptionLabel.Text =
               mStorageCapabilitiesInformaionMap[selectedCapability].Description;
         } else {
            // The removal text shows only when all datastores share one label. With mixed labels,
            // "None" still removes them all, but the description stays empty.
            mDescriptionLabel.Text = mCurrentlyAssignedCapability != null ?
               Resource.GetString(
                  "StoragePBM.Datastore.ManageDatastoreCapabilityForm" +
                  ".RemoveCapabilityDescriptionText") :
               string.Empty;
         }
      }
      #endregion

      #region buttons
      /// <summary>
      /// Cancel user action
      /// </summary>
      /// <param name="sender">cancel button</param>
      /// <param name="e">event descriptor</param>
      private void mCancelButton_Click(object sender, EventArgs e) {
         DialogResult = DialogResult.Cancel;
         Close();
      }

      /// <summary>
      /// Assign or Remove capability as per user action. Close the form if associate
      /// or dissociate gets successful. Do nothing otherwise.
      /// </summary>
      /// <param name="sender">ok button</param>
      /// <param name="e">event descriptor</param>
      private void mOkButton_Click(object sender, EventArgs e) {
         // If the user selection is not a custom capability, remove
         // current capability set association from all datastore and close the form
         if (mCapabilitiesComboBox.SelectedIndex == 0) {
            // The dissociate calls are only started here. The form closes without waiting for
            // them, and their errors are reported after it has closed.
            RemoveDatastoreCustomCapabilityAssociations();
            DialogResult = DialogResult.OK;
            Close();
            return;
         }

         // New capability to be assigned is guaranteed to be of custom type as user can
         // only select from one of the existing custom capabilities or create capability
         // (and select it from one of the existing custom capabilities) as part of ui 
         // workflow.
         var capability =
            mStorageCapabilitiesIndex[mCapabilitiesComboBox.SelectedIndex];
         var datastores = new DatastoreArray(mDatastores.Count);
         foreach (Vmomi.Datastore datastore in mDatastores) {
               datastores.Append(datastore);
            }
         // A single call covers all selected datastores. Index 0 was handled above, so the
         // selected index always maps to a capability.
         capability.AssociateDatastore(
            datastores,
            method => {
               if (method.Error != null) {
                  StoragePbmError.Handler(this, method);
               } 

               // Even if the previous operation has failed, close the form to prevent
               // simultaneous custom capability application operations on the tree.
               DialogResult = DialogResult.OK;
               Close();
            });
      }

      /// <summary>
      /// Dissociate user selected capability from all datastores.
      /// </summary>
      private void RemoveDatastoreCustomCapabilityAssociations() {
         foreach(KeyValuePair<Vmomi.Datastore, CustomLabelCapability> datastoreCapability in
            mDatastoreCapabilityMap)
         {
            var datastore = datastoreCapability.Key;
            var capability = datastoreCapability.Value;
            // Each datastore is dissociated from its own label, because the selected datastores
            // may carry different ones.
            if (capability == null) {
               // Nothing to remove
               continue;
            }
            capability.DissociateDatastore(
               new DatastoreArray(new Vmomi.Datastore[] { datastore }),
               method => {
                  if (method.Error != null) {
                     StoragePbmError.Handler(this, method); 
                  }
             });
         }
      }

      /// <summary>
      /// Create new custom capability. Invoked when 'New' button is clicked.
      /// </summary>
      /// <param name="sender">new button</param>
      /// <param name="e">event descriptor</param>
      private void mNewCapabilityButton_Click(object sender, EventArgs e) {
         VpxDebug.Assert(
            mDatastores != null && mDatastores.Count > 0,
            "The ManageDatastoreCapabilityForm must be always called in datastore context.");
         // A new label is only added to the list and selected. It is not assigned until OK is
         // pressed.
         using (var addCapabilityForm = new AddCapabilityForm(VIService)) {
            if (addCapabilityForm.ShowDialog(this) == DialogResult.OK) {
               // New capability created -- get capability information. If successful then
               // update the capabilities drop down list to reflect the new capability.
               var capability = addCapabilityForm.Capability;
               capability.QueryInformation(OnStorageLabelCapabilityInformationRetrieved);
            }
         }
      }

      /// <summary>
      /// Update the capabilities ui list to reflect the newly created capability. Do
      /// nothing if capability information retrieval failed.
      /// </summary>
      /// <param name="method">the capability information invocation</param>
      private void OnStorageLabelCapabilityInformationRetrieved(MethodInvocation method) {
         if (method.Error != null) {
            StoragePbmError.Handler(this, method);
            return;
         }
         var information = method.ReturnValue as StorageLabelCapability.Information;
         var capability = method.Target as StorageCapability;
         // Recorded so the selection handler can later look up this label's description.
         mStorageCapabilitiesInformaionMap[capability] = information;
         var index = mCapabilitiesComboBox.Items.Add(information.Label);
         mCapabilitiesComboBox.SelectedIndex = index;
         mStorageCapabilitiesIndex[index] = capability;
         // The selection change above runs the handler before this index is mapped, so the
         // description is set directly.
         mDescriptionLabel.Text = information.Description;
      }

      private void mHelpButton_Click(object sender, EventArgs e) {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_PBSM_ASSIGN_USER_CAPAB");
      }
      #endregion

      #region Windows Form Designer generated code
      private IContainer components;
      private GroupBox staticNameGroupBox;
      private GroupBox staticDescriptionGroupBox;
      private ComboBox mCapabilitiesComboBox;
      private Button mCancelButton;
      private Button mOkButton;
      private Button mHelpButton;
      private Label mDescriptionLabel;
      private Button mNewCapabilityButton;
      private TableLayoutPanel tableLayoutPanel1;
      private PictureBox mNotConnectedPictureBox;

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         var resources = new ComponentResourceManager(typeof(ManageDatastoreCapabilityForm));
         staticNameGroupBox = new GroupBox();
         tableLayoutPanel1 = new TableLayoutPanel();
         mCapabilitiesComboBox = new ComboBox();
         mNotConnectedPictureBox = new PictureBox();
         mNewCapabilityButton = new Button();
         staticDescriptionGroupBox = new GroupBox();
         mDescriptionLabel = new Label();
         mCancelButton = new Button();
         mOkButton = new Button();
         mHelpButton = new Button();
         staticNameGroupBox.SuspendLayout();
         tableLayoutPanel1.SuspendLayout();
         ((ISupportInitialize)mNotConnectedPictureBox).BeginInit();
         staticDescriptionGroupBox.SuspendLayout();
         SuspendLayout();
         // staticNameGroupBox
         resources.ApplyResources(staticNameGroupBox, "staticNameGroupBox");
         staticNameGroupBox.Controls.Add(tableLayoutPanel1);
         staticNameGroupBox.Controls.Add(mNewCapabilityButton);
         staticNameGroupBox.Name = "staticNameGroupBox";
         staticNameGroupBox.TabStop = false;
         // tableLayoutPanel1
         resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
         tableLayoutPanel1.Controls.Add(mCapabilitiesComboBox, 0, 0);
         tableLayoutPanel1.Controls.Add(mNotConnectedPictureBox, 1, 0);
         tableLayoutPanel1.Name = "tableLayoutPanel1";
         // mCapabilitiesComboBox
         resources.ApplyResources(mCapabilitiesComboBox, "mCapabilitiesComboBox");
         mCapabilitiesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         mCapabilitiesComboBox.FormattingEnabled = true;
         mCapabilitiesComboBox.Name = "mCapabilitiesComboBox";
         mCapabilitiesComboBox.SelectedIndexChanged +=
            mCapabilitiesComboBox_SelectedIndexChanged;
         // mNotConnectedPictureBox
         resources.ApplyResources(mNotConnectedPictureBox, "mNotConnectedPictureBox");
         mNotConnectedPictureBox.Name = "mNotConnectedPictureBox";
         mNotConnectedPictureBox.TabStop = false;
         // mNewCapabilityButton
         resources.ApplyResources(mNewCapabilityButton, "mNewCapabilityButton");
         mNewCapabilityButton.Name = "mNewCapabilityButton";
         mNewCapabilityButton.UseVisualStyleBackColor = true;
         mNewCapabilityButton.Click += mNewCapabilityButton_Click;
         // staticDescriptionGroupBox
         resources.ApplyResources(staticDescriptionGroupBox, "staticDescriptionGroupBox");
         staticDescriptionGroupBox.Controls.Add(mDescriptionLabel);
         staticDescriptionGroupBox.Name = "staticDescriptionGroupBox";
         staticDescriptionGroupBox.TabStop = false;
         // mDescriptionLabel
         resources.ApplyResources(mDescriptionLabel, "mDescriptionLabel");
         mDescriptionLabel.AutoEllipsis = true;
         mDescriptionLabel.Name = "mDescriptionLabel";
         // mCancelButton
         resources.ApplyResources(mCancelButton, "mCancelButton");
         mCancelButton.DialogResult = DialogResult.Cancel;
         mCancelButton.Name = "mCancelButton";
         mCancelButton.UseVisualStyleBackColor = true;
         mCancelButton.Click += mCancelButton_Click;
         // mOkButton
         resources.ApplyResources(mOkButton, "mOkButton");
         mOkButton.Name = "mOkButton";
         mOkButton.UseVisualStyleBackColor = true;
         mOkButton.Click += mOkButton_Click;
         // mHelpButton
         resources.ApplyResources(mHelpButton, "mHelpButton");
         mHelpButton.Name = "mHelpButton";
         mHelpButton.UseVisualStyleBackColor = true;
         mHelpButton.Click += mHelpButton_Click;
         // ManageDatastoreCapabilityForm
         AcceptButton = mOkButton;
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = mCancelButton;
         Controls.Add(mHelpButton);
         Controls.Add(mOkButton);
         Controls.Add(mCancelButton);
         Controls.Add(staticDescriptionGroupBox);
         Controls.Add(staticNameGroupBox);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "ManageDatastoreCapabilityForm";
         staticNameGroupBox.ResumeLayout(false);
         tableLayoutPanel1.ResumeLayout(false);
         ((ISupportInitialize)mNotConnectedPictureBox).EndInit();
         staticDescriptionGroupBox.ResumeLayout(false);
         ResumeLayout(false);
      }
      #endregion
   }
}
