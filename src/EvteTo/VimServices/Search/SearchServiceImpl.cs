/*
 * Exposes the search API by tying together a constraint space, a factory and a query expression
 * dictionary, each built in the constructor and pointed back at this instance. A registry of
 * services keyed by instance UUID is filled through ModifyServiceCollection, and setting
 * StartupService also adds it there. RedirectTo sets the startup service, then builds and
 * configures a streaming query service and installs it through QueryService. That setter moves the
 * event subscriptions from the old query service to the new one. Query-service events are
 * re-raised to this object's listeners, and the first ping notification starts a periodic pinger.
 */
using System;
using System.Collections.Generic;
using System.Net;
using QuabeVia;
using QuabeVia.Utils;
using ManagedObjectReference = QuabeVia.ManagedObjectReference;
using Service = VmomiSupport.Service;
using VcService2 = VmomiSupport.VcService2;
using ServiceInternal = VmomiSupport.Services.ServiceInternal;

namespace EvteTo.VimServices.Search
{

   /// <summary>
   /// Implementation of SearchService, SearchService2, SearchService3 and SearchServiceInternal interfaces.
   /// It acts as available interface to SearchSDK api
   /// </summary>
   internal class SearchServiceImpl
      : SearchServiceInternal
   {
      private readonly ConstraintSpaceInternal        _constraintSpace;
      private readonly FactoryInternal                _factory;
      private          Service                        _startupService;
      private          StreamingQueryService          _queryService;
      private readonly QueryExpressionDictionary      _queryExpressions;
      /// <summary>
      /// Holds the startup service, other added services and their search extenders;
      /// ModifyServiceCollection and LookUpService lock on this dictionary itself.
      /// </summary>
      private readonly Dictionary<string, Service>    _servicesByUuid;
      private          SyncNotifier<ServiceEventArgs> _eventListeners;
      /// <summary>
      /// Created lazily by OnQueryServicePinged and disposed whenever QueryService is replaced, so
      /// each query service gets its own pinger.
      /// </summary>
      private          ServicePinger                  _queryServicePinger;

      /// <summary>
      /// 9 * 60 * 1000 = 540000, the ping interval in milliseconds; the uint cast keeps the whole
      /// product unsigned.
      /// </summary>
      private const uint TICK_INTERVAL    = (uint)9 * 60 * 1000; // 9 minutes


      /// <summary>
      /// The three collaborators get this instance as owner here, so they can reach the query
      /// service and each other through it.
      /// </summary>
      internal SearchServiceImpl()
      {
         _servicesByUuid = new Dictionary<string, Service>(1);

         _constraintSpace = new ConstraintSpaceImpl();
         _constraintSpace.Owner = this;

         _factory = new FactoryImpl();
         _factory.Owner = this;

         _queryExpressions = new QueryExpressionDictionaryImpl();
         _queryExpressions.SearchService = this;

         _eventListeners = new SyncNotifier<ServiceEventArgs>();
      }


      /// <summary>
      /// Falls back to Diagnostics.Unknown until StartupService is set, so the asserts in the
      /// cookie getters still have a target before RedirectTo runs.
      /// </summary>
      private Diagnostics Diagnostics
      {
         get
         {
            if (_startupService == null)
               return Diagnostics.Unknown;

            return _startupService.VIDebug;
         }
      }


      #region SearchService interface

      ConstraintSpace SearchService.ConstraintSpace
      {
         get { return ConstraintSpace; }
      }


      public SavedSearchCollection SavedSearches
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }


      public ReadOnlyList<object> ValueSuggestions(ConstraintTokenDescriptor param)
      {
         throw new Exception("The method or operation is not implemented.");
      }


      public ConceptCollection Concepts
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }


      /// <summary>
      /// Factory to create and produce constraints and search queries
      /// </summary>
      Factory SearchService.Factory
      {
         get { return Factory; }
      }

      #endregion


      #region SearchService2 interface

      public Cookie ServerSessionCookie
      {
         get
         {
            // Before RedirectTo or a direct QueryService assignment this asserts and yields null
            // instead of throwing.
            if (_queryService == null)
            {
               Diagnostics.Assert(false, "QueryService not set");
               return null;
            }

            return _queryService.SessionCookie;
         }
      }


      public CookieCollection ServerSessionCookies
      {
         get
         {
            if (_queryService == null)
            {
               Diagnostics.Assert(false, "QueryService not set");
               return null;
            }

            return _queryService.SessionCookies;
         }
      }


      public Service[] ServiceCollection
      {
         get
         {
            // Returns a fresh array copy, so changing it leaves the registry untouched.
            Service[] result = new Service[_servicesByUuid.Count];
            _servicesByUuid.Values.CopyTo(result, 0);
            return result;
         }
      }


      /// <summary>
      /// Add or withdraw a service to/from the list of <i>search services</i> available for this  
      /// <code>SearchService</code> object.
      /// </summary>
      /// <param name="service">The <code>Service</code> object reference to add/remove</param>
      /// <param name="op">One of the allowed operations, <code>Add</code> or <code>Remove</code></param>
      public void ModifyServiceCollection(Service service, CollectionModifyType op)
      {
         // Null services or services without instance content are ignored; the key is the instance
         // UUID.
         if (service == null || service.ServiceInstanceContent == null)
            return;

         string serverUuid = service.ServiceInstanceContent.About.InstanceUuid;
         lock (_servicesByUuid)
         {
            if (op == CollectionModifyType.Add)
            {
               // The indexer overwrites instead of throwing, so adding the same service twice
               // leaves one entry.
               _servicesByUuid[serverUuid] = service;

               VcService2 vcService2 = service as VcService2;
               if (vcService2 != null)
               {
                  // add any associated supporting services
                  foreach (ServiceInternal si in vcService2.GetSearchExtenders())
                     _servicesByUuid[si.ServerUuid] = (Service)si;
               }
            }
            else if (op == CollectionModifyType.Remove)
            {
               // Removing an absent UUID does nothing; any op other than Add or Remove also does
               // nothing.
               _servicesByUuid.Remove(serverUuid);

               VcService2 vcService2 = service as VcService2;
               if (vcService2 != null)
               {
                  // remove any associated supporting services
                  foreach (ServiceInternal si in vcService2.GetSearchExtenders())
                     _servicesByUuid.Remove(si.ServerUuid);
               }
            }
         }
      }


      /// <summary>
      /// Associate a listener with this <code>SearchService</code> to receive events concerning lifecycle
      /// and availability of this <code>SearchService</code> instance.
      /// </summary>
      public event NotifyHandler<ServiceEventArgs> EventListeners
      {
         add { this._eventListeners += value; }
         remove { this._eventListeners -= value; }
      }


      public void RedirectTo(Service service, LoginSpec loginSpec)
      {
         // Assigned first so the service is registered and its VIDebug is at hand for the new
         // query service.
         StartupService = service;

         string webServicesUrl = loginSpec.WebServicesUrl;
         if (webServicesUrl == null)
         {
            string host = service.ConnectionInfo.Url.Host;
            if (service.UserOptions.IsSpecified("queryService"))
               host = service.UserOptions.GetValue("queryService");

            if (host.IndexOf(':') == -1)
               host += ":8080";

            webServicesUrl = string.Format("http://{0}/Query", host);
         }

         string queryServiceWebServicesUrl = webServicesUrl;
         // A new query service is built on each call; the login method goes through
         // ToQueryServiceLoginMethod.
         StreamingQueryService queryService = Query.Factory.NewStreamingQueryService(queryServiceWebServicesUrl);
         queryService.LoginSpec.WebServicesUrl = queryServiceWebServicesUrl;
         queryService.LoginSpec.AuthenticationTicketSource = loginSpec.AuthenticationTicketSource;
         queryService.LoginSpec.LoginMethod = ToQueryServiceLoginMethod(loginSpec.LoginMethod);
         queryService.LoginSpec.SspiKerberosSPN = loginSpec.SspiKerberosSPN;
         queryService.Diagnostics = service.VIDebug;
         // Assigned last so the event handlers attach to a fully configured instance and the
         // previous one's handlers and pinger are released.
         QueryService = queryService;
      }

      #endregion


      public VmomiSupport.Service StartupService
      {
         get
         {
            return _startupService;
         }

         set
         {
            // Reference check; a different service is added to the registry, while the previous
            // startup service stays registered.
            if (_startupService == value) {
               return;
            }

            _startupService = value;
            ModifyServiceCollection(_startupService, CollectionModifyType.Add);
         }
      }

      public Service LookUpService(String serviceUuid)
      {
         Service result;

         lock (_servicesByUuid)
         {
            // TryGetValue throws on a null UUID; an unknown UUID falls back to the first service
            // the dictionary enumerates, so null comes back only when the registry is empty.
            bool bAdded = _servicesByUuid.TryGetValue(serviceUuid, out result);

            // if we cannot find the service, just take any valid one
            if (bAdded == false)
            {
               foreach (Service srv in _servicesByUuid.Values)
               {
                  return srv;
               }
            }

            return result;
         }
      }


      public StreamingQueryService QueryService
      {
         get { return  _queryService; }

         set
         {
            // The same instance is a no-op; otherwise the old service loses both handlers and its
            // pinger is disposed, and the new one, if not null, gets both handlers.
            if (_queryService == value) {
               return;
            }

            if (_queryService != null) {
               _queryService.EventListeners -= OnEventListeners;
               _queryService.ServicePinged -= OnQueryServicePinged;
               if (_queryServicePinger != null) {
                  _queryServicePinger.Dispose();
                  _queryServicePinger = null;
               }
            }

            _queryService = value;
            if (_queryService != null) {
               _queryService.EventListeners += this.OnEventListeners;
               _queryService.ServicePinged += OnQueryServicePinged;
            }
         }
      }


      /// <summary>
      /// Factory of the SearchSDK.
      /// </summary>
      public FactoryInternal Factory
      {
         get { return _factory; }
      }


      /// <summary>
      /// Registry of the property descriptors, relationship information, etc.
      /// </summary>
      public ConstraintSpaceInternal ConstraintSpace
      {
         get { return _constraintSpace; }
      }


      /// <summary>
      /// Mappings of constraint descriptors and constraint tokens onto their textual
      /// representation in query expressions of certain query language.
      /// </summary>
      public QueryExpressionDictionary QueryExpressionDictionary
      {
         get { return _queryExpressions; }
      }


      public void Dispose()
      {
         // The query service and pinger are disposed but the fields keep their references.
         if (_queryService != null)
            _queryService.Dispose();

         if (_queryServicePinger != null)
            _queryServicePinger.Dispose();
      }


      private void OnEventListeners(Query.ServiceEventArgs eventArgs)
      {
         // The sender is set to this search service, so listeners never see the query-layer
         // object.
         ServiceEventArgs args = new ServiceEventArgs();
         args.Sender = this;
         // Only QueryServiceLost is translated; any other query event is still forwarded, with
         // EventType left at its default.
         switch (eventArgs.EventType)
         {
            case Query.ServiceEventType.QueryServiceLost:
               args.EventType = ServiceEventType.QueryServiceLost;
               break;
         }

         _eventListeners.Notify(args);
      }


      private void OnQueryServicePinged(EventArgs eventArgs)
      {
         // Runs once per query service: later pings find the pinger already made, until the
         // QueryService setter disposes it and clears the field.
         if (_queryServicePinger == null) {
            _queryServicePinger = new ServicePinger(_queryService);
            _queryServicePinger.PingInterval = TICK_INTERVAL;
            _queryServicePinger.Enabled = true;
         }
      }


      private static Query.LoginMethod ToQueryServiceLoginMethod(LoginMethod loginMethod)
      {
         // Basic maps to Basic; Sspi and every other value map to Sspi.
         switch (loginMethod)
         {
            case LoginMethod.Basic:
               return Query.LoginMethod.Basic;

            case LoginMethod.Sspi:
            default:
               return Query.LoginMethod.Sspi;
         }
      }
   }
}
