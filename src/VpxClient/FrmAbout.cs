/*
 * Builds an About dialog whose labels are filled asynchronously. The constructor localizes the
 * title and puts placeholder text in the info label. Init then asks the service for its instance
 * content, and OnRetrieveContent fills the client and server name, version and build labels when
 * that call completes. If the call fails, the error message is traced and the server labels are
 * left empty, but the client labels are still filled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia;
using VmomiSupport;

namespace VpxClient
{
	public class FrmAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used as both AcceptButton and CancelButton, so Enter and Escape both close the dialog
		/// with OK.
		/// </summary>
		private System.Windows.Forms.Button mBtnOk;
      private Service mService;
      private System.Windows.Forms.TableLayoutPanel mAboutInfoTableLayout;
      private System.Windows.Forms.Label mAboutInfoLabel;
      private System.Windows.Forms.Label mClientNameAndVersionLabel;
      private System.Windows.Forms.Label mClientBuildNumberLabel;
      private System.Windows.Forms.Label mServerNameAndVersionLabel;
      private System.Windows.Forms.Label mServerBuildNumberLabel;
      private System.ComponentModel.Container components = null;

      public FrmAbout()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         this.Text = string.Format(Resource.GetString("vpxClient.FrmAbout.About"), Resource.GetString("vpxClient.FrmAbout.AboutTitle"));
         // This placeholder stays until OnRetrieveContent replaces it with the final about text.
         mAboutInfoLabel.Text = Resource.GetString("StatusBarDisplay.DuringFilterCreation");
      }

      /// <summary>
      /// Starts the asynchronous retrieval and returns at once; until the callback runs, the
      /// version labels keep their designer text.
      /// </summary>
      public void Init(Service service)
      {
         mService = service;
         (service as VcService).ServiceInstance.RetrieveContent(OnRetrieveContent);
      }

      private void OnRetrieveContent(MethodInvocation method)
      { 
         String serverProductName = null;
         String serverProductVersion = null;
         String serverBuildNumber = null;
         String clientBuildNumber;


         // On error only the message is traced, and all three server strings stay null, which
         // later blanks both server labels.
         if(method.Error != null) {
            QuabeVia.Utils.Log.Trace(method.Error.Message);
         } else {
            Vmomi.ServiceInstanceContent content = method.ReturnValue as Vmomi.ServiceInstanceContent;
            // A return value of any other type also leaves the server strings null.
            if (content != null)
            {
               serverProductName = content.About.Name;
               serverProductVersion = content.About.Version;
               serverBuildNumber = content.About.Build;
               // A locale version other than INTL appends a second line: for example, a locale
               // version "xx" with locale build "7" turns the build text into Build, a newline,
               // then "xx-7".
               if (content.About.LocaleVersion != "INTL")
               {
                  serverBuildNumber += "\n" + content.About.LocaleVersion + "-" + content.About.LocaleBuild;
               }
            }
         }

         clientBuildNumber = "1064113";
         // The client build gets the same second-line rule, but reads its locale values from
         // resource strings instead of server data.
         if(Resource.GetString("EvteTo.Version.LocaleVersion") != "INTL") {
            clientBuildNumber += "\n" + Resource.GetString("EvteTo.Version.LocaleVersion") + "-" + Resource.GetString("EvteTo.Version.LocaleBuild");
         }

         mClientNameAndVersionLabel.Text = string.Format(Resource.GetString("vpxClient.FrmAbout.NameAndVersion"), "vSphere Client", "5.1.0");
         mClientBuildNumberLabel.Text = string.Format(Resource.GetString("vpxClient.FrmAbout.BuildNumber"), clientBuildNumber);
         // Both the name and the version must be present; otherwise the label is emptied instead
         // of showing a half-filled format.
         mServerNameAndVersionLabel.Text = serverProductName != null && serverProductVersion != null ? 
            string.Format(Resource.GetString("vpxClient.FrmAbout.NameAndVersion"), serverProductName, serverProductVersion) : string.Empty;
	      mServerBuildNumberLabel.Text = serverBuildNumber != null ?
            string.Format(Resource.GetString("vpxClient.FrmAbout.BuildNumber"), serverBuildNumber) : string.Empty;
         // Overwrites the placeholder from the constructor, which marks that retrieval has
         // finished.
         mAboutInfoLabel.Text = Resource.GetString("vpxClient.FrmAbout.AboutFormat");
         Invalidate();
	  }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
         this.mBtnOk = new System.Windows.Forms.Button();
         this.mAboutInfoTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mAboutInfoLabel = new System.Windows.Forms.Label();
         this.mClientNameAndVersionLabel = new System.Windows.Forms.Label();
         this.mClientBuildNumberLabel = new System.Windows.Forms.Label();
         this.mServerNameAndVersionLabel = new System.Windows.Forms.Label();
         this.mServerBuildNumberLabel = new System.Windows.Forms.Label();
         this.mAboutInfoTableLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBtnOk
         // 
         resources.ApplyResources(this.mBtnOk, "mBtnOk");
         this.mBtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mBtnOk.Name = "mBtnOk";
         // 
         // mAboutInfoTableLayout
         // 
         resources.ApplyResources(this.mAboutInfoTableLayout, "mAboutInfoTableLayout");
         this.mAboutInfoTableLayout.Controls.Add(this.mAboutInfoLabel, 0, 4);
         this.mAboutInfoTableLayout.Controls.Add(this.mClientNameAndVersionLabel, 0, 0);
         this.mAboutInfoTableLayout.Controls.Add(this.mClientBuildNumberLabel, 0, 1);
         this.mAboutInfoTableLayout.Controls.Add(this.mServerNameAndVersionLabel, 0, 2);
         this.mAboutInfoTableLayout.Controls.Add(this.mServerBuildNumberLabel, 0, 3);
         this.mAboutInfoTableLayout.Name = "mAboutInfoTableLayout";
         // 
         // mAboutInfoLabel
         // 
         resources.ApplyResources(this.mAboutInfoLabel, "mAboutInfoLabel");
         this.mAboutInfoLabel.Name = "mAboutInfoLabel";
         // 
         // mClientNameAndVersionLabel
         // 
         resources.ApplyResources(this.mClientNameAndVersionLabel, "mClientNameAndVersionLabel");
         this.mClientNameAndVersionLabel.Name = "mClientNameAndVersionLabel";
         // 
         // mClientBuildNumberLabel
         // 
         resources.ApplyResources(this.mClientBuildNumberLabel, "mClientBuildNumberLabel");
         this.mClientBuildNumberLabel.ForeColor = System.Drawing.Color.Gray;
         this.mClientBuildNumberLabel.Name = "mClientBuildNumberLabel";
         // 
         // mServerNameAndVersionLabel
         // 
         resources.ApplyResources(this.mServerNameAndVersionLabel, "mServerNameAndVersionLabel");
         this.mServerNameAndVersionLabel.Name = "mServerNameAndVersionLabel";
         // 
         // mServerBuildNumberLabel
         // 
         resources.ApplyResources(this.mServerBuildNumberLabel, "mServerBuildNumberLabel");
         this.mServerBuildNumberLabel.ForeColor = System.Drawing.Color.Gray;
         this.mServerBuildNumberLabel.Name = "mServerBuildNumberLabel";
         // 
         // FrmAbout
         // 
         this.AcceptButton = this.mBtnOk;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mBtnOk;
         this.Controls.Add(this.mAboutInfoTableLayout);
         this.Controls.Add(this.mBtnOk);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FrmAbout";
         this.ShowInTaskbar = false;
         this.mAboutInfoTableLayout.ResumeLayout(false);
         this.mAboutInfoTableLayout.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
