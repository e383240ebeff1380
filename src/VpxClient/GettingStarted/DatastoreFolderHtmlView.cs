using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;

using Vmomi;
using VmomiSupport;
using VmomiSupport.Inventory;

using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

using VpxClient.GettingStarted;

using VpxClientCommon;

using EvteTo.CustomControls;

using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Help page for a datastore folder. It sets no disabled commands, so mDisabledMethods stays
   /// null and nothing is sent.
   /// </summary>
   public class DatastoreFolderHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public DatastoreFolderHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Loaded only after base has set ScriptingObject, so the page's handshake calls reach
         // this view.
         LoadHtml();
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Folder));

            return spec;
         }
      }

      public void AddDatastore()
      {
         // Called from the page script. A managed object that is not a Folder is passed as null.
         VpxClient.Common.UiCommands.Datastore.Add(ManagedObject as Folder);
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_folder_datastore.html");
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }

   }
}
