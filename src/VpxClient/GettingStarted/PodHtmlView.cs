using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for a storage pod (the Getting Started tab of StoragePodPropView). It sets no
   /// disabled commands. The page set is not shipped; its name follows that of the other pages.
   /// </summary>
   public class PodHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public PodHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         LoadHtml();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.StoragePod));
            return spec;
         }
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_storagepod.html");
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
