using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;


namespace VpxClient.VMConfig
{
   /// <summary>
   /// Class used to manage Storage DRS Rules controls on the virtual machines pages (the controls are defined in other classes)
   ///
   /// The original Storage Pod dialog uses 2 classes
   ///
   /// 1.  PodEditorManager -> primary storage properies, rules grid, etc
   /// 2.  PodEditor -> what is required to manage a storage pod (i.e. datastore and capacity total stats)
   ///
   /// Both of these classes are created in the StorageDRSPage and rules info is stored in the PodEditor
   /// that are part of the PodEditorManager.
   ///
   /// When a Rule is created, the overview panel (the StorageDRSPage), the VMConfig control, and
   /// the edit (EditStoragePodWizard) dialog all poplate their individual controls
   /// from the Editor Manager. Once new data is avail (i.e created a rule - ok clicked 'Ok') -
   ///
   /// This causes the EditorManager.UpdateData method to be called which causes the
   /// PodEditors to notify all associates.
   /// </summary>
   public class OPSDRSRulesPage : GenericPage
   {
      /// <summary>
      /// Page showing storage DRS rules for one VM through the shared PodEditorManager.
      /// </summary>
      private readonly Vmomi.VirtualMachine mVirtualMachine;
      private readonly PodEditorManager mPodManager;

      /// <summary>
      /// Leaves the manager and VM unset, and Dispose tolerates that.
      /// </summary>
      public OPSDRSRulesPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Create the control on the vm config dialog. Attach it to the PodEditorManager.
      /// </summary>
      /// <param name="ce"></param>
      /// <param name="vm"></param>
      /// <param name="podManager"></param>
      public OPSDRSRulesPage(ConfigEditor ce, Vmomi.VirtualMachine vm, PodEditorManager podManager)
         : base(ce)
      {
         InitializeComponent();
         mHelpID = "IDH_POD_AFFIN";
         mPodManager = podManager;
         mVirtualMachine = vm;
         mName = Resource.GetString("VMConfig.OPSDRSRules.Name");
         // Until Dispose unsubscribes, the manager holds a reference to this page through the
         // handler.
         mPodManager.PodEditorsUpdated += OnPodManagerPodEditorsUpdated;
         mStoragePodRulesControl.DisplayedRulesChanged += OnStoragePodRulesControlDisplayedRulesChanged;
      }

      /// <summary>
      /// Called whenever a wizard page is selected. Reset the Editor according to what what
      /// is currently selected.  Just delegate to the PodEditorManager to update its PodEditors
      /// </summary>
      /// <param name="list"></param>
      /// <param name="item"></param>
      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         // Rebuilt on each activation, so the manager sees the disk-to-pod assignment as currently
         // edited.
         var podToDiskKeysMap = mCE.GetPodToDiskKeysMap();
         mPodManager.UpdateDisks(podToDiskKeysMap);
      }

      /// <summary>
      /// Manage the right pane summary counts. Used by the both the right
      /// pane storage drs overview and the vm config control to update their
      /// summary rule counts.
      /// </summary>
      /// <returns></returns>
      public override string GetSummary()
      {
         int count = mPodManager.GetStorageRulesCount();
         // A count of exactly 1 uses the singular text, and every other count, including 0, uses
         // the plural.
         string rc = count == 1 ? string.Format(Resource.GetString("SDRSRules.SingleRuleCount"), count) : string.Format(Resource.GetString("SDRSRules.MultipleRulesCount"), count);
         return rc;
      }


      /// <summary>
      /// Clean up the page and make sure we get rid of the listners so we don't
      /// leak memory.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The null checks cover pages built with the default constructor.
            if (mPodManager != null)
            {
               mPodManager.PodEditorsUpdated -= OnPodManagerPodEditorsUpdated;
            }
            if (mStoragePodRulesControl != null)
            {
               mStoragePodRulesControl.DisplayedRulesChanged -= OnStoragePodRulesControlDisplayedRulesChanged;
            }
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Private

      /// <summary>
      /// handler - Call the attach method to set the data change into the control
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnPodManagerPodEditorsUpdated(object sender, System.EventArgs e)
      {
         // Events from the shared manager or control can arrive during or after disposal, and they
         // are ignored then.
         if (!IsDisposed && !Disposing)
         {
            // Reattaches the full editor list, then refreshes this page's summary.
            mStoragePodRulesControl.Attach(mPodManager.GetPodEditors(), mVirtualMachine);
            mCE.UpdateOptionPageSummary(this);
         }
      }

      /// <summary>
      /// handler - tell the parent to update the summary information when the user created or
      /// changes a rule.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnStoragePodRulesControlDisplayedRulesChanged(object sender, System.EventArgs e)
      {
         if (!IsDisposed && !Disposing)
         {
            mCE.UpdateOptionPageSummary(this);
         }
      }
      #endregion

      #region Component Designer generated code

      private IContainer components;
      private StoragePodRulesControl mStoragePodRulesControl;

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(OPSDRSRulesPage));
         this.mStoragePodRulesControl = new StoragePodRulesControl();
         this.SuspendLayout();
         //
         // mStoragePodRulesControl
         //
         resources.ApplyResources(this.mStoragePodRulesControl, "mStoragePodRulesControl");
         this.mStoragePodRulesControl.Name = "button1";
         //
         // OPSDRSRulesPage
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mStoragePodRulesControl);
         this.Name = "OPSDRSRulesPage";
         this.ResumeLayout(false);
      }

      #endregion
   }
}
