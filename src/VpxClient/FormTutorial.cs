/*
 * Shows a fixed-size dialog whose HTML view loads the embedded tutorial index page as soon as the
 * form is constructed. NavigateTo moves the view to another page, and OpenAtPage does the same and
 * then shows the form. Every navigation first passes through mHtmlView_Navigating, which cancels
 * requests for one external host and opens that site through Dialogs.ShowWebPage instead of inside
 * the view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using System.Drawing;
using QuabeVia;
using VmomiSupport;


namespace VpxClient
{
   public class FormTutorial : System.Windows.Forms.Form
   {

      private const Int32 HTML_WIDTH = 970;
      private const Int32 HTML_HEIGHT = 700;

      private IContainer components;
      private EvteTo.CustomControls.HtmlView mHtmlView;
      private String mCurrentDirectory = string.Empty;

      // ---------------------------------------------------------------------
      public FormTutorial()
      {
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Applied after the designer resources and the dialog display params, so this 970 by 700
         // client area overrides any size they set.
         ClientSize = new System.Drawing.Size(HTML_WIDTH, HTML_HEIGHT);

         // The handler is attached before the first navigation, so the initial index page also
         // goes through the host check.
         mHtmlView.Navigating += mHtmlView_Navigating;
         mHtmlView.NavigateToURL(Resource.GetEmbeddedHtmlResourceUrl(@"Tutorial\index.html"));
      }

      // ---------------------------------------------------------------------
      public void NavigateTo(String page)
      {
         mHtmlView.NavigateToURL(page);
      }

      // ---------------------------------------------------------------------
      public void OpenAtPage(String page)
      {
         NavigateTo(page);
         Show();
      }

      // ---------------------------------------------------------------------
      private void mHtmlView_Navigating( WebBrowserNavigatingEventArgs e )
      {
         // Only an exact host match is redirected; any other host, including a subdomain, loads
         // inside the embedded view.
         if(e.Url.Host.Equals("www.vendor.example"))
         {
            Dialogs.ShowWebPage("http://www.vendor.example");
            // Cancelling keeps the embedded view on its current page while the site opens through
            // Dialogs instead.
            e.Cancel = true;
         }
      }

      #region Windows Form Code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTutorial));
         this.mHtmlView = new EvteTo.CustomControls.HtmlView();
         this.SuspendLayout();
         // 
         // mHtmlView
         // 
         resources.ApplyResources(this.mHtmlView, "mHtmlView");
         this.mHtmlView.DocumentText = "";
         this.mHtmlView.Name = "mHtmlView";
         this.mHtmlView.ScriptingObject = null;
         this.mHtmlView.ScrollBarsEnabled = false;
         // 
         // FormTutorial
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CausesValidation = false;
         this.Controls.Add(this.mHtmlView);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "FormTutorial";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

   }
}
