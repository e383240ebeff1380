using System;
using System.Windows.Forms;

using Vmomi;
using QuabeVia;
using VpxClient.Common.Localization;
using VmomiSupport;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
   /// <summary> 
   /// A custom UserControl that is used as part of the datastore edit properties dialog
   /// </summary>
   /// <remarks>
   /// <para>
   /// This control allows the user to modify the datastore congestion threshold
   /// </para>
   /// </remarks>
   public partial class EditDatastoreCongestionThreshold : UserControl {
      #region Private Constants
        /// <summary>
        /// These limits replace the designer's Min 10, Max 100 and Default 0 in the constructor, so
        /// the valid range is 5 to 100 and Reset gives 30.
        /// </summary>
        private const int CONGESTION_TRESHOLD_DEFAULT_VALUE = 30;
        private const int CONGESTION_TRESHOLD_MIN = 5;
        private const int CONGESTION_TRESHOLD_MAX = 100;

      #endregion

      #region Private Members
      private StorageResourceManager.IORMConfigInfo mIormInfo = null;
      private Datastore m_datastore = null;
      #endregion

      #region Public Methods
      /// <summary>
      /// constructor
      /// </summary>
      public EditDatastoreCongestionThreshold() {
          InitializeComponent();
          mCongestionThreshold.Min = CONGESTION_TRESHOLD_MIN;
          mCongestionThreshold.Max = CONGESTION_TRESHOLD_MAX;
          mCongestionThreshold.Default = CONGESTION_TRESHOLD_DEFAULT_VALUE;

         // The control stays disabled until Init supplies a datastore and its current settings.
         Enabled = false;
      }

      /// <summary>
      /// This initializes the control with the datastore storageIOControl 
      /// info
      /// </summary>
      /// <param name="datastore">The Selected datastore</param>
      /// <param name="info">the storageIOControlInfo referenced in this UI</param>
      public void Init(Datastore datastore, StorageResourceManager.IORMConfigInfo info) {
         VpxDebug.Assert(datastore != null, "datastore cannot be null");
         VpxDebug.Assert(info != null, "info cannot be null");

         mIormInfo = info;
         m_datastore = datastore;

         mCongestionThreshold.Value = mIormInfo.CongestionThreshold;

         Enabled = true;
      }

      /// <summary>
      /// Apply any changes into this object for transmission back to 
      /// the host on the OK button of the dialog.
      /// </summary>
      public void ApplyChanges() {
         try {
            // Get data from controls to the StorageIOControl object
            int newCongestionThreshold = mCongestionThreshold.Value;
            // An unchanged value sends nothing to the server.
            if (newCongestionThreshold == mIormInfo.CongestionThreshold)
               return;

            // The spec carries only the threshold, so no other IORM setting is sent with this
            // change.
            StorageResourceManager.IORMConfigSpec storageIOControlConfigSpec = new StorageResourceManager.IORMConfigSpec();
            storageIOControlConfigSpec.CongestionThreshold = newCongestionThreshold;

            // Send the new spec to the server
            m_datastore.Service.ServiceInstanceContent.StorageResourceManager.ConfigureDatastoreIORM( m_datastore, storageIOControlConfigSpec, OnDatastoreIORMConfigureCompleted);
         } catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }
      #endregion

        private void mResetButton_Click(object sender, EventArgs e)
        {
            mCongestionThreshold.Value = CONGESTION_TRESHOLD_DEFAULT_VALUE;
        }

      #region Private Methods

        private void OnDatastoreIORMConfigureCompleted(MethodInvocation method)
      {
           if (method.Error == null) {
              // The server call returns a task, which is monitored so that its progress and
              // outcome are reported.
              TaskMonitor.Watch((Vmomi.Task)method.ReturnValue, method);
           } else {
              Dialogs.ShowException(method.Error);
           }
      }

        public bool ValidateThresholdValue()
        {
            decimal congestionThreshold = new decimal(-1);
            // TryParse sets the out value to 0 on failure, so empty or non-numeric text becomes 0
            // and fails the minimum check; for example "4" is rejected while "5" and "100" pass.
            decimal.TryParse(mCongestionThreshold.Text, out congestionThreshold);

            bool invalidValue = congestionThreshold < CONGESTION_TRESHOLD_MIN || congestionThreshold > CONGESTION_TRESHOLD_MAX;
            if (invalidValue)
            {
            VpxClientCommon.Util.Dialogs.ShowError(
               string.Format(Resource.GetString("DatastoresAndVolumes.FormChangeManagementThreshold.InvalidValue"),
               CONGESTION_TRESHOLD_MIN,
               CONGESTION_TRESHOLD_MAX));
            }
            return !invalidValue;
        }
      #endregion

   }
}
