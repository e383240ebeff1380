using System;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The client side of a service beyond its calls: the content of its service instance, its
   /// inventory copy, permissions and updates, its connection and the events it raises. A plain
   /// (extension) service has only what its calls need; VcService fills the rest at login.
   /// </summary>
   public partial class Service : IDisposable, VmomiSupport.Services.ServiceInternal, Service2 {
      private ServiceInstanceContent mServiceInstanceContent;
      private InventoryData mInventory;
      private PermissionsManager mPermissionsManager;
      private UpdatesManager mUpdatesManager;
      private ConnectionInfo mConnectionInfo;
      private MultiServiceGroup mMultiServiceGroup;
      private bool mConnected;
      private Diagnostics mVIDebug;
      private TypeDomainConverter mTypeDomainConverter;
      private MethodTimeouts mMethodTimeouts;
      private AlarmsDataManager mAlarmsDataManager;
      private CatalogManager mCatalogManager;
      private string mServerUuid;
      private EvcDataManager mEvcDataManager;

      /// <summary>
      /// Raised on the service's events: login, logout, a dropped connection.
      /// </summary>
      public event NotifyHandler<ServiceEventArgs> EventListeners;

      public ServiceInstanceContent ServiceInstanceContent {
         get { return mServiceInstanceContent; }
         protected set { mServiceInstanceContent = value; }
      }

      /// <summary>
      /// The inventory copy; null until login.
      /// </summary>
      public InventoryData Inventory {
         get { return mInventory; }
         protected set { mInventory = value; }
      }

      public PermissionsManager PermissionsManager {
         get { return mPermissionsManager; }
         protected set { mPermissionsManager = value; }
      }

      /// <summary>
      /// The updates of the service's property collector, made on first use.
      /// </summary>
      public UpdatesManager UpdatesManager {
         get {
            lock (this) {
               if (mUpdatesManager == null && mServiceInstanceContent != null
                     && mServiceInstanceContent.PropertyCollector != null) {
                  mUpdatesManager = new UpdatesManager(this, mServiceInstanceContent.PropertyCollector);
               }
               return mUpdatesManager;
            }
         }
      }

      /// <summary>
      /// Where and in which locale the service was reached.
      /// </summary>
      public ConnectionInfo ConnectionInfo {
         get { return mConnectionInfo; }
         protected set { mConnectionInfo = value; }
      }

      /// <summary>
      /// Whether the service holds a session that still answers.
      /// </summary>
      public bool Connected {
         get { return mConnected; }
         protected set { mConnected = value; }
      }

      /// <summary>
      /// The group of linked services this one belongs to.
      /// </summary>
      public MultiServiceGroup MultiServiceGroup {
         get { return mMultiServiceGroup; }
         internal set { mMultiServiceGroup = value; }
      }

      /// <summary>
      /// The options the user started the client with (the command line), for the services that
      /// read theirs there, such as "queryService".
      /// </summary>
      public CommandLine UserOptions {
         get { return new CommandLine(); }
      }

      /// <summary>
      /// Seconds an asynchronous call may take, handed on to the services made from this one.
      /// </summary>
      public int DefaultAsyncTimeoutSecs { get; set; }

      /// <summary>
      /// Seconds the calls now made may take.
      /// </summary>
      public int ActiveTimeoutSecs {
         get { return DefaultTimeoutSecs; }
      }

      /// <summary>
      /// The asserts and log of the service, writing to the service's log.
      /// </summary>
      public Diagnostics VIDebug {
         get {
            lock (this) {
               if (mVIDebug == null) {
                  mVIDebug = new Diagnostics(Log);
               }
               return mVIDebug;
            }
         }
      }

      /// <summary>
      /// Converts between the API's types and their names and XML forms on this service.
      /// </summary>
      public TypeDomainConverter TypeDomainConverter {
         get {
            lock (this) {
               if (mTypeDomainConverter == null) {
                  mTypeDomainConverter = new TypeDomainConverter(this);
               }
               return mTypeDomainConverter;
            }
         }
      }

      /// <summary>
      /// The instance uuid of the server: the one ServiceManager.SetServiceUUID gave the service,
      /// else the one its service content names; null before that is read.
      /// </summary>
      public string ServerUuid {
         get {
            if (mServerUuid != null) {
               return mServerUuid;
            }
            return mServiceInstanceContent == null || mServiceInstanceContent.About == null
               ? null : mServiceInstanceContent.About.InstanceUuid;
         }
         internal set { mServerUuid = value; }
      }

      /// <summary>
      /// Seconds each operation may take, by its method name.
      /// </summary>
      public MethodTimeouts MethodTimeouts {
         get {
            lock (this) {
               if (mMethodTimeouts == null) {
                  mMethodTimeouts = new MethodTimeouts(this);
               }
               return mMethodTimeouts;
            }
         }
      }

      /// <summary>
      /// The definitions of the alarms the views show, kept current.
      /// </summary>
      public AlarmsDataManager AlarmsDataManager {
         get {
            lock (this) {
               if (mAlarmsDataManager == null) {
                  mAlarmsDataManager = new AlarmsDataManager(this);
               }
               return mAlarmsDataManager;
            }
         }
      }

      /// <summary>
      /// The server's localized messages.
      /// </summary>
      public CatalogManager CatalogManager {
         get {
            lock (this) {
               if (mCatalogManager == null) {
                  mCatalogManager = new CatalogManager(this);
               }
               return mCatalogManager;
            }
         }
      }

      /// <summary>
      /// The EVC modes of the server.
      /// </summary>
      public EvcDataManager EvcDataManager {
         get {
            lock (this) {
               if (mEvcDataManager == null) {
                  mEvcDataManager = new EvcDataManager(this);
               }
               return mEvcDataManager;
            }
         }
      }

      /// <summary>
      /// The name the client shows for the service's root: the server's host name as the client
      /// reached it.
      /// </summary>
      public string GetRootDisplayableName() {
         Uri url = mConnectionInfo != null && mConnectionInfo.Url != null ? mConnectionInfo.Url : Url;
         return url == null ? ToString() : url.Host;
      }

      /// <summary>
      /// Stops the updates and forgets the inventory; the service makes no more calls.
      /// </summary>
      public virtual void Dispose() {
         if (mPermissionsManager != null) {
            mPermissionsManager.Dispose();
         }
         if (mInventory != null) {
            mInventory.Dispose();
         }
         if (mUpdatesManager != null) {
            mUpdatesManager.Dispose();
         }
         if (mInventory != null) {
            mInventory.Topology.Dispose();
         }
         bool wasConnected = mConnected;
         mConnected = false;
         if (wasConnected) {
            RaiseEvent(ServiceEventType.Stopped, null, null);
         }
      }

      /// <summary>
      /// Waiting for updates failed: the connection is taken as dropped.
      /// </summary>
      internal void OnUpdatesFailed(Exception error) {
         if (!mConnected) {
            return;
         }
         mConnected = false;
         RaiseEvent(ServiceEventType.ConnectionDropped, error.Message, error);
      }

      protected internal void RaiseEvent(ServiceEventType type, string message, Exception error) {
         NotifyHandler<ServiceEventArgs> listeners = EventListeners;
         if (listeners == null) {
            return;
         }
         try {
            listeners(new ServiceEventArgs(this, type, message, error));
         } catch (Exception e) {
            Log.Trace("Service event listener failed", e);
         }
      }

      public override string ToString() {
         return Url == null ? base.ToString() : Url.ToString();
      }
   }
}
