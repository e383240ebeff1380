/*
 * Shows a getting-started HTML page for a distributed virtual port group and keeps its Edit
 * command enabled or disabled to match the user's permissions. When a managed object is bound,
 * RefreshManagedObjectRelatedData registers OnDisabledMethodChange with the service's permissions
 * manager and loads the page. Each permissions update recomputes mEditPGEnabled and pushes the
 * disabled-command list to the page's script through SetHTMLCommands.
 * CleanupManagedObjectRelatedData removes the handler and resets the flag, so Edit reads as
 * disabled until the next update. The page's script calls EditDVPortGroup when the user picks
 * Edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;

using Vmomi;
using Vmomi.Dvs;
using VmomiSupport;
using VmomiSupport.Inventory;

using VpxClient.Common;
using VpxClient.Common.Util;

using VpxClient.GettingStarted;

using VpxClientCommon;

using EvteTo.CustomControls;

using EvteTo.Vim.Ui.Framework;

namespace VpxClient.GettingStarted
{
   public class DVPortGroupHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Size of the disabled-command array built in SetHTMLCommands: one slot for each command
      /// this view can disable, so it must grow whenever a command is added.
      /// </summary>
      const int METHOD_NAME_COUNT = 1;

      /// <summary>
      /// HTML method names must match those fields defined in the file gs_whatIcanDo_dvs.ah
      /// </summary>
      private const string HTML_METHOD_NAME_EDIT_PG = "DvPg.Edit";
      /// <summary>
      /// Starts false and stays false until a permissions update arrives, so Edit begins disabled.
      /// </summary>
      private bool mEditPGEnabled;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public DVPortGroupHtmlView()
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
            // Declares DistributedVirtualPortgroup as the object type this view works on.
            spec.AddPropertyId(typeof(DistributedVirtualPortgroup));

            return spec;
         }
      }

      public void EditDVPortGroup()
      {
         // If ManagedObject is not a port group, the cast yields null and the command receives
         // null.
         VpxClient.Common.UiCommands.DVPortGroup.EditDVPortGroup(ManagedObject as DistributedVirtualPortgroup);
      }

      protected override InvokeJavascriptResult SetHTMLCommands()
      {
         // Enabled commands leave their slot null; for example, with Edit disabled the page gets
         // {"DvPg.Edit"}, and with it enabled it gets {null}.
         object[] disabledmethodA = new object[METHOD_NAME_COUNT];
         int index = 0;

         if (!mEditPGEnabled)
         {
            disabledmethodA[index++] = HTML_METHOD_NAME_EDIT_PG;
         }

         // must create a new array (as opposed to changing disabledMethodA's size)
         // otherwise it won't be recognized as an array by the javascript later
         mDisabledMethods = disabledmethodA;
         // The base passes mDisabledMethods to the page's disabledMethodsChange script function.
         // If the view is hidden or the page is not fully loaded, the base only marks the commands
         // stale, and they are sent once the page reports it has loaded or the view is activated.
         return base.SetHTMLCommands();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         DistributedVirtualPortgroup managedObject = ManagedObject as DistributedVirtualPortgroup;
         if (managedObject == null)
         {
            return;
         }
         // The handler is removed again in CleanupManagedObjectRelatedData, using the same object
         // and delegate.
         managedObject.Service.PermissionsManager.AddHandler(managedObject, OnDisabledMethodChange);
         // The page is reloaded here because LoadHtml chooses between the uplink page and the
         // ordinary port-group page from the current object.
         LoadHtml();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         DistributedVirtualPortgroup managedObject = ManagedObject as DistributedVirtualPortgroup;
         if (managedObject == null)
         {
            return;
         }
         managedObject.Service.PermissionsManager.RemoveHandler(managedObject, OnDisabledMethodChange);
         // After this reset, any SetHTMLCommands call made before the next permissions update
         // disables Edit.
         mEditPGEnabled = false;
      }

      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         DistributedVirtualPortgroup managedObject = mManagedObject as DistributedVirtualPortgroup;
         if (managedObject == null)
         {
            return;
         }
         // Edit is enabled only when Reconfigure is not among the disabled methods and the helper
         // allows Edit for this port group; if either check fails, Edit is disabled.
         mEditPGEnabled = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.Reconfigure) &&
                           VpxClient.Common.Util.Helper.ShowEditCommandInDVPortGroup(managedObject));
         SetHTMLCommands();
      }

      protected override void LoadHtml()
      {
         // Uplink port groups get their own page; every other port group gets the generic one.
         if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(ManagedObject as DistributedVirtualPortgroup))
            NavigateTo("Getting_Started\\gs_what_is_dvuplink.html");
         else
            NavigateTo("Getting_Started\\gs_what_is_dv_port_group.html");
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVPortGroupHtmlView));
         this.SuspendLayout();
         // 
         // DVPortGroupHtmlView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "DVPortGroupHtmlView";
         this.ResumeLayout(false);

      }
   }
}
