/*
 * Checks whether a shares value chosen for a virtual machine or resource pool is far out of line
 * with its siblings, and asks the user to confirm if so. ComputeSharesInfo turns
 * property-collector results into per-type totals, counts and averages in a SharesInfo. It also
 * builds per-entity CPU and memory share tables. AreSharesValid then compares one entity's values
 * from those tables against the matching averages, so that entity needs entries in both tables.
 */
namespace VpxClient.Common {

   using System;
   using System.Collections;
   using System.Windows.Forms;
    using QuabeVia.Utils;
    using static Vmomi.Core.PropertyCollector;
    using VmomiSupport;
    using Vmomi;
    using VpxClientCommon.Util;
    using VpxClient.Common.Localization;
    using MetaTypes = VmomiSupport.MetaTypes;

   public partial class UiCommands {

      public partial class ResourcePool {

         /// <summary>
         /// Entities in list are recorded in the share tables but left out of the totals and
         /// counts, so the averages describe only the other siblings. Averages use integer division
         /// before being stored as floats: a total of 1000 over 3 pools gives 333, not 333.33. Any
         /// average whose count stays zero keeps its initial -1.
         /// </summary>
         static private SharesInfo ComputeSharesInfo(
            Vmomi.ResourcePool rp, ManagedEntityArray list, ObjectContentArray ocArr,
            out Hashtable entityCpuShareHash, out Hashtable entityMemShareHash) {

            SharesInfo si = new SharesInfo();

            entityCpuShareHash = new Hashtable();
            entityMemShareHash = new Hashtable();

            foreach (ObjectContent o in ocArr) {
               // Each ObjectContent's Obj is cast to ManagedEntity, and a value of another type
               // throws InvalidCastException.
               ManagedEntity me = (ManagedEntity)o.Obj;
               // Exclude the currently displayed resource pool
               if (me != rp) {
                  foreach (DynamicProperty dp in o.PropSet) {
                     if (dp.Val != null) {
                        // Every non-null property is unboxed as Int32 before its name is checked,
                        // so a property of another type would throw here.
                        Int32 val = (Int32)dp.Val;
                        if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig.CpuAllocation.Shares.Shares) {
                           if (!list.Contains(me)) {
                              si.VmCpuTotalShares += val;
                              si.NumCpuVm++;
                           }
                           // Hashtable.Add throws ArgumentException if the same entity appears
                           // twice in ocArr with a CPU shares value.
                           entityCpuShareHash.Add(me, val);
                        } else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourceConfig.MemoryAllocation.Shares.Shares) {
                           if (!list.Contains(me)) {
                              si.VmMemTotalShares += val;
                              si.NumMemVm++;
                           }
                           entityMemShareHash.Add(me, val);
                        } else if (dp.Name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config.CpuAllocation.Shares.Shares) {
                           if (!list.Contains(me)) {
                              si.RpCpuTotalShares += val;
                              si.NumCpuRp++;
                           }
                           entityCpuShareHash.Add(me, val);
                        } else if (dp.Name == MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_.Config.MemoryAllocation.Shares.Shares) {
                           if (!list.Contains(me)) {
                              si.RpMemTotalShares += val;
                              si.NumMemRp++;
                           }
                           entityMemShareHash.Add(me, val);
                        }
                     }
                  }
               }
            }
            // Compute the average shares.
            if (si.NumCpuRp > 0) {
               si.RpCpuAvg = si.RpCpuTotalShares / si.NumCpuRp;
            }
            if (si.NumMemRp > 0) {
               si.RpMemAvg = si.RpMemTotalShares / si.NumMemRp;
            }
            if (si.NumCpuVm > 0) {
               si.VmCpuAvg = si.VmCpuTotalShares / si.NumCpuVm;
            }
            if (si.NumMemVm > 0) {
               si.VmMemAvg = si.VmMemTotalShares / si.NumMemVm;
            }
            return si;
         }

         /// <summary>
         /// Returns false only when the user answers No to a warning. It returns true when no
         /// warning applies or when each shown warning is accepted. The entity must be present in
         /// both share tables, because the lookups are cast straight to int.
         /// </summary>
         static private bool AreSharesValid(
            ManagedEntity entity, SharesInfo si,
            Hashtable entityCpuShareHash,
            Hashtable entityMemShareHash) {
            // A ratio above 5, or below 1/5 (0.2), of the average triggers a warning.
            float gapFactor = 5;   // Displays warning if shares value is this far from the average.
            float avgMemShare = -1, avgCpuShare = -1;
            int myCpuShare = -1, myMemShare = -1, totalCpuShare = 0, totalMemShare = 0;
            bool showCpuWarning = false, showMemWarning = false;
            string entityTypeName = "", highOrLow = "", entityName = "";
            int percentage = -1;
            string memText = "", cpuText = "";

            entityName = entity.Service.Inventory.GetName(entity);
            // Compute and display a warning dialog if appropriate
            if (entity is Vmomi.VirtualMachine) {
               myCpuShare = (int)entityCpuShareHash[entity];
               myMemShare = (int)entityMemShareHash[entity];
               avgCpuShare = si.VmCpuAvg;
               avgMemShare = si.VmMemAvg;
               totalCpuShare = si.VmCpuTotalShares;
               totalMemShare = si.VmMemTotalShares;
               entityTypeName = "virtual machine";
            } else {   // must be a resource pool
               myCpuShare = (int)entityCpuShareHash[entity];
               myMemShare = (int)entityMemShareHash[entity];
               avgCpuShare = si.RpCpuAvg;
               avgMemShare = si.RpMemAvg;
               totalCpuShare = si.RpCpuTotalShares;
               totalMemShare = si.RpMemTotalShares;
               entityTypeName = "resource pool";
            }

            // A -1 average means no siblings were counted, so the check is skipped. The total
            // guard keeps the percentage denominator positive.
            if (avgCpuShare > 0 && totalCpuShare > 0) {
               // The ratio uses float division. With an average of 1000, a share of 6000 gives 6 >
               // 5, so the text says higher; a share of 150 gives 0.15 < 0.2, so it says lower.
               if (myCpuShare / avgCpuShare > gapFactor || myCpuShare / avgCpuShare < 1 / gapFactor) {
                  showCpuWarning = true;
                  if (myCpuShare > avgCpuShare) {
                     highOrLow = "higher";
                  } else {
                     highOrLow = "lower"; // only make sense if greater than 0.
                  }
                  // Integer percentage of the combined total: a share of 6000 with siblings
                  // totalling 2000 gives 600000 / 8000 = 75.
                  percentage = 100 * myCpuShare / (totalCpuShare + myCpuShare);
               }
            }
            if (avgMemShare > 0 && totalMemShare > 0) {
               if (myMemShare / avgMemShare > gapFactor || myMemShare / avgMemShare < 1 / gapFactor) {
                  showMemWarning = true;
                  if (myMemShare > avgMemShare) {
                     highOrLow = "higher";
                  } else {
                     highOrLow = "lower";
                  }
                  percentage = 100 * myMemShare / (totalMemShare + myMemShare);
               }
            }

            // The message texts are picked by the last direction written and the entity type.
            // string.Format then fills them with the entity name and percentage.
            if (highOrLow == "higher" && entityTypeName == "virtual machine") {
               memText = Resource.GetString("Common.UiCommands.MemoryResourcesSharesHigherVM");
               cpuText = Resource.GetString("Common.UiCommands.CPUResourceSharesHigherVM");
            } else if (highOrLow == "higher" && entityTypeName == "resource pool") {
               memText = Resource.GetString("Common.UiCommands.MemoryResourcesSharesHigherRP");
               cpuText = Resource.GetString("Common.UiCommands.CPUResourceSharesHigherRP");
            } else if (highOrLow == "lower" && entityTypeName == "virtual machine") {
               memText = Resource.GetString("Common.UiCommands.MemoryResourcesSharesLowerVM");
               cpuText = Resource.GetString("Common.UiCommands.CPUResourceSharesLowerVM");
            } else if (highOrLow == "lower" && entityTypeName == "resource pool") {
               memText = Resource.GetString("Common.UiCommands.MemoryResourcesSharesLowerRP");
               cpuText = Resource.GetString("Common.UiCommands.CPUResourceSharesLowerRP");
            }
            // Button2 makes No the default answer, and a No here returns before the memory warning
            // is shown.
            if (showCpuWarning &&
               Dialogs.ShowWarning(string.Format(cpuText,
               entityName, percentage),
               Resource.GetString("Common.UiCommands.ResourceSettingsWarning"),
               MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) ==
               DialogResult.No) {
               return false;
            }
            if (showMemWarning &&
               Dialogs.ShowWarning(string.Format(memText,
               entityName, percentage),
               Resource.GetString("Common.UiCommands.ResourceSettingsWarning"),
               MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) ==
               DialogResult.No) {
               return false;
            }
            return true;
         }

         #region Nested Classes

         /// <summary>
         /// Holds per-type share totals, counts and averages for resource pools and virtual
         /// machines. An average of -1 means no entity of that type was counted.
         /// </summary>
         public class SharesInfo {
            public int RpCpuTotalShares;
            public int RpMemTotalShares;
            public float RpCpuAvg = -1;
            public float RpMemAvg = -1;
            public int NumCpuRp;
            public int NumMemRp;
            public int VmCpuTotalShares;
            public int VmMemTotalShares;
            public float VmCpuAvg = -1;
            public float VmMemAvg = -1;
            public int NumCpuVm;
            public int NumMemVm;
         }

         #endregion Nested Classes

      }
   }
}
