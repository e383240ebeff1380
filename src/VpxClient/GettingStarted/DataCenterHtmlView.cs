/*
 * Drives the Getting Started HTML panel for a datacenter. It picks which page to show from the
 * navigation tree style and the user mode, and turns link clicks in that page into inventory
 * commands. Tree-style, user-mode and visibility events all lead into LoadHtml(TreeStyles), which
 * does nothing while mLockHtmlFromUpdates is set. The add-host link sets that lock for the first
 * host and shows a waiting page, and the task completion handler clears the lock again. In the
 * Networks tree style, permission handlers on the datacenter's network folder call
 * ToggleNetworksBasicTasks, which decides whether the page's create-switch command is disabled.
 */
using System;
using Vmomi;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClientCommon;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.GettingStarted
{
   public class DataCenterHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Page command name that ToggleNetworksBasicTasks puts in mDisabledMethods when creating a
      /// distributed switch is not allowed on the network folder.
      /// </summary>
      private const string HTML_METHOD_NAME_CREATE_DVS = "Vmomi.Folder.CreateDistributedVirtualSwitch";

      /// <summary>
      /// Tree style the page is chosen for. It starts as Physical, is copied from the navigation
      /// view in OnFirstVimContext and is updated by TheNavView_TreeStyleChanged.
      /// </summary>
      private TreeStyles mTreeStyle = TreeStyles.Physical;
      // Hides IView.mLockHtmlFromUpdates. Make SetHtmlCommands not try to load
      // new HTML files (and launch the Add Host wizard again!).
      bool mLockHtmlFromUpdates = false;

      /// <summary>
      /// Network child folder of the datacenter whose permission handlers were registered in
      /// RefreshManagedObjectRelatedData. RemovePermissionHandlers needs this same folder to
      /// unregister them, then clears it.
      /// </summary>
      private Folder mNetworkFolder= null;
      private System.ComponentModel.IContainer components;

      public DataCenterHtmlView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Subscribes to tree-style and user-mode changes before the first load, so later changes
      /// reload the page. If the global navigation view is absent, the Physical default is kept and
      /// no tree-style subscription is made.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();

         if (VpxClient.Common.Globals.TheNavView != null)
         {
            mTreeStyle = VpxClient.Common.Globals.TheNavView.TreeStyle;

            VpxClient.Common.Globals.TheNavView.TreeStyleChanged += new EventHandler(TheNavView_TreeStyleChanged);
         }

         UserModeChangeListeners += new OnUserModeChange(DataCenterHtmlView_UserModeChange);

         LoadHtml(mTreeStyle);
      }

      /// <summary>
      /// Asks the framework for a Datacenter context for this view.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl pSpec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            pSpec.AddPropertyId(typeof(Datacenter));
            return pSpec;
         }
      }

      /// <summary>
      /// Runs the create distributed switch command on the current datacenter; the cast expects
      /// ManagedObject to be a Datacenter.
      /// </summary>
      public void CreateDistributedVirtualSwitch()
      {
         VpxClient.Common.UiCommands.Datacenter.CreateDVS((Datacenter)ManagedObject);
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();

         // Permission handlers are registered only in the Networks tree style and only when the
         // datacenter has a network child folder. One handler reacts to disabled-method updates on
         // that folder, the other to changes of the switch-create privilege on it.
         Datacenter dc = ManagedObject as Datacenter;
         // Only need to process permissions for the dvSwitch links
         // when in the networking treestyle
         if (dc != null && mTreeStyle == TreeStyles.Networks)
         {
            mNetworkFolder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Network>(dc);
            if (mNetworkFolder != null)
            {
               dc.Service.PermissionsManager.AddHandler(mNetworkFolder, new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange));
               dc.Service.PermissionsManager.AddHandler(mNetworkFolder, PrivilegeIds.DVSwitch.Create,
                                                        new NotifyHandler<PrivilegeUpdateArgs>(OnPrivilegeChange));
            }
         }
      }

      /// <summary>
      /// Runs before the base cleanup, because RemovePermissionHandlers reads ManagedObject to
      /// reach the permissions manager.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         RemovePermissionHandlers();

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Handles page clicks by URL host. Each recognized host cancels the navigation, so the
      /// browser stays on the current page, and runs the matching command instead; unrecognized
      /// hosts navigate normally. Legacy tutorial links are checked first and end the method.
      /// </summary>
      protected override void mHtmlView_Navigating(System.Windows.Forms.WebBrowserNavigatingEventArgs e)
      {
         if (LaunchTutorialLegacy(e))
         {
            return;
         }

         if (e.Url.Host.Equals("add_host"))
         {
            e.Cancel = true;

            // The host count is read before AddHost runs. Example: with NumHosts 0, isFirstHost is
            // true, so a returned task switches to the wait page; with 3 hosts the current page
            // stays.
            bool hadSomeHosts = NumHosts > 0;
            bool isFirstHost = !hadSomeHosts;
            Task t = VpxClient.Common.UiCommands.Datacenter.AddHost((Datacenter)ManagedObject);
            // If user canceled, leave the old "add host" page there
            if (t != null && isFirstHost)
            {
               // Locked before the task is watched and the wait page shown. Reloads triggered by
               // tree-style, user-mode or visibility events then cannot replace the wait page or
               // show the add-host page again. AddHostTaskCompletionHandler clears the lock.
               mLockHtmlFromUpdates = true;
               TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(AddHostTaskCompletionHandler));
               NavigateTo("Getting_Started\\gs_add_host_datacenter_wait.html");
            }
         }
         else if (e.Url.Host.Equals("switch"))
         {
            e.Cancel = true;

            // Switches the navigation tree to the hosts and clusters style.
            VpxClient.Common.Globals.TheNavView.TreeStyle = TreeStyles.Physical;
         }
         else if (e.Url.Host.Equals("add_folder"))
         {
            e.Cancel = true;
            VpxClient.Common.UiCommands.Datacenter.CreateFolder((Datacenter)ManagedObject);
         }
         else if (e.Url.Host.Equals("new_cluster"))
         {
            e.Cancel = true;
            VpxClient.Common.UiCommands.Datacenter.CreateCluster((Datacenter)ManagedObject);
         }
         else if (e.Url.Host.Equals("close"))
         {
            e.Cancel = true;
            CloseTab();
         }
         else if (e.Url.Host.Equals("new_vm_scratch"))
         {
            e.Cancel = true;

            VpxClient.Common.UiCommands.VirtualMachine.NewVM(ManagedObject.Service);
         }
         else if (e.Url.Host.Equals("add_datastore"))
         {
            e.Cancel = true;
            VpxClient.Common.UiCommands.Datastore.Add((Datacenter)ManagedObject);
         }
         else if (e.Url.Host.Equals("external_esx"))
         {
            e.Cancel = true;
            // Opens the external page through the dialogs helper instead of navigating this view.
            VpxClientCommon.Util.Dialogs.ShowWebPage("http://www.vendor.example");
         }
      }

      /// <summary>
      /// Base-class entry point. It routes to the overload with the current tree style, so it is
      /// also subject to the update lock.
      /// </summary>
      protected override void LoadHtml()
      {
         LoadHtml(mTreeStyle);
      }

      /// <summary>
      /// Unsubscribes the handlers added in OnFirstVimContext and drops the permission handlers,
      /// only on an explicit dispose of a view not yet disposed. The newly created delegates
      /// compare equal to the subscribed ones because they wrap the same method and target.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }

            if (!IsDisposed)
            {
               UserModeChangeListeners -= new OnUserModeChange(DataCenterHtmlView_UserModeChange);
               if (VpxClient.Common.Globals.TheNavView != null)
               {
                  VpxClient.Common.Globals.TheNavView.TreeStyleChanged -= new EventHandler(TheNavView_TreeStyleChanged);
               }
               RemovePermissionHandlers();
            }
         }
         base.Dispose(disposing);
      }


      /// <summary>
      /// Unregisters with new delegate instances, which match the registered ones by method and
      /// target. Clearing mNetworkFolder afterwards makes the two permission callbacks ignore any
      /// later update.
      /// </summary>
      private void RemovePermissionHandlers()
      {
         Datacenter dc = ManagedObject as Datacenter;
         if (dc != null)
         {
            if (mNetworkFolder != null)
            {
               dc.Service.PermissionsManager.RemoveHandler(mNetworkFolder, new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange));
               dc.Service.PermissionsManager.RemoveHandler(mNetworkFolder, PrivilegeIds.DVSwitch.Create,
                                                        new NotifyHandler<PrivilegeUpdateArgs>(OnPrivilegeChange));
            }
            mNetworkFolder = null;
         }
      }

      /// <summary>
      /// Clears the lock set in the add-host flow before choosing a page. Success shows the
      /// congratulations page; any other final state reloads the page chosen for the current tree
      /// style.
      /// </summary>
      private void AddHostTaskCompletionHandler(TaskMonitor tm)
       {
         Vmomi.TaskInfo taskInfo = tm.TaskInfo;
         mLockHtmlFromUpdates = false;
         if (taskInfo.State_ == TaskInfo.State.success)
         {
            NavigateTo("Getting_Started\\gs_congratulations_host.html");
         }
         else 
         {
            LoadHtml(mTreeStyle);
         }
      }

      /// <summary>
      /// Only the four handled styles choose a page; any other value leaves the current page. While
      /// the lock is set, every call is a no-op.
      /// </summary>
      private void LoadHtml(TreeStyles ts)
       {
         if (!mLockHtmlFromUpdates)
         {
            switch (ts)
            {
               case TreeStyles.Physical: LoadHtmlForHostsAndClusters(); break;
               case TreeStyles.Virtual: LoadHtmlForVMs(); break;
               case TreeStyles.Datastores: LoadHtmlForDatastores(); break;
               case TreeStyles.Networks: LoadHtmlForNetworks(); break;
            }
         }
      }

      /// <summary>
      /// Example: outside new-user mode the datacenter description is always shown. In new-user
      /// mode, 0 hosts lead to the add-host page and 1 or more lead to the VM page.
      /// </summary>
      private void LoadHtmlForHostsAndClusters()
      {
         if (!mNewUserMode)
         {
            NavigateTo("Getting_Started\\gs_what_is_datacenter.html");
         }
         else
         {
            bool hasHosts = NumHosts > 0;
            if (!hasHosts)
            {
               NavigateTo("Getting_Started\\gs_add_host_datacenter.html");
            }
            else
            {
               NavigateTo("Getting_Started\\gs_datacenterview_vm.html");
            }
         }
      }

      /// <summary>
      /// In new-user mode the VM, datastore and network styles all share the inventory redirect
      /// page; otherwise each has its own description page.
      /// </summary>
      private void LoadHtmlForVMs()
      {
         if (mNewUserMode)
         {
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
         }
         else
         {
            NavigateTo("Getting_Started\\gs_what_is_datacenter_vm.html");
         }
      }

      private void LoadHtmlForDatastores()
      {
         if (mNewUserMode)
         {
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
         }
         else
         {
            NavigateTo("Getting_Started\\gs_what_is_datacenter_datastore.html");
         }
      }

      private void LoadHtmlForNetworks()
      {
         if (mNewUserMode)
         {
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
         }
         else
         {
            NavigateTo("Getting_Started\\gs_what_is_datacenter_network.html");
         }
      }

      /// <summary>
      /// Wired up in InitializeComponent. It reloads each time the view becomes visible, so the
      /// page matches the current host count and mode.
      /// </summary>
      private void DataCenterHtmlView_VisibleChanged(object sender, EventArgs e)
      {
         if (Visible)
         {
            LoadHtml(mTreeStyle);
         }
      }

      private void DataCenterHtmlView_UserModeChange()
      {
         LoadHtml(mTreeStyle);
      }

      /// <summary>
      /// Takes the style from the sender, which is cast to the navigation view type; a sender of
      /// any other type makes the cast throw.
      /// </summary>
      private void TheNavView_TreeStyleChanged(object sender, EventArgs e)
      {
         mTreeStyle = ((VpxClientCommon.VimNavView)sender).TreeStyle;
         LoadHtml(mTreeStyle);
      }

      /// <summary>
      /// Ignores updates for any entity other than the tracked network folder. After
      /// RemovePermissionHandlers sets the field to null, every update is ignored.
      /// </summary>
      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         if (e.Entity is Folder && e.Entity == mNetworkFolder)
         {
            ToggleNetworksBasicTasks(e.DisabledMethods);
         }
      }

      /// <summary>
      /// Privilege updates carry no disabled-method set, so null is passed on to the privilege
      /// check.
      /// </summary>
      private void OnPrivilegeChange(PrivilegeUpdateArgs e)
      {
         if (e.Entity is Folder && e.Entity == mNetworkFolder)
         {
            ToggleNetworksBasicTasks(null);
         }
      }

      /// <summary>
      /// Rebuilds mDisabledMethods from scratch on each call. An empty array leaves every command
      /// enabled; one entry disables only the create-switch command. SetHTMLCommands is then called
      /// with the new list in place.
      /// </summary>
      private void ToggleNetworksBasicTasks(QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods)
      {
         var createDVSwitchEnabled = VpxClient.Common.Util.Helper.HasPrivilege(mNetworkFolder, disabledMethods, MetaTypes.Vmomi.Folder.CreateDistributedVirtualSwitch,
                                                                               PrivilegeIds.DVSwitch.Create);

         if (createDVSwitchEnabled)
         {
            mDisabledMethods = new string[] { };
         }
         else
         {
            mDisabledMethods = new string[] { HTML_METHOD_NAME_CREATE_DVS };
         }

         SetHTMLCommands();
      }

      #region Windows Form Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCenterHtmlView));
         this.SuspendLayout();
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "DataCenterHtmlView";
         this.VisibleChanged += new System.EventHandler(this.DataCenterHtmlView_VisibleChanged);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
