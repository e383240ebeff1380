/*
 * A user control whose checkbox turns storage I/O resource management on or off for one datastore,
 * with a button that opens a congestion-threshold dialog. A user change that differs from the
 * cached config starts an asynchronous ConfigureDatastoreIORM call. Before the call, it disables
 * the checkbox and button and raises StorageIOStateChanging. OnIormConfigInitiated either hands
 * the returned task to TaskMonitor or flips the checkbox back. OnIormConfigTaskCompleted flips it
 * back on task error; on success it updates the cached config and the button and raises
 * StorageIOStateChanged. SetDatastoreItemInfo must be called before the checkbox can change, since
 * the handlers read mInfo.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;

   using Vmomi = Vmomi;

   public class StorageIORM : UserControl
   {
      #region Private Member Data

      private System.Windows.Forms.GroupBox mStorageIOGroupBox;
      private System.Windows.Forms.Button mStorageIOButton;
      private System.Windows.Forms.CheckBox mStorageIOCheckBox;
      /// <summary>
      /// Its iormConfigInfo.Enabled is the cached state the checkbox is compared against, and it is
      /// rewritten after a successful reconfigure.
      /// </summary>
      private VpxClientCommon.DatastoreList.DatastoreItemInfo mInfo;
      
      #endregion
      #region Public Events

      /// <summary>
      /// Raised just before the reconfigure request is sent.
      /// </summary>
      public event EventHandler StorageIOStateChanging;
      /// <summary>
      /// Raised only after the task completes without error, carrying the new enabled state.
      /// </summary>
      public event StorageIOStateChangedDelegate StorageIOStateChanged;
      #endregion
      #region Construction

      public StorageIORM()
      {
         InitializeComponent();
      }
      #endregion

      #region Properties

      /// <summary>
      /// Setting a different value raises CheckedChanged, which starts a reconfigure only if the
      /// new value differs from the cached config.
      /// </summary>
      public bool StorageIOEnabled
      {
         set { mStorageIOCheckBox.Checked = value; }
         get { return mStorageIOCheckBox.Checked; }
      }

      [DefaultValue(true)]
      public bool StorageIOAdvancedVisible
      {
         set { mStorageIOButton.Visible = value; }
         get { return mStorageIOButton.Visible; }
      }

      public bool StorageIOAdvancedPermitted
      {
         set { mStorageIOButton.Enabled = value; }
         get { return mStorageIOButton.Enabled; }
      }
      #endregion

      #region Methods

      public void SetDatastoreItemInfo(VpxClientCommon.DatastoreList.DatastoreItemInfo info)
      {
         VpxDebug.Assert(info != null, "Attempt to set a null DatastoreList.DatastoreItemInfo reference");
         mInfo = info;
      }

      /// <summary>
      /// Used to undo a failed change. Flipping back returns the box to the cached value, so
      /// CheckedChanged sees a match and does not reconfigure again.
      /// </summary>
      public void ToggleStorageIOEnabledState()
      {
         StorageIOEnabled = !StorageIOEnabled;
      }

      private void ReconfigureDatastoreIorm()
      {
         try
         {
            var datastore = mInfo.datastore;
            if (datastore == null)
            {
               return;
            }

            // Ignore manual checks from the control while reconfigure is in progress
            mStorageIOCheckBox.Enabled = false;
            // Blocks the threshold dialog until the task finishes; on success it is re-enabled
            // only if IORM ended up on.
            StorageIOAdvancedPermitted = false;
            OnStorageIOStateChanging();
            // The spec carries only the enabled flag, taken from the checkbox the user just
            // changed.
            var ioRmConfigSpec = new Vmomi.StorageResourceManager.IORMConfigSpec { Enabled = StorageIOEnabled };
            var storageResourceManager = datastore.Service.ServiceInstanceContent.StorageResourceManager;
            // The request outcome comes back through OnIormConfigInitiated rather than as a return
            // value.
            storageResourceManager.ConfigureDatastoreIORM(datastore, ioRmConfigSpec, OnIormConfigInitiated);
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// On success the invocation's return value is a task, which TaskMonitor watches until
      /// OnIormConfigTaskCompleted runs.
      /// </summary>
      private void OnIormConfigInitiated(QuabeVia.MethodInvocation mi)
      {
         if (mi.Error == null)
         {
            VpxClientCommon.TaskMonitor.Watch(((Vmomi.Task)mi.ReturnValue), mi, OnIormConfigTaskCompleted);
         }
         else
         {
            // The request itself failed, so no task exists; the UI is reverted here instead of in
            // the task callback.
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);

            // revert the UI
            ToggleStorageIOEnabledState();
            mStorageIOCheckBox.Enabled = true;
         }
      }

      private void OnIormConfigTaskCompleted(VpxClientCommon.TaskMonitor monitor)
      {
         var taskInfo = monitor.TaskInfo;

         // analyze task result for errors
         if (taskInfo.Error != null)
         {
            // revert UI if not successful
            ToggleStorageIOEnabledState();
         }
         else
         {
            // update state structure cache
            mInfo.iormConfigInfo.Enabled = StorageIOEnabled;
            // The advanced button follows the new state. For example, after IORM is turned off the
            // button is disabled.
            StorageIOAdvancedPermitted = StorageIOEnabled;
            OnStorageIOStateChanged(StorageIOEnabled);
         }

         // Revert UI, controller state can be changed only now
         mStorageIOCheckBox.Enabled = true;
         // The checkbox is re-enabled on both error and success, only now that the task has
         // finished.
         mStorageIOCheckBox.Focus();
      }

      private void OnStorageIOStateChanging()
      {
         // With no subscribers, nothing is raised.
         if (StorageIOStateChanging != null)
         {
            StorageIOStateChanging(this, EventArgs.Empty);
         }
      }

      private void OnStorageIOStateChanged(bool enabled)
      {
         if (StorageIOStateChanged != null)
         {
            StorageIOStateChanged(new StorageIOStateChangedEventArgs(enabled));
         }
      }
      #endregion

      #region Utils and form mangling

      /// <summary>
      /// Stretches the group box to two pixels less than the control and keeps the button 84 pixels
      /// from the box's right edge. For example, a width of 400 gives a 398 box and a button at X
      /// 314.
      /// </summary>
      public void AdjustLayout()
      {
         mStorageIOGroupBox.Size = new Size(Width - 2, mStorageIOGroupBox.Size.Height);
         mStorageIOButton.Location = new Point(mStorageIOGroupBox.Width - 84, mStorageIOButton.Location.Y);
      }
      #endregion

      #region Event Handlers

      private void mStorageIOCheckBox_CheckedChanged(object sender, EventArgs e)
      {
         var cbox = sender as CheckBox;
         if (cbox == null)
         {
            return;
         }

         // ignore changes done via code
         if (mInfo.iormConfigInfo.Enabled != cbox.Checked)
         {
            ReconfigureDatastoreIorm();
         }
      }

      private void mStorageIOButton_Click(object sender, EventArgs e)
      {
         try
         {
            string msg = VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.StorageIOControlWarningMessage");
            string caption = VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.FormDatastoreDetails.StorageIOControlWarningCaption");
            // The warning is shown before the dialog opens, and the dialog opens after the user
            // closes it.
            VpxClientCommon.Util.Dialogs.ShowWarning(msg, caption);

            // The modal dialog edits the same datastore and cached config object, and the using
            // block disposes it after it closes.
            using (var congThresholdDialog = new FormChangeDatastoreCongestionThreshold())
            {
               congThresholdDialog.Init(mInfo.datastore, mInfo.iormConfigInfo);
               congThresholdDialog.ShowDialog();
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }
      #endregion

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageIORM));
         this.mStorageIOGroupBox = new System.Windows.Forms.GroupBox();
         this.mStorageIOButton = new System.Windows.Forms.Button();
         this.mStorageIOCheckBox = new System.Windows.Forms.CheckBox();
         this.mStorageIOGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mStorageIOGroupBox
         // 
         this.mStorageIOGroupBox.Controls.Add(this.mStorageIOButton);
         this.mStorageIOGroupBox.Controls.Add(this.mStorageIOCheckBox);
         resources.ApplyResources(this.mStorageIOGroupBox, "mStorageIOGroupBox");
         this.mStorageIOGroupBox.Name = "mStorageIOGroupBox";
         this.mStorageIOGroupBox.TabStop = false;
         // 
         // mStorageIOButton
         // 
         resources.ApplyResources(this.mStorageIOButton, "mStorageIOButton");
         this.mStorageIOButton.Name = "mStorageIOButton";
         this.mStorageIOButton.Click += new System.EventHandler(this.mStorageIOButton_Click);
         // 
         // mStorageIOCheckBox
         // 
         resources.ApplyResources(this.mStorageIOCheckBox, "mStorageIOCheckBox");
         this.mStorageIOCheckBox.Name = "mStorageIOCheckBox";
         this.mStorageIOCheckBox.UseVisualStyleBackColor = true;
         this.mStorageIOCheckBox.CheckedChanged += new System.EventHandler(this.mStorageIOCheckBox_CheckedChanged);
         // 
         // StorageIORM
         // 
         this.Controls.Add(this.mStorageIOGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "StorageIORM";
         this.mStorageIOGroupBox.ResumeLayout(false);
         this.mStorageIOGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }

   #region EventArgs and delegates
   
   public class StorageIOStateChangedEventArgs : EventArgs
   {
      /// <summary>
      /// Public readonly field that the owning dialog reads to enable or disable its threshold
      /// editor.
      /// </summary>
      public readonly bool mEnabled;

      public StorageIOStateChangedEventArgs(bool enabled)
      {
         mEnabled = enabled;
      }
   }
   #endregion
}
