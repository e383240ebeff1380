/*
 * Builds the toolbar shown for a datacenter, with buttons for a new folder, a new cluster, adding
 * a host and a new distributed switch. A new storage pod button is added only when the StorageDrs
 * release feature is on. When a datacenter is set, SetObject looks up its inventory node and
 * caches the datacenter's four root folders (host, VM, datastore and network). Button clicks pass
 * the fitting cached folder to a static Folder command. RefreshToolbar sets the folder icon and
 * the button states from the navigation tree style and per-child-type permission checks. It runs
 * on every tree style change and at the start of DisableNoPrivilegeButtons, which then deactivates
 * buttons whose helper checks fail. A no-privilege tooltip is added only when the specific
 * privilege is missing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Security.Permissions;
using VmomiSupport;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Toolbars;
using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;
using Util = VpxClient.Common.Util;
using UiCommands = VpxClient.Common.UiCommands;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Toolbars
{
   public class DatacenterToolbar : InventoryToolbar
   {
      #region Button Ids
      /// <summary>
      /// These IDs are public, unlike the DVS toolbar's, so code outside this class can refer to
      /// them.
      /// </summary>
      public const string ID_NEWFOLDER = "NewFolder";
      public const string ID_NEWCLUSTER = "NewCluster";
      public const string ID_ADDHOST = "AddHost";
      public const string ID_NEWDVS = "NewDVS";
      public const string ID_NEWSTORAGEPOD = "NewStoragePod";

      #endregion

      private System.ComponentModel.Container components = null;
      
      /// <summary>
      /// The four root folders are cached by SetObject so that click handlers can pass a folder
      /// without another inventory lookup; each stays null until a datacenter node supplies it.
      /// </summary>
      Vmomi.Folder mRootHostFolder; //Cache root host folder
      Vmomi.Folder mRootVmFolder;
      Vmomi.Folder mRootDatastoreFolder;
      Vmomi.Folder mRootNetworkFolder;

      private EvteTo.CustomControls.ButtonEx mButtonNewFolder;
      private EvteTo.CustomControls.ButtonEx mButtonAddHost;
      private EvteTo.CustomControls.ButtonEx mButtonNewCluster;
      private EvteTo.CustomControls.ButtonEx mButtonNewDVS;
      private EvteTo.CustomControls.ButtonEx mButtonNewStoragePod;


      #region Constructor, Destructor
      /// <summary>
      /// The order of buttons added here is the order they appear in, with the storage pod button
      /// last and only when the feature flag is set.
      /// </summary>
      public DatacenterToolbar()
      {
         InitializeComponent();

         mButtonNewFolder = base.AddButton(
            ID_NEWFOLDER,
            Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"),
            Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"),
            "buttons/new-folder" );

         mButtonNewCluster = base.AddButton(
            ID_NEWCLUSTER,
            Resource.GetString("Toolbars.DatacenterToolbar.NewCluster"),
            Resource.GetString("Toolbars.DatacenterToolbar.NewCluster"),
            "buttons/new-cluster" );

         mButtonAddHost = base.AddButton(
            ID_ADDHOST,
            Resource.GetString("Toolbars.DatacenterToolbar.AddHost"),
            Resource.GetString("Toolbars.DatacenterToolbar.AddHost"),
            "buttons/new-host" );

         mButtonNewDVS = base.AddButton(
            ID_NEWDVS,
            Resource.GetString("Toolbars.DatacenterToolbar.NewDVS"),
            Resource.GetString("Toolbars.DatacenterToolbar.NewDVS"),
            "buttons/dvs-add" );

         // When StorageDrs is off, mButtonNewStoragePod stays null, which is why RefreshToolbar
         // checks the same flag before touching it.
         if (ReleaseFeatures.StorageDrs)
         {
            mButtonNewStoragePod = base.AddButton(
               ID_NEWSTORAGEPOD,
               Resource.GetString("Toolbars.DatacenterToolbar.NewStoragePod"),
               Resource.GetString("Toolbars.DatacenterToolbar.NewStoragePod"), "buttons/new-storagepod");
         }

         // Subscribes to the global navigation view so the folder icon and button states follow
         // tree style changes; Dispose removes this handler.
         Globals.TheNavView.TreeStyleChanged += new EventHandler(OnNavViewTreeStyleChange);
      }

      #endregion

      #region VimComponent Methods
      public override void OnFirstVimContext()
      {
         VimComponentManagerImpl.Instance.AddComponent( "", this, null );
         base.OnFirstVimContext();
      }

      public override string Id
      {
         get
         {
            return ExtensionPoints.Toolbars.Datacenter;
         }
      }

      #endregion
      
      #region Methods

      /// <summary>
      /// Returning early on the same object skips a repeated node lookup. A null object is still
      /// passed to the base class first, so the toolbar clears its object before stopping.
      /// </summary>
      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         if (obj == this.ManagedObject) return;
         base.SetObject(obj);

         if (obj == null) return;

         // The node is hard-cast to DatacenterNode, so a node of another type throws here; a null
         // node simply leaves the cached folders unchanged.
         VmomiSupport.DatacenterNode dcNode =
            (VmomiSupport.DatacenterNode)obj.Service.Inventory.GetNode(obj);
         if (dcNode == null) return;

         // Each root folder node is cast to InventoryTreeNode only to read the Vmomi.Folder it
         // wraps.
         if (dcNode.RootComputeResourceFolder != null)
         {
            mRootHostFolder =
            (Vmomi.Folder)((InventoryTreeNode)dcNode.RootComputeResourceFolder).ManagedObject;
         }

         if (dcNode.RootVirtualMachineFolder != null)
         {
            mRootVmFolder =
            (Vmomi.Folder)((InventoryTreeNode)dcNode.RootVirtualMachineFolder).ManagedObject;
         }

         if (dcNode.RootDatastoreFolder != null)
         {
            mRootDatastoreFolder =
            (Vmomi.Folder)((InventoryTreeNode)dcNode.RootDatastoreFolder).ManagedObject;
         }

         if (dcNode.RootNetworkFolder != null)
         {
            mRootNetworkFolder =
            (Vmomi.Folder)((InventoryTreeNode)dcNode.RootNetworkFolder).ManagedObject;
         }
      }

      #endregion

      #region Events
      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);
         switch (button.ID)
         {
            // The target folder depends on the current tree style: Physical uses the host folder,
            // Networks the network folder, Datastores the datastore folder, and any other style,
            // for example Virtual, falls back to the VM folder.
            case ID_NEWFOLDER:
               if (Globals.TheNavView.TreeStyle == TreeStyles.Physical)
               {
                  Folder.CreateFolder(mRootHostFolder);
               }
               else if (Globals.TheNavView.TreeStyle == TreeStyles.Networks)
               {
                  Folder.CreateFolder(mRootNetworkFolder);
               }
               else if (Globals.TheNavView.TreeStyle == TreeStyles.Datastores)
               {
                  Folder.CreateFolder(mRootDatastoreFolder);
               }
               else
               {
                  Folder.CreateFolder(mRootVmFolder);
               }
               break;

            // Clusters and standalone hosts both go under the root host folder, distributed
            // switches under the network folder and storage pods under the datastore folder.
            case ID_NEWCLUSTER:
               Folder.CreateCluster(mRootHostFolder);
               break;

            case ID_ADDHOST:
               Folder.AddHost(mRootHostFolder);
               break;

            case ID_NEWDVS:
               Folder.CreateDVS(mRootNetworkFolder);
               break;

            case ID_NEWSTORAGEPOD:
               Folder.CreateStoragePod(mRootDatastoreFolder);
               break;
         }
      }

      /// <summary>
      /// Recomputes the folder icon and the states of the add-host, cluster, folder, DVS and, when
      /// enabled, storage pod buttons; with no managed object it does nothing.
      /// </summary>
      private void RefreshToolbar()
      {
         if (mManagedObject == null)
            return;

         Bitmap migrateImage;

         // The Virtual tree style shows the VM-folder icon, and every other style shows the plain
         // folder icon.
         if (Globals.TheNavView.TreeStyle == TreeStyles.Virtual)
         {
            migrateImage = new Bitmap(Resource.GetImage("buttons/new-vm-folder"));
         }
         else
         {
            migrateImage = new Bitmap(Resource.GetImage("buttons/new-folder"));
         }

         mButtonNewFolder.BackgroundImageEx = migrateImage;

         // Host, cluster and folder buttons are each set Active or Inactive by asking whether the
         // datacenter permits a new child of that type; the managed object is hard-cast to
         // Vmomi.Datacenter.
         if (UiCommands.Datacenter.IsNewOfChildTypePermitted(
            (Vmomi.Datacenter)mManagedObject, typeof(Vmomi.HostSystem)))
         {
            mButtonAddHost.State = ButtonState.Active;
         }
         else
         {
            mButtonAddHost.State = ButtonState.Inactive;
         }
         if (UiCommands.Datacenter.IsNewOfChildTypePermitted(
            (Vmomi.Datacenter)mManagedObject, typeof(Vmomi.ClusterComputeResource)))
         {
            mButtonNewCluster.State = ButtonState.Active;
         }
         else
         {
            mButtonNewCluster.State = ButtonState.Inactive;
         }

         if (UiCommands.Datacenter.IsNewOfChildTypePermitted(
            (Vmomi.Datacenter)mManagedObject, typeof(Vmomi.Folder)))
         {
            mButtonNewFolder.State = ButtonState.Active;
         }
         else
         {
            mButtonNewFolder.State = ButtonState.Inactive;
         }

         if (Util.Helper.ShowCreateDVSCommandInDatacenter((Vmomi.ManagedEntity)this.ManagedObject))
         {
            mButtonNewDVS.State = ButtonState.Active;
         }
         else
         {
            mButtonNewDVS.State = ButtonState.Inactive;
         }

         // This guard matches the constructor, so the storage pod button is only touched when it
         // exists.
         if (ReleaseFeatures.StorageDrs)
         {
            if (Util.Helper.ShowNewStoragePodCommandInDatacenter((Vmomi.ManagedEntity)this.ManagedObject))
            {
               mButtonNewStoragePod.State = ButtonState.Active;
            }
            else
            {
               mButtonNewStoragePod.State = ButtonState.Inactive;
            }
         }
      }

      /// <summary>
      /// RefreshToolbar runs first and sets each state, and the checks below can only turn a button
      /// Inactive or change its tooltip. For example, if refresh makes Add Host Active but
      /// ShowAddHostCommandInDatacenter returns false, the button becomes Inactive. It gets the
      /// no-privilege tooltip only if CheckPrivilegeOnEntity for AddStandaloneHost also fails. The
      /// storage pod button is not rechecked here.
      /// </summary>
      public override void DisableNoPrivilegeButtons()
      {
         RefreshToolbar();
         Vmomi.ManagedEntity mEntity = (Vmomi.ManagedEntity) this.ManagedObject;
         ButtonEx buttonEx = GetButton(ID_NEWFOLDER);
         if (!Util.Helper.ShowNewFolderCommandInDatacenter(this.ManagedObject))
         {
            buttonEx.State = ButtonState.Inactive;
            if (!Util.Helper.CheckPrivilegeOnEntity(mEntity, PrivilegeIds.Folder.Create))
               Util.Helper.SetNoPrivilegeTooltip(this, buttonEx); 
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_NEWCLUSTER);
         if (!Util.Helper.ShowNewClusterCommandInFolder(this.ManagedObject))
         {
            buttonEx.State = ButtonState.Inactive;
            // The cluster privilege is tested through HasPrivilege with two null arguments, unlike
            // the other buttons, which use CheckPrivilegeOnEntity.
            if (!Util.Helper.HasPrivilege(mEntity, null, null, PrivilegeIds.Host.Inventory.CreateCluster))
               Util.Helper.SetNoPrivilegeTooltip(this, buttonEx); 
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_ADDHOST);
         if (!Util.Helper.ShowAddHostCommandInDatacenter(this.ManagedObject))
         {
            buttonEx.State = ButtonState.Inactive;
            if (!Util.Helper.CheckPrivilegeOnEntity(mEntity, PrivilegeIds.Host.Inventory.AddStandaloneHost))
               Util.Helper.SetNoPrivilegeTooltip(this, buttonEx); 
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_NEWDVS);
         if (!Util.Helper.ShowCreateDVSCommandInDatacenter(mEntity))
         {
            buttonEx.State = ButtonState.Inactive;
            if (!Util.Helper.CheckPrivilegeOnEntity(mEntity, PrivilegeIds.DVSwitch.Create))
               Util.Helper.SetNoPrivilegeTooltip(this, buttonEx); 
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
      }
      #endregion


      #region Clean Up
      /// <summary>
      /// Unsubscribing with a freshly created delegate works because delegates with the same target
      /// and method compare equal. This stops the global navigation view from keeping this toolbar
      /// alive.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
            Globals.TheNavView.TreeStyleChanged -= new EventHandler(OnNavViewTreeStyleChange);
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion

      /// <summary>
      /// Event OnNavViewTreeStyleChange. 
      /// </summary>
      /// <param name="sender">Sender for the event.</param>
      /// <param name="e">The argument</param>
      private void OnNavViewTreeStyleChange(Object sender, EventArgs e)
      {
         // Keeps the folder icon and button states in step with the navigation tree style.
         RefreshToolbar();
      }
   }
}
