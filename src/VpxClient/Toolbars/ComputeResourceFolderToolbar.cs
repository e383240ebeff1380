/*
 * Provides the toolbar for a host folder, with new folder, new cluster and add standalone host
 * commands. Each click calls the matching UiCommands.Folder method on the current managed object
 * cast to Folder. Each button is registered with the Folder method meta-type for its command.
 * DisableNoPrivilegeButtons derives button states from the Helper folder show-command checks.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClient.Common.Localization;

using EvteTo.VIClient.Plugins2;
using ButtonState = EvteTo.CustomControls.ButtonState;

namespace VpxClient.Toolbars
{
   public class ComputeResourceFolderToolbar : InventoryToolbar
   {
      /// <summary>
      /// These IDs are used both when adding buttons and in the click switch, so one change applies
      /// to both.
      /// </summary>
      public const string ID_NEWFOLDER = "NewFolder";
      public const string ID_NEWCLUSTER = "NewCluster";
      public const string ID_ADDHOST = "AddHost";

      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Initializes a new instance of the ComputeResourceFolderToolbar class.
      /// </summary>
      public ComputeResourceFolderToolbar()
      {
         InitializeComponent();
                  
         // The fifth argument attaches the Folder method meta-type that matches the command; the
         // ClusterToolbar buttons are added without one.
         AddButton(ID_NEWFOLDER, Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.NewFolder"),
            Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.NewFolder"),
            "buttons/new-folder",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateFolder);

         AddButton(ID_NEWCLUSTER, Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.NewCluster"),
            Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.NewCluster"),
            "buttons/new-cluster",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateCluster);

         AddButton(ID_ADDHOST, Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.AddHost"),
            Resource.GetString(
            "Toolbars.ComputeResourceFolderToolbar.AddHost"),
            "buttons/new-host",
            VmomiSupport.MetaTypes.Vmomi.Folder.AddStandaloneHost);
      }

      public override void OnFirstVimContext()
      {
         // Registers this toolbar with the shared component manager before the base class handles
         // the first context.
         VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", (EvteTo.Vim.Ui.Framework.ManagedVimComponent)this, null);
         base.OnFirstVimContext();
      }

      public override String Id
      {
         // Extension point id under which this toolbar is exposed for host folders.
         get { return ExtensionPoints.Toolbars.HostFolder; }
      }

      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);
         // Every command requires the managed object to be a Folder; the cast throws for any other
         // type.
         switch (button.ID)
         {
            case ID_NEWFOLDER:
               Folder.CreateFolder((Vmomi.Folder)this.mManagedObject);
               break;
                               
            case ID_NEWCLUSTER:
               Folder.CreateCluster((Vmomi.Folder)this.mManagedObject);
               break;

            case ID_ADDHOST:
               Folder.AddHost((Vmomi.Folder)this.mManagedObject);
               break;

            default: break;
         }
      }

      public override void DisableNoPrivilegeButtons()
      {
         Vmomi.ManagedEntity instance = (Vmomi.ManagedEntity)this.ManagedObject;
         
         // New Folder
         ButtonEx button = this.GetButton(ID_NEWFOLDER);
         // Every hidden command gets the no-privilege tooltip whatever the reason, unlike
         // ClusterToolbar, which checks the privilege first. New Folder's enabled branch sets the
         // button back to normal; the other enabled branches only clear the tooltip.
         if (!Helper.ShowNewFolderCommandInFolder(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, button);
         }
         else
         {
            button.State = ButtonState.NORMAL;
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }

         // New Cluster
         button = this.GetButton(ID_NEWCLUSTER);
         // A hidden New Cluster command is disabled and gets the tooltip, and its enabled branch
         // only clears the tooltip.
         if (!Helper.ShowNewClusterCommandInFolder(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, button);
         }
         else
         {
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }

         // Add Host
         button = this.GetButton(ID_ADDHOST);         
         // Add Host follows the same pattern as New Cluster, gated by the folder-level add-host
         // check.
         if (!Helper.ShowAddHostCommandInFolder(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, button);
         }
         else
         {
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Components are disposed only on explicit disposal; base disposal always runs.
         if (disposing && components != null)
            components.Dispose();

         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = 
            new System.Resources.ResourceManager(typeof(ComputeResourceFolderToolbar));
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "ComputeResourceFolderToolbar";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      }
      #endregion


   }
}
