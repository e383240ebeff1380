using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using QuabeVia.Utils;

using static Vmomi.DistributedVirtualSwitch;
using Vmomi.Dvs;
using static Vmomi.SharesInfo;


namespace VpxClient.DVS.ResourceManagement
{

   ////////////////////////////////////////////////////////////////////////////
   // Value Comparators of list view items

   internal class BandwidthLimitComparator : IComparable
   {
      /// <summary>
      /// Each column value is classified once here, so CompareTo only compares the flags and the
      /// parsed number.
      /// </summary>
      readonly string mLimit;
      readonly bool mIsNumLimit;
      readonly long mNumLimit;
      readonly bool mIsNoData;
      readonly bool mIsUnlimited;

      /// <summary>
      /// noData and unlimited are the exact display strings the column uses for those states. A
      /// string that matches neither of them and does not parse as a whole number is treated as
      /// equal to everything.
      /// </summary>
      public BandwidthLimitComparator(string limit, string noData, string unlimited)
      {
         mLimit = limit;
         mIsNoData = noData == limit;
         mIsUnlimited = unlimited == limit;
         // The limit parses only when it is plain digits. Text produced with units ("includeUnits"
         // true in GetResourcePoolLimits) falls into the non-numeric branch.
         mIsNumLimit = long.TryParse(mLimit, out mNumLimit);
      }

      /// <summary>
      /// The sort order is noData, then numbers in ascending order, then unlimited. For example,
      /// noData &lt; 5 &lt; 100 &lt; unlimited. Any pair that none of the branches settles returns
      /// 0.
      /// </summary>
      public int CompareTo(object obj)
      {
         if (obj is BandwidthLimitComparator)
         {
            BandwidthLimitComparator lc = obj as BandwidthLimitComparator;
            if (mIsNumLimit && lc.mIsNumLimit)
            {
               // both are numbers
               return mNumLimit.CompareTo(lc.mNumLimit);
            }
            else if (!mIsNumLimit && lc.mIsNumLimit)
            {
               // ndata and unlimited < numbers
               if (mIsNoData)
                  return -1;
               else if (mIsUnlimited)
                  return 1;
            }
            else if (mIsNumLimit && !lc.mIsNumLimit)
            {
               // numbers > ndata and unlimited
               if (lc.mIsNoData)
                  return 1;
               else if (lc.mIsUnlimited)
                  return -1;
            }
            else if (!mIsNumLimit && !lc.mIsNumLimit)
            {
               // Two noData values are equal, and two unlimited values are equal. After that,
               // anything ranks above noData and below unlimited.
               if (mIsNoData && lc.mIsNoData || mIsUnlimited && lc.mIsUnlimited)
                  return 0;
               else if (lc.mIsNoData)
                  return 1;
               else if (lc.mIsUnlimited)
                  return -1;
            }
         }
         else
         {
            // A foreign type is only traced and treated as equal, so a sort never throws here.
            Log.Trace(new ArgumentException("BandwidthLimitComparator value expected"));
         }
         // return equal
         return 0;
      }
   }

   /// <summary>
   /// This orders shares values with noData before all numbers. Any other non-numeric text compares
   /// equal.
   /// </summary>
   internal class SharesValueComparator : IComparable
   {
      readonly bool mIsNumSharesValue;
      readonly bool mIsNoData;
      readonly long mNumSharesValue;

      public SharesValueComparator(string sharesValue, string noData)
      {
         // The noData check is separate from the parse, so a noData text that happens to be digits
         // is still sorted as a number.
         mIsNumSharesValue = long.TryParse(sharesValue, out mNumSharesValue);
         mIsNoData = sharesValue == noData;
      }

      public int CompareTo(object obj)
      {
         if (obj is SharesValueComparator)
         {
            SharesValueComparator lc = obj as SharesValueComparator;
            if (mIsNumSharesValue && lc.mIsNumSharesValue)
               // both are numbers
               return mNumSharesValue.CompareTo(lc.mNumSharesValue);
            else if (mIsNoData && lc.mIsNumSharesValue)
               // ndata < numbers
               return -1;
            else if (mIsNumSharesValue && lc.mIsNoData)
               // numbers > ndata
               return 1;
            else if (mIsNoData && lc.mIsNoData)
               return 0;
         }
         else
         {
            Log.Trace(new ArgumentException("SharesValueComparator value expected"));
         }
         // return equal
         return 0;
      }
   }


   /// <summary>
   /// Type-safe collection of network resource pools
   /// </summary>
   internal class NetworkResourcePoolCollection: IEnumerable<NetworkResourcePool>
   {
      /// <summary>
      /// Keeps a pool and its list row together, so the row can be found again from the pool key.
      /// </summary>
      class ResourcePoolEntry
      {
         public ListViewItem ResourcePoolListViewItem;
         public NetworkResourcePool ResourcePool;
      }

      /// <summary>
      /// Keyed by NetworkResourcePool.Key, so each key has at most one entry. Enumeration follows
      /// dictionary order, not list row order.
      /// </summary>
      readonly Dictionary<string, ResourcePoolEntry> mResourcePools = new Dictionary<string, ResourcePoolEntry>();

      /// <summary>
      /// Adds resource pool and associated list view item to resource pool collection
      /// </summary>
      /// <param name="resourcePool">resource pool to add</param>
      /// <param name="item">associated list view item</param>
      public void AddNetworkResourcePool(NetworkResourcePool resourcePool, ListViewItem item)
      {
         // Debug builds flag a null argument. Release builds skip the add and do not throw.
         VpxDebug.Assert(!(resourcePool == null), "resourcePool parameter is not initialized");
         VpxDebug.Assert(!(item == null), "item parameter is not initialized");
         if (resourcePool != null && item != null)
         {
            var entry = new ResourcePoolEntry();
            entry.ResourcePool = resourcePool;
            entry.ResourcePoolListViewItem = item;
            // The indexer replaces any existing entry with the same key, together with its list
            // item.
            mResourcePools[resourcePool.Key] = entry;
         }
      }

      /// <summary>
      /// Replaces associated resource pool with the new instance in resource pool collection
      /// </summary>
      /// <param name="resourcePool">new NetworkResourcePool instance</param>
      public void UpdateNetworkResourcePool(NetworkResourcePool resourcePool)
      {
         ResourcePoolEntry entry;
         // Only the pool object is swapped. The list item stays, so the row must be refreshed
         // separately. Unknown keys and null are ignored.
         if (resourcePool != null && mResourcePools.TryGetValue(resourcePool.Key, out entry))
         {
            entry.ResourcePool = resourcePool;
         }
      }

      /// <summary>
      /// Removes resource pool from resource pool collection
      /// </summary>
      /// <param name="resourcePool">resource pool to remove</param>
      public void RemoveNetworkResourcePool(NetworkResourcePool resourcePool)
      {
         // Removes only the collection entry. The list row itself is left in place.
         if (resourcePool != null)
            mResourcePools.Remove(resourcePool.Key);
      }

      /// <summary>
      /// Clears resource pool collection
      /// </summary>
      public void Clear()
      {
         mResourcePools.Clear();
      }

      /// <summary>
      /// Tries to find resource pool and associated list view item in resource pool collection by the pool key
      /// </summary>
      /// <param name="key">resource pool key</param>
      /// <param name="resourcePoool">found resource pool or null</param>
      /// <param name="item">found list view item or null</param>
      /// <returns/>
      public bool TryGetValue(string key, out NetworkResourcePool resourcePoool, out ListViewItem item)
      {
         ResourcePoolEntry entry;
         // A null key makes the dictionary throw ArgumentNullException.
         bool retVal = mResourcePools.TryGetValue(key, out entry);
         if (retVal)
         {
            resourcePoool = entry.ResourcePool;
            item = entry.ResourcePoolListViewItem;
         }
         else
         {
            resourcePoool = null;
            item = null;
         }
         return retVal;
      }


      #region IEnumerable<NetworkResourcePool> Members

      public IEnumerator<NetworkResourcePool> GetEnumerator()
      {
         // Yields pools lazily from the live dictionary. Adding or removing pools while iterating
         // throws InvalidOperationException.
         return GetNetworkResourcePools().GetEnumerator();
      }

      #endregion
      #region IEnumerable Members

      IEnumerator IEnumerable.GetEnumerator()
      {
         return GetEnumerator();
      }

      #endregion

      /// <summary>
      /// Network resource pool iteration
      /// </summary>
      IEnumerable<NetworkResourcePool> GetNetworkResourcePools()
      {
         foreach (var pair in mResourcePools)
         {
            yield return pair.Value.ResourcePool;
         }
      }
   }

   /// <summary>
   /// Utility class
   /// </summary>
   public class Util
   {
      #region TryGetDvsCapability

      #region Capability.FeaturesSupported [10.0]

      /// <summary>
      /// Gets value indicating whether network resource management is supported by specified Dvs capability
      /// </summary>
      /// <param name="dvsCapability">Dvs capability</param>
      /// <returns/>
      public static bool IsNetworkResourceManagemementSupported(Capability dvsCapability)
      {
         // Each link in the chain may be null. A missing link reads as "not supported" instead of
         // throwing.
         return dvsCapability != null &&
                dvsCapability.FeaturesSupported != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability.NetworkResourceManagementSupported;
      }

      /// <summary>
      /// Gets value indicating whether user defined network resource pool is supported by specified Dvs capability
      /// </summary>
      /// <param name="dvsCapability">Dvs capability</param>
      /// <returns/>
      public static bool IsUserDefinedPoolSupported(Capability dvsCapability)
      {
         return dvsCapability != null &&
                dvsCapability.FeaturesSupported != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability.UserDefinedNetworkResourcePoolsSupported;
      }

      /// <summary>
      /// Gets value indicating whether priority tagging is supported by specified Dvs capability
      /// </summary>
      /// <param name="dvsCapability">Dvs capability</param>
      /// <returns/>
      public static bool IsPriorityTaggingSupported(Capability dvsCapability)
      {
         return dvsCapability != null &&
                dvsCapability.FeaturesSupported != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability != null &&
                dvsCapability.FeaturesSupported.NetworkResourceManagementCapability.QosSupported;
      }
      #endregion
      #endregion

      #region NetworkResourcePool key

      /// <summary>
      /// Gets value indicating if resource pool is system defined
      /// </summary>
      /// <param name="resourcePool">resource pool to check</param>
      /// <returns/>
      public static bool IsSystemResourcePool(NetworkResourcePool resourcePool)
      {
         // A null pool or a null key counts as not system, so IsUserDefinedResourcePool returns
         // true for them.
         if (resourcePool == null || resourcePool.Key == null)
            return false;

         // A pool is a system pool when its key equals the server-side name of any
         // NetworkResourcePoolKey value. Every other key is user defined.
         foreach (var enumValue in Enum.GetValues(typeof(HostDistributedVirtualSwitchManager.NetworkResourcePoolKey)))
         {
            if (resourcePool.Key == TypeOps.ServerGivenEnumName((Enum)enumValue))
               return true;
         }
         return false;
      }

      /// <summary>
      /// Gets value indicating if resource pool is user defined
      /// </summary>
      /// <param name="resourcePool">resource pool to check</param>
      /// <returns/>
      public static bool IsUserDefinedResourcePool(NetworkResourcePool resourcePool)
      {
         // This is the exact complement, including the null cases above.
         return !IsSystemResourcePool(resourcePool);
      }

      #endregion

      #region NetworkResourcePool name

      /// <summary>
      /// Generates unique network resource pool name
      /// </summary>
      /// <param name="existingResourcePools">list of network resource pools already added</param>
      /// <returns>the unique name of the next resource pool</returns>
      public static string GetUniqueResourcePoolName(IEnumerable<NetworkResourcePool> existingResourcePools)
      {
         // The format must contain one placeholder that takes the numeric suffix.
         var format = Resource.GetString("DVS.ResourceManagement.ResourcePool.NewPoolFormatter");
         var suffix = 0;
         // Suffix 0 is tried first. Then 1, 2, … are tried until a name is free. If the names from
         // suffix 0 and 1 are taken, the result uses suffix 2.
         var newName = string.Format(format, suffix);
         if (existingResourcePools != null)
         {
            // The fixed text of the format, with no suffix, is used to pre-filter names that could
            // collide.
            var namePart = string.Format(format, string.Empty).Trim();
            var existingNames = new System.Collections.Specialized.StringCollection();
            foreach (var pool in existingResourcePools)
            {
               // Names are trimmed before they are stored, because the candidate is compared
               // against the trimmed form.
               if (pool != null && pool.Name != null && pool.Name.Contains(namePart))
               {
                  existingNames.Add(pool.Name.Trim());
               }
            }
            // The comparison is exact and case-sensitive. The loop always ends, because the set of
            // names is finite.
            while (existingNames.Contains(newName))
            {
               suffix++;
               newName = string.Format(format, suffix);
            }
         }
         return newName;
      }

      /// <summary>
      /// Checks if name is already in use by existing resource pool
      /// </summary>
      /// <param name="existingResourcePools">list of network resource pools already added</param>
      /// <param name="resourcePoolName">name to check</param>
      /// <returns>true if the name is already in use and false otherwise </returns>
      public static bool CheckForExistingResourcePoolName(IEnumerable<NetworkResourcePool> existingResourcePools, string resourcePoolName)
      {
         // A null or empty name is never reported as in use.
         if (string.IsNullOrEmpty(resourcePoolName))
            return false;
         resourcePoolName = resourcePoolName.Trim();
         if (existingResourcePools != null)
         {
            foreach (var pool in existingResourcePools)
            {
               // Both sides are trimmed, so names that differ only by surrounding spaces count as
               // the same name. Case still matters.
               if (pool != null && pool.Name != null && pool.Name.Trim() == resourcePoolName)
                  return true;
            }
         }
         return false;
      }
      #endregion

      #region NetworkResourcePool AllocationInfo

      /// <summary>
      /// Gets resource pool limits
      /// </summary>
      /// <param name="resourcePool">resource pool</param>
      /// <param name="includeUnits">flag to include limits units</param>
      /// <returns>limits</returns>
      public static string GetResourcePoolLimits(NetworkResourcePool resourcePool, bool includeUnits)
      {
         // NoData
         var retVal = Resource.GetString("vpxClient.NoData");
         // A null pool, a null AllocationInfo_ or a missing Limit all show noData.
         if (resourcePool != null && resourcePool.AllocationInfo_ != null)
         {
            // NoData
            // data:
            if (resourcePool.AllocationInfo_.Limit.HasValue)
            {
               // NO_LIMIT (-1) means unlimited. Every other value is shown as a number, with or
               // without the Mbps format.
               if (resourcePool.AllocationInfo_.Limit != Constants.NO_LIMIT)
               {
                  // format per transfer rate unit
                  retVal = includeUnits ? string.Format(Resource.GetString("Common.Util.MbpsVar2"), resourcePool.AllocationInfo_.Limit) : Convert.ToString(resourcePool.AllocationInfo_.Limit);
               }
               else
               {
                  // unlimited
                  retVal = Resource.GetString("DVS.ResourceManagement.ResourcePool.Bandwidth.Unlimited");
               }
            }
         }
         return retVal;
      }

      /// <summary>
      /// Gets resource pool shares
      /// </summary>
      /// <param name="resourcePool">resource pool</param>
      /// <returns>shares</returns>
      public static string GetResourcePoolShares(NetworkResourcePool resourcePool)
      {
         // NoData
         var retVal = Resource.GetString("vpxClient.NoData");
         if (resourcePool != null && resourcePool.AllocationInfo_ != null && resourcePool.AllocationInfo_.Shares != null)
         {
            // Levels not listed here keep noData.
            switch (resourcePool.AllocationInfo_.Shares.Level_)
            {
               case Vmomi.SharesInfo.Level.custom:
                  retVal = Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Custom");
                  break;

               case Vmomi.SharesInfo.Level.high:
                  retVal = Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.High");
                  break;

               case Vmomi.SharesInfo.Level.normal:
                  retVal = Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Normal");
                  break;

               case Vmomi.SharesInfo.Level.low:
                  retVal = Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Low");
                  break;
            }
         }
         return retVal;
      }

      /// <summary>
      /// Gets resource pool shares value
      /// </summary>
      /// <param name="resourcePool">resource pool</param>
      /// <returns>shares value</returns>
      public static string GetResourcePoolSharesValue(NetworkResourcePool resourcePool)
      {
         // NoData
         var retVal = Resource.GetString("vpxClient.NoData");
         // NO_VALUE (-1) marks shares as unset and shows noData. Any other count is shown as it
         // is, including custom values.
         if (resourcePool != null && resourcePool.AllocationInfo_ != null && resourcePool.AllocationInfo_.Shares != null && resourcePool.AllocationInfo_.Shares.Shares != Constants.NO_VALUE)
         {
            retVal = Convert.ToString(resourcePool.AllocationInfo_.Shares.Shares);
         }
         return retVal;
      }

      /// <summary>
      /// Gets resource pool priority tag
      /// </summary>
      /// <param name="resourcePool">resource pool</param>
      /// <returns>priority tag</returns>
      public static string GetResourcePoolPriorityTag(NetworkResourcePool resourcePool)
      {
         // NoData
         var retVal = Resource.GetString("vpxClient.NoData");
         if (resourcePool != null && resourcePool.AllocationInfo_ != null)
         {
            // NoData
            // data:
            if (resourcePool.AllocationInfo_.PriorityTag.HasValue)
            {
               // A tag of 0 is shown as noData, the same as a missing tag. Values that are shown
               // fall in PRIORITY_TAG_MIN to PRIORITY_TAG_MAX.
               if (resourcePool.AllocationInfo_.PriorityTag != 0)
               {
                  retVal = Convert.ToString(resourcePool.AllocationInfo_.PriorityTag);
               }
            }
         }
         return retVal;
      }
      #endregion
   }

   public class Constants
   {
      /// <summary>
      /// NO_VALUE and NO_LIMIT are both -1. The server uses -1 for "unset" shares and "no limit"
      /// bandwidth.
      /// </summary>
      public const int NO_VALUE = -1;
      public const int NO_LIMIT = -1;

      public const int SHARES_LIMIT_MIN = 1;
      public const int SHARES_LIMIT_MAX = int.MaxValue;

      /// <summary>
      /// The bandwidth limit range is 1 to 10000, in the Mbps unit used by GetResourcePoolLimits.
      /// </summary>
      public const long BANDWIDTH_LIMIT_MIN = 1L;
      public const long BANDWIDTH_LIMIT_MAX = 10000L;

      public const int PRIORITY_TAG_MIN = 1;
      public const int PRIORITY_TAG_MAX = 7;
   }
}
