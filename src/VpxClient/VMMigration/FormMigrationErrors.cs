/*
 * Dialog that reports migration problems, showing either an exception or a list of compatibility
 * check results in one embedded control, and closing through its OK button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi.Vm.Check;

namespace VpxClient.VMMigration {
   class FormMigrationErrors : System.Windows.Forms.Form {
      private System.ComponentModel.Container components = null;
      private MigrationCompatibilityUserControl mUserControlErrors;
      private EvteTo.CustomControls.PanelEx staticPanelEx1;
      private Button mButtonOK;
      public Exception mException = null;
      public List<ResultArray> mResultList = new List<ResultArray>(); 

      /// <summary>
      /// The list starts empty and no exception is set, unless the public fields are assigned
      /// before the form loads.
      /// </summary>
      public FormMigrationErrors() {
         InitializeComponent();
      }

      public FormMigrationErrors(List<ResultArray> resultList, Exception exception) {
         InitializeComponent();
         mResultList = resultList;
         mException = exception;
      }
      /// <summary>
      /// An exception takes precedence: when one is set, the result list is not shown at all.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         base.OnLoad (e);
         if (mException != null) {
            mUserControlErrors.ShowException(mException);
         } else {
            mUserControlErrors.ShowResultsList(mResultList);
         }
      }

      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMigrationErrors));
         this.mUserControlErrors = new MigrationCompatibilityUserControl();
         this.staticPanelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.staticPanelEx1.SuspendLayout();
         this.SuspendLayout();
         //
         // mUserControlErrors
         //
         resources.ApplyResources(this.mUserControlErrors, "mUserControlErrors");
         this.mUserControlErrors.Name = "mUserControlErrors";
         //
         // staticPanelEx1
         //
         resources.ApplyResources(this.staticPanelEx1, "staticPanelEx1");
         this.staticPanelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.staticPanelEx1.Controls.Add(this.mUserControlErrors);
         this.staticPanelEx1.Name = "staticPanelEx1";
         this.staticPanelEx1.Side = System.Windows.Forms.Border3DSide.All;
         //
         // mButtonOK
         //
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         //
         // FormMigrationErrors
         //
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.staticPanelEx1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormMigrationErrors";
         this.ShowInTaskbar = false;
         this.staticPanelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      private void label1_Click(object sender, System.EventArgs e) {
      }

   }
}
