namespace VpxClient.PluginManager
{
   partial class FormWebBrowser
   {
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.WebBrowser mWebBrowser;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWebBrowser));
         this.mWebBrowser = new System.Windows.Forms.WebBrowser();
         this.SuspendLayout();
         // 
         // mWebBrowser
         // 
         resources.ApplyResources(this.mWebBrowser, "mWebBrowser");
         this.mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.mWebBrowser.Name = "mWebBrowser";
         // 
         // FormWebBrowser
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mWebBrowser);
         this.Name = "FormWebBrowser";
         this.ResumeLayout(false);
      }
   }
}
