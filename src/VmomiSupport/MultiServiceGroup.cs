using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// The services the client is logged in to together: the one it started with and the linked
   /// servers its service directory names. Disposing the group disposes each service.
   /// </summary>
   public class MultiServiceGroup : IDisposable, MultiServiceGroup2 {
      private readonly List<Service> mServices = new List<Service>();
      private ServiceDirectory.ServiceEndpointArray mEndpoints;
      private EvteTo.VimServices.SearchService mSearchService;

      internal MultiServiceGroup(Service first) {
         Add(first);
      }

      /// <summary>
      /// Raised when services join or leave the group.
      /// </summary>
      public event NotifyHandler<ServiceAddRemoveEventArgs> ServiceAddRemoveListeners;

      public Service[] ParticipatingServices {
         get {
            lock (mServices) {
               return mServices.ToArray();
            }
         }
      }

      public Service[] ConnectedServices {
         get { return Select(true); }
      }

      public Service[] DisconnectedServices {
         get { return Select(false); }
      }

      /// <summary>
      /// The endpoints the service directory of the first service lists, read on first use; with
      /// no directory (a server standing alone), that service's own endpoint.
      /// </summary>
      public ServiceDirectory.ServiceEndpointArray VimServiceEndpoints {
         get {
            Service[] services = ParticipatingServices;
            if (mEndpoints == null && services.Length > 0) {
               VcService vc = services[0] as VcService;
               ServiceDirectory directory = vc != null ? vc.InternalContent.ServiceDirectory : null;
               if (directory != null) {
                  mEndpoints = directory.QueryServiceEndpointList();
               } else {
                  ServiceDirectory.ServiceEndpoint own = ServiceDirectory.ServiceEndpoint.NewInstance();
                  own.InstanceUuid = services[0].ServiceInstanceContent.About.InstanceUuid;
                  own.Protocol = QuabeVia.Utils.TypeOps.ServerGivenEnumName(ServiceDirectory.ServiceProtocol.vim);
                  own.Url = services[0].Url.ToString();
                  mEndpoints = new ServiceDirectory.ServiceEndpointArray(new ServiceDirectory.ServiceEndpoint[] { own });
               }
            }
            return mEndpoints;
         }
         internal set { mEndpoints = value; }
      }

      /// <summary>
      /// Seconds each service's calls may take.
      /// </summary>
      public int TimeoutSecs {
         get {
            Service[] services = ParticipatingServices;
            return services.Length == 0 ? 0 : services[0].DefaultTimeoutSecs;
         }
         set {
            foreach (Service s in ParticipatingServices) {
               s.DefaultTimeoutSecs = value;
            }
         }
      }

      /// <summary>
      /// The search of the group, made on first use for the service the group started with: it
      /// logs in to that server's query service with clone tickets of the service's session.
      /// </summary>
      public EvteTo.VimServices.SearchService SearchService {
         get {
            lock (mServices) {
               if (mSearchService == null && mServices.Count > 0) {
                  EvteTo.VimServices.LoginSpec loginSpec = new EvteTo.VimServices.LoginSpec();
                  loginSpec.AuthenticationTicketSource = new CloneTicketSource(mServices[0]);
                  mSearchService = EvteTo.VimServices.Search.Utils.NewSearchService(mServices[0], loginSpec);
               }
               return mSearchService;
            }
         }
      }

      /// <summary>
      /// The search service that covers service: the group's, when service belongs to it.
      /// </summary>
      public EvteTo.VimServices.SearchService SearchServiceFor(Service service) {
         lock (mServices) {
            if (!mServices.Contains(service)) {
               return null;
            }
         }
         return SearchService;
      }

      internal void Add(Service service) {
         lock (mServices) {
            if (mServices.Contains(service)) {
               return;
            }
            mServices.Add(service);
         }
         service.MultiServiceGroup = this;
         NotifyHandler<ServiceAddRemoveEventArgs> listeners = ServiceAddRemoveListeners;
         if (listeners != null) {
            listeners(new ServiceAddRemoveEventArgs(new Service[] { service }, true));
         }
      }

      public void Dispose() {
         IDisposable search = mSearchService as IDisposable;
         if (search != null) {
            search.Dispose();
         }
         Service[] services = ParticipatingServices;
         lock (mServices) {
            mServices.Clear();
         }
         foreach (Service s in services) {
            s.Dispose();
         }
         NotifyHandler<ServiceAddRemoveEventArgs> listeners = ServiceAddRemoveListeners;
         if (listeners != null && services.Length > 0) {
            listeners(new ServiceAddRemoveEventArgs(services, false));
         }
      }

      /// <summary>
      /// Tickets for logging in to another service of the server as the service's session.
      /// </summary>
      private class CloneTicketSource : EvteTo.VimServices.Query.TicketSource {
         private readonly Service mService;

         public CloneTicketSource(Service service) {
            mService = service;
         }

         public string Next() {
            return mService.ServiceInstanceContent.SessionManager.AcquireCloneTicket();
         }
      }

      private Service[] Select(bool connected) {
         List<Service> selected = new List<Service>();
         foreach (Service s in ParticipatingServices) {
            if (s.Connected == connected) {
               selected.Add(s);
            }
         }
         return selected.ToArray();
      }
   }
}
