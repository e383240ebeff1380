/*
 * Dialog for editing a datastore's storage I/O congestion threshold, built around one embedded
 * EditDatastoreCongestionThreshold control. Init must be called before use: it hands the datastore
 * and its IORM config to the control and sets the help ID. The ValidateForm and ApplyChanges
 * overrides forward to the control's threshold validation and apply methods, so the form adds no
 * checks of its own.
 */
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;

using Vim = Vmomi;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public class FormChangeDatastoreCongestionThreshold : FormPropertiesBase
   {
      private EditDatastoreCongestionThreshold mEditDatastoreCongestionThreshold;
      
      private Container components = null;

      public FormChangeDatastoreCongestionThreshold()
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }
      
      public void Init(Vim.Datastore datastore, Vim.StorageResourceManager.IORMConfigInfo info)
      {
         this.mEditDatastoreCongestionThreshold.Init(datastore, info);
         // Help ID is set only in Init, so a form shown without Init has no help topic set here.
         this.mHelpID = "IDH_CONGEST_THRESH_EDIT";
      }

      protected override void ApplyChanges()
      {
         this.mEditDatastoreCongestionThreshold.ApplyChanges();
      }

      protected override bool ValidateForm()
      {
         // Form validity is exactly the control's threshold check.
         return this.mEditDatastoreCongestionThreshold.ValidateThresholdValue();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChangeDatastoreCongestionThreshold));
         this.mEditDatastoreCongestionThreshold = new VpxClient.HostConfig.DatastoresAndVolumes.EditDatastoreCongestionThreshold();
         this.SuspendLayout();
         // 
         // mEditDatastoreCongestionThreshold
         // 
         resources.ApplyResources(this.mEditDatastoreCongestionThreshold, "mEditDatastoreCongestionThreshold");
         this.mEditDatastoreCongestionThreshold.Name = "mEditDatastoreCongestionThreshold";
         // 
         // FormChangeDatastoreCongestionThreshold
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mEditDatastoreCongestionThreshold);
         this.Name = "FormChangeDatastoreCongestionThreshold";
         this.Controls.SetChildIndex(this.mEditDatastoreCongestionThreshold, 0);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
