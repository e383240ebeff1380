/*
 * Shows the getting-started HTML page for a virtual-machine folder and turns its link clicks into
 * commands. The page loads after the first VIM context. Tutorial links go to the base class. Links
 * whose host is "close", "new_folder" or "new_vm_scratch" are cancelled and run as closing the
 * tab, creating a folder or starting a new VM in this folder.
 */
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using System.Diagnostics.CodeAnalysis;
using VpxClient.Common;
using VimCmd = VpxClient.Common.UiCommands;
using System.Windows.Forms;
using System.ComponentModel;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// HTML View for VM Folder in Getting Started page
   /// </summary>
   public class VMFolderHtmlView : HtmlViewBase
   {
      private System.ComponentModel.IContainer components = null;

      public VMFolderHtmlView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Performs initialization when the first VimContext is received.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // The page is loaded once the base has handled the first context, rather than in the
         // constructor.
         LoadHtml();
      }

      /// <summary>
      /// Vim Context Spec (see C# Client Extensibility Addendum)
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId( typeof( Vmomi.Folder ) );
            return spec;
         }
      }

      protected override void mHtmlView_Navigating( WebBrowserNavigatingEventArgs e )
      {
         // check for local tutorials
         if ( LaunchTutorialLegacy( e ) )
         {
            return;
         }

         // The command is the URL host. Cancelling keeps the page in place, and any other host
         // navigates normally.
         if ( e.Url.Host.Equals( "close" ) )
         {
            e.Cancel = true;
            CloseTab();
         }
         else if ( e.Url.Host.Equals( "new_folder" ) )
         {
            e.Cancel = true;
            VimCmd.Folder.CreateFolder( this.ManagedObject as Vmomi.Folder );
         }
         else if ( e.Url.Host.Equals( "new_vm_scratch" ) )
         {
            e.Cancel = true;
            // This direct cast throws if the object is not a ManagedEntity, unlike the as casts in
            // the folder case.
            VimCmd.VirtualMachine.NewVM( (Vmomi.ManagedEntity)this.ManagedObject );
         }
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_folder_vm.html");
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      [SuppressMessage( "Microsoft.Design", "CA1066:ImplementIEquatableCorrectly" )]
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
