using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.VMMigration;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;

namespace VpxClient.TaskScheduler.ResourceSettings {
   public class WzClusterTaskEntity : WzTaskEntity {
      private bool mInitialized = false;
      private System.ComponentModel.IContainer components;
      #region Component Designer generated code

      /// <summary>
      /// do not use!, only the designer can invoke this c'tor
      /// </summary>
      public WzClusterTaskEntity() {
         // Required for Windows Form Designer support
         InitializeComponent();

         VpxDebug.Assert(false, "Designer generated constructor. DO NOT USE!");
      }

      /// <summary>
      /// Depth 0 is passed to the base page as its tree depth for previews.
      /// </summary>
      public WzClusterTaskEntity(VpxClientCommon.WizardFramework.TocWizard myBoss)
         : base (myBoss, 0) 
      {
         // Required for Windows Form Designer support
         InitializeComponent();

         // Assign page information for base class Wizard Page
         mTitle = Resource.GetString("TaskScheduler.WzClusterTaskEntity.PageTitle");
         mSubtitle = Resource.GetString("TaskScheduler.WzClusterTaskEntity.PageSubtitle");
         mTocEntry = Resource.GetString("TaskScheduler.WzClusterTaskEntity.PageTocEntry");

         mPageContextID = "IDH_SCHEDTASK_CLUSTER";
      }
      #endregion


      /// <summary>
      /// Configures the tree view for cluster selection the first time the page is shown.
      /// </summary>
      public override void OnActivate() {
         if (!mInitialized) {
            // configure parent navview & view filter
            // show properties and clusters only
            mNavView.TreeStyle = TreeStyles.MULTIPLE_BRANCHES;
            // SetEntityType adds inventory each time it is called, so this set-up runs only once.
            SetEntityType(EntityType.CLUSTER, (Vmomi.ManagedEntity)Service.ServiceInstanceContent.RootFolder);
            // If the user does not have the ability to set the migration
            // compatibility attributes, we can't let him/her continue
            this.EntityPerformingTask = true;
            // Set last, so later activations only re-check the selection.
            mInitialized = true;
         }
         // The base checks the selection once the type is set, so a cluster already picked (an
         // edited task's) enables Next.
         base.OnActivate();
      }

      /// <summary>
      /// Override the base validation to allow the task to store the managed 
      /// entity being used.
      /// </summary>
      /// <returns>PageValidationResult.Success || PageValidationResult.Failure</returns>
      public override PageValidationResult ValidateData() {
         // The entity is stored on the wizard only when the base check passes. The cast requires
         // the owning wizard to be a WzChangeClusterPowerSettings and throws otherwise.
         PageValidationResult ret = base.ValidateData();
         if (ret == PageValidationResult.Success) {
            ((WzChangeClusterPowerSettings)mWizard).ManagedTaskEntity = SelectedTaskEntity;
         }
         return ret;
      }

      /// <summary>
      /// The ent page can select only certain types of entities, subclasses
      /// will specify the entities they want to see in the tree view.
      /// 
      /// This function will be called whenever a selection is made in the
      /// tree view, and should decided whether or not the current selection
      /// is valid
      /// </summary>
      /// <returns>whether or not the current selection is valid</returns>
      protected override bool IsCurrentSelectionValid() {
         // Default overriden behavior
         bool ret = base.IsCurrentSelectionValid();

         // Checks run in order: type, edit-cluster privilege, then DRS. Each failure writes its
         // own message, and the last failing check's text is shown.
         if (!ret) {
            mUserControlCompatibility.ShowText(Resource.GetString("TaskScheduler.WzClusterTaskEntity.SelectCluster"), true);
         }

         if (ret) {
            // The selected cluster must be DRS enabled
            ret = false;
            Vmomi.ManagedEntity entity = this.SelectedTaskEntity;
            if (entity != null) {
               // This function should not be called until a managed entity has been selected
               VpxDebug.Assert(((WzChangeClusterPowerSettings) mWizard).ExecuteMethodName != null, "MethodName not initialized!");

               // The privilege check uses the wizard's ExecuteMethodName, so that must be set
               // before any selection is validated.
               if (!Helper.HasPrivilege(entity, null,
                   ((WzChangeClusterPowerSettings) mWizard).ExecuteMethodName,
                   VmomiSupport.PrivilegeIds.Host.Inventory.EditCluster)) {
                  this.mUserControlCompatibility.ShowText(Resource.GetString("TaskScheduler.WzClusterTaskEntity.ClusterNoEditPriv"),
                      true);
               } else {
                  ret = true;
               }

               if (ret) {
                  ret = false;
                  VmomiSupport.ClusterNode cluster = entity.Service.Inventory.GetNode(entity) as VmomiSupport.ClusterNode;
                  // A missing node, a missing DRS config or an unset Enabled value all count as
                  // not DRS-enabled.
                  if ((cluster != null) && (cluster.DrsConfig != null)) {
                     if (cluster.DrsConfig.Enabled.HasValue) {
                        ret = cluster.DrsConfig.Enabled.Value;
                     }
                  }

                  if (!ret) {
                     this.mUserControlCompatibility.ShowText(Resource.GetString("TaskScheduler.WzClusterTaskEntity.NotDRSEnabled"), true);
                  }
               }
            }
         }

         // If all evaluation were true, and we did not bail earlier, then we will show a validate succeeded
         if (ret) {
            // Show some success text as we did check several things
            mUserControlCompatibility.ShowValidationSucceeded();
         }
         
         return ret;
      }

      /// <summary>
      /// Callback indicating the result of permissions validation for the selected entity.
      /// </summary>
      /// <param name="valid">whether or not the permissions for the selected entity were correct</param>
      protected override void OnPermissionsValidated(bool valid) {
         // This replaces the base label toggling. On success nothing is cleared here;
         // IsCurrentSelectionValid shows the result text.
         if (!valid) {
            // Notice that we are assigning the text of the static control to our
            // user control just for the sake of convenience.
            mUserControlCompatibility.ShowText(this.staticInvalidEntity.Text, true);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzClusterTaskEntity));
         this.mLabelCompatibility = new System.Windows.Forms.Label();
         this.mUserControlCompatibility = new MigrationCompatibilityUserControl();
         this.SuspendLayout();
         // 
         // mNavView
         // 
         resources.ApplyResources(this.mNavView, "mNavView");
         // 
         // staticInvalidEntity
         // 
         resources.ApplyResources(this.staticInvalidEntity, "staticInvalidEntity");
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         this.mLabelCompatibility.Name = "mLabelCompatibility";
         // 
         // mUserControlCompatibility
         // 
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         this.mUserControlCompatibility.Name = "mUserControlCompatibility";
         // 
         // WzClusterTaskEntity
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLabelCompatibility);
         this.Controls.Add(this.mUserControlCompatibility);
         this.Name = "WzClusterTaskEntity";
         this.Controls.SetChildIndex(this.mNavView, 0);
         this.Controls.SetChildIndex(this.staticInvalidEntity, 0);
         this.Controls.SetChildIndex(this.mUserControlCompatibility, 0);
         this.Controls.SetChildIndex(this.mLabelCompatibility, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      private System.Windows.Forms.Label mLabelCompatibility;
      protected MigrationCompatibilityUserControl mUserControlCompatibility;

   } // end class WzClusterTaskEntity
} // end namespace VpxClient.TaskScheduler.ResourceSettings
