/*
 * Shows a fixed help page about the storage profiles folder when the first context arrives. It
 * keeps the base class's context spec and frees its designer container on dispose.
 */
namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for the storage profiles folder. It sets no disabled commands.
   /// </summary>
   public class StorageProfilesFolderHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public StorageProfilesFolderHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         LoadHtml();
      }

      protected override void LoadHtml()
      {
         // The path is relative, under Getting_Started, with a backslash separator.
         NavigateTo("Getting_Started\\gs_what_is_storage_profiles_folder.html");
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
