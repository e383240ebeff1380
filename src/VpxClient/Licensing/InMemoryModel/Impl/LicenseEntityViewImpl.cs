/*
 * Builds an in-memory index of license entities for the servers in a service's group and the ESX
 * hosts each connected server manages. Load clears the index and adds one entity per group server.
 * Disconnected servers get a fault and are excluded, and uninitialized ones are only excluded.
 * Load then asks each connected server for its hosts asynchronously and sorts the results into
 * buckets by product major version. The completion callback fires once every server has finished
 * its host query or been skipped. Lookups, the enumerations and the exclusion check all read the
 * dictionaries that Clear resets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static Vmomi.AuthorizationManager;
using static Vmomi.Core.PropertyCollector;
using static Vmomi.LicenseManager;
using static Vmomi.ServiceDirectory;
using Vmomi.View;
using QuabeVia.Utils;
using VmomiSupport;
using HostSystem = Vmomi.HostSystem;
using View = Vmomi.View.View;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   internal class LicenseEntityViewImpl : LicenseEntityView
   {
      /// <summary>
      /// Any product name containing this substring counts as an ESX host, so a name containing
      /// "ESXi" also matches because it contains "ESX".
      /// </summary>
      private const string ESX_NAME = "ESX";

      /// <summary>
      /// Only stores the service whose group is later enumerated; all collections start empty and
      /// are filled by AddVcEntities or Load.
      /// </summary>
      public LicenseEntityViewImpl(Service service)
      {
         mService = service;
         mVcDictionary = new Dictionary<UniqueId, VcLicenseEntity>();
         mSolutionsDictionary = new Dictionary<UniqueId, SolutionLicenseEntity>();
         mEsx4XOrHigher = new Dictionary<UniqueId, HostLicenseEntity>();
         mEsx3X = new Dictionary<UniqueId, HostLicenseEntity>();
         mEsx2XOrOlder = new Dictionary<UniqueId, HostLicenseEntity>();
         mExcludedServices = new List<string>();
      }

      /// <summary>
      /// Rebuilds only the server entries without querying hosts; Clear first discards any hosts,
      /// solutions and exclusions loaded earlier.
      /// </summary>
      public void AddVcEntities(IList<LicenseEditorFault> faultList)
      {
         Clear();
         AddVcEntitiesInternal(faultList);
      }

      public void Load(IList<LicenseEditorFault> faultList, MethodInvoker onLoadComplete)
      {
         {
            Clear();
            AddVcEntitiesInternal(faultList);
            // The watcher is sized after the server entities are added, so its count matches the
            // loop below, and each entity calls StepComleted exactly once.
            TaskCompletionWatcher watcher = new TaskCompletionWatcher(VCList.Count, onLoadComplete);
            foreach (VcLicenseEntity entity in VCList)
            {
               if (entity.Connected)
               {
                  // The host query is asynchronous, so Load can return before hosts are loaded;
                  // the step is counted only when the query reports back or fails.
                  LoadHostsForService(faultList, entity.Service, () => watcher.StepComleted());
               }
               else
               {
                  watcher.StepComleted();
               }
            }
         }
      }

      /// <summary>
      /// Sorts the group into connected servers (entity only), disconnected but initialized servers
      /// (entity, VcConnectionFailure fault, exclusion by Id) and uninitialized servers (exclusion
      /// by instance id, no entity).
      /// </summary>
      private void AddVcEntitiesInternal(IList<LicenseEditorFault> faultList)
      {
         IList<Service> connectedServices;
         IList<Service> disconnectedServices;
         IList<string> nonInitializedServices;
         GetServicesInTheGroup(mService, out connectedServices, out disconnectedServices, out nonInitializedServices);
         try
         {
            foreach (Service service in connectedServices)
            {
               VpxDebug.Assert(service.Connected);
               VcLicenseEntity entity = new VcLicenseEntityImpl(service);
               // Indexer assignment means a duplicate Uid replaces the earlier entity instead of
               // throwing.
               mVcDictionary[entity.Uid] = entity;
            }

            foreach (Service service in disconnectedServices)
            {
               VpxDebug.Assert(!service.Connected);
               VcLicenseEntity entity = new VcLicenseEntityImpl(service);
               VpxDebug.Assert(!string.IsNullOrEmpty(entity.Uid.Id));
               mVcDictionary[entity.Uid] = entity;
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(null, LicenseFaultType.VcConnectionFailure);
               fault.LicenseEntity = entity;
               faultList.Add(fault);
               // IsEntityExcluded compares against this Id, so the disconnected server and any uid
               // scoped to it are treated as excluded.
               mExcludedServices.Add(entity.Uid.Id);
            }

            foreach (string instanceId in nonInitializedServices)
            {
               VpxDebug.Assert(!mVcDictionary.ContainsKey(new UniqueIdImpl(instanceId)));
               mExcludedServices.Add(instanceId);
            }
         }
         catch (Exception e)
         {
            LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.GeneralFault);
            faultList.Add(fault);
            Clear();
         }
      }

      /// <summary>
      /// Creates a recursive container view of HostSystem objects under the inventory root, then
      /// asks the property collector for the host properties of each object in that view. Every
      /// path calls onLoadComplete exactly once, which Load relies on to count completed servers.
      /// </summary>
      private void LoadHostsForService(IList<LicenseEditorFault> faultList, Service service, MethodInvoker onLoadComplete)
      {
         {
            ViewManager viewManager = service.ServiceInstanceContent.ViewManager;
            Type[] types = new[] { typeof (HostSystem)};
            ContainerView view = null;
            try
            {
               // The last argument makes the view recursive, so hosts nested in folders and
               // clusters below the root are included.
               view = viewManager.CreateContainerView(service.Inventory.Topology.Root, types, true);
            }
            catch (Exception e)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.GeneralFault);
               faultList.Add(fault);
               // The callback still runs on failure so the caller's completion count is not left
               // one short.
               onLoadComplete();
               return;
            }

            ObjectSpec objectSpec = ObjectSpec.NewInstance();
            objectSpec.Obj = view;

            TraversalSpec traversalSpec = TraversalSpec.NewInstance();
            // The traversal follows the view's "view" property, which takes the filter from the
            // container view to each host object listed in it.
            traversalSpec.Type = view.GetType();
            traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.View.ContainerView.PropertyPath.View;

            objectSpec.SelectSet.Append(traversalSpec);

            FilterSpec filterSpec = FilterSpec.NewInstance();
            filterSpec.ObjectSet.Append(objectSpec);
            filterSpec.PropSet.Append(CreateHostPropertySpec());

            FilterSpecArray filterSpecs = new FilterSpecArray();
            filterSpecs.Append(filterSpec);

            var updatesManager = service.UpdatesManager;

            updatesManager.PropertyCollector.RetrieveContents(filterSpecs, mi =>
            {
               if (mi.Error == null)
               {
                  ObjectContentArray content = mi.ReturnValue as ObjectContentArray;
                  // The view is destroyed once results arrive, before the entities are built from
                  // the returned content.
                  view.Destroy();
                  foreach (ObjectContent objectContent in content)
                  {
                     HostLicenseEntity hostEntity = CreateHostLicenseEntity(objectContent, service);
                     // Hosts that are not ESX, or that report no product info, are silently
                     // dropped here.
                     FilterHostLicenseEntity(hostEntity);
                  }
               }
               else
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(mi.Error, LicenseFaultType.GeneralFault);
                  faultList.Add(fault);
               }

               // Runs on both success and error, after any entities or faults have been recorded.
               onLoadComplete();
            });
         }
      }

      /// <summary>
      /// These paths must match the names compared in CreateHostLicenseEntity; a path added here
      /// without a matching branch there is fetched but ignored.
      /// </summary>
      public static PropertySpec CreateHostPropertySpec()
      {
         PropertySpec spec = PropertySpec.NewInstance();
         spec.Type = typeof (HostSystem);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuCores);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuPkgs);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.MemorySize);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Product);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState);
         spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.LicensableResource);
         return spec;
      }

      /// <summary>
      /// Values of a Dictionary is a live view, so the returned collection reflects later Clear and
      /// Add calls.
      /// </summary>
      public ICollection<VcLicenseEntity> VCList
      {
         get
         {
            return mVcDictionary.Values;
         }
      }

      public ICollection<SolutionLicenseEntity> SolutionEntities 
      {
         get { return mSolutionsDictionary.Values;}

      }

      public ICollection<HostLicenseEntity> Esx4XOrHigher
      {
         get
         {
            return mEsx4XOrHigher.Values;
         }
      }

      public ICollection<HostLicenseEntity> Esx3X
      {
         get
         {
            return mEsx3X.Values;
         }
      }

      public ICollection<HostLicenseEntity> Esx2XOrOlder
      {
         get
         {
            return mEsx2XOrOlder.Values;
         }
      }

      /// <summary>
      /// Yields servers, ESX 4+ hosts, ESX 3 hosts and then solutions; ESX 2.x or older hosts are
      /// never included. The iterator is lazy, so changing the dictionaries while a caller
      /// enumerates makes the Dictionary enumerator throw InvalidOperationException.
      /// </summary>
      public IEnumerable<LicenseEntity> AllEntities
      {
         get
         {
            foreach ( var vcEntity in VCList )
            {
               yield return vcEntity;
            }

            foreach ( var hostEntity in Esx4XOrHigher )
            {
               yield return hostEntity;
            }

            foreach ( var esx3XHostEntity in Esx3X )
            {
               yield return esx3XHostEntity;
            }

            foreach ( var solutionEntity in SolutionEntities )
            {
               yield return solutionEntity;
            }
         }
      }

      /// <summary>
      /// Searches the ESX 4+, ESX 3, server and solution dictionaries in that order and returns the
      /// first match or null. ESX 2.x or older hosts are not searched. TryGetValue leaves the out
      /// value null when the key is absent, which is why the null checks work.
      /// </summary>
      public LicenseEntity GetEntityByUid(UniqueId uid)
      {
         HostLicenseEntity hostEntity;
         mEsx4XOrHigher.TryGetValue(uid, out hostEntity);
         if (hostEntity != null)
         {
            return hostEntity;
         }
         mEsx3X.TryGetValue(uid, out hostEntity);
         if (hostEntity != null)
         {
            return hostEntity;
         }

         VcLicenseEntity vcLicenseEntity;
         mVcDictionary.TryGetValue(uid, out vcLicenseEntity);
         if (vcLicenseEntity != null)
         {
            return vcLicenseEntity;
         }

         SolutionLicenseEntity solutionEntity;
         mSolutionsDictionary.TryGetValue(uid, out solutionEntity);
         if (solutionEntity != null)
         {
            return solutionEntity;
         }
         
         return null;
      }

      public void AddVcLicenseEntity(VcLicenseEntity entity)
      {
         mVcDictionary[entity.Uid] = entity;
      }

      /// <summary>
      /// Always files the entity under ESX 4+, without checking its version as
      /// FilterHostLicenseEntity does.
      /// </summary>
      public void AddHostLicenseEntity(HostLicenseEntity entity)
      {
         mEsx4XOrHigher[entity.Uid] = entity;
      }

      public void AddSolutionLicenseEntity(SolutionLicenseEntity entity)
      {
         mSolutionsDictionary[entity.Uid] = entity;
      }

      public void Clear()
      {
         mVcDictionary.Clear();
         mEsx4XOrHigher.Clear();
         mEsx3X.Clear();
         mEsx2XOrOlder.Clear();
         mSolutionsDictionary.Clear();
         mExcludedServices.Clear();
      }

      /// <summary>
      /// A uid with no Scope is matched by its Id; a uid with a Scope is matched by the Scope only.
      /// For example, Scope "A" with Id "h1" is excluded when "A" is listed, even though "h1" is
      /// not. An empty exclusion list returns false.
      /// </summary>
      public bool IsEntityExcluded(UniqueId uid)
      {
         foreach ( string excludedServiceUid in mExcludedServices )
         {
            if ( String.IsNullOrEmpty(uid.Scope) )
            {
               if (excludedServiceUid == uid.Id)
               {
                  return true;
               }
            }
            else
            {
               if (excludedServiceUid == uid.Scope)
               {
                  return true;
               }
            }
         }

         return false;
      }

      /// <summary>
      /// Reads the returned properties by name; any property that is absent keeps its default
      /// (empty name, zero counts and memory, null info, disconnected state).
      /// </summary>
      public static HostLicenseEntity CreateHostLicenseEntity(ObjectContent host, Service service)
      {
         HostSystem hostSystem = host.Obj as HostSystem;
         string name = "";
         short numCpuCores = 0;
         short numCpuPackages = 0;
         long memorySize = 0;
         LicensableResourceInfo licensableResourceInfo = null;
         Vmomi.AboutInfo aboutInfo = null;
         HostSystem.ConnectionState connectionState = HostSystem.ConnectionState.disconnected;

         foreach (Vmomi.DynamicProperty prop in host.PropSet)
         {
            if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Name)
            {
               name = (string) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuCores)
            {
               numCpuCores = (short) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.NumCpuPkgs)
            {
               numCpuPackages = (short) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Hardware.MemorySize)
            {
               memorySize = (long) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Product)
            {
               aboutInfo = (Vmomi.AboutInfo) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.ConnectionState)
            {
               connectionState = (HostSystem.ConnectionState) prop.Val;
            }
            else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.LicensableResource)
            {
               licensableResourceInfo = (LicensableResourceInfo) prop.Val;
            }
         }

         EvaluationInfo evaluation = null;
         // Evaluation info is only fetched when the service's inventory is a single host that
         // exposes a license manager; otherwise it stays null.
         if (service.Inventory.IsSingleHost && service.ServiceInstanceContent.LicenseManager != null)
         {
            evaluation = service.ServiceInstanceContent.LicenseManager.GetEvaluation();
         }
         HostLicenseEntityImpl hostEntity = new HostLicenseEntityImpl(service, hostSystem, name, numCpuPackages, numCpuCores, memorySize, 0,
                                                             licensableResourceInfo, aboutInfo, evaluation, connectionState);
         return hostEntity;
      }

      /// <summary>
      /// Buckets ESX hosts by major version: 4 or more, exactly 3, or anything lower. For example,
      /// a host whose major version is 3 goes into mEsx3X. Non-ESX hosts are not stored anywhere.
      /// </summary>
      private void FilterHostLicenseEntity(HostLicenseEntity host)
      {
         
         if (IsEsxHost(host.AboutInfo))
         {
            if (Util.GetMajorVersion(host.AboutInfo.Version) >= 4)
            {
               mEsx4XOrHigher[host.Uid] = host;
            }
            else if (Util.GetMajorVersion(host.AboutInfo.Version) == 3)
            {
               mEsx3X[host.Uid] = host;
            }
            else
            {
               mEsx2XOrOlder[host.Uid] = host;
            }
         }
      }

      /// <summary>
      /// A null AboutInfo yields false. string.Contains is ordinal and case-sensitive, so only the
      /// exact upper-case substring matches.
      /// </summary>
      private static bool IsEsxHost(Vmomi.AboutInfo aboutInfo)
      {
         if ( aboutInfo == null )
         {
            return false;
         }

         return aboutInfo.Name.Contains(ESX_NAME);
      }


      /// <summary>
      /// Splits the group's servers into three outputs: connected services, disconnected services
      /// that have an InstanceUuid, and ids of vim endpoints that match neither list. A
      /// disconnected service without an InstanceUuid is dropped, and its endpoint id lands in
      /// nonInitializedServices. A count mismatch between endpoints and services is only logged.
      /// </summary>
      private static void GetServicesInTheGroup(Service service, out IList<Service> connectedServices, out IList<Service> disconnectedServices,
                                                out IList<string> nonInitializedServices)
      {
         {
            connectedServices = new List<Service>();
            disconnectedServices = new List<Service>();
            nonInitializedServices = new List<string>();

            MultiServiceGroup federation = ServiceManager.MultiServiceGroupFor(service);
            IList<string> vimApiServices = GetVimApiServices(federation);
            if (vimApiServices.Count != federation.ConnectedServices.Length + federation.DisconnectedServices.Length)
            {
               Log.Trace(String.Format("GetServicesInTheGroup: " +
                                       "Unexpected services count, vimApiServices.Count ({0}) " +
                                       "is not equal to federation.ConnectedServices.Length ({1}) " +
                                       "+ federation.DisconnectedServices.Length ({2})",
                                       vimApiServices.Count, federation.ConnectedServices.Length,
                                       federation.DisconnectedServices.Length), Log.TraceType.INFO);
            }

            foreach (Service connectedService in federation.ConnectedServices)
            {
               connectedServices.Add(connectedService);
            }

            foreach (Service disconnectedService in federation.DisconnectedServices)
            {
               if ( IsServiceInitialized(disconnectedService) )
               {
                  disconnectedServices.Add(disconnectedService);
               }
            }

            foreach (string serviceInstanceId in vimApiServices)
            {
               if (!FindService(connectedServices, serviceInstanceId) && !FindService(disconnectedServices, serviceInstanceId))
               {
                  nonInitializedServices.Add(serviceInstanceId);
               }
            }

            // Checks that every connected service and every kept disconnected service corresponds
            // to exactly one vim endpoint id.
            VpxDebug.Assert(vimApiServices.Count == connectedServices.Count + disconnectedServices.Count + nonInitializedServices.Count);
         }
      }

      /// <summary>
      /// Checks each link of the chain for null so that a partly populated service is reported as
      /// uninitialized instead of throwing.
      /// </summary>
      private static bool IsServiceInitialized(Service service)
      {
         return service != null &&
                service.ServiceInstanceContent != null &&
                service.ServiceInstanceContent.About != null &&
                service.ServiceInstanceContent.About.InstanceUuid != null;
      }

      /// <summary>
      /// Compares each endpoint's protocol with the server-given name of ServiceProtocol.vim; other
      /// protocols are skipped, and duplicate instance ids are kept.
      /// </summary>
      private static IList<string> GetVimApiServices(MultiServiceGroup federation)
      {
         string serviceProtocolVim = TypeOps.ServerGivenEnumName(ServiceProtocol.vim);
         IList<string> vimApiServices = new List<string>();
         foreach (ServiceEndpoint endpoint in federation.VimServiceEndpoints)
         {
            if (endpoint.Protocol == serviceProtocolVim)
            {
               vimApiServices.Add(endpoint.InstanceUuid);
            }
         }

         return vimApiServices;
      }

      /// <summary>
      /// Linear search; uninitialized services never match, even when they are in the list.
      /// </summary>
      private static bool FindService(IEnumerable<Service> list, string serviceInstanceId)
      {
         foreach (var service in list)
         {
            if (IsServiceInitialized(service) && service.ServiceInstanceContent.About.InstanceUuid == serviceInstanceId)
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Anchor service whose group is enumerated on each AddVcEntities or Load call.
      /// </summary>
      private readonly Service mService;
      private readonly IDictionary<UniqueId, VcLicenseEntity> mVcDictionary;
      private readonly IDictionary<UniqueId, SolutionLicenseEntity> mSolutionsDictionary;
      /// <summary>
      /// Host buckets by major version; only the ESX 4+ and ESX 3 buckets are reachable through
      /// AllEntities and GetEntityByUid.
      /// </summary>
      private readonly IDictionary<UniqueId, HostLicenseEntity> mEsx4XOrHigher;
      private readonly IDictionary<UniqueId, HostLicenseEntity> mEsx3X;
      private readonly IDictionary<UniqueId, HostLicenseEntity> mEsx2XOrOlder;
      /// <summary>
      /// Holds the Ids of disconnected servers and the instance ids of uninitialized ones;
      /// IsEntityExcluded checks it and Clear empties it.
      /// </summary>
      private readonly IList<string> mExcludedServices;
   }
}
