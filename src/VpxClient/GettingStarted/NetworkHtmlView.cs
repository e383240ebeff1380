/*
 * Shows a fixed help page about networks once the view gets its first context. It asks that
 * context for a network object, and it frees its designer container when it is disposed.
 */
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for a single network. It sets no disabled commands.
   /// </summary>
   public class NetworkHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public NetworkHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Loading waits until the base class has handled the first context.
         LoadHtml();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.Network));
            return spec;
         }
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_network.html");
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // The base class is disposed last, after the container, whether or not disposing is set.
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
