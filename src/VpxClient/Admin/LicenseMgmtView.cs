using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Licensing;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClientCommon.Util;

namespace VpxClient.Admin
{
   /// <summary>
   /// The license keys the server holds (product, key, capacity, use, expiration), as the license
   /// editor loads them with the entities and their assignments; the evaluation license is not a
   /// key and is not listed. The license manager works on the loaded editor and the view loads
   /// again after it.
   /// </summary>
   public class LicenseMgmtView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Where the license data stands: loading, ready (the license manager can run), or failed.
      /// </summary>
      public enum DataState
      {
         Loading,
         Ready,
         Failed
      }

      private LicenseEditorImpl mLicenseEditor;
      private DataState mState = DataState.Loading;
      private LicenseList mLicenseList;
      private Label mStatusLabel;
      private IContainer components = null;

      /// <summary>
      /// Raised when VI4State changes.
      /// </summary>
      public event EventHandler StateChanged;

      public LicenseMgmtView()
      {
         InitializeComponent();
      }

      public DataState VI4State
      {
         get { return mState; }
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get { return new DynamicPropertySpecImpl(); }
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         RefreshReports();
      }

      /// <summary>
      /// Loads the licenses, entities and assignments of the server again and shows the keys.
      /// </summary>
      public void RefreshReports()
      {
         if (VimContext == null || VimContext.Service == null)
         {
            return;
         }
         if (mLicenseEditor != null && !mLicenseEditor.Ready)
         {
            return;
         }
         mLicenseEditor = new LicenseEditorImpl(VimContext.Service);
         SetState(DataState.Loading);
         LicenseEditorImpl editor = mLicenseEditor;
         editor.LoadAsync(LoadEntitiesSpec.LoadAllEntities, delegate(IList<LicenseEditorFault> faults)
         {
            if (IsDisposed || editor != mLicenseEditor)
            {
               return;
            }
            if (faults.Count > 0)
            {
               mStatusLabel.Text = Util.FormatLicenseFaultErrorMessage(faults);
               mStatusLabel.Visible = true;
               SetState(DataState.Failed);
               return;
            }
            mStatusLabel.Visible = false;
            List<LicenseData> keys = new List<LicenseData>();
            foreach (LicenseData license in editor.Licenses)
            {
               if (!Util.IsEvaluationLicense(license))
               {
                  keys.Add(license);
               }
            }
            mLicenseList.Licenses = keys.ToArray();
            SetState(DataState.Ready);
         });
      }

      /// <summary>
      /// Runs the license manager on the loaded licenses; afterwards the view loads again.
      /// </summary>
      public void InvokeLicenseManager()
      {
         if (mState != DataState.Ready)
         {
            return;
         }
         using (LicenseManagerWizard wizard = new LicenseManagerWizard(mLicenseEditor))
         {
            wizard.VimContext = VimContext;
            wizard.Run(FindForm());
         }
         RefreshReports();
      }

      private void SetState(DataState state)
      {
         if (mState == state)
         {
            return;
         }
         mState = state;
         if (StateChanged != null)
         {
            StateChanged(this, EventArgs.Empty);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (mLicenseEditor != null)
            {
               mLicenseEditor.CancelReturnHandlers();
            }
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseMgmtView));
         mLicenseList = new LicenseList();
         mStatusLabel = new Label();
         SuspendLayout();

         mLicenseList.Dock = DockStyle.Fill;
         mLicenseList.FullRowSelect = true;
         resources.ApplyResources(mLicenseList, "mLicenseList");
         mLicenseList.Name = "mLicenseList";

         mStatusLabel.AutoSize = true;
         mStatusLabel.Dock = DockStyle.Top;
         resources.ApplyResources(mStatusLabel, "mStatusLabel");
         mStatusLabel.Name = "mStatusLabel";
         mStatusLabel.Visible = false;

         BackColor = System.Drawing.SystemColors.Window;
         Controls.Add(mLicenseList);
         Controls.Add(mStatusLabel);
         Name = "LicenseMgmtView";
         resources.ApplyResources(this, "$this");
         ResumeLayout(false);
      }
   }
}
