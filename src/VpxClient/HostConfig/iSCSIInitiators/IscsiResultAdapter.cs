/*
 * Wraps the host's iSCSI manager calls so UI code gets uniform MethodInvocation results and
 * display-ready data. IscsiManagerAdapter keeps a static per-host cache keyed by host Guid.
 * GetIscsiManager fills that cache on a miss with a blocking property retrieval, and the bind,
 * unbind and NIC query methods all go through it first. The asynchronous methods return an
 * IscsiMethodInvocation at once and later set its Error or ReturnValue before calling the handler.
 * Status queries turn a raw IscsiStatus into an IscsiStatusAdapter, which reports a binding when a
 * fault of a given in-use type is present and collects localized messages for other faults.
 */
using System;
using System.Collections.Generic;
using VmomiSupport;
using Vmomi;
using Vmomi.Host;
using static Vmomi.Host.IscsiManager;
using Vmomi.Fault;
using VpxClientCommon.Util;
using static Vmomi.Core.PropertyCollector;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using QuabeVia.Utils;
using QuabeVia;
using System.Threading;


namespace VpxClient.HostConfig.iSCSIInitiators
{
   //It's not view of managed object, it's almost static utility class
   internal class IscsiManagerAdapter
   {
      /// <summary>
      /// Test Seam. Do not use it in release code. It should be visible to the outside world, so to let its meaning clear.
      /// </summary>
      public static Dictionary<String, IscsiManager> mCachedIscsiManagers = new Dictionary<string, IscsiManager>();


      /// <summary>
      /// Cache the IscsiManager identified by host passed in
      /// This method overwrites the previously cached IscsiManager with associated host
      /// If iSCSI is unnbound, null should be stored to tell subsequent querying process about the fact
      /// that it has been removed from the cached
      /// </summary>
      /// <param name="host"></param>
      /// <param name="iSCSIManager"></param>
      /// <returns>The cached IscsiManager</returns>
      public static IscsiManager CacheIscsiManager(HostSystem host, IscsiManager iSCSIManager)
      {
         // Null is a legal value for host
         if (null == host)
            return null;

         // Null is also acceptable. It means cached IscsiManager should be removed
         if (null == iSCSIManager)
         {
            // A null manager removes the host's entry instead of storing null, so a later
            // GetIscsiManager goes back to the server for that host.
            mCachedIscsiManagers.Remove(host.Guid);
            return null;
         }

         if (null == mCachedIscsiManagers)
            mCachedIscsiManagers = new Dictionary<String, IscsiManager>();

         // This overwrites any earlier entry for the host, and the same object is returned to the
         // caller.
         mCachedIscsiManagers[host.Guid] = iSCSIManager;
         return iSCSIManager;
      }

      /// <summary>
      /// Returns the cached manager. On a cache miss it fetches the host's iSCSI manager property
      /// with a blocking RetrieveContents call on the calling thread. Only a non-null result is
      /// cached, so a host without a manager is queried again on every call.
      /// </summary>
      public static IscsiManager GetIscsiManager(HostSystem host)
      {
         VpxDebug.Assert(null != mCachedIscsiManagers);
         if (null == host)
         {
            return null;
         }

         IscsiManager iScsiMgr;
         // false means the specified key not exist, and value is null
         if (false == mCachedIscsiManagers.TryGetValue(host.Guid, out iScsiMgr))
         {
            // Just to dig out the iScsiManager
            ManagedObject[] hosts = new ManagedObject[] { host };

            // The filter asks for just the iSCSI manager property of this single host.
            PropertyCollector.FilterSpecArray hostFilterSpecs = PropertyCollectorOps.ToFilterSpecArray(hosts, new PropertyPath[] { HostSystem.PropertyPath.ConfigManager.IscsiManager });
            try
            {
               PropertyCollector.ObjectContentArray ocArr = host.Service.UpdatesManager.PropertyCollector.RetrieveContents(hostFilterSpecs);
               iScsiMgr = GetIscsiManagerFromOCArray(host, ocArr);
               if (null != iScsiMgr)
               {
                  mCachedIscsiManagers[host.Guid] = iScsiMgr;
               }
            }
            catch (Exception e)
            {
               // Failures are only logged; iScsiMgr is still null from the failed TryGetValue, so
               // the caller gets null.
               Log.Trace(e);
            }
         }

         return iScsiMgr;

      }
      /// <summary>
      /// An asynchronous lookup that neither reads nor writes the cache. The returned invocation
      /// stays empty until the callback runs. On success ReturnType is set even when no manager is
      /// found, and ReturnValue is then left null.
      /// </summary>
      public static MethodInvocation QueryIscsiManager(HostSystem host, MethodInvocationReturnHandler handler)
      {
         VpxDebug.Assert( null != host);
         if (null == host)
         {
            return null;
         }

         ManagedObject[] hosts = new ManagedObject[] { host };

         PropertyCollector.FilterSpecArray hostFilterSpecs = PropertyCollectorOps.ToFilterSpecArray(hosts, new PropertyPath[] { HostSystem.PropertyPath.ConfigManager.IscsiManager });
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();

         host.Service.UpdatesManager.PropertyCollector.RetrieveContents(hostFilterSpecs, mi =>
         {
            if (null != mi.Error)
            {
               Log.Trace(mi.Error);
               result.Error = mi.Error;
            }
            else
            {
               result.ReturnType = typeof(IscsiManager);
               IscsiManager iScsiMgr = GetIscsiManagerFromOCArray(host, mi.ReturnValue as ObjectContentArray);
               // This guard is needed because the ReturnValue setter of IscsiMethodInvocation
               // throws on null.
               if (null != iScsiMgr)
               {
                  result.ReturnValue = iScsiMgr;
               }
            }

            // Here a null handler is allowed; the result object is filled in either way.
            if (null != handler)
            {
               handler(result);
            }
         });

         return result;
      }

      /// <summary>
      /// Scans the retrieved contents for the entry whose Obj is this host and reads its iSCSI
      /// manager property. If several properties match, the last one wins. A null array or no match
      /// gives null.
      /// </summary>
      private static IscsiManager GetIscsiManagerFromOCArray(HostSystem host, ObjectContentArray ocArr)
      {
         IscsiManager iScsiMgr = null;
         if (null != ocArr)
         {
            foreach (ObjectContent oc in ocArr)
            {
               if (oc.Obj == host && null != oc.PropSet)
               {
                  foreach (DynamicProperty dp in oc.PropSet)
                  {
                     if (dp.Name == HostSystem.PropertyPath.ConfigManager.IscsiManager)
                     {
                        iScsiMgr = dp.Val as IscsiManager;
                     }
                  }
               }
            }
         }

         return iScsiMgr;
      }

      /// <summary>
      /// Return True is iScsiManager associated with the host specified is cached; otherwise, false
      /// </summary>
      /// <param name="host">HostSystem</param>
      /// <returns>Return True is iScsiManager associated with the host specified is cached; otherwise, false</returns>
      public static bool HasIscsiManager(HostSystem host)
      {
         if (null == host)
            return false;
         // Reads the cache only and never triggers a fetch, so this is false until GetIscsiManager
         // or CacheIscsiManager has stored the host's manager.
         IscsiManager iScsiMgr = null;
         mCachedIscsiManagers.TryGetValue(host.Guid, out iScsiMgr);
         return (null != iScsiMgr);
      }

      /// <summary>
      /// Binds a VMkernel NIC to the named iSCSI adapter. If no manager is found, the handler is
      /// called synchronously, before this method returns, with a NullReferenceException as Error.
      /// The handler is called without a null check, so callers must pass one. On success the
      /// result carries no ReturnValue.
      /// </summary>
      public static MethodInvocation BindVnic(HostSystem host, String iScsiHbaName, String vnicDevice, MethodInvocationReturnHandler handler)
      {
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();

         IscsiManager iScsiMgr = GetIscsiManager(host);
         if (null == iScsiMgr)
         {
            result.Error = new System.NullReferenceException("IscsiManager is null");
            handler(result);
            return result;
         }

         iScsiMgr.BindVnic(iScsiHbaName, vnicDevice, mi =>
         {
            if (null != mi.Error)
            {
               result.Error = mi.Error;
               handler(result);
               return;
            }

            handler(result);
         });

         return result;
      }

      /// <summary>
      /// Follows the same flow as BindVnic. A successful reply becomes one RowFormatter per
      /// non-null IscsiPortInfo, and a null reply array gives an empty list rather than an error.
      /// </summary>
      public static MethodInvocation QueryBoundVnics(HostSystem host, String iScsiHbaName, MethodInvocationReturnHandler handler)
      {
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();

         IscsiManager iScsiMgr = GetIscsiManager(host);
         if (null == iScsiMgr)
         {
            result.Error = new System.NullReferenceException("IscsiManager is null");
            handler(result);
            return result;
         }

         iScsiMgr.QueryBoundVnics(iScsiHbaName, mi =>
         {
            if (null != mi.Error)
            {
               result.Error = mi.Error;
               handler(result);
               return;
            }

            IscsiPortInfoArray iScsiPortInfoArr = mi.ReturnValue as IscsiPortInfoArray;
            List<IscsiPortInfoList.RowFormatter> formatters = AdaptIscsiPortInfoArray(iScsiPortInfoArr);
            result.ReturnType = typeof(List<IscsiPortInfoList.RowFormatter>);
            result.ReturnValue = formatters;
            handler(result);
         });

         return result;
      }

      public static MethodInvocation QueryCandidateNics(HostSystem host, String iScsiHbaName, MethodInvocationReturnHandler handler)
      {
         /*
         * This case Vendor Program would invoke to enumerate all the VirtualNic, PortGroup that is bounded to VLAN type ... well I don't 
         * know what this case will be used for, according to comment in interface IscsiManager
         * 
         * /// Type to represent "candidate" physical NICs or Port groups that are candidates of binding
         * with a particular iSCSI adapter.
         */
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();

         IscsiManager iScsiMgr = GetIscsiManager(host);
         if (null == iScsiMgr)
         {
            result.Error = new System.NullReferenceException("IscsiManager is null");
            handler(result);
            return result;
         }

         // Errors and the shape of the returned list match QueryBoundVnics exactly.
         iScsiMgr.QueryCandidateNics(iScsiHbaName, mi =>
         {
            if (null != mi.Error)
            {
               result.Error = mi.Error;
               handler(result);
               return;
            }

            IscsiPortInfoArray iScsiPortInfoArr = mi.ReturnValue as IscsiPortInfoArray;
            List<IscsiPortInfoList.RowFormatter> formatters = AdaptIscsiPortInfoArray(iScsiPortInfoArr);
            result.ReturnType = typeof(List<IscsiPortInfoList.RowFormatter>);
            result.ReturnValue = formatters;
            handler(result);
         });

         return result;
      }

      /// <summary>
      /// A blocking pnic status check. An empty pnic name or a missing manager gives
      /// IscsiStatusAdapter.NULL, while a failed server call gives NOT_BOUND. Callers can tell
      /// these cases apart with IsNull.
      /// </summary>
      public static IscsiStatusAdapter QueryPnicStatus(HostSystem host, String pnic)
      {
         if (String.IsNullOrEmpty(pnic))
            return IscsiStatusAdapter.NULL;

         IscsiManager iscsiMgr = GetIscsiManager(host);
         if (null == iscsiMgr)
            return IscsiStatusAdapter.NULL;

         try
         {
            IscsiStatus status = iscsiMgr.QueryPnicStatus(pnic);
            // Only a fault of exactly type IscsiFaultPnicInUse marks the physical NIC as bound;
            // every other fault becomes a message.
            return IscsiStatusAdapter.Adapt(status, typeof(IscsiFaultPnicInUse));
         }
         catch (Exception e)
         {
            Log.Trace(e);
            return IscsiStatusAdapter.NOT_BOUND;
         }
      }

      /// <summary>
      /// The asynchronous version needs a SynchronizationContext on the calling thread. Without one
      /// it returns null and never calls the handler, even though GetIscsiManager may already have
      /// made a blocking fetch.
      /// </summary>
      public static MethodInvocation QueryPnicStatus(HostSystem host, String pnic, MethodInvocationReturnHandler handler)
      {
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();
         IscsiManager iscsiMgr = GetIscsiManager(host);

         SynchronizationContext ctx = SynchronizationContext.Current;
         if (null == ctx)
         {
            VpxDebug.Assert(false, "Cannot acquire the current SynchronizationContext");
            return null;
         }

         if (null == iscsiMgr)
         {
            // Posting defers the handler, so it runs on the captured context after this method
            // returns. BindVnic, by contrast, calls its handler inline when the manager is
            // missing.
            ctx.Post(a =>
            {
               result.ReturnType = typeof(IscsiStatus);
               result.ReturnValue = IscsiStatusAdapter.NULL;
               handler(result);
            }
            , null);
            return result;
         }

         iscsiMgr.QueryPnicStatus(pnic,
            mi =>
            {
               if (null != mi.Error)
               {
                  result.Error = mi.Error;
                  handler(result);
                  return;
               }

               IscsiStatus status = mi.ReturnValue as IscsiStatus;
               IscsiStatusAdapter adapter = IscsiStatusAdapter.Adapt(status, typeof(IscsiFaultPnicInUse));
               result.ReturnType = typeof(IscsiStatus);
               // ReturnValue holds an IscsiStatusAdapter even though ReturnType names IscsiStatus,
               // so handlers should cast to the adapter.
               result.ReturnValue = adapter;
               handler(result);
            }
         );

         return result;
      }


      /// <summary>
      /// Mirrors the blocking pnic check, but with IscsiFaultVnicInUse as the fault that means the
      /// NIC is bound.
      /// </summary>
      public static IscsiStatusAdapter QueryVnicStatus(HostSystem host, String vnic)
      {
         if (String.IsNullOrEmpty(vnic))
            return IscsiStatusAdapter.NULL;

         IscsiManager iscsiMgr = GetIscsiManager(host);
         if (null == iscsiMgr)
            return IscsiStatusAdapter.NULL;

         try
         {
            IscsiStatus status = iscsiMgr.QueryVnicStatus(vnic);
            return IscsiStatusAdapter.Adapt(status, typeof(IscsiFaultVnicInUse));
         }
         catch (Exception e)
         {
            Log.Trace(e);
            return IscsiStatusAdapter.NOT_BOUND;
         }
      }

      /// <summary>
      /// Follows the asynchronous pnic query step for step: no SynchronizationContext returns null,
      /// a missing manager posts the NULL adapter, and success delivers an adapter built with
      /// IscsiFaultVnicInUse.
      /// </summary>
      public static MethodInvocation QueryVnicStatus(HostSystem host, String vnicDevice, MethodInvocationReturnHandler handler)
      {
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();
         IscsiManager iscsiMgr = GetIscsiManager(host);
         SynchronizationContext ctx = SynchronizationContext.Current;
         if (null == ctx)
         {
            VpxDebug.Assert(false, "Cannot acquire the current SynchronizationContext");
            return null;
         }
         if (null == iscsiMgr)
         {
            ctx.Post(a =>
                {
                   result.ReturnType = typeof(IscsiStatus);
                   result.ReturnValue = IscsiStatusAdapter.NULL;
                   handler(result);
                }
                , null);
            return result;
         }

         iscsiMgr.QueryVnicStatus(vnicDevice,
            mi =>
            {
               if (null != mi.Error)
               {
                  result.Error = mi.Error;
                  handler(result);
                  return;
               }

               IscsiStatus status = mi.ReturnValue as IscsiStatus;
               result.ReturnType = typeof(IscsiStatus);
               result.ReturnValue = IscsiStatusAdapter.Adapt(status, typeof(IscsiFaultVnicInUse));
               handler(result);
            }
         );

         return result;
      }

      /// <summary>
      /// A blocking unbind. With no manager it returns silently, and any exception from the server
      /// call is not caught here.
      /// </summary>
      public static void UnbindVnic(HostSystem host, String iScsiHbaName, String vnicDevice, bool force)
      {
         IscsiManager iScsiMgr = GetIscsiManager(host);
         if (null == iScsiMgr)
         {
            return;
         }

         iScsiMgr.UnbindVnic(iScsiHbaName, vnicDevice, force);
      }

      /// <summary>
      /// An asynchronous unbind with the same error and handler rules as BindVnic; force is passed
      /// through unchanged.
      /// </summary>
      public static MethodInvocation UnbindVnic(HostSystem host, String iScsiHbaName, String vnicDevice, bool force, MethodInvocationReturnHandler handler)
      {
         IscsiMethodInvocation result = IscsiMethodInvocation.InstanceOf();

         IscsiManager iScsiMgr = GetIscsiManager(host);
         if (null == iScsiMgr)
         {
            result.Error = new System.NullReferenceException("IscsiManager is null");
            handler(result);
            return result;
         }

         iScsiMgr.UnbindVnic(iScsiHbaName, vnicDevice, force, mi =>
         {
            if (null != mi.Error)
            {
               result.Error = mi.Error;
               handler(result);
               return;
            }

            handler(result);
         });

         return result;
      }
      /// <summary>
      /// A null array gives an empty list. Null entries are skipped, so the list can be shorter
      /// than arr.Count, which is used only as the initial capacity.
      /// </summary>
      private static List<IscsiPortInfoList.RowFormatter> AdaptIscsiPortInfoArray(IscsiPortInfoArray arr)
      {
         if (null == arr)
            return new List<IscsiPortInfoList.RowFormatter>(0);

         List<IscsiPortInfoList.RowFormatter> formatters = new List<IscsiPortInfoList.RowFormatter>(arr.Count);

         foreach (IscsiPortInfo info in arr)
         {
            if (null != info)
            {
               formatters.Add(IscsiPortInfoList.RowFormatter.Init(info));
            }
         }
         return formatters;
      }
   }
   /// <summary>
   /// A read-only view of an iSCSI status: whether the NIC is bound, plus localized messages for
   /// the faults that do not mean bound.
   /// </summary>
   public class IscsiStatusAdapter
   {
      /// <summary>
      /// NULL and NOT_BOUND hold identical values but are distinct instances. IsNull compares
      /// references, so only NULL reports true. Their lists are shared by everyone who receives
      /// these instances.
      /// </summary>
      public static readonly IscsiStatusAdapter NULL = new IscsiStatusAdapter(false, new List<String>(0), new List<String>(0));
      public static readonly IscsiStatusAdapter NOT_BOUND = new IscsiStatusAdapter(false, new List<String>(0), new List<String>(0));

      private bool mIsBound = false;

      public bool IsBound
      {
         get
         {
            return mIsBound;
         }
      }

      public bool IsNull
      {
         get { return this == NULL; }
      }

      private List<String> mFaults = new List<String>();

      public List<String> Faults
      {
         get
         {
            return mFaults;
         }
      }

      /// <summary>
      /// Adapt never fills this list, so it is empty for every adapter built in this class.
      /// </summary>
      private List<String> mRemedies = new List<String>();
      public List<String> Remedies
      {
         get { return mRemedies; }
      }

      /// <summary>
      /// This counts only faults other than the one that marks the NIC as bound.
      /// </summary>
      public bool AnyFaults
      {
         get { return mFaults.Count > 0; }
      }

      private IscsiStatusAdapter()
      {
      }

      private IscsiStatusAdapter(bool bound, List<String> faults, List<String> remedies)
      {
         mIsBound = bound;
         mFaults = faults;
         mRemedies = remedies;
      }
      public static IscsiStatusAdapter Adapt(IscsiStatus status, Type faultType)
      {
         if (null == status)
         {
            return NOT_BOUND;
         }

         // The parameterless constructor gives this adapter its own fresh lists, not the shared
         // ones on NULL and NOT_BOUND.
         IscsiStatusAdapter adapter = new IscsiStatusAdapter();

         // When no Reason object available, it means it's not bound to any port group or VmKernel
         if (null == status.Reason)
         {
            adapter.mIsBound = false;
            // Do not bother to search from mFaults or mRemedies
         }
         else
         {
            foreach (MethodFault fault in status.Reason)
            {
               if (null != fault)
               {
                  // This is an exact type match, so a subclass of faultType is treated as an
                  // ordinary fault. For example, Reason [IscsiFaultPnicInUse, X] with faultType
                  // IscsiFaultPnicInUse gives IsBound true and Faults holding X's messages, so
                  // AnyFaults is also true.
                  if (fault.GetType().Equals(faultType))
                  {
                     adapter.mIsBound = true;
                  }
                  else
                  {
                     FaultParser.AppendLocalizedErrorMessages(fault, adapter.mFaults);
                  }
               }
            }
         }

         return adapter;
      }
   }
}
