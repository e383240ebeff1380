/*
 * Shows a solution's page in an embedded WebBrowserProxy inside a ViewData. The page URL is set
 * through Url and loaded by RefreshData. The nested ScriptingObject is handed to the browser as
 * its scripting object, so the page can ask whether the view is visible.
 */
namespace VpxClient.SolutionManager {
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using VpxClientCommon.Util;
   using VpxClientCommon;
   using QuabeVia.Utils;

   public class SolutionCustomView : ViewData {
      Uri mUrl;
      private IContainer components;
      private WebBrowserProxy mWebBrowser;

      /// <summary>
      ///    Creates the view
      /// </summary>
      public SolutionCustomView() {
         InitializeComponent();
         mWebBrowser.ScrollBarsEnabled = true;
         // Page script reaches back to this view only through ScriptingObject.
         mWebBrowser.ObjectForScripting = new ScriptingObject(this);
         // Browser keyboard shortcuts are turned off here; the context menu is turned off in
         // InitializeComponent.
         mWebBrowser.WebBrowserShortcutsEnabled = false;
      }

      /// <summary>
      ///    Set the URL of the information
      /// </summary>
      public Uri Url {
         set {
            VpxDebug.Assert(value != null);
            mUrl = value;
         }
      }

      public void RefreshData() {
         // Navigates only when the browser is not already on mUrl, so repeated refreshes do not
         // reload the page; Url must be set first, because mUrl is dereferenced.
         if (!mUrl.Equals(mWebBrowser.Url)) {
            mWebBrowser.Url = mUrl;
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SolutionCustomView));
         this.mWebBrowser = new WebBrowserProxy();
         this.SuspendLayout();
         // 
         // mWebBrowser
         // 
         resources.ApplyResources(this.mWebBrowser, "mWebBrowser");
         this.mWebBrowser.IsWebBrowserContextMenuEnabled = false;
         this.mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.mWebBrowser.Name = "mWebBrowser";
         // 
         // SolutionCustomView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mWebBrowser);
         this.Name = "SolutionCustomView";
         this.ResumeLayout(false);
      }

      #endregion

      #region Nested type: ScriptingObject

      public class ScriptingObject : WebScriptingObject {
         private SolutionCustomView mOwner;

         public ScriptingObject(SolutionCustomView owner) { mOwner = owner; }

         /// <summary>
         /// Reports the owning control's Visible property to page script.
         /// </summary>
         public bool isVisible() { return mOwner.Visible; }
      }

      #endregion
   }
}
