/*
 * Shows a fixed storage-profile help page when the first context arrives, keeping the base class's
 * context spec and freeing its designer container on dispose.
 */
namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for a single storage profile. It sets no disabled commands.
   /// </summary>
   public class StorageProfileHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public StorageProfileHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Loading waits until the base class has handled the first context.
         LoadHtml();
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_storage_profile.html");
      }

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
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
