/*
 * Tracks, for one host, the results of iSCSI migration-dependency queries and the dependency
 * entities they return. UpdateMigrationDependency stores each result under a key built from its
 * pnic set and regroups the result's entities by physical NIC into PnicDependencies.
 * BuildVnicDependenciesMap must run after those updates to regroup the same entities by virtual
 * NIC. GetMissingPnicDependencies compares the host's physical NICs with every pnic covered by a
 * stored result, which shows the pnics that no query has covered yet. Removing a result drops only
 * the stored result and leaves the derived per-pnic and per-vnic maps as they are.
 */
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;


namespace VpxClient.DVS.DVSWizard.Data {
   /// <summary>
   /// Manage a host iscsi dependency
   /// </summary>
   public class HostIscsiDependency {
      /// <summary>
      /// Source of the host's physical NIC list for GetMissingPnicDependencies; asserted non-null
      /// in the constructor.
      /// </summary>
      private readonly HostItemInfo mHostInfo;

      /// <summary>
      /// Pnic/dependencyEntities map - migration results
      /// </summary>
      private readonly Dictionary<string, IscsiMigrationAsyncResult> mPnicIscsiDependencyMap = new Dictionary<string, IscsiMigrationAsyncResult>();

      /// <summary>
      /// Pnic/IscsiDependencyEntityArray map
      /// </summary>
      private readonly Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> mPnicDependencies = new Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray>();
      public Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> PnicDependencies => mPnicDependencies;

      /// <summary>
      /// Vnic/IscsiDependencyEntityArray map
      /// </summary>
      private readonly Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> mVnicDependencies = new Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray>();
      public Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> VnicDependencies => mVnicDependencies;

      /// <summary>
      ///  Vnic/IscsiStatus map
      /// </summary>
      private readonly Dictionary<string, IscsiStatusAsyncResult> mVnicStatus = new Dictionary<string, IscsiStatusAsyncResult>();
      public Dictionary<string, IscsiStatusAsyncResult> VnicStatus => mVnicStatus;

      public HostIscsiDependency(HostItemInfo hostInfo) {
         VpxDebug.Assert(hostInfo != null);
         this.mHostInfo = hostInfo;
      }

      /// <summary>
      /// Uses the same normalized key as UpdateMigrationDependency, so the pnic order in the input
      /// does not matter; null or empty input, or an unknown set, returns null.
      /// </summary>
      public IscsiMigrationAsyncResult GetMigrationDependency(QuabeVia.StringArray pnics) {
         IscsiMigrationAsyncResult ret = null;
         string key = GetPnicDeviceKey(pnics);
         if (!string.IsNullOrEmpty(key)) {
            mPnicIscsiDependencyMap.TryGetValue(key, out ret);
         }
         return ret;
      }

      public void UpdateMigrationDependency(IscsiMigrationAsyncResult iscsiAsyncResult) {
         VpxDebug.Assert(iscsiAsyncResult != null && iscsiAsyncResult.Pnics != null, "IscsiMigrationAsyncResult is not correctly initialized");
         string key = GetPnicDeviceKey(iscsiAsyncResult.Pnics);
         if (!string.IsNullOrEmpty(key)) {
            // Replaces any earlier result stored for the same pnic set.
            mPnicIscsiDependencyMap[key] = iscsiAsyncResult;
         }

         // Entities without a PnicDevice are skipped. Each pnic's list is built fresh and then
         // assigned over the old one, so a pnic named in this result loses its earlier entries,
         // while pnics absent from this result keep theirs.
         if (iscsiAsyncResult.IscsiMigrationDependency != null && iscsiAsyncResult.IscsiMigrationDependency.Dependency != null) {
            Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> pnicDependencies = new Dictionary<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray>();
            foreach(Vmomi.Host.IscsiManager.IscsiDependencyEntity dependency in iscsiAsyncResult.IscsiMigrationDependency.Dependency) {
               if (!string.IsNullOrEmpty(dependency.PnicDevice)) {
                  Vmomi.Host.IscsiManager.IscsiDependencyEntityArray dependencyArray;
                  if (!pnicDependencies.TryGetValue(dependency.PnicDevice, out dependencyArray)) {
                     dependencyArray = new Vmomi.Host.IscsiManager.IscsiDependencyEntityArray();
                     pnicDependencies[dependency.PnicDevice] = dependencyArray;
                  }
                  dependencyArray.Append(dependency);
               }
            }

            foreach (KeyValuePair<string, Vmomi.Host.IscsiManager.IscsiDependencyEntityArray> item in pnicDependencies) {
               mPnicDependencies[item.Key] = item.Value;
            }
         }
      }

      /// <summary>
      /// Only the stored result is removed; entries it added to PnicDependencies or
      /// VnicDependencies remain.
      /// </summary>
      public void RemoveMigrationDependency(QuabeVia.StringArray pnics) {
         string key = GetPnicDeviceKey(pnics);
         if (!string.IsNullOrEmpty(key)) {
            mPnicIscsiDependencyMap.Remove(key);
         }
      }
      
      /// <summary>
      /// get missing pnics
      /// </summary>
      public StringArray GetMissingPnicDependencies() {
         StringArray missingPnics = new StringArray();
         Set<string> pnics = new Set<string>();

         // Collects pnics from every stored result, including results whose
         // IscsiMigrationDependency is still null.
         foreach (IscsiMigrationAsyncResult iscsiAsyncResult in mPnicIscsiDependencyMap.Values) {
            if (iscsiAsyncResult.Pnics != null) {
               foreach (string pnic in iscsiAsyncResult.Pnics) {
                  pnics.Add(pnic);
               }
            }
         }

         // Host pnics not covered by any result are returned in host order; if the host has no
         // network or pnic info, the array is empty.
         if (mHostInfo != null && mHostInfo.NetworkInfo != null && mHostInfo.NetworkInfo.Pnic != null) {
            foreach (Vmomi.Host.PhysicalNic pnic in mHostInfo.NetworkInfo.Pnic) {
               if (!pnics.Contains(pnic.Device)) {
                  missingPnics.Append(pnic.Device);
               }
            }
         }

         return missingPnics;
      }

      /// <summary>
      /// Rebuilds the map from scratch from the current PnicDependencies, so call it after the
      /// updates. An entity without a VnicDevice is left out.
      /// </summary>
      public void BuildVnicDependenciesMap() {
         mVnicDependencies.Clear();
         foreach (var dependencyArray in mPnicDependencies.Values) {
            foreach (Vmomi.Host.IscsiManager.IscsiDependencyEntity dependency in dependencyArray) {
               if (!string.IsNullOrEmpty(dependency.VnicDevice)) {
                  Vmomi.Host.IscsiManager.IscsiDependencyEntityArray vnicDependencyArray;
                  if (!mVnicDependencies.TryGetValue(dependency.VnicDevice, out vnicDependencyArray)) {
                     vnicDependencyArray = new Vmomi.Host.IscsiManager.IscsiDependencyEntityArray();
                     mVnicDependencies[dependency.VnicDevice] = vnicDependencyArray;
                  }
                  vnicDependencyArray.Append(dependency);
               }
            }
         }
      }

      /// <summary>
      /// Sorting makes the key independent of order: ["b","a"] and ["a","b"] both give "a,b". A
      /// null or empty array gives null, and the callers then skip storing, lookup and removal.
      /// </summary>
      private string GetPnicDeviceKey(QuabeVia.StringArray pnics) {
         string ret = null;
         if (pnics != null && pnics.Count > 0) {
            List<string> pnicList = new List<string>();
            foreach (string pnic in pnics) {
               pnicList.Add(pnic);
            }
            pnicList.Sort();
            ret = string.Join(",", pnicList.ToArray());
         }
         return ret;
      }
   }
}
