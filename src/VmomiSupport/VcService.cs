using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The service of a management server. InitializeTransport connects it and reads its service
   /// content without a session; Login opens the session (SessionManager.Login), then loads the
   /// inventory from the property collector and follows its updates and the permissions.
   /// </summary>
   public class VcService : Service, VcService2 {
      private UserSession mCurrentSession;
      private InternalServiceInstanceContent mInternalContent;
      private TimeSpan mServerTimeSkew;
      private Map<int, PerformanceManager.CounterInfo> mPerformanceCounters = new Map<int, PerformanceManager.CounterInfo>();
      private CustomFieldsManager.FieldDefArray mCustomFields = new CustomFieldsManager.FieldDefArray();
      private FilterTicket mCustomFieldsFilter;
      private readonly PrivilegeIdSets mPrivilegeIds = new PrivilegeIdSets();
      private readonly List<Services.ServiceInternal> mSearchExtenders = new List<Services.ServiceInternal>();
      private VimDescriptions mEntityDescriptions;
      private QuabeVia.MetaData.Task mTaskMetaData;
      private Vmomi.Dvs.HostProductSpecArray mHostProductSpecsForDvs;
      private bool mHostProductSpecsFetched;

      public VcService(ClientSpec spec) : base(spec) {
      }

      /// <summary>
      /// Raised with the service when the custom field definitions change.
      /// </summary>
      public event NotifyChange OnCustomFieldsChange;

      public ServiceInstance ServiceInstance {
         get { return (ServiceInstance)ManagedObjects["ServiceInstance:ServiceInstance"]; }
      }

      /// <summary>
      /// The session Login opened; null before.
      /// </summary>
      public UserSession CurrentSession {
         get { return mCurrentSession; }
      }

      /// <summary>
      /// The server's internal content (its service directory), read on first use.
      /// </summary>
      public InternalServiceInstanceContent InternalContent {
         get {
            if (mInternalContent == null) {
               mInternalContent = ServiceInstance.RetrieveInternalContent();
            }
            return mInternalContent;
         }
      }

      /// <summary>
      /// How far the server's clock is ahead of the client's, as measured at login.
      /// </summary>
      public TimeSpan ServerTimeSkew {
         get { return mServerTimeSkew; }
      }

      /// <summary>
      /// The performance counters the views have read, by key.
      /// </summary>
      public Map<int, PerformanceManager.CounterInfo> PerformanceCounters {
         get { return mPerformanceCounters; }
         set { mPerformanceCounters = value; }
      }

      /// <summary>
      /// The custom field definitions, kept current after login.
      /// </summary>
      public CustomFieldsManager.FieldDefArray CustomFields {
         get { return mCustomFields; }
      }

      /// <summary>
      /// The sets of privileges the views check together.
      /// </summary>
      public PrivilegeIdSets PrivilegeIDs {
         get { return mPrivilegeIds; }
      }

      /// <summary>
      /// What the server says of its events, privileges and tasks.
      /// </summary>
      public VimDescriptions EntityDescriptions {
         get {
            lock (this) {
               if (mEntityDescriptions == null) {
                  mEntityDescriptions = new VimDescriptions(this);
               }
               return mEntityDescriptions;
            }
         }
      }

      /// <summary>
      /// The labels of the server's task kinds.
      /// </summary>
      public QuabeVia.MetaData.Task TaskMetaData {
         get {
            lock (this) {
               if (mTaskMetaData == null) {
                  mTaskMetaData = new QuabeVia.MetaData.Task(this);
               }
               return mTaskMetaData;
            }
         }
      }

      /// <summary>
      /// The products and versions of the hosts that can join a distributed switch of the
      /// server's default version, as FetchHostProductSpec last read them (on first use);
      /// null when the server did not say.
      /// </summary>
      public Vmomi.Dvs.HostProductSpecArray HostProductSpecsForDvs {
         get {
            if (!mHostProductSpecsFetched) {
               FetchHostProductSpec();
            }
            return mHostProductSpecsForDvs;
         }
      }

      /// <summary>
      /// Reads the host product specs again from the switch manager; a refusal leaves them unknown.
      /// </summary>
      public void FetchHostProductSpec() {
         Vmomi.Dvs.HostProductSpecArray specs = null;
         try {
            Vmomi.Dvs.DistributedVirtualSwitchManager manager =
               ServiceInstanceContent == null ? null : ServiceInstanceContent.DvSwitchManager;
            if (manager != null) {
               specs = manager.QueryDvsCompatibleHostSpec(null);
            }
         } catch (Exception e) {
            Log.Trace("The host product specs for distributed switches could not be read", e);
         }
         mHostProductSpecsForDvs = specs;
         mHostProductSpecsFetched = true;
      }

      /// <summary>
      /// Connects to the spec's URL and logs in as its user on a pool thread, or on the calling
      /// thread when synchronous; then h is told of the end, with the error if the login failed,
      /// on the calling thread's synchronization context when it has one.
      /// </summary>
      public LoginWorker StartLogin(LoginSpec spec, LoginCompletedHandler h, bool synchronous) {
         LoginWorker worker = new LoginWorker(this, spec, h);
         worker.Start(synchronous);
         return worker;
      }

      public void RegisterSearchExtenderService(Services.ServiceInternal service) {
         lock (mSearchExtenders) {
            if (!mSearchExtenders.Contains(service)) {
               mSearchExtenders.Add(service);
            }
         }
      }

      public Services.ServiceInternal[] GetSearchExtenders() {
         lock (mSearchExtenders) {
            return mSearchExtenders.ToArray();
         }
      }

      /// <summary>
      /// Connects to the spec's URL and reads the service content, which needs no session.
      /// </summary>
      public void InitializeTransport(ConnectionSpec spec) {
         EstablishConnection(spec);
         ConnectionInfo = new ConnectionInfo(spec.Url, null);
         ServiceInstanceContent = ServiceInstance.RetrieveContent();
      }

      /// <summary>
      /// Opens the session, then loads the inventory and starts following its updates and the
      /// permissions. A refused login throws the server's fault (InvalidLogin) and raises
      /// LoginFailed.
      /// </summary>
      public UserSession Login(string userName, string password, string locale) {
         if (ServiceInstanceContent == null) {
            throw new InvalidOperationException("The service has no connection");
         }
         RaiseEvent(ServiceEventType.Connecting, null, null);
         try {
            mCurrentSession = ServiceInstanceContent.SessionManager.Login(userName, password, locale);
         } catch (Exception e) {
            RaiseEvent(ServiceEventType.LoginFailed, e.Message, e);
            throw;
         }
         ConnectionInfo = new ConnectionInfo(Url, locale);
         Connected = true;
         mServerTimeSkew = ServiceInstance.CurrentTime() - DateTime.Now;
         if (MultiServiceGroup == null) {
            new MultiServiceGroup(this);
         }
         Inventory = new InventoryData(this);
         PermissionsManager = new PermissionsManager(this);
         Inventory.Load();
         PermissionsManager.Start();
         StartCustomFields();
         RaiseEvent(ServiceEventType.LoginSucceeded, null, null);
         return mCurrentSession;
      }

      /// <summary>
      /// Stops the updates, then ends the session when there is one.
      /// </summary>
      public override void Dispose() {
         VimServiceManager.Remove(this);
         bool connected = Connected;
         if (connected) {
            RaiseEvent(ServiceEventType.LoggingOut, null, null);
         }
         if (mCustomFieldsFilter != null) {
            mCustomFieldsFilter.Dispose();
            mCustomFieldsFilter = null;
         }
         base.Dispose();
         if (connected) {
            try {
               ServiceInstanceContent.SessionManager.Logout();
               RaiseEvent(ServiceEventType.LogoutSucceeded, null, null);
            } catch (Exception e) {
               Log.Trace("Logout failed", e);
            }
         }
      }

      /// <summary>
      /// Reads the custom field definitions and follows their changes.
      /// </summary>
      private void StartCustomFields() {
         CustomFieldsManager manager = ServiceInstanceContent.CustomFieldsManager;
         if (manager == null) {
            return;
         }
         mCustomFields = manager.GetField() ?? new CustomFieldsManager.FieldDefArray();
         mCustomFieldsFilter = UpdatesManager.CreateFilter(
            PropertyCollectorOps.ToFilterSpec(new ManagedObject[] { manager },
               new PropertyPath(typeof(CustomFieldsManager), "field")),
            false, OnCustomFieldUpdates);
      }

      private void OnCustomFieldUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray updates) {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in updates) {
            if (update.ObjectSet == null) {
               continue;
            }
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate o in update.ObjectSet) {
               if (o.ChangeSet == null) {
                  continue;
               }
               foreach (Vmomi.Core.PropertyCollector.Change change in o.ChangeSet) {
                  if (change.Name.ToString() == "field") {
                     mCustomFields = change.Val as CustomFieldsManager.FieldDefArray
                        ?? new CustomFieldsManager.FieldDefArray();
                     NotifyChange listeners = OnCustomFieldsChange;
                     if (listeners != null) {
                        listeners(this);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Privileges the views check together: VmConfigPrivIds holds every privilege of
      /// PrivilegeIds.VirtualMachine.Config, one of which allows reconfiguring a machine.
      /// </summary>
      public class PrivilegeIdSets {
         private readonly ArrayList mVmConfigPrivIds = new ArrayList();

         internal PrivilegeIdSets() {
            foreach (FieldInfo f in typeof(PrivilegeIds.VirtualMachine.Config).GetFields(BindingFlags.Public | BindingFlags.Static)) {
               if (f.FieldType == typeof(PrivilegeId)) {
                  mVmConfigPrivIds.Add(f.GetValue(null));
               }
            }
         }

         public ArrayList VmConfigPrivIds {
            get { return (ArrayList)mVmConfigPrivIds.Clone(); }
         }
      }
   }
}
