/*
 * Loads the networks, distributed switches and distributed port groups under one datacenter's root
 * network folder with a single asynchronous property-collector retrieval, and exposes them as
 * three lists for the network selector. LoadNetworks starts the retrieval and stores the caller's
 * handler; OnNetworksLoaded builds one record per returned object from its properties, links port
 * groups to their switch records, sorts the lists and then calls the handler. The getters hand out
 * the live lists, which are cleared and refilled in place on each successful load, so their
 * contents mean something only once the handler has run.
 */
namespace VpxClient.DVS.MigrateWizard
{
   using System;
   using System.Collections.Generic;

   using VpxClient.Common.Util;
   using VpxClient.DVS.Controls;

   /// <summary>
   /// This class is not doing any UI-related stuff, it just looks up the networks for a particulear datacater.
   /// </summary>
   public class NetworksDataProvider : INetworksSelectionDataProvider
   {
      private readonly VmomiSupport.Service mService;
      private readonly Vmomi.Datacenter mRootDC;

      /// <summary>
      /// Returned by reference from the getters, so callers see the lists refilled in place.
      /// </summary>
      private readonly List<NetworkSelectionInfo> mNetworkList;
      private readonly List<DvsSelectionInfo> mDvsList;
      private readonly List<DVPortGroupSelectionInfo> mDVPortgroupList;

      /// <summary>
      /// Identifies the retrieval still awaited; OnNetworksLoaded ignores any other completion, so
      /// a newer LoadNetworks call makes an earlier pending one inert.
      /// </summary>
      private QuabeVia.MethodInvocation mLoadNetworksMI;
      private QuabeVia.MethodInvocationReturnHandler mLoadNetworksCallback;

      public List<NetworkSelectionInfo> GetNetworks()
      {
         return mNetworkList;
      }

      public List<DVPortGroupSelectionInfo> GetDVPortgroups()
      {
         return mDVPortgroupList;
      }

      public List<DvsSelectionInfo> GetDvs()
      {
         return mDvsList;
      }

      public NetworksDataProvider(VmomiSupport.Service service, Vmomi.Datacenter rootDC)
      {
         VpxDebug.Assert(service != null);
         VpxDebug.Assert(rootDC != null);

         this.mService = service;
         this.mRootDC = rootDC;

         mDvsList = new List<DvsSelectionInfo>();
         mDVPortgroupList = new List<DVPortGroupSelectionInfo>();
         mNetworkList = new List<NetworkSelectionInfo>();
      }

      public QuabeVia.MethodInvocation LoadNetworks(QuabeVia.MethodInvocationReturnHandler networksLoaded)
      {
         // Cleared first so that, if no retrieval starts, null is returned and no handler from an
         // earlier call is left to run.
         mLoadNetworksMI = null;
         mLoadNetworksCallback = null;
         
         var dcNode = mService.Inventory.GetNode(mRootDC) as VmomiSupport.DatacenterNode;
         VpxDebug.Assert(dcNode != null);
         VpxDebug.Assert(dcNode.RootNetworkFolder != null);

         Vmomi.Folder networkFolderVmomi = dcNode.RootNetworkFolder.ManagedObject as Vmomi.Folder;

         if (networkFolderVmomi != null)
         {
            Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = this.CreateNetworksSpec(networkFolderVmomi);
            // OnNetworksLoaded handles the completion of this invocation.
            mLoadNetworksMI = mService.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs, this.OnNetworksLoaded);
            mLoadNetworksCallback = networksLoaded;
         }

         return mLoadNetworksMI;
      }

      /// <summary>
      /// Builds one filter that starts at the network folder and follows childEntity; the
      /// traversal's select set names the traversal itself, so nested folders are walked as well.
      /// The requested properties cover switch name, uuid and uplink port groups, network name and
      /// accessibility, and port-group switch and key.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpecArray CreateNetworksSpec(Vmomi.Folder networkFolder)
      {
         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = new Vmomi.Core.PropertyCollector.FilterSpecArray();

         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = networkFolder;

         Vmomi.Core.PropertyCollector.TraversalSpec traversal = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         traversal.Type = typeof(Vmomi.Folder);
         traversal.Name = "childEntities";
         traversal.Path = VmomiSupport.MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity;
         objSpec.SelectSet.Append(traversal);

         Vmomi.Core.PropertyCollector.SelectionSpec select = Vmomi.Core.PropertyCollector.SelectionSpec.NewInstance();
         // Pointing the selection back at the traversal's own name is what makes the walk
         // recursive.
         select.Name = traversal.Name;
         traversal.SelectSet.Append(select);

         filterSpec.ObjectSet.Append(objSpec);
         filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(new QuabeVia.PropertyPath[] {
                                          VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Name,
                                          VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid,
                                          VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup,
                                          VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name,
                                          VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_.Accessible,

                                          VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DistributedVirtualSwitch,
                                          VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key,
                                       });

         filterSpecs.Append(filterSpec);

         return filterSpecs;
      }

      private void OnNetworksLoaded(QuabeVia.MethodInvocation mi)
      {
         // Completions of superseded retrievals are dropped.
         if (mi != mLoadNetworksMI)
         {
            // not our MI completed
            return;
         }
         
         // On error the lists keep their previous contents but are still sorted and the handler
         // still runs, so the handler must check mi.Error.
         if (mi.Error != null)
         {
            QuabeVia.Utils.Log.Trace(mi.Error);
         }
         else
         {
            mDvsList.Clear();
            mDVPortgroupList.Clear();
            mNetworkList.Clear();

            Vmomi.Core.PropertyCollector.ObjectContentArray objContArray = mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;

            if (objContArray != null)
            {
               foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in objContArray)
               {
                  DvsSelectionInfo dvsInfo = null;
                  DVPortGroupSelectionInfo pgInfo = null;
                  NetworkSelectionInfo netInfo = null;

                  // A port group is stored in the Network field, so it is a kind of Network;
                  // testing it before the Network branch keeps it out of the plain-network list.
                  // Folders and other objects fall through to continue.
                  if (oc.Obj is Vmomi.DistributedVirtualSwitch)
                  {
                     dvsInfo = new DvsSelectionInfo();
                     dvsInfo.Dvs = (Vmomi.DistributedVirtualSwitch)oc.Obj;
                     mDvsList.Add(dvsInfo);
                  }
                  else if (oc.Obj is Vmomi.Dvs.DistributedVirtualPortgroup)
                  {
                     pgInfo = new DVPortGroupSelectionInfo();
                     pgInfo.Network = (Vmomi.Dvs.DistributedVirtualPortgroup)oc.Obj;
                     mDVPortgroupList.Add(pgInfo);
                  }
                  else if (oc.Obj is Vmomi.Network)
                  {
                     netInfo = new NetworkSelectionInfo();
                     netInfo.Network = (Vmomi.Network)oc.Obj;
                     mNetworkList.Add(netInfo);
                  }
                  else
                  {
                     // ignore everything else
                     continue;
                  }

                  // Null property values are skipped, leaving defaults such as Accessible = true
                  // and empty names.
                  foreach (Vmomi.DynamicProperty dp in oc.PropSet)
                  {
                     if (dp.Val != null)
                     {
                        if (oc.Obj is Vmomi.DistributedVirtualSwitch)
                        {
                           if (dp.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Name)
                           {
                              dvsInfo.Name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters((string)dp.Val);
                           }
                           else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Uuid)
                           {
                              dvsInfo.Uuid = (string)dp.Val;
                           }
                           else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup)
                           {
                              // Used by BindPortgroupsToDvs to keep uplink port groups out of the
                              // selectable list.
                              Vmomi.Dvs.DistributedVirtualPortgroupArray uplinkPortgroups = dp.Val as Vmomi.Dvs.DistributedVirtualPortgroupArray;
                              if (uplinkPortgroups != null)
                              {
                                 foreach (Vmomi.Dvs.DistributedVirtualPortgroup uplinkPortGroup in uplinkPortgroups)
                                 {
                                   dvsInfo.UplinkPortgroups.Add(uplinkPortGroup);
                            	 }
                              }
                           }                          
                        }
                          else if (oc.Obj is Vmomi.Dvs.DistributedVirtualPortgroup)
                        {
                           if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Config.DistributedVirtualSwitch)
                           {
                              pgInfo.Dvs = (Vmomi.DistributedVirtualSwitch)dp.Val;
                           }
                           else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Name)
                           {
                              pgInfo.Name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters((string)dp.Val);
                           }
                           else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup.PropertyPath.Key)
                           {
                              pgInfo.DVPortGroupKey = (string)dp.Val;
                           }
                        }
                        else if (oc.Obj is Vmomi.Network)
                        {
                           if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name)
                           {
                              netInfo.Name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters((string)dp.Val);
                           }
                           else if (dp.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Summary_.Accessible)
                           {
                              netInfo.Accessible = (bool)dp.Val;
                           }
                        }
                     }
                  }
               }
            }

            // Binding runs only after every object is read, since a port group may come before its
            // switch in the result.
            BindPortgroupsToDvs();
         }

         // sort all lists L->H
         mDvsList.Sort(CompareDvsNames);
         // Port groups are sorted after binding because the comparison groups them by switch name;
         // unbound ones have an empty switch name and so sort first.
         mNetworkList.Sort(CompareNetworkNames);
         mDVPortgroupList.Sort(CompareNetworkNames);

         if (mLoadNetworksCallback != null)
         {
            mLoadNetworksCallback(mi);
         }
      }

      /// <summary>
      /// Sorts by DvsName, the switch combo's display member, with culture-sensitive
      /// String.Compare.
      /// </summary>
      private int CompareDvsNames(DvsSelectionInfo a, DvsSelectionInfo b)
      {
         VpxDebug.Assert(a != null);
         VpxDebug.Assert(b != null);

         return String.Compare(a.DvsName, b.DvsName);
      }

      /// <summary>
      /// Plain networks come before port groups; plain networks sort by LongName, port groups by
      /// switch name and then ShortName. Example: networks "VM Network" and "Lab", port group "pg2"
      /// on switch "A" and "pg1" on switch "B" sort as Lab, VM Network, pg2, pg1.
      /// </summary>
      private int CompareNetworkNames(NetworkSelectionInfo a, NetworkSelectionInfo b)
      {
         VpxDebug.Assert(a != null);
         VpxDebug.Assert(b != null);

         DVPortGroupSelectionInfo dvpgA = a as DVPortGroupSelectionInfo;
         DVPortGroupSelectionInfo dvpgB = b as DVPortGroupSelectionInfo;

         if (dvpgA == null)
         {
            if (dvpgB == null)
            {
               return String.Compare(a.LongName, b.LongName);
            }
            else
            {
               // normal networks go first
               return -1;
            }
         }
         else
         {
            if (dvpgB == null)
            {
               // dvpg go last
               return 1;
            }
         }

         // a and b are dvpgs
         string dvsNameA = dvpgA.DvsInfo != null ? dvpgA.DvsInfo.DvsName : String.Empty;
         string dvsNameB = dvpgB.DvsInfo != null ? dvpgB.DvsInfo.DvsName : String.Empty;

         int dvsComparison = String.Compare(dvsNameA, dvsNameB);

         if (dvsComparison != 0)
         {
            return dvsComparison;
         }

         return String.Compare(dvpgA.ShortName, dvpgB.ShortName);
      }

      /// <summary>
      /// Matches each port group to a loaded switch by the switch's Guid. A port group listed as an
      /// uplink of its switch is removed; any other is added to the switch's Portgroups and gets
      /// its DvsInfo set. Port groups whose switch was not loaded stay in the list without DvsInfo.
      /// </summary>
      private void BindPortgroupsToDvs()
      {
         Dictionary<string, DvsSelectionInfo> dvsByGuid = new Dictionary<string, DvsSelectionInfo>();
         foreach (DvsSelectionInfo dvs in mDvsList)
         {
            // A later switch with the same Guid replaces an earlier one in the map; Portgroups is
            // cleared for each switch so a reload does not duplicate entries.
            dvsByGuid[dvs.Dvs.Guid] = dvs;
            dvs.Portgroups.Clear();
         }

         for (int i = 0; i < mDVPortgroupList.Count; i++)
         {
            DVPortGroupSelectionInfo pgInfo = mDVPortgroupList[i];
            DvsSelectionInfo dvs;

            if (pgInfo.Dvs != null && dvsByGuid.TryGetValue(pgInfo.Dvs.Guid, out dvs))
            {
               if (dvs.UplinkPortgroups.Contains((Vmomi.Dvs.DistributedVirtualPortgroup)pgInfo.Network))
               {
                  // i-- makes up for the removal so the element shifted into slot i is not
                  // skipped: removing index 2 of 5 moves the old index 3 to 2, which the next pass
                  // visits.
                  mDVPortgroupList.RemoveAt(i);
                  i--;
               }
               else
               {
                  dvs.Portgroups.Add(pgInfo);
                  pgInfo.DvsInfo = dvs;
               }
            }
         }
      }
   }
}
