/*
 * Provides the datastore page of the vApp clone wizard. On activation it fills a datastore and
 * storage-pod list from the wizard's config target and compute resource, then reselects the
 * wizard's current storage or else the first entry. Next stays enabled only while there is a
 * selection that passes the list's permission check. Validation writes that selection back to the
 * wizard's TargetStorage, which the summary then lists under the datastore label.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.VMConfig;
using VpxClient.VMMigration;
using VpxClient.Common.Controls;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;
using VpxClientGraphics;

namespace VpxClient.Voe.CloneVApp
{
   public class DatastorePg : TocWzPage
   {
      private CloneVAppWizard mParentWizard;

      private System.ComponentModel.IContainer components;

      private UserControlDatastoresAndStoragePods mDatastoreList;

      protected System.Windows.Forms.Label mDescriptionLabel;
      protected System.Windows.Forms.Label mHelpText;

      public DatastorePg()
      {
         mParentWizard = null;
         InitializeComponent();
      }

      public DatastorePg(TocWizard myBoss) : base(myBoss)
      {
         mParentWizard = (CloneVAppWizard)myBoss;
         InitializeComponent();
         mTitle = Resource.GetString("CSW.DatastorePg.Title");
         mSubtitle = Resource.GetString("CSW.DatastorePg.SubTitle");
         mTocEntry = Resource.GetString("CSW.DatastorePg.TOCentry");
         mPageContextID = "IDH_VSERVICE_CLONE_DATASTORE";
      }

      public override void AddSummaryItems(System.Windows.Forms.ListView list)
      {
         // Nothing is added to the summary until ValidateData has stored a storage choice in the
         // wizard.
         if (mParentWizard.TargetStorage != null)
         {
            string Item = Resource.GetString("CSW.Summary.Datastore");
            ListViewItem item = new ListViewItem(Item);
            item.SubItems.Add(mParentWizard.TargetStorage.Name);
            list.Items.Add(item);
         }
      }

      public override void OnActivate()
      {
         Populate();
      }

      /// <summary>
      /// Repeats CheckNext's condition, so a selection that fails the permission check is never
      /// stored; on success the selection becomes the wizard's TargetStorage.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (mDatastoreList.GetSelectedStorageSumaryInfo() != null &&
             mDatastoreList.CheckDatastorePermission())
         {
            mParentWizard.TargetStorage = mDatastoreList.GetSelectedStorageSumaryInfo();
            return PageValidationResult.Success;
         }

         return PageValidationResult.Failure;
      }

      private void Populate()
      {
         // Initialize the datastore list
         mDatastoreList.EnableStoragePolicies(false);
         // Storage policies are turned off, and the list is given the config target's datastores
         // and compute resource before Initialize builds it.
         mDatastoreList.Attach(mParentWizard.TargetConfigTarget.Datastore);
         mDatastoreList.TargetComputeResource = mParentWizard.TargetComputeResource;
         mDatastoreList.Initialize();

         // select current value
         StorageSummaryInfo selStorage = mParentWizard.TargetStorage;
         // An earlier pick held by the wizard wins over the list's own selection; the first entry
         // is chosen only when neither exists.
         if (selStorage != null)
         {
            mDatastoreList.SetSelectedDatastore(selStorage.Entity);
         }
         else
         {
            // select first value
            if (mDatastoreList.GetSelectedStorageSumaryInfo() == null)
            {
               mDatastoreList.SelectFirstDatastore();
            }
         }
      }

      private void mDatastoreList_SelectedDatastoreChanged(object sender, EventArgs e)
      {
         CheckNext();
      }

      private void CheckNext()
      {
         // When the selection passes, focus moves to Next and then back to the list, so the list
         // keeps the keyboard focus.
         if (mDatastoreList.GetSelectedStorageSumaryInfo() != null &&
             mDatastoreList.CheckDatastorePermission())
         {
            mParentWizard.NextEnabled = true;
            mParentWizard.FocusNext();
            mDatastoreList.Focus();
         }
         else
         {
             mParentWizard.NextEnabled = false;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Wires the list's SelectedDatastoreChanged event to CheckNext through
      /// mDatastoreList_SelectedDatastoreChanged, so Next follows every selection change.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatastorePg));
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mHelpText = new System.Windows.Forms.Label();
         this.mDatastoreList = new VpxClient.VMMigration.UserControlDatastoresAndStoragePods();
         this.SuspendLayout();
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mHelpText
         // 
         resources.ApplyResources(this.mHelpText, "mHelpText");
         this.mHelpText.Name = "mHelpText";
         // 
         // mDatastoreList
         // 
         resources.ApplyResources(this.mDatastoreList, "mDatastoreList");
         this.mDatastoreList.Name = "mDatastoreList";
         this.mDatastoreList.ShowVmfs3PlusOnly = false;
         this.mDatastoreList.SelectedDatastoreChanged += new System.EventHandler(this.mDatastoreList_SelectedDatastoreChanged);
         this.mDatastoreList.SelectedStorageProfile = null;
         this.mDatastoreList.SelectedStorageProfileConfig = null;
         //
         // DatastorePg
         //
         this.Controls.Add(this.mDatastoreList);
         this.Controls.Add(this.mDescriptionLabel);
         this.Controls.Add(this.mHelpText);
         this.Name = "DatastorePg";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
      #endregion
   }
}
