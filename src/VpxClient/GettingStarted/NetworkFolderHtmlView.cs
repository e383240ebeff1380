/*
 * Shows a fixed help page about network folders once the view gets its first context. It asks that
 * context for a folder object, and it frees its designer container when it is disposed.
 */
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for a network folder. It sets no disabled commands.
   /// </summary>
   public class NetworkFolderHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public NetworkFolderHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // The page loads only after the base class has handled the first context, never in the
         // constructor.
         LoadHtml();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            // The spec names only the folder type and gives no property name.
            spec.AddPropertyId(typeof(Vmomi.Folder));
            return spec;
         }
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_folder_network.html");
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
