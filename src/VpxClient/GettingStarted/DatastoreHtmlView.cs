/*
 * Shows the getting-started HTML page for a datastore and offers a Browse command that opens the
 * datastore browser. Each time a managed object is bound, RefreshManagedObjectRelatedData checks
 * the Datastore.Browse privilege on it and stores the resulting disabled-command list in
 * mDisabledMethods. It then asks the base class to send that list to the page's script. Because
 * the list stays in mDisabledMethods, the base class's own SetHTMLCommands can resend it once the
 * page finishes loading.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;

using VpxClient;
using VpxClient.GettingStarted;

using VpxClientCommon;
using VpxClientCommon.DatastoreBrowserClient;

using Vmomi;
using VmomiSupport;
using VmomiSupport.Inventory;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using EvteTo.CustomControls;
using VpxClientGraphics;

using EvteTo.Vim.Ui.Framework;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.GettingStarted
{
   public class DatastoreHtmlView : HtmlViewBase
   {
      #region Constants

      /// <summary>
      /// HTML method names must match those fields defined in the file gs_what_I_can_do_datastore.js
      /// </summary>
      private const string HTML_METHOD_NAME_BROWSE_DS = "Datastore.Browse";

      #endregion

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public DatastoreHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         LoadHtml();
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // Requests Datastore objects as this view's context.
            spec.AddPropertyId( typeof( Vmomi.Datastore ) );

            return spec;
         }
      }

      public void Browse()
      {
         // The debug assertion flags any object that is not a Datastore, while the if below simply
         // does nothing for such objects.
         VpxDebug.Assert(mManagedObject is Datastore);
         if (mManagedObject is Datastore)
         {
            // Opens the browser on the object's service, cast to VcService, with callbacks for
            // registering a VM and for exporting and importing media, plus the shared browser
            // clipboard instance.
            DatastoreBrowserUserInterface.Explore(mManagedObject.Service as VmomiSupport.VcService,
                                          mManagedObject as Datastore,
                                          VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.RegisterVMCallback,
                                          VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.ExportMediaCallback,
                                          VpxClient.DatastoreBrowserUtils.DatastoreCallbacks.ImportMediaCallback,
                                          DatastoreBrowserClipboard.Instance);
         }
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_datastore.html");
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // Without an object there is nothing to check, so the previous list is kept and the base
         // refresh is skipped.
         if ( mManagedObject == null )
         {
            return;
         }
         bool browseEnabled =  VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity( mManagedObject as ManagedEntity,
                                                        PrivilegeIds.Datastore.Browse);
          if (!browseEnabled )
        {
             // Lacking the privilege disables only the Browse command.
             mDisabledMethods = new string[] { HTML_METHOD_NAME_BROWSE_DS};
        }
         else
         {
             // An empty array rather than null, so the base still sends it and the page re-enables
             // Browse; with null, the base would send nothing.
             mDisabledMethods = new string[0];
         }
         // If the view is hidden or the page is not loaded yet, this only marks the commands
         // stale; the stored list is sent later from the page-load callbacks.
         SetHTMLCommands();
         // The base refresh runs afterwards and registers the shared inventory topology listener
         // if one is not already attached.
         base.RefreshManagedObjectRelatedData();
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
