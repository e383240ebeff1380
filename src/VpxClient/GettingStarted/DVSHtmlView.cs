/*
 * Shows the getting-started HTML page for a distributed virtual switch and keeps its Add Host,
 * Edit and New Port Group commands in step with the user's permissions.
 * RefreshManagedObjectRelatedData registers OnDisabledMethodChange with the service's permissions
 * manager. Each update recomputes the three enable flags and calls SetHTMLCommands, which packs
 * the names of the disabled commands into an array and hands it to the base class for delivery to
 * the page's script. CleanupManagedObjectRelatedData unregisters the handler and clears all three
 * flags. The public AddHost, EditDVS and NewPG methods are called by the page's script to run the
 * matching UI commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;

using Vmomi;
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
   public class DVSHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Array size for SetHTMLCommands, one slot per command that can be disabled; every slot is
      /// used only when all three commands are disabled.
      /// </summary>
      const int METHOD_NAME_COUNT = 3;

      /// <summary>
      /// HTML method names must match those fields defined in the file gs_whatIcanDo_dvs.ah
      /// </summary>
      private const string HTML_METHOD_NAME_EDIT_DVS = "Vmomi.Dvs.Edit";
      private const string HTML_METHOD_NAME_NEW_PG = "Vmomi.Dvs.NewPg";
      private const string HTML_METHOD_NAME_ADD_HOST = "Vmomi.Dvs.AddHost";
      /// <summary>
      /// The three flags default to false, so every command is disabled until the first permissions
      /// update arrives.
      /// </summary>
      private bool mAddHostEnabled;
      private bool mEditDVSEnabled;
      private bool mNewPGEnabled;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public DVSHtmlView()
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
            spec.AddPropertyId(typeof(DistributedVirtualSwitch));

            return spec;
         }
      }

      //
      // JS Methods
      //
      public void AddHost()
      {
         // Runs the Add Host command for the current switch; a managed object that is not a switch
         // reaches the command as null.
         VpxClient.Common.UiCommands.DistributedVirtualSwitch.AddHost(ManagedObject as DistributedVirtualSwitch);
      }
      public void EditDVS()
      {
         VpxClient.Common.UiCommands.DistributedVirtualSwitch.EditDVS(ManagedObject as DistributedVirtualSwitch);
      }
      public void NewPG()
      {
         VpxClient.Common.UiCommands.DistributedVirtualSwitch.CreateDVPortGroup(ManagedObject as DistributedVirtualSwitch);
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_what_is_vNetworkdistributedswitch.html");
      }

      protected override InvokeJavascriptResult SetHTMLCommands()
      {
         // Names are packed from index 0 in the order Add Host, Edit, New Port Group, leaving any
         // trailing slots null; for example, with only Add Host enabled the array is
         // {"Vmomi.Dvs.Edit", "Vmomi.Dvs.NewPg", null}.
         object[] disabledmethodA = new object[METHOD_NAME_COUNT];
         int index = 0;

         if (!mAddHostEnabled)
         {
            disabledmethodA[index++] = HTML_METHOD_NAME_ADD_HOST;
         }
         if (!mEditDVSEnabled)
         {
            disabledmethodA[index++] = HTML_METHOD_NAME_EDIT_DVS;
         }
         if (!mNewPGEnabled)
         {
            disabledmethodA[index++] = HTML_METHOD_NAME_NEW_PG;
         }

         // A fresh array is assigned on every call, so it replaces the previous list rather than
         // adding to it.
         mDisabledMethods = disabledmethodA;
         return base.SetHTMLCommands();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
          DistributedVirtualSwitch managedObject = ManagedObject as DistributedVirtualSwitch;
          if (managedObject == null)
          {
              return;
          }
          // The handler stays registered until CleanupManagedObjectRelatedData removes it for the
          // same object.
          managedObject.Service.PermissionsManager.AddHandler(managedObject, OnDisabledMethodChange);
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         DistributedVirtualSwitch managedObject = mManagedObject as DistributedVirtualSwitch;
         if (managedObject == null)
         {
            return;
         }
         managedObject.Service.PermissionsManager.RemoveHandler(managedObject, OnDisabledMethodChange);
         // The flags are cleared so that permissions from the previous switch cannot leave
         // commands enabled.
         mNewPGEnabled = false;
         mAddHostEnabled = false;
         mEditDVSEnabled = false;
      }

      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         DistributedVirtualSwitch managedObject = mManagedObject as DistributedVirtualSwitch;
         if (managedObject == null)
         {
            return;
         }
         // New Port Group depends on the AddPortgroups method together with its own helper check.
         mNewPGEnabled = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups) &&
                             VpxClient.Common.Util.Helper.ShowCreateDVPortGroupCommandInDVS(managedObject));
         // Add Host and Edit both depend on Reconfigure, so disabling Reconfigure disables both;
         // their separate helper checks can still disable either one alone.
         mAddHostEnabled = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) &&
                            VpxClient.Common.Util.Helper.ShowAddHostCommandInDVS(managedObject));
         mEditDVSEnabled = (!e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) &&
                            VpxClient.Common.Util.Helper.ShowEditCommandInDVS(managedObject));
         // Pushes the new state immediately; if the page is not ready, the base marks the commands
         // stale and resends them later.
         SetHTMLCommands();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVSHtmlView));
         this.SuspendLayout();
         // 
         // DVSHtmlView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "DVSHtmlView";
         this.ResumeLayout(false);

      }
   }
}
