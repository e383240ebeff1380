/*
 * Hosts the Admin area's tabs (roles, sessions, licenses, system logs and, on multi-host
 * inventories, storage providers) and shows or hides each one according to the user's privileges
 * on the inventory root folder. Setting VimContext unregisters the privilege listeners, focuses
 * the view on the root folder, rebuilds the tab set through AddRemoveTabs and registers the
 * listeners again. OnPrivilegeUpdate then handles later privilege changes one privilege at a time.
 * Both paths record the outcome per view in mViewPrivileges, which PermissionGranted reads. Losing
 * System.View closes the whole application.
 */
using System.Text;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using VpxClientCommon;
using QuabeVia;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Toolbars;

namespace VpxClient.Admin
{
   /// <summary>
   /// This is the container for tabs in the Admin view.
   /// </summary>
   public class AdminPropView : PropViewBase
   {
      public const string KEY_VIEWTYPE = "ViewtypeKey";
      
      /// <summary>
      /// Set by SetToolbar; NewViewActivated does nothing until it is set.
      /// </summary>
      AdminToolbarContainer mToolbarContainer = null;
      /// <summary>
      /// One delegate instance is used for every AddHandler and RemoveHandler call, so that removal
      /// matches the handlers registered earlier.
      /// </summary>
      NotifyHandler<VmomiSupport.PrivilegeUpdateArgs> listener;
      /// <summary>
      /// Last known visibility per tab view; a view with no entry counts as permitted in
      /// PermissionGranted.
      /// </summary>
      System.Collections.Generic.Dictionary<ViewID, bool> mViewPrivileges;
      
      public AdminPropView ()
      {
         listener = new NotifyHandler<VmomiSupport.PrivilegeUpdateArgs>(OnPrivilegeUpdate);
         mViewPrivileges = new System.Collections.Generic.Dictionary<ViewID, bool>();
         
         InitializeComponent ();
      }

      public override DynamicPropertySpec VimContextSpec
      {
          get
          {
              return new DynamicPropertySpecImpl();
          }
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // A context without a service is ignored, so the previous context, listeners and tabs
            // stay as they were.
            if (value == null || value.Service == null)
            {
               return;
            }

            // Runs before base.VimContext is replaced, while VimContext still refers to the
            // previous service, so handlers are removed from the permissions manager they were
            // added to.
            UnRegisterPriviliegeListeners();
            DynamicPropertySetImpl focusSet = new DynamicPropertySetImpl();
            // The new context carries only the root folder, stored under "focus", so the privilege
            // checks below run against the root folder.
            focusSet.AddProperty(value.Service.ServiceInstanceContent.RootFolder, "focus");

            VimContextImpl newVimContext = new VimContextImpl();
            newVimContext.Service = value.Service;
            newVimContext.Data = focusSet;
            base.VimContext = newVimContext;

            // Cleared so that entries from the previous service do not survive; AddRemoveTabs
            // refills them.
            mViewPrivileges.Clear();

            AddRemoveTabs();
            RegisterPrivilegeListeners();
         }
      }

      public override void OnFirstVimContext()
      {
         // The tab buttons are created once, before the base handling, so AddRemoveTabs has tabs
         // to remove or put back.
         AddTabButtons();
         base.OnFirstVimContext();
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         // A fixed style value is passed to the base class in place of the caller's styleEx.
         base.Init(main, parent, 513L);
      }

      private void AddTabButtons()
      {
         AddTabButton(Resource.GetString("AdminPropView.AddTab.Roles"), ViewID.ROLES_VIEW, typeof(RolesView));
         AddTabButton(Resource.GetString("AdminPropView.AddTab.Sessions"), ViewID.SESSIONS_VIEW, typeof(SessionsView));
         AddTabButton(Resource.GetString("AdminPropView.AddTab.Licenses"), ViewID.LICENSE_VIEW, typeof(LicenseView));
         AddTabButton(Resource.GetString("AdminPropView.AddTab.SystemLogs"), ViewID.SYSTEMLOGS_VIEW, typeof(Host.SystemLog.SystemLogs));

         // Single-host inventories never get a Storage Providers tab, so AddRemoveTabs also leaves
         // that tab alone there.
         if (!mVimContext.Service.Inventory.IsSingleHost) {
            AddTabButton(Resource.GetString("AdminPropView.AddTab.StorageProviders"),
                         ViewID.STORAGEPROVIDER_VIEW, typeof(StorageProviders.StorageProvidersView));
         }
      }

      /// <summary>
      /// Each tab is matched by its localized caption, so the strings must be the same ones that
      /// AddTabButtons used.
      /// </summary>
      private void AddRemoveTabs()  {
         var permMgr = VimContext.Service.PermissionsManager;
         var me = ManagedObject as Vmomi.ManagedEntity;

         // Sessions needs either session privilege. For example, holding only TerminateSession is
         // still enough to show the tab. A single-host inventory hides it regardless.
         if (me != null &&
             (permMgr.IsPrivilegeGrantedOnEntity(me, VmomiSupport.PrivilegeIds.Sessions.GlobalMessage) ||
              permMgr.IsPrivilegeGrantedOnEntity(me, VmomiSupport.PrivilegeIds.Sessions.TerminateSession)) &&
             !VimContext.Service.Inventory.IsSingleHost) {
            PutTabBack(Resource.GetString("AdminPropView.AddTab.Sessions"));
            mViewPrivileges[ViewID.SESSIONS_VIEW] = true;
         } else {
            RemoveTab(Resource.GetString("AdminPropView.AddTab.Sessions"));
            mViewPrivileges[ViewID.SESSIONS_VIEW] = false;
         }

         if (me != null &&
             permMgr.IsPrivilegeGrantedOnEntity(me, VmomiSupport.PrivilegeIds.Global.Licenses) &&
             !VimContext.Service.Inventory.IsSingleHost) {
            PutTabBack(Resource.GetString("AdminPropView.AddTab.Licenses"));
            mViewPrivileges[ViewID.LICENSE_VIEW] = true;
         } else {
            RemoveTab(Resource.GetString("AdminPropView.AddTab.Licenses"));
            mViewPrivileges[ViewID.LICENSE_VIEW] = false;
         }

         // System Logs depends only on Diagnostics and is shown on single-host inventories as
         // well.
         if (me != null &&
             permMgr.IsPrivilegeGrantedOnEntity(me, VmomiSupport.PrivilegeIds.Global.Diagnostics)) {
            PutTabBack(Resource.GetString("AdminPropView.AddTab.SystemLogs"));
            mViewPrivileges[ViewID.SYSTEMLOGS_VIEW] = true;
         } else {
            RemoveTab(Resource.GetString("AdminPropView.AddTab.SystemLogs"));
            mViewPrivileges[ViewID.SYSTEMLOGS_VIEW] = false;
         }

         // Storage Providers checks no privilege, only that the view has an entity. On a single
         // host no entry is recorded, so PermissionGranted returns true for it.
         if (!mVimContext.Service.Inventory.IsSingleHost) {
            if (me != null) {
               PutTabBack(
                  Resource.GetString("AdminPropView.AddTab.StorageProviders"));
               mViewPrivileges[ViewID.STORAGEPROVIDER_VIEW] = true;
            } else {
               RemoveTab(
                  Resource.GetString("AdminPropView.AddTab.StorageProviders"));
               mViewPrivileges[ViewID.STORAGEPROVIDER_VIEW] = false;
            }
         }
      }

      /// <summary>
      /// Registers the privileges that AddRemoveTabs evaluates, plus System.View, on the same
      /// entity and with the same single-host condition.
      /// </summary>
      private void RegisterPrivilegeListeners() {
         if (VimContext == null || VimContext.Service == null) {
            return;
         }
         
         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         if (me != null) {
            var permMgr = VimContext.Service.PermissionsManager;

            if (!VimContext.Service.Inventory.IsSingleHost) {
               permMgr.AddHandler(me, VmomiSupport.PrivilegeIds.Sessions.GlobalMessage, listener);
               permMgr.AddHandler(me, VmomiSupport.PrivilegeIds.Sessions.TerminateSession, listener);

               permMgr.AddHandler(me, VmomiSupport.PrivilegeIds.Global.Licenses, listener);
            }

            permMgr.AddHandler(me, VmomiSupport.PrivilegeIds.Global.Diagnostics, listener);
                          
            // In case the current VC being logged out by other
            // Session.TerminateSession p/v clients, we should logout
            permMgr.AddHandler(me, VmomiSupport.PrivilegeIds.System.View, listener);
         }         
      }

      /// <summary>
      /// Mirrors RegisterPrivilegeListeners, removing the same privileges under the same
      /// single-host condition.
      /// </summary>
      private void UnRegisterPriviliegeListeners() {
         if (VimContext == null || VimContext.Service == null) {
            return;
         }

         Vmomi.ManagedEntity me = ManagedObject as Vmomi.ManagedEntity;
         if (me != null) {
            var permMgr = VimContext.Service.PermissionsManager;

            if (!VimContext.Service.Inventory.IsSingleHost) {
               permMgr.RemoveHandler(me, VmomiSupport.PrivilegeIds.Sessions.GlobalMessage, listener);
               permMgr.RemoveHandler(me, VmomiSupport.PrivilegeIds.Sessions.TerminateSession, listener);

               permMgr.RemoveHandler(me, VmomiSupport.PrivilegeIds.Global.Licenses, listener);
            }

            permMgr.RemoveHandler(me, VmomiSupport.PrivilegeIds.Global.Diagnostics, listener);

            // Unregister listener for logout message
            permMgr.RemoveHandler(me, VmomiSupport.PrivilegeIds.System.View, listener);
         }
      }

      /// <summary>
      /// Each notification covers a single privilege, so the affected tab is worked out from e.Id
      /// and recomputed where a tab depends on more than one privilege.
      /// </summary>
      private void OnPrivilegeUpdate(VmomiSupport.PrivilegeUpdateArgs e) {
         SuspendLayout();

         var permMgr = VimContext.Service.PermissionsManager;

         string tab = null;
         ViewID viewId = 0;
         var show = e.Granted;

         // Revoking System.View ends the session: an error is shown, the application closes, and
         // no tab is updated.
         if (VmomiSupport.PrivilegeIds.System.View == e.Id &&
             !show) {
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.Util.AsyncErrorNoPrivsLeft"),
                                   Resource.GetString("Common.Util.AsyncErrorTerminateSession"));
            Globals.TheApp.Close();
            return;
         }

         if (VmomiSupport.PrivilegeIds.Sessions.GlobalMessage == e.Id ||
            VmomiSupport.PrivilegeIds.Sessions.TerminateSession== e.Id) {
            // Combined again here because the tab needs only one of the two privileges. For
            // example, revoking GlobalMessage while TerminateSession is still granted keeps the
            // tab visible.
            show = permMgr.IsPrivilegeGrantedOnEntity(e.Entity, VmomiSupport.PrivilegeIds.Sessions.GlobalMessage) ||
                   permMgr.IsPrivilegeGrantedOnEntity(e.Entity, VmomiSupport.PrivilegeIds.Sessions.TerminateSession);
            tab = Resource.GetString("AdminPropView.AddTab.Sessions");
            viewId = ViewID.SESSIONS_VIEW;
         } else if (VmomiSupport.PrivilegeIds.Global.Licenses == e.Id) {
            tab = Resource.GetString("AdminPropView.AddTab.Licenses");
            // Matches AddRemoveTabs, which never shows Licenses on a single host.
            show = show && !VimContext.Service.Inventory.IsSingleHost;
            viewId = ViewID.LICENSE_VIEW;
         } else if (VmomiSupport.PrivilegeIds.Global.Diagnostics == e.Id) {
            tab = Resource.GetString("AdminPropView.AddTab.SystemLogs");
            viewId = ViewID.SYSTEMLOGS_VIEW;
         }

         // Other privileges, such as System.View being granted, leave tab stays null and change
         // nothing.
         if (tab != null) {
            if (show) {
               PutTabBack(tab);
            } else {
               RemoveTab(tab);
            }
            mViewPrivileges[viewId] = show;
         }

         ResumeLayout(false);
      }

      protected override void InitPropView()
      {
         HasHeaderLabel   = false;
         HasAlarmCounter  = false;

         DockPadding.Top  = 22;

         base.InitPropView();
      }

      public void SetToolbar(AdminToolbarContainer adminToolbar)
      {
         mToolbarContainer = adminToolbar;
         // Shows the toolbars that belong to whichever tab is active when the toolbar is attached.
         mToolbarContainer.ActivateToolbarsFor(GetActiveView().ViewID);
      }

      public ViewID GetPropViewActiveViewID()
      {
         return GetActiveView().ViewID;
      }

      public void NewViewActivated()
      {
         if(mToolbarContainer != null)
         {
            mToolbarContainer.ActivateToolbarsFor(GetActiveView().ViewID);
         }
      }

      // We need to override this to get the selected tab
      // The base class does not worry about tabs.
      public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         return this.GetCurrSelectionObjectEx(ignoreFocus);
      }
      
      /// <summary>
      /// Force tab rename to use tab activate listeners.
      /// </summary>
      public override bool DoRename()
      {
         return DoRenameEx();
      }
      
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdminPropView));
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.DockPadding.Top = 44;
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "AdminPropView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      }

      public override bool FilteringVisible()
      {
         return FilteringVisibleEx();
      }

      public bool PermissionGranted(ViewID viewId) {
         // Views never recorded (for example ROLES_VIEW) return true; recorded views return their
         // last computed visibility.
         return !mViewPrivileges.ContainsKey(viewId) || mViewPrivileges[viewId];
      }

      /// <summary>
      /// Hides the row of tab buttons, so the active view takes the whole view, or shows the
      /// buttons again.
      /// </summary>
      public void HideTabButtons(bool hide) {
         foreach (ButtonEx button in Buttons) {
            button.Visible = !hide;
         }
         if (hide) {
            // With the buttons hidden, the top padding that reserved space for them is dropped to
            // 0; SetDockPadding restores it.
            DockPadding.Top = 0;
         } else {
            SetDockPadding();
         }
      }
   }
}
