/*
 * Caches what a switch-configuration wizard needs to know about one distributed virtual switch and
 * the hosts involved: the switch's own config, the destination portgroup names and keys, source
 * portgroups reachable from hosts, default port settings per portgroup, and uplink ports per host.
 * Most lookups start an asynchronous property-collector or FetchPorts call, keep the returned
 * MethodInvocation, and parse the reply into dictionaries inside a callback that then notifies the
 * mediator. Destination and source callbacks compare the invocation they receive with the stored
 * one, so replies to superseded requests are dropped. DvsInfo is fetched lazily and synchronously,
 * and destination processing reads it, so Dvs must be assigned before any of these calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;

using QuabeVia;
using QuabeVia.Utils;

using SP=Vmomi.Core.PropertyCollector;
using Vmomi;
using VmomiSupport;
using VpxClient.DVS.DVSWizard.Engine;
using VpxClient.DVS.Localization;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.DVS.DVSWizard.Data
{
   /// <summary>
   /// Acts as a colleague of the wizard mediator, and every completion is reported back through
   /// DvsWizardMediator, so the mediator must be set before any request finishes or any synchronous
   /// null notification fires.
   /// </summary>
   internal class DvsDataSet : IDvsWizardColleague
   {
      #region Data members

      private IDvsWizardMediator mDvsWizardMediator;

      /// <summary>
      /// Used for the inventory and for the property collector in the destination, source and
      /// settings requests, while DvsUuid and DvsInfo go through Dvs.Service instead.
      /// </summary>
      private Service mService;
      private DistributedVirtualSwitch mDvs;
      /// <summary>
      /// Lazily filled cache; an empty value means it is not yet resolved or the inventory node was
      /// missing, and either case triggers another lookup on the next read.
      /// </summary>
      private string mDvsUuid;
      /// <summary>
      /// Stays null until a synchronous retrieval succeeds, so a failed attempt is retried on the
      /// next access.
      /// </summary>
      private DvsInfo mDvsInfo;
      /// <summary>
      /// Null until destination portgroups are first processed; after that, the first entry is a
      /// localized prompt and the rest are sorted portgroup names, with uplink portgroups left out.
      /// </summary>
      private StringCollection mPGNames;

      /// <summary>
      /// Unescaped portgroup name to info. Unlike mPGNames, this map also holds uplink portgroups.
      /// </summary>
      private Dictionary<string, DVPortgroupInfo> mDVPortGroupMap = new Dictionary<string, DVPortgroupInfo>();
      /// <summary>
      /// Same entries as mDVPortGroupMap, keyed by portgroup key instead.
      /// </summary>
      private Dictionary<string, DVPortgroupInfo> mKeyToDVPortGroupMap = new Dictionary<string, DVPortgroupInfo>();

      /// <summary>
      /// The latest pending destination and source requests; a callback whose invocation differs
      /// from the stored one is ignored.
      /// </summary>
      MethodInvocation mDvsDestinationPortgroupsMI;
      MethodInvocation mSourcePortgroupsMI;
      /// <summary>
      /// Hosts actually queried by the latest source request, kept so they can be marked as cached
      /// once that request is post-processed.
      /// </summary>
      Vmomi.HostSystem[] mSourcePortgroupsMIHostsParam;

      /// <summary>
      /// Settings queries still in flight, one per portgroup, so repeated queries return the same
      /// invocation instead of starting a second one.
      /// </summary>
      private Dictionary<Vmomi.Dvs.DistributedVirtualPortgroup, MethodInvocation> mPortgroupDetailsMI =
         new Dictionary<Vmomi.Dvs.DistributedVirtualPortgroup, MethodInvocation>();

      /// <summary>
      /// Source portgroups keyed by switch uuid and portgroup key; Update adds to it across source
      /// retrievals, and nothing here clears it.
      /// </summary>
      PortGroupMap mPortGroupMap = new PortGroupMap();

      /// <summary>
      /// Uplink port fetches still in flight per host; an entry is removed when its callback runs.
      /// </summary>
      private Dictionary<HostSystem, MethodInvocation> mFetchPortsByHostMI =
         new Dictionary<HostSystem, MethodInvocation>();

      #endregion


      #region Public properties
      
      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }

      public Service Service
      {
         get { return mService; }
         set { mService = value; }
      }

      public DistributedVirtualSwitch Dvs
      {
         get { return mDvs; }
         set
         {
            // The switch may only be set once; the uuid, DvsInfo and portgroup caches are never
            // reset, so switching to another instance would leave them describing the old one.
            VpxDebug.Assert(mDvs == null || mDvs == value, "A different DVS instance is already " +
               "assigned!");
            mDvs = value;
         }
      }

      public string DvsUuid
      {
         get
         {
            VpxDebug.Assert(Dvs != null);

            if (string.IsNullOrEmpty(mDvsUuid))
            {
               // Resolves the uuid from the inventory node of the switch; when no node exists, an
               // empty string is stored and the next read tries again.
               DVSNode node = Dvs.Service.Inventory.GetNode<DVSNode>(Dvs);
               mDvsUuid = (node != null) ? node.Uuid : string.Empty;
            }

            return mDvsUuid;
         }
      }

      public DvsInfo DvsInfo
      {
         get
         {
            VpxDebug.Assert(Dvs != null);

            if (mDvsInfo == null)
            {
               // This is a blocking call, unlike the other retrievals in this class. On failure
               // the error is shown in a dialog and null is returned, so callers must handle a
               // null DvsInfo.
               SP.FilterSpecArray filterSpecArr = CreateDvsFilterSpec();
               try
               {
                  var ret = Dvs.Service.UpdatesManager.PropertyCollector
                     .RetrieveContents(filterSpecArr);
                  mDvsInfo = ProcessObjectContents(ret);
               }
               catch (Exception ex)
               {
                  DialogBox.ShowException(ex);
               }
            }

            return mDvsInfo;
         }
      }

      public StringCollection DestinationPortgroups
      {
         get
         {
            // Valid only after destination portgroups have been processed; because of the prompt
            // entry, the count is at least one from then on.
            VpxDebug.Assert(mPGNames != null);
            VpxDebug.Assert(mPGNames.Count > 0);

            return mPGNames;
         }
      }
    

      #endregion


      #region Public methods

      public ArrayList GetAllDVSNames()
      {
         // Walks every switch below the inventory root folder and returns their names unescaped;
         // the list is empty when there is no root folder.
         ArrayList ret = new ArrayList();

         var rootFolder = Service.Inventory.RootFolder;
         if (rootFolder != null)
         {
            var dvsCollection = VmomiSupport.Inventory.Utils.AllDescendentsOfType
               <DistributedVirtualSwitch>(rootFolder);
            foreach (DistributedVirtualSwitch dvsName in dvsCollection)
            {
               ret.Add(Helper.UnescapeSpecialCharacters((Service.Inventory.Topology.NameOf(dvsName))));
            }
         }

         return ret;
      }

      public Vmomi.Dvs.DistributedVirtualPortgroup GetSwitchPortgroup(string portgroupKey)
      {
         // Only portgroups that came back with both a key and a name are in this map, so any other
         // key yields null. A null key makes Dictionary.TryGetValue throw ArgumentNullException.
         DVPortgroupInfo info;
         mKeyToDVPortGroupMap.TryGetValue(portgroupKey, out info);
         return (info != null) ? info.DVPortGroup : null;
      }

      public string GetDVPortgroupName(string dvsUuid,
         string portgroupKey)
      {
         // Answers from the source-portgroup map filled by SourcePortgroupsRetrieved, so a
         // portgroup not yet seen through any host returns whatever that map gives for an unknown
         // key.
         return (mPortGroupMap != null) ?
            mPortGroupMap.GetPortgroupName(dvsUuid, portgroupKey) : string.Empty;
      }

      public MethodInvocation InitializeDestinationPortgroups()
      {
         try
         {
            // Names are fetched from the server only once. On later calls the callback runs
            // synchronously with null, so the mediator is told right away and null is returned
            // because nothing is pending.
            if (mPGNames == null)
            {
               // Building this spec reads DvsInfo, which may first do a synchronous fetch of the
               // switch config.
               SP.FilterSpecArray filterSpecArr = CreatePortgroupsFilterSpec();
               mDvsDestinationPortgroupsMI = Service.UpdatesManager.PropertyCollector
                  .RetrieveContents(filterSpecArr, DvsDestinationPortgroupsRetrieved);
            }
            else
            {
               mDvsDestinationPortgroupsMI = null;
               DvsDestinationPortgroupsRetrieved(null);
            }
         }
         catch (Exception ex)
         {
            QuabeVia.Utils.Log.Trace(ex);
            // A failure to start the request is logged, and the mediator is still notified with
            // null so the wizard does not wait for a reply that will never come.
            DvsDestinationPortgroupsRetrieved(null);
         }
         return mDvsDestinationPortgroupsMI;
      }

      private void DvsDestinationPortgroupsRetrieved(MethodInvocation mi)
      {
         if (mi != null)
         {
            // A reply to an earlier request that was replaced by a newer one is dropped without
            // notifying the mediator.
            if (mi != mDvsDestinationPortgroupsMI)
            {
               //this is not the expected call, ignore
               return;
            }

            if (((Invocation)mi).Error != null)
            {
               QuabeVia.Utils.Log.Trace(((Invocation)mi).Error);
            }
            else
            {
               ProcessPortgroupsObjectContents(((Invocation)mi)
                  .ReturnValue as SP.ObjectContentArray);
            }
         }

         // Runs after success, after an error, and on the synchronous null path, so the mediator
         // gets exactly one notification per handled call.
         DvsWizardMediator.DestinationPortgroupsInitialized(mi);
      }

      public MethodInvocation InitializeSourcePortgroups(Vmomi.HostSystemArray hosts)
      {
         // Clearing the pending state first makes any reply to an earlier source request fail the
         // identity check in SourcePortgroupsRetrieved.
         mSourcePortgroupsMI = null;
         mSourcePortgroupsMIHostsParam = null;

         if (hosts != null)
         {
            List<HostSystem> queryingHosts = new List<HostSystem>();
            foreach (HostSystem host in hosts)
            {
               HostItemInfo hostInfo = DvsWizardMediator.GetHostItemInfo(host);
               // Hosts whose portgroups are already cached are skipped. For example, with hosts A
               // (cached) and B (not cached, or without item info), only B is queried.
               if (hostInfo == null || !hostInfo.PortgroupsCached)
               {
                  queryingHosts.Add(host);
               }
            }

            mSourcePortgroupsMIHostsParam = queryingHosts.ToArray();

            // Only process the unretrieved host
            {

               SP.FilterSpecArray filterSpecArr =
                  CreateSourcePortgroupsFilterSpec(mSourcePortgroupsMIHostsParam);

               if (filterSpecArr != null)
               {
                  try
                  {
                     mSourcePortgroupsMI = Service.UpdatesManager.PropertyCollector
                        .RetrieveContents(filterSpecArr, SourcePortgroupsRetrieved);
                  }
                  catch (Exception ex)
                  {
                     QuabeVia.Utils.Log.Trace(ex);
                     SourcePortgroupsRetrieved(null);
                  }
               }
               else
               {
                  // When no host needs querying, CreateSourcePortgroupsFilterSpec returns null, so
                  // the mediator is notified at once with null and the method returns null.
                  SourcePortgroupsRetrieved(null);
               }
            }
         }
         else
         {
            SourcePortgroupsRetrieved(null);
         }
         // Null whenever no request was started, whether because hosts was null, nothing needed
         // querying, or the call threw.
         return mSourcePortgroupsMI;
      }

      private void SourcePortgroupsRetrieved(MethodInvocation mi)
      {
         if (mi != null)
         {
            if (mi != mSourcePortgroupsMI)
            {
               //this is not the expected call, ignore
               return;
            }

            if (((QuabeVia.Invocation)mi).Error != null)
            {
               QuabeVia.Utils.Log.Trace(((QuabeVia.Invocation)mi).Error);
            }
            else
            {
               ProcessSourcePortgroupsObjectContents(((QuabeVia.Invocation)mi)
                  .ReturnValue as SP.ObjectContentArray);
            }
         }

         // Notifies the mediator on every path that was not dropped as stale, using the mediator's
         // method name as declared.
         DvsWizardMediator.SourcePortGroupsRerieved(mi);
      }

      public void PostProcessAfterHostsFiltersDataRetrieved(MethodInvocation mi)
      {
         //this is not the expected call, ignore
         if (mi == null || mi != mSourcePortgroupsMI)
         {
            return;
         }

         // Mark all of the successfully retrieved host
         if (mSourcePortgroupsMIHostsParam != null)
         {
            // Marks every host from that request as cached so the next InitializeSourcePortgroups
            // call skips it.
            foreach (HostSystem host in mSourcePortgroupsMIHostsParam)
            {
               HostItemInfo hostInfo = DvsWizardMediator.GetHostItemInfo(host);
               if (hostInfo != null)
               {
                  hostInfo.PortgroupsCached = true;
               }
            }
         }
      }
      
      public MethodInvocation QueryPortgroupSettings(string dvPortGroupName)
      {
         // Has four outcomes: an unknown name or a missing portgroup returns null with no
         // notification; settings already cached notify the mediator synchronously with null; a
         // query already in flight returns its existing invocation; otherwise a new retrieval is
         // started.
         DVPortgroupInfo pgInfo = GetPortgroupInfo(dvPortGroupName);

         if (pgInfo == null || pgInfo.DVPortGroup == null)
         {
            return null;
         }

         MethodInvocation mi = null;

         if (pgInfo.DefaultPortgroupConfig != null)
         {
            DvsWizardMediator.QueryPortgroupSettingsComplete(null);
            return null;
         }
         else if(mPortgroupDetailsMI.TryGetValue(pgInfo.DVPortGroup, out mi))
         {
            return mi;
         }

         Vmomi.Dvs.DistributedVirtualPortgroup dvPortGroup = pgInfo.DVPortGroup;

      
         // Requests only the default port configuration of this single portgroup.
         SP.FilterSpecArray filterSpecArr = PropertyCollectorOps.ToFilterSpecArray(
            new[] { dvPortGroup },
            new QuabeVia.PropertyPath[] { MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DefaultPortConfig });

         mi = Service.UpdatesManager.PropertyCollector
            .RetrieveContents(filterSpecArr, 
               delegate(MethodInvocation mi1) 
               {
                  if (mi1.Error != null)
                  {
                     QuabeVia.Utils.Log.Trace(mi1.Error);
                  }
                  else
                  {
                     ProcessPortgroupDetalsOCArray(mi1.ReturnValue as SP.ObjectContentArray,
                        dvPortGroup, pgInfo);
                  }
                  // The pending entry is removed before the mediator is notified, so a query
                  // issued from the completion handler either finds the cached settings or starts
                  // a fresh request.
                  mPortgroupDetailsMI.Remove(dvPortGroup);
                  DvsWizardMediator.QueryPortgroupSettingsComplete(mi1);
               });

         // Registered right after the request starts, so duplicate calls before the reply arrive
         // get this same invocation back.
         mPortgroupDetailsMI[dvPortGroup] = mi;

         return mi;
      }

      public string GetPortgroupKeyByName(string name)
      {
         // Relies on destination portgroups having been processed. The prompt entry is not in the
         // map, so selecting it, or passing an empty or unknown name, yields an empty key.
         VpxDebug.Assert(mPGNames != null);
         VpxDebug.Assert(mPGNames.Count > 0);

         DVPortgroupInfo dvPortgroupInfo;

         string portgroupKey = string.Empty;
         if (!string.IsNullOrEmpty(name)
             && mDVPortGroupMap.TryGetValue(name, out dvPortgroupInfo))
         {
            portgroupKey = dvPortgroupInfo.Key;
         }

         return portgroupKey;
      }

      public DVPortgroupInfo GetPortgroupInfo(string name)
      {
         DVPortgroupInfo portgroupInfo = null;
         // Returns null for a null, empty or unknown name; uplink portgroups are included here
         // even though they are not listed for selection.
         if (!string.IsNullOrEmpty(name))
         {
            mDVPortGroupMap.TryGetValue(name, out portgroupInfo);
         }

         return portgroupInfo;
      }

      // Get the available ports of a host
      public MethodInvocation FetchHostUplinkPorts(Vmomi.HostSystem host)
      {
         // A null host returns null without notifying the mediator.
         if (host == null)
         {
            return null;
         }

         MethodInvocation fetchPortsMI;
         // A fetch already in flight for this host is reused rather than repeated.
         if (mFetchPortsByHostMI.TryGetValue(host, out fetchPortsMI))
         {
            return fetchPortsMI;
         }

         // Restricts the fetch to uplink ports in the given host's scope.
         Vmomi.Dvs.PortCriteria portCriteria = Vmomi.Dvs.PortCriteria.NewInstance();
         portCriteria.Scope = host;
         portCriteria.UplinkPort = true;
         fetchPortsMI = Dvs.FetchPorts(portCriteria,
            delegate(MethodInvocation mi)
            {
               if (mi.Error != null)
               {
                  QuabeVia.Utils.Log.Trace(mi.Error);
               }
               else if (mi.ReturnValue is Vmomi.Dvs.DistributedVirtualPortArray)
               {
                  // Reading DvsInfo here may trigger a synchronous fetch of the switch config; if
                  // that yields null, the fetched ports are discarded.
                  DvsInfo dvsInfo = DvsInfo;
                  if (dvsInfo != null)
                  {
                     dvsInfo.UplinkPortsByHost[host]
                        = (Vmomi.Dvs.DistributedVirtualPortArray)mi.ReturnValue;
                  }
               }
               
               // Removed before notifying, so the handler can start a new fetch for the same host.
               // The notification is sent on error as well.
               mFetchPortsByHostMI.Remove(host);
               DvsWizardMediator.FetchHostUplinkPortsComplete(fetchPortsMI, host);
            });

         mFetchPortsByHostMI[host] = fetchPortsMI;
         return fetchPortsMI;
      }

      #endregion


      #region Internal Methods

      private SP.FilterSpecArray CreateDvsFilterSpec()
      {
         VpxDebug.Assert(Dvs != null);

         // Builds one filter on the switch itself, with no traversal, requesting the four config
         // properties that ProcessObjectContents reads.
         SP.FilterSpecArray filterSpecArr = new SP.FilterSpecArray();

         SP.FilterSpec filterSpec = SP.FilterSpec.NewInstance();
         filterSpecArr.Append(filterSpec);

         SP.ObjectSpec os = SP.ObjectSpec.NewInstance();
         os.Obj = Dvs;
         filterSpec.ObjectSet.Append(os);

         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[]
   		 {
   		    MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ProductInfo,
   		    MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ConfigVersion,
   		    MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup,
            MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortPolicy
		 });

         return filterSpecArr;
      }

      private DvsInfo ProcessObjectContents(SP.ObjectContentArray ocArray)
      {
         // Returns null if the reply holds no switch object. A property with a null value is
         // skipped, so the matching DvsInfo field keeps its default.
         DvsInfo dvsInfo = null;
         foreach (SP.ObjectContent oc in ocArray)
         {
            if (oc.Obj is DistributedVirtualSwitch)
            {
               dvsInfo = new DvsInfo();
               dvsInfo.Dvs = (DistributedVirtualSwitch)oc.Obj;
            }

            foreach (DynamicProperty dp in oc.PropSet)
            {
               if (dp.Val != null)
               {
                  if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ProductInfo)
                  {
                     dvsInfo.ProductInfo = (Vmomi.Dvs.ProductSpec)dp.Val;
                  }
                  else if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ConfigVersion)
                  {
                     dvsInfo.ConfigVersion = (string)dp.Val;
                  }
                  else if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup)
                  {
                     dvsInfo.UplinkPortgroup = (Vmomi.Dvs.DistributedVirtualPortgroupArray)dp.Val;
                  }
                  else if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortPolicy)
                  {
                     dvsInfo.UplinkPortPolicy
                        = (DistributedVirtualSwitch.NameArrayUplinkPortPolicy)dp.Val;
                  }
               }
            }
         }
         return dvsInfo;
      }

      private SP.FilterSpecArray CreatePortgroupsFilterSpec()
      {
         VpxDebug.Assert(DvsInfo.Dvs != null);

         // Starts at the switch and follows its Portgroup property. The property set mixes a
         // switch property with portgroup properties, so the reply holds the switch itself plus
         // one entry per portgroup.
         SP.FilterSpecArray filterSpecArr = new SP.FilterSpecArray();

         SP.FilterSpec filterSpec = SP.FilterSpec.NewInstance();

         SP.ObjectSpec os = SP.ObjectSpec.NewInstance();
         os.Obj = DvsInfo.Dvs;
         // the traversal spec to get at each portgroup
         SP.TraversalSpec ts = SP.TraversalSpec.NewInstance();
         ts.Type = typeof(DistributedVirtualSwitch);
         ts.Path = MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup;
         os.SelectSet.Append(ts);
         filterSpec.ObjectSet.Append(os);

         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[]
   		 {
   		    MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid,
            MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key,//needed to reference portgroups in source vms
   		    MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name  
		 });

         filterSpecArr.Append(filterSpec);

         return filterSpecArr;
      }

      private SP.FilterSpecArray CreateSourcePortgroupsFilterSpec(Vmomi.HostSystem[] hosts)
      {
         // Returns null for a null or empty host list; InitializeSourcePortgroups treats that as
         // having nothing to query.
         if (hosts == null || hosts.Length == 0)
         {
            return null;
         }

         SP.ObjectSpecArray objectSpecArr = new SP.ObjectSpecArray();

         // the traversal spec to get at each portgroup
         foreach (HostSystem host in hosts)
         {
            SP.ObjectSpec os = SP.ObjectSpec.NewInstance();
            os.Obj = host;

            // From each host the spec follows Network to its networks, then from each portgroup
            // follows Config.DistributedVirtualSwitch, so both the portgroups and their switches
            // come back. Hosts and other network objects in the reply carry none of the requested
            // properties and are ignored during processing.
            SP.TraversalSpec tsNetwork = SP.TraversalSpec.NewInstance();
            tsNetwork.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.Network;
            tsNetwork.Type = typeof(HostSystem);

            SP.TraversalSpec tsDVS = SP.TraversalSpec.NewInstance();
            tsDVS.Path = MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DistributedVirtualSwitch;
            tsDVS.Type = typeof(Vmomi.Dvs.DistributedVirtualPortgroup);

            tsNetwork.SelectSet.Append(tsDVS);
            os.SelectSet.Append(tsNetwork);

            objectSpecArr.Append(os);
         }

         SP.FilterSpec filterSpec = SP.FilterSpec.NewInstance();

         filterSpec.ObjectSet = objectSpecArr;

         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[]
   		 {
            MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key,//portgroup key
   		    MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name,  //portgroup name
            MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DistributedVirtualSwitch, //host's dvs
   		    MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid // dvs uuid           
		 });

         SP.FilterSpecArray filterSpecArr = new SP.FilterSpecArray();
         filterSpecArr.Append(filterSpec);

         return filterSpecArr;
      }

      private void ProcessPortgroupsObjectContents(SP.ObjectContentArray ocArray)
      {
         VpxDebug.Assert(DvsInfo.Dvs != null);

         // Initialize the portgroup names
         if (mPGNames == null)
         {
            mPGNames = new StringCollection();
         }
         else
         {
            mPGNames.Clear();
         }

         mPGNames.Add(Resource.GetString(
                    "DVS.SelectVirtualAdaptersPage.SelectDVPortGroup"));
         mDVPortGroupMap.Clear();
         mKeyToDVPortGroupMap.Clear();

         // A null reply leaves only the prompt entry and empty maps, so the assertions in
         // DestinationPortgroups still pass.
         if (ocArray == null)
         {
            return;
         }

         List<String> tempPortgroupNames = new List<string>();
         foreach (SP.ObjectContent oc in ocArray)
         {
            // The reply includes the switch itself because of the traversal; it is skipped here.
            if (!(oc.Obj is DistributedVirtualSwitch)) //if this object is not DV switch
            {
               VpxDebug.Assert(oc.Obj is Vmomi.Dvs.DistributedVirtualPortgroup);

               DVPortgroupInfo dvPortgroupInfo = new DVPortgroupInfo();
               dvPortgroupInfo.DVPortGroup = oc.Obj as Vmomi.Dvs.DistributedVirtualPortgroup;

               foreach (DynamicProperty dp in oc.PropSet)
               {
                  if (dp.Val != null)
                  {
                     if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key)
                     {
                        dvPortgroupInfo.Key = (string)dp.Val;
                     }
                     else if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name)
                     {
                        dvPortgroupInfo.Name = (string)dp.Val;
                     }
                  }
               }

               // Entries missing a key or a name are left out of both maps and the list.
               if (!string.IsNullOrEmpty(dvPortgroupInfo.Key)
                  && !string.IsNullOrEmpty(dvPortgroupInfo.Name))
               {
                  // Cache operation requires that the names are always in unescaped form.  
                  dvPortgroupInfo.Name = Helper.UnescapeSpecialCharacters(dvPortgroupInfo.Name);

                  // Don't let the user select the portgroup used by DVS as uplink ports.
                  if (DvsInfo.UplinkPortgroup == null
                     || !DvsInfo.UplinkPortgroup.Contains(oc.Obj as Vmomi.Dvs.DistributedVirtualPortgroup))
                  {
                     tempPortgroupNames.Add(dvPortgroupInfo.Name);
                  }
                  
                  // Dictionary.Add throws if the same unescaped name or key appears twice in one
                  // reply.
                  mDVPortGroupMap.Add(dvPortgroupInfo.Name, dvPortgroupInfo);
                  mKeyToDVPortGroupMap.Add(dvPortgroupInfo.Key, dvPortgroupInfo);
               }

            }
         }

         // Only the collected names are sorted, which keeps the prompt first; for example, names B
         // and A give the prompt, then A, then B.
         tempPortgroupNames.Sort();
         mPGNames.AddRange(tempPortgroupNames.ToArray());
      }

      private void ProcessSourcePortgroupsObjectContents(SP.ObjectContentArray ocArray)
      {
         if (ocArray == null)
         {
            return;
         }
         // Works in two passes. The first collects switches by object and portgroups into a list;
         // the second links each portgroup to its switch. This way the result does not depend on
         // whether a portgroup comes before or after its switch in the reply.
         Dictionary<DistributedVirtualSwitch, DvsTopologyItem> resultDvsInfoDic
            = new Dictionary<DistributedVirtualSwitch, DvsTopologyItem>();
         IList<PortGroupTopologyItem> portgroupInfoList
            = new List<PortGroupTopologyItem>();

         foreach (SP.ObjectContent oc in ocArray)
         {
            if (oc != null)
            {

               // This is a dvs entity
               if (oc.Obj is DistributedVirtualSwitch)
               {
                  DistributedVirtualSwitch dvs = (DistributedVirtualSwitch)oc.Obj;
                  DvsTopologyItem dvsInfo;
                  if (!resultDvsInfoDic.TryGetValue(dvs, out dvsInfo))
                  {
                     dvsInfo = new DvsTopologyItem();
                     dvsInfo.Dvs = dvs;
                     resultDvsInfoDic[dvs] = dvsInfo;
                  }

                  // Populate other properties of dvsInfo retrieved from the prop collector
                  foreach (DynamicProperty dp in oc.PropSet)
                  {
                     if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid)
                     {
                        if (dp.Val != null)
                        {
                           dvsInfo.DvsUuid = dp.Val as String;
                        }
                     }
                  }
               }
               else if (oc.Obj is Vmomi.Dvs.DistributedVirtualPortgroup)
               {
                  // Handle a potential source portgroup,which may not be used yet.
                  Vmomi.Dvs.DistributedVirtualPortgroup dvPortGroup
                     = (Vmomi.Dvs.DistributedVirtualPortgroup)oc.Obj;
                  PortGroupTopologyItem portGroupInfo = new PortGroupTopologyItem();
                  portGroupInfo.PortGroup = dvPortGroup;

                  portgroupInfoList.Add(portGroupInfo);

                  // Populate other properties of portgroup info retrieved from the prop collector
                  foreach (DynamicProperty dp in oc.PropSet)
                  {
                     if (dp.Val != null)
                     {
                        if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key)
                        {
                           portGroupInfo.Key = (string)dp.Val;
                        }
                        else if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name)
                        {
                           // Names are unescaped here in the same way as destination names, so
                           // lookups by name compare in the same form.
                           portGroupInfo.Name = Helper.UnescapeSpecialCharacters((string)dp.Val);
                        }
                        else if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DistributedVirtualSwitch)
                        {
                           portGroupInfo.Dvs = (DistributedVirtualSwitch)dp.Val;
                        }
                     }
                  }
               }
            }
         }

         // Add the collected dvs and its portgroups to the uplinkport PG cache map
         foreach (PortGroupTopologyItem portGroupInfo
            in portgroupInfoList)
         {
            DvsTopologyItem dvsInfo;
            // Portgroups whose switch was absent from the reply, or whose switch reference was
            // null, are not added to the map.
            if (portGroupInfo.Dvs != null
               && resultDvsInfoDic.TryGetValue(portGroupInfo.Dvs, out dvsInfo)
               && dvsInfo != null
               )
            {
               portGroupInfo.DvsItem = dvsInfo;
               // Keyed by the switch uuid, which stays null if the switch came back without a uuid
               // value.
               mPortGroupMap.Update(dvsInfo.DvsUuid, portGroupInfo);
            }
         }
      }

      private void ProcessPortgroupDetalsOCArray(SP.ObjectContentArray ocArr,
         Vmomi.Dvs.DistributedVirtualPortgroup dvPortGroup,
         DVPortgroupInfo pgInfo)
      {
         if (ocArr != null)
         {
            foreach (SP.ObjectContent oc in ocArr)
            {
               // Only the requested portgroup is expected; any other object is ignored when
               // assertions are off.
               VpxDebug.Assert(oc.Obj == dvPortGroup);

               if (oc.Obj == dvPortGroup)
               {
                  foreach (DynamicProperty dp in oc.PropSet)
                  {
                     if (dp.Val != null)
                     {
                        if (dp.Name == MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DefaultPortConfig)
                        {
                           // If the server returns no default config, the field stays null, and
                           // the next QueryPortgroupSettings for this name sends a new request.
                           pgInfo.DefaultPortgroupConfig = dp.Val as Vmomi.Dvs.DistributedVirtualPort.Setting;
                        }
                     }
                  }
               }
            }
         }
      }

      #endregion
   }
}
