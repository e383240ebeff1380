/*
 * A properties dialog for one NFS datastore that holds a StorageIORM control and a
 * congestion-threshold editor. The constructor leaves both disabled, and SetData must then be
 * called with the datastore item to set the title, enable the IORM control only when the datastore
 * supports IORM and the user has the datastore config privilege, and load the threshold editor.
 * The IORM control's changing and changed events turn the threshold editor off while a reconfigure
 * runs and back on to match the result. On closing, an enabled threshold editor must validate
 * before its changes are applied, or the close is cancelled.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;

   using Vmomi = Vmomi;
   
   public class FormNfsDatastoreDetails : FormPropertiesBase
   {
      #region Private Member Data

      private StorageIORM mStorageIORM;
      private System.Windows.Forms.GroupBox mEditCongTresholdGroupBox;
      private EditDatastoreCongestionThreshold mEditDatastoreCongestionThreshold;
      private System.Windows.Forms.PictureBox mPictureBoxCongTresholdWarning;
      private System.Windows.Forms.Label staticLabelCongTresholdWarningMessage;
      /// <summary>
      /// Stays null until SetData runs; HasModifyPrivilegeOnDatastore treats null as having no
      /// privilege.
      /// </summary>
      private VpxClientCommon.DatastoreList.DatastoreItemInfo mInfo;
      #endregion

      #region Construction

      public FormNfsDatastoreDetails()
      {
         InitializeComponent();

         // resize controls as needed
         mStorageIORM.AdjustLayout();

         // Wire-up events
         mStorageIORM.StorageIOStateChanging += mStorageIORM_StorageIOStateChanging;
         mStorageIORM.StorageIOStateChanged += mStorageIORM_StorageIOStateChanged;

         // initially disabled till SetData
         mStorageIORM.Enabled = false;
         mEditDatastoreCongestionThreshold.Enabled = false;

         mHelpID = "IDH_CONGEST_THRESH_EDIT";
      }
      #endregion

      #region Method and Properties

      public void SetData(VpxClientCommon.DatastoreList.DatastoreItemInfo info)
      {
         VpxDebug.Assert(info != null, "Attempt to set a null DatastoreList.DatastoreItemInfo reference");
         mInfo = info;

         var name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(info.summary.Name);
         Text = string.Format(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.FormNfsDatastoreDetails.Properties"), name);

         // apparently a single host connection is still in the list of multiple host managing. So, we must ensure that
         // the structure is not populated
         bool isSingleHost = (mInfo != null) && mInfo.datastore.Service.Inventory.IsSingleHost;
         // The single-host check only asserts; the code below still runs.
         VpxDebug.Assert(!isSingleHost, "In case of a single host connection the dialog must not be populated");

         // we can change the StorageIORM only if privileges are in place and the datastore is IORM capable
         bool storageIOOptionsEnabled = (mInfo != null) && mInfo.storageIormSupported && HasModifyPrivilegeOnDatastore();
         mStorageIORM.Enabled = storageIOOptionsEnabled;
         // This call must come before setting StorageIOEnabled, because that setter can raise the
         // control's CheckedChanged handler, which reads the item info.
         mStorageIORM.SetDatastoreItemInfo(mInfo);
         // The box is checked only when editing is allowed and the cached config reports IORM on.
         // A datastore without IORM support shows unchecked even if its config is enabled. The
         // value set here equals the cached flag or stays false, so the CheckedChanged handler
         // starts no reconfigure.
         mStorageIORM.StorageIOEnabled = storageIOOptionsEnabled && mInfo.iormConfigInfo.Enabled;

         mEditDatastoreCongestionThreshold.Init(info.datastore, info.iormConfigInfo);
         // The threshold editor is enabled only while IORM is on.
         mEditDatastoreCongestionThreshold.Enabled = mStorageIORM.StorageIOEnabled;
      }

      /// <summary>
      /// Returns false before SetData; otherwise asks the helper about the Datastore.Config
      /// privilege on the datastore.
      /// </summary>
      private bool HasModifyPrivilegeOnDatastore()
      {
         if (mInfo != null)
         {
            VpxDebug.Assert(mInfo.datastore != null, "Trying to check privileges on nonexisting datastore!");
            return VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(mInfo.datastore, VmomiSupport.PrivilegeIds.Datastore.Config);
         }

         return false;
      }
      #endregion

      #region Event Members

      private void mStorageIORM_StorageIOStateChanging(object sender, EventArgs e)
      {
         // Locks the threshold editor while the IORM reconfigure is in flight.
         mEditDatastoreCongestionThreshold.Enabled = false;
      }

      private void mStorageIORM_StorageIOStateChanged(StorageIOStateChangedEventArgs args)
      {
         // Re-enabled only if the reconfigure succeeded with IORM turned on.
         mEditDatastoreCongestionThreshold.Enabled = args.mEnabled;
      }

      /// <summary>
      /// A disabled editor means IORM is off or not editable, so nothing is applied.
      /// </summary>
      private void FormNfsDatastoreDetails_FormClosing(object sender, FormClosingEventArgs e)
      {
         // apply if needed
         if (mEditDatastoreCongestionThreshold.Enabled)
         {
            if (!mEditDatastoreCongestionThreshold.ValidateThresholdValue())
            {
               // Cancelling keeps the dialog open so the user can correct the threshold.
               e.Cancel = true;
               return;
            }
            mEditDatastoreCongestionThreshold.ApplyChanges();
         }
      }
      #endregion

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNfsDatastoreDetails));
         this.mStorageIORM = new StorageIORM();
         this.mEditCongTresholdGroupBox = new System.Windows.Forms.GroupBox();
         this.staticLabelCongTresholdWarningMessage = new System.Windows.Forms.Label();
         this.mPictureBoxCongTresholdWarning = new System.Windows.Forms.PictureBox();
         this.mEditDatastoreCongestionThreshold = new EditDatastoreCongestionThreshold();
         this.mEditCongTresholdGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxCongTresholdWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mStorageIORM
         // 
         resources.ApplyResources(this.mStorageIORM, "mStorageIORM");
         this.mStorageIORM.Name = "mStorageIORM";
         this.mStorageIORM.StorageIOAdvancedPermitted = true;
         this.mStorageIORM.StorageIOAdvancedVisible = false;
         this.mStorageIORM.StorageIOEnabled = false;
         // 
         // mEditCongTresholdGroupBox
         // 
         this.mEditCongTresholdGroupBox.Controls.Add(this.staticLabelCongTresholdWarningMessage);
         this.mEditCongTresholdGroupBox.Controls.Add(this.mPictureBoxCongTresholdWarning);
         this.mEditCongTresholdGroupBox.Controls.Add(this.mEditDatastoreCongestionThreshold);
         resources.ApplyResources(this.mEditCongTresholdGroupBox, "mEditCongTresholdGroupBox");
         this.mEditCongTresholdGroupBox.Name = "mEditCongTresholdGroupBox";
         this.mEditCongTresholdGroupBox.TabStop = false;
         // 
         // staticLabelCongTresholdWarningMessage
         // 
         resources.ApplyResources(this.staticLabelCongTresholdWarningMessage, "staticLabelCongTresholdWarningMessage");
         this.staticLabelCongTresholdWarningMessage.Name = "staticLabelCongTresholdWarningMessage";
         // 
         // mPictureBoxCongTresholdWarning
         // 
         resources.ApplyResources(this.mPictureBoxCongTresholdWarning, "mPictureBoxCongTresholdWarning");
         this.mPictureBoxCongTresholdWarning.Name = "mPictureBoxCongTresholdWarning";
         this.mPictureBoxCongTresholdWarning.TabStop = false;
         // 
         // mEditDatastoreCongestionThreshold
         // 
         resources.ApplyResources(this.mEditDatastoreCongestionThreshold, "mEditDatastoreCongestionThreshold");
         this.mEditDatastoreCongestionThreshold.Name = "mEditDatastoreCongestionThreshold";
         // 
         // FormNfsDatastoreDetails
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mEditCongTresholdGroupBox);
         this.Controls.Add(this.mStorageIORM);
         this.FormCloseStyle = FormCloseStyles.Close;
         this.Name = "FormNfsDatastoreDetails";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNfsDatastoreDetails_FormClosing);
         this.Controls.SetChildIndex(this.mStorageIORM, 0);
         this.Controls.SetChildIndex(this.mEditCongTresholdGroupBox, 0);
         this.mEditCongTresholdGroupBox.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxCongTresholdWarning)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
