/*
 * Lists the storage providers registered with the storage management service and lets the user
 * add, unregister and reread them. The StorageManager property connects to that service on first
 * use and caches the result. It uses the management server's scheme, host and port under
 * SMS_URL_PATH and carries the server's session cookie. mProviders and the list view are kept in
 * step, and each list item's Tag holds its ProviderInfo so that removal can find it. Unregistering
 * runs as a server task followed by SmsTaskManager, and the row is dropped only when that task
 * succeeds.
 */
namespace VpxClient.StorageProviders {

   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;

   using Sms;
   using Sms.Provider;

   using VpxClient.Admin;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;

   using VpxClientCommon.Util;

   using EvteTo.Vim.Ui.Framework;

   using QuabeVia;

   /// <summary>
   /// The administration's storage providers tab (AdminPropView): the providers registered with
   /// the server's storage management service, which it reaches beside the management server
   /// with the same session, as the client reaches its other services. Add opens
   /// AddStorageProviderForm, Remove unregisters the selected provider, and Refresh reads the list
   /// again.
   /// </summary>
   public class StorageProvidersView : VpxClientCommon.ViewData {

      private const string RESOURCE_KEY = "StorageProvidersView";
      private const string SMS_URL_PATH = "/sms/sdk";
      /// <summary>
      /// The key under which the connected service's ManagedObjects holds the storage manager.
      /// </summary>
      private const string STORAGE_MANAGER = "StorageManager:StorageManager";

      /// <summary>
      /// Assigned only after the connection succeeds, so a failed attempt throws to the caller and
      /// the next access tries again.
      /// </summary>
      private StorageManager mStorageManager;
      /// <summary>
      /// Handed to AddStorageProviderForm, so it has to list the same providers the view shows.
      /// </summary>
      private readonly List<ProviderInfo> mProviders = new List<ProviderInfo>();

      private ListView mLstProviders;
      private Button mBtnAdd;
      private Button mBtnRemove;
      private Button mBtnRefresh;

      public StorageProvidersView() {
         InitializeComponent();
      }

      public override DynamicPropertySpec VimContextSpec {
         get {
            return new DynamicPropertySpecImpl();
         }
      }

      /// <summary>
      /// The storage management service's storage manager, connected on first use.
      /// </summary>
      private StorageManager StorageManager {
         get {
            if (mStorageManager == null) {
               VmomiSupport.Service vcService = VimContext.Service;

               QuabeVia.ClientSpec cs = VmomiSupport.ServiceManager.NewClientSpec();
               cs.Log = new QuabeVia.Utils.Logger("Storage Management Service");
               cs.SoapServiceInfo = new QuabeVia.Soap.SoapServiceInfo(typeof(StorageManager).Assembly);
               cs.SoapServiceInfo.SoapServiceId = "sms";
               cs.SoapServiceInfo.SoapVersionId = "1.0";
               VmomiSupport.Service service = VmomiSupport.ServiceManager.NewExtensionService(cs);
               // The new service waits as long as the management server's service before timing
               // out.
               service.DefaultTimeoutSecs = vcService.DefaultTimeoutSecs;

               // The management server's session cookie lets the service share its login.
               QuabeVia.ConnectionSpec conn = VmomiSupport.ServiceManager.NewConnectionSpec();
               conn.Cookie = vcService.SessionCookie;
               Uri vc = vcService.ConnectionInfo.Url;
               // Only the path of the server's URL is replaced; scheme, host and port are kept, so
               // the service is reached beside the server.
               conn.Url = new Uri(String.Format("{0}://{1}:{2}{3}", vc.Scheme, vc.Host, vc.Port, SMS_URL_PATH));
               service.EstablishConnection(conn);

               mStorageManager = service.ManagedObjects[STORAGE_MANAGER] as StorageManager;
            }
            return mStorageManager;
         }
      }

      public override void AfterViewActivated() {
         base.AfterViewActivated();
         if (Parent is AdminPropView) {
            ((AdminPropView)Parent).NewViewActivated();
         }
      }

      /// <summary>
      /// Each time the tab is shown, the list is read again.
      /// </summary>
      public override void ViewActivated() {
         base.ViewActivated();
         RefreshProviders();
      }

      private void RefreshProviders() {
         // Both lists are cleared first, so if a query fails partway, the view keeps the providers
         // read before the error and the error is shown.
         mProviders.Clear();
         mLstProviders.Items.Clear();
         try {
            Cursor = Cursors.WaitCursor;
            foreach (Provider provider in StorageManager.QueryProvider()) {
               // Makes one QueryProviderInfo call per provider.
               AddProvider(provider.QueryProviderInfo());
            }
         } catch (Exception e) {
            Dialogs.ShowException(e);
         } finally {
            Cursor = Cursors.Default;
         }
         // Runs after clearing, which drops any selection, so Remove stays disabled until a row is
         // picked again.
         UpdateButtonStates();
      }

      private void AddProvider(ProviderInfo info) {
         mProviders.Add(info);
         ListViewItem item = new ListViewItem(info.Name);
         // The Tag is how OnRemove and OnUnregisterTaskComplete get back from a row to its
         // ProviderInfo.
         item.Tag = info;
         mLstProviders.Items.Add(item);
      }

      private void UpdateButtonStates() {
         // Add and Refresh stay enabled; only Remove depends on a selected row.
         mBtnRemove.Enabled = mLstProviders.SelectedItems.Count > 0;
      }

      private string GetString(string partialKey) {
         // For example, "Add" reads the resource "StorageProvidersView.Add".
         return Resource.GetString(String.Format("{0}.{1}", RESOURCE_KEY, partialKey));
      }

      #region Event Handlers

      /// <summary>
      /// The form registers the provider and follows its task; it closes with OK once the task
      /// has succeeded, and its Provider is then the new provider.
      /// </summary>
      private void OnAdd(object sender, EventArgs e) {
         StorageManager manager;
         try {
            // Connecting first, in its own try, shows a connection failure and never opens the
            // form.
            manager = StorageManager;
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
            return;
         }
         using (AddStorageProviderForm form = new AddStorageProviderForm(manager, mProviders)) {
            // Cancel, or OK without a provider, adds nothing. If reading the new provider's info
            // fails, the error is shown and the provider appears only after a refresh.
            if (form.ShowDialog(this) == DialogResult.OK && form.Provider != null) {
               try {
                  AddProvider(form.Provider.QueryProviderInfo());
               } catch (Exception ex) {
                  Dialogs.ShowException(ex);
               }
            }
         }
      }

      private void OnRemove(object sender, EventArgs e) {
         if (mLstProviders.SelectedItems.Count == 0) {
            return;
         }
         // MultiSelect is off, so the first selected item is the only one.
         ListViewItem item = mLstProviders.SelectedItems[0];
         ProviderInfo info = (ProviderInfo)item.Tag;
         // Disabled so the same unregister is not sent twice while the call is pending;
         // UpdateButtonStates enables it again on error or when the task ends.
         mBtnRemove.Enabled = false;
         // The callbacks capture item, so the row removed on success is the one selected at click
         // time, even if the selection has changed since.
         StorageManager.UnregisterProvider(info.Uid, delegate(MethodInvocation mi) {
            if (mi.Error != null) {
               AsyncError.Handler(mi);
               UpdateButtonStates();
               return;
            }
            SmsTaskManager m = new SmsTaskManager(
               this,
               (Sms.Task)mi.ReturnValue,
               delegate(TaskInfo ti) { OnUnregisterTaskComplete(ti, item); },
               new NotifyHandler<Exception>(OnTaskError));
            m.Start();
         });
      }

      private void OnUnregisterTaskComplete(TaskInfo ti, ListViewItem item) {
         // Only a successful task removes the provider from both lists. A failed task with an
         // error shows its message, and any other outcome leaves the row in place silently.
         if (ti.State_ == SmsTaskManager.TASK_STATE_SUCCESS) {
            mProviders.Remove((ProviderInfo)item.Tag);
            mLstProviders.Items.Remove(item);
         } else if (ti.Error != null) {
            Dialogs.ShowError(ti.Error.Message);
         }
         UpdateButtonStates();
      }

      private void OnTaskError(Exception exception) {
         // Shown when following the task fails; the row stays.
         Dialogs.ShowError(exception.Message);
         UpdateButtonStates();
      }

      private void OnRefresh(object sender, EventArgs e) {
         RefreshProviders();
      }

      private void OnSelectedProviderChanged(object sender, EventArgs e) {
         UpdateButtonStates();
      }

      #endregion

      /// <summary>
      /// Remove starts disabled because nothing is selected yet. The list is added before the
      /// button strip, so the strip, docked Top, takes its space first and the Fill list gets the
      /// rest.
      /// </summary>
      private void InitializeComponent() {
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         mBtnAdd = new Button();
         mBtnRemove = new Button();
         mBtnRefresh = new Button();
         mLstProviders = new ListView();
         SuspendLayout();

         mBtnAdd.Name = "mBtnAdd";
         mBtnAdd.Text = GetString("Add");
         mBtnAdd.AutoSize = true;
         mBtnAdd.Click += new EventHandler(OnAdd);
         mBtnRemove.Name = "mBtnRemove";
         mBtnRemove.Text = GetString("Remove");
         mBtnRemove.AutoSize = true;
         mBtnRemove.Enabled = false;
         mBtnRemove.Click += new EventHandler(OnRemove);
         mBtnRefresh.Name = "mBtnRefresh";
         mBtnRefresh.Text = GetString("Refresh");
         mBtnRefresh.AutoSize = true;
         mBtnRefresh.Click += new EventHandler(OnRefresh);

         buttons.Dock = DockStyle.Top;
         buttons.AutoSize = true;
         buttons.Controls.Add(mBtnAdd);
         buttons.Controls.Add(mBtnRemove);
         buttons.Controls.Add(mBtnRefresh);

         mLstProviders.Name = "mLstProviders";
         mLstProviders.Dock = DockStyle.Fill;
         mLstProviders.View = View.Details;
         mLstProviders.FullRowSelect = true;
         mLstProviders.HideSelection = false;
         mLstProviders.MultiSelect = false;
         mLstProviders.Columns.Add(GetString("Name"), 300);
         mLstProviders.SelectedIndexChanged += new EventHandler(OnSelectedProviderChanged);

         Controls.Add(mLstProviders);
         Controls.Add(buttons);
         Name = "StorageProvidersView";
         ResumeLayout(false);
         PerformLayout();
      }
   }
}
