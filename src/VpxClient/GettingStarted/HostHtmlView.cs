/*
 * Drives the Getting Started HTML panel for a host, or for a compute resource that stands in for
 * its host. A property filter on the host feeds OnUpdates, and permission updates feed
 * OnDisabledMethodChange. Both set status flags and call SetHTMLCommands, which turns the flags
 * into the list of page commands to disable. LoadHtml chooses the page from single-host inventory,
 * user mode and the lock held while the new-VM task runs. Page commands create or import a VM,
 * reopen the client at the management server address and change the admin password, the last
 * through an asynchronous user lookup that ends in OnRetrieveUsers.
 */
using System;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;

using VpxClientCommon;
using VpxClientCommon.Util;

using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

using Vmomi;
using Vmomi.Event;
using static Vmomi.Core.PropertyCollector;

using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.GettingStarted
{
   public class HostHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Command names placed in mDisabledMethods by SetHTMLCommands.
      /// </summary>
      private const string HTML_METHOD_NAME_CREATE_VM = "Vmomi.Folder.CreateVm";
      private const string HTML_METHOD_NAME_DOWNLOAD_VM = "DownloadVM";
      private const string HTML_METHOD_NAME_DOWNLOAD_VC = "DownloadVC";
      private const string HTML_METHOD_NAME_SWITCH = "SwitchToVC";
      private const string HTML_METHOD_NAME_ADMIN = "Vmomi.Host.LocalAccountManager.UpdateUser";
      private const string HTML_METHOD_NAME_LEARNMORE = "LearnMore";

      /// <summary>
      /// Sizes the array in SetHTMLCommands: 2 for VM creation, 1 admin, 1 switch and 2 download
      /// entries make 6 when every condition holds.
      /// </summary>
      const int METHOD_NAME_COUNT = 6;

      // Hides IView.mLockHtmlFromUpdates. Set to true while the user has
      // the "Add VM" wizard open. Make SetHtmlCommands not try to load new HTML
      // files (and launch the New VM wizard again!).
      private bool mLockHtmlFromUpdates = false;

      /// <summary>
      /// Management server address reported by the host. Only OnUpdates sets it, and the property
      /// is watched only in a single-host inventory.
      /// </summary>
      private string mServerIP = null;
      /// <summary>
      /// Password chosen in ChangePassword, held until OnRetrieveUsers sends it with the account
      /// update.
      /// </summary>
      private string mNewPassword = null;
      /// <summary>
      /// Set when the VM congratulations page is shown, so the next time the view becomes visible
      /// the normal page is loaded again.
      /// </summary>
      private bool mCongratsPageShowing = false;
      /// <summary>
      /// Host state taken from the property filter and from permissions; any of these five flags
      /// set to true makes CanCreateVM false.
      /// </summary>
      private bool mMaintenanceMode = false;
      private bool mNotPoweredOn = false;
      private bool mNotConnected = false;
      private bool mChangingMaintenanceMode = false;
      private bool mNoCreateVMPriv = false;
      /// <summary>
      /// True when the host reports the admin-password config issue and the user may update local
      /// users; while false, the admin command is disabled.
      /// </summary>
      private bool mMustChangePassword = false;
      /// <summary>
      /// Once an address update arrives, exactly one of mDownloadVC and mSwitchToVC is true: an
      /// address enables the switch command, no address enables the download and learn-more
      /// commands. Both start false, so all three stay disabled until such an update.
      /// </summary>
      private bool mDownloadVC = false;
      private bool mSwitchToVC = false;

      /// <summary>
      /// True only when all five blocking flags are clear; false disables both the create and
      /// download VM commands.
      /// </summary>
      private bool CanCreateVM 
      {
         get
         {
            return !mMaintenanceMode &&
                   !mNotPoweredOn &&
                   !mNotConnected &&
                   !mChangingMaintenanceMode &&
                   !mNoCreateVMPriv;
         }
      }

      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Guards the one-time user-mode unsubscription in Dispose, which can be reached from both
      /// Dispose and the finalizer.
      /// </summary>
      private bool mDisposed = false;

      ///<summary>
      /// Constructs the HostHtmlView
      ///</summary>
      public HostHtmlView() : base()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      #region Public Methods
      /// <summary>
      /// Only inventories with more than a single host listen for user-mode changes, because
      /// LoadHtml shows the same page for a single host regardless of mode.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         if (!mVimContext.Service.Inventory.IsSingleHost)
         {
            UserModeChangeListeners += new OnUserModeChange(HostHtmlView_UserModeChange);
         }

         LoadHtml();
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl pSpec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            pSpec.AddPropertyId(typeof(HostSystem));
            return pSpec;
         }
      }

      /// <summary>
      /// Objects other than hosts and compute resources trigger an assertion and return without
      /// calling the base. A null object passes through.
      /// </summary>
      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         if ((obj != null) 
             && !(obj is HostSystem)  
             && !(obj is ComputeResource))
         {
             VpxDebug.Assert(false, string.Format("MO is not of type HostSystem, entity is {0} (Bug # 312974).", obj.ToString()));  
             return;
         }
         
         base.SetObject(obj);
      }

      /// <summary>
      /// The wait page and completion handler are used only in new-user mode outside single-host
      /// inventories, and only when the wizard returned a task. A null task leaves the current
      /// page.
      /// </summary>
      public void CreateVM()
      {
         Vmomi.Task t = VpxClient.Common.UiCommands.VirtualMachine.NewVM((ManagedEntity)ManagedObject);
         // If user canceled, leave the old "create vm" page (this one) there

         // If this is a host scoped inventory, don't switch to the congrats_vm.html page.

         if ( t != null && mNewUserMode && !mVimContext.Service.Inventory.IsSingleHost)
         {
            // Locked before the task is watched, so reloads during the task cannot replace the
            // wait page or reopen the wizard; NewVMTaskCompletionHandler clears the lock.
            mLockHtmlFromUpdates = true;
            TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(NewVMTaskCompletionHandler));
            NavigateTo("Getting_Started\\gs_create_vm_wait.html");
         }
      }

      public void ImportVM()
      {
         VpxClient.Common.UiCommands.VirtualMachine.DeployOvfTemplate(null, true, mVimContext.Service);
      }

      /// <summary>
      /// Expects a single-host inventory, where mServerIP is watched. The localized message is
      /// formatted with the address only when one is known. No is the default button, and Yes
      /// reopens the client with mServerIP.
      /// </summary>
      public void SwitchToVC()
      {
         VpxDebug.Assert(mVimContext.Service.Inventory.IsSingleHost, "Not single host!");
         string msg = Common.Localization.Resource.GetString("HostHtmlView.Html.ReconnectMessage");
         if (!string.IsNullOrEmpty(mServerIP))
         {
            msg = string.Format(msg, mServerIP);
         }
         if (VpxClientCommon.Util.DialogBox.ShowDialog(MessageBoxIcon.Question, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2,
                                                    msg,
                                                    Common.Localization.Resource.GetString("HostHtmlView.Html.ReconnectCaption")) == DialogResult.Yes)
         {
            Common.Globals.TheApp.CloseWithNewURL(mServerIP);
         }
      }

      /// <summary>
      /// Applying the password is asynchronous: the user directory lookup calls back into
      /// OnRetrieveUsers, which finds the account and sends the update.
      /// </summary>
      public void ChangePassword()
      {
         using (Host.UsersGroups.ChangePassword cp = new Host.UsersGroups.ChangePassword())
         {
            if (cp.ShowDialog() == DialogResult.OK)
            {
               mNewPassword = cp.Password;

               MethodInvocationReturnHandler fn = new MethodInvocationReturnHandler(OnRetrieveUsers);
               UserDirectory userDir = mVimContext.Service.ServiceInstanceContent.UserDirectory;
               userDir.RetrieveUserGroups(null, string.Empty, null, null, false, true, false, fn);
            }
         }
      }
      #endregion Public Methods


      #region Protected Methods

      /// <summary>
      /// The permission handler is registered first. A failure while building the property filter
      /// is only traced, so the view still loads without host state updates.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         mVimContext.Service.PermissionsManager.AddHandler(ManagedObject as ManagedEntity, new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange));

         try
         {
            CreateFilterForHost();
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // With no object set, nothing is unregistered or reset.
         if (ManagedObject == null)
             return;

         mVimContext.Service.PermissionsManager.RemoveHandler(ManagedObject as ManagedEntity, new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange));

         // Clear state explicitly so that newer HTML isn't affected from callbacks from the old.
         mServerIP = null;
         mNewPassword = null;
         mLockHtmlFromUpdates = false;
         mMaintenanceMode = false;
         mNotPoweredOn = false;
         mNotConnected = false;
         mMustChangePassword = false;
         mDownloadVC = false;
         mSwitchToVC = false;
         mChangingMaintenanceMode = false;
         mNoCreateVMPriv = false;
         mCongratsPageShowing = false;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Walks every change of every object in every filter update, and each watched property path
      /// updates one flag. SetHTMLCommands runs once at the end, only if at least one watched
      /// property was seen, including after an exception partway through.
      /// </summary>
      protected override void OnUpdates(FilterUpdateArray fUpdates)
      {
         bool bUpdated = false;

         try
         {
            foreach (FilterUpdate fu in fUpdates)
            {
               foreach (ObjectUpdate ou in fu.ObjectSet)
               {
                  foreach (Change c in ou.ChangeSet)
                  {
                     if (c.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigIssue)
                     {
                        // The change value is cast to an event array;
                        // ContainsAdminPasswordConfigIssue also checks the user's privilege.
                        mMustChangePassword = ContainsAdminPasswordConfigIssue((EventArray)c.Val);
                        bUpdated = true;
                     }
                     else if (c.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.ManagementServerIp)
                     {
                        mServerIP = (string)c.Val;
                        mSwitchToVC = !string.IsNullOrEmpty(mServerIP);
                        mDownloadVC = !mSwitchToVC; // It's one or the other
                        bUpdated = true;
                     }
                     else if (c.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode)
                     {
                        mMaintenanceMode = (Boolean)c.Val;
                        bUpdated = true;
                     }
                     else if (c.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState)
                     {
                        // Any state other than poweredOn counts as not powered on. Likewise,
                        // below, any state other than connected counts as not connected.
                        mNotPoweredOn = (HostSystem.PowerState.poweredOn != (HostSystem.PowerState)c.Val);
                        bUpdated = true;
                     } 
                     else if (c.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
                     {
                        mNotConnected = (HostSystem.ConnectionState.connected != (HostSystem.ConnectionState)c.Val);
                        bUpdated = true;
                     } 
                  }
               }
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }

         if (bUpdated)
         {
            SetHTMLCommands();
         }
      }

      /// <summary>
      /// Builds the disabled list fresh from the flags. Example: with several hosts and all
      /// CanCreateVM flags clear, neither config issues nor the server address are watched, so
      /// ADMIN, SWITCH, LEARNMORE and DOWNLOAD_VC are disabled; that makes 4 entries, and the last
      /// 2 slots remain null.
      /// </summary>
      protected override InvokeJavascriptResult SetHTMLCommands()
      {
         string[] disabledMethods = new string[METHOD_NAME_COUNT];
         int disableCount = 0;

         if (!CanCreateVM)
         {
            disabledMethods[disableCount++] = HTML_METHOD_NAME_CREATE_VM;
            disabledMethods[disableCount++] = HTML_METHOD_NAME_DOWNLOAD_VM;
         }

         if (!mMustChangePassword)
         {
            disabledMethods[disableCount++] = HTML_METHOD_NAME_ADMIN;
         }
         
         if (!mSwitchToVC)
         {
            disabledMethods[disableCount++] = HTML_METHOD_NAME_SWITCH;
         }
         
         if (!mDownloadVC)
         {
            disabledMethods[disableCount++] = HTML_METHOD_NAME_LEARNMORE;
            disabledMethods[disableCount++] = HTML_METHOD_NAME_DOWNLOAD_VC;
         }

         mDisabledMethods = disabledMethods;
         return base.SetHTMLCommands();
      }

      #endregion Protected Methods

      #region Private Methods

      /// <summary>
      /// Resolves the host: a compute resource maps to its host, and no host ends the call. It then
      /// recomputes the VM-creation flag and mChangingMaintenanceMode from the update's disabled
      /// methods, and calls SetHTMLCommands only if either changed.
      /// </summary>
      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         var pm = mVimContext.Service.PermissionsManager;

         // If disabled methods changes, then we
         // must cache the D.M. and redo required commands to force them
         // to update state .

         HostSystem host = mManagedObject as HostSystem;
         if (mManagedObject is ComputeResource)
         {
            host = base.VIService.Inventory.HostFor[mManagedObject as ComputeResource] as HostSystem;
         }
         if (host == null)
         {
            return;
         }
         HostSystemNode hNode = host.Service.Inventory.GetNode<HostSystemNode>(host);
         bool hasChanged = false;

         bool canCreateVM = VpxClient.Common.Util.Helper.ShowNewVmCommandInHost(hNode);
         // Compares the stored flag with the new result; the check is true exactly when they
         // disagree.
         if (canCreateVM != !mNoCreateVMPriv)
         {
            mNoCreateVMPriv = !canCreateVM;
            hasChanged = true;
         }

         bool canChangeMaintMode = !VpxClient.Common.Util.Helper.CheckDisabledMethods(e.DisabledMethods, MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode)
            && !VpxClient.Common.Util.Helper.CheckDisabledMethods(e.DisabledMethods, MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode);
         if (canChangeMaintMode != mChangingMaintenanceMode)
         {
            mChangingMaintenanceMode = canChangeMaintMode;
            hasChanged = true;
         }

         if (hasChanged)
         {
            SetHTMLCommands();
         }
      }

      /// <summary>
      /// Repeats the VM-creation check once the inventory topology is built; only a changed result
      /// refreshes the commands.
      /// </summary>
      protected override void OnTopologyConstructed()
      {
         HostSystemNode hNode = mManagedObject.Service.Inventory.GetNode<HostSystemNode>(mManagedObject);
         bool canCreateVM = VpxClient.Common.Util.Helper.ShowNewVmCommandInHost(hNode);
         if (canCreateVM != !mNoCreateVMPriv)
         {
            mNoCreateVMPriv = !canCreateVM;
            SetHTMLCommands();
         }
      }

      /// <summary>
      /// Clears the lock first so LoadHtml can run again. Success shows the congratulations page
      /// and sets mCongratsPageShowing, so HostHtmlView_VisibleChanged restores the normal page
      /// later; any other outcome reloads the normal page directly.
      /// </summary>
      private void NewVMTaskCompletionHandler(TaskMonitor tm)
      {
         Vmomi.TaskInfo taskInfo = tm.TaskInfo;
         mLockHtmlFromUpdates = false;              // See bug 303031
         if (taskInfo.State_ == TaskInfo.State.success)
         {
            // Congratulate user and link to recent tasks
            NavigateTo("Getting_Started\\gs_congratulations_VM.html");
            mCongratsPageShowing = true;
         }
         else
         {
            LoadHtml();
         }
      }

      /// <summary>
      /// Watches the host's connection, power and maintenance state, after replacing a compute
      /// resource with its host. A null object returns before any spec is built, and anything other
      /// than a host is logged with no filter created.
      /// </summary>
      private void CreateFilterForHost()
      {
         ManagedObject mo = base.ManagedObject;
         
         if (mo == null)
         {
             return;
         }
            
         if ( mo is ComputeResource )
         {
            mo = base.VIService.Inventory.HostFor[mo as ComputeResource];
                         
         }
            
         if ( !(mo is HostSystem) )
         {
            base.Log.Trace("Expected a host but got: " + mo.ToString(), QuabeVia.Utils.Log.TraceType.Error);
            return;
         }

         FilterSpec fSpec = FilterSpec.NewInstance();

         ObjectSpec oSpec = ObjectSpec.NewInstance();
         oSpec.Obj = (HostSystem) mo;

         fSpec.ObjectSet.Append(oSpec);

         PropertySpec pSpec = PropertySpec.NewInstance();
         pSpec.Type = typeof(HostSystem);
         pSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState);
         pSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.PowerState);
         pSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode);

         //To be Bug Compatible if it is a single host we have to make
         //it changed.
         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            pSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigIssue);
            pSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.ManagementServerIp);
         }

         fSpec.PropSet.Append(pSpec);

         CreateFilter(fSpec);
      }

      /// <summary>
      /// The single-host page is shown before the lock is checked, so it loads even while the lock
      /// is set.
      /// </summary>
      protected override void LoadHtml()
      {
         // Set the page text based upon whether the user is new and has no clusters or datacenters
         // and then never added them
         // special case for host client. If it is a single host we want to show different html.
         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            NavigateTo("Getting_Started\\HostClient_gs_what_is_host.html");
            return;
         }
         if (!mLockHtmlFromUpdates)
         {
            if (mNewUserMode)
            {
               NavigateTo("Getting_Started\\gs_create_vm.html");
            }
            else               
            { 
               NavigateTo("Getting_Started\\gs_what_is_host.html");
            }
         }
      }
      /// <summary>
      /// Reloads only when leaving the congratulations page and never in a single-host inventory.
      /// The flag is cleared first, so the reload happens once.
      /// </summary>
      private void HostHtmlView_VisibleChanged(object sender, EventArgs e)
      {
         if (Visible && mCongratsPageShowing && !mVimContext.Service.Inventory.IsSingleHost)
         {
            mCongratsPageShowing = false;
            LoadHtml();
         }
      }

      private void HostHtmlView_UserModeChange()
      {
         LoadHtml();
      }

      /// <summary>
      /// Finds the POSIX user with id 0 and updates that account with the stored password, keeping
      /// its shell access and full name; the first match ends the search. Update errors are shown
      /// in a dialog, lookup errors are only traced, and finding no match trips the assertion.
      /// </summary>
      private void OnRetrieveUsers(MethodInvocation method)
      {
         if (method.Error != null)
         {
            Log.Trace(method.Error.Message);
         }
         else
         {
            UserSearchResultArray rslts = method.ReturnValue as UserSearchResultArray;

            foreach (UserSearchResult r in rslts)
            {
               if (r is PosixUserSearchResult && ((PosixUserSearchResult)r).Id == 0)
               {
                  Vmomi.Host.LocalAccountManager am = mVimContext.Service.ServiceInstanceContent.AccountManager;
                  Vmomi.Host.LocalAccountManager.PosixAccountSpecification acctSpec = new Vmomi.Host.LocalAccountManager.PosixAccountSpecification();

                  acctSpec.ShellAccess = ((PosixUserSearchResult)r).ShellAccess;
                  acctSpec.Description = r.FullName;

                  // Reset our password
                  VpxDebug.Assert(mNewPassword != null && mNewPassword != string.Empty, "Password is empty");
                  acctSpec.Password = mNewPassword;
                  acctSpec.Id = r.Principal;

                  try
                  {
                     am.UpdateUser(acctSpec);
                  }
                  catch (Exception e)
                  {
                     VpxClientCommon.Util.DialogBox.ShowException(e);
                  }

                  // Quit out since this is the only case we care about
                  return;
               }
            }

            VpxDebug.Assert(false, "Unable to find admin account with pswd 0");
         }
      }

      /// <summary>
      /// Unsubscribes from user-mode changes once, whether reached through Dispose or through the
      /// finalizer; components are disposed only on the explicit path.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }

         if (!mDisposed)
         {
            UserModeChangeListeners -= new OnUserModeChange(HostHtmlView_UserModeChange);
            mDisposed = true;
         }

         base.Dispose( disposing );
      }
     
      #endregion Protected Methods
       /// <summary>
       /// Calls Dispose(false) only if Dispose has not already run.
       /// </summary>
       ~HostHtmlView()
       {
           //dispose unmanaged 
           if(!mDisposed)
               Dispose(false);
       }
      #region Private Functions

      /// <summary>
      /// True only when some event is an admin-password-not-changed event and the user holds the
      /// privilege for updating local users on the root folder, taking into account the methods
      /// disabled there. A null or empty array gives false.
      /// </summary>
      private bool ContainsAdminPasswordConfigIssue(EventArray issues)
      {
         if (issues != null && issues.Count > 0)
         {
            foreach (HostEvent e in issues)
            {
               if (e is AdminPasswordNotChangedEvent)
               {
                  PermissionsManager pm = mVimContext.Service.PermissionsManager;
                  Folder rootFolder = mVimContext.Service.Inventory.RootFolder;
                  MethodName method = MetaTypes.Vmomi.Host.LocalAccountManager.UpdateUser;
                  if (VpxClient.Common.Util.Helper.HasPrivilege(rootFolder, pm.MethodsDisabledOnEntity(rootFolder), method,
                                                       VpxClient.Common.Util.Helper.GetPrivilegeForMethod(method)))
                  {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      #endregion Private Functions

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostHtmlView));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "HostHtmlView";
            this.VisibleChanged += new System.EventHandler(this.HostHtmlView_VisibleChanged);
            this.ResumeLayout(false);

      }

      #endregion
   }
}
