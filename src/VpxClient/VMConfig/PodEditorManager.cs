/*
 * Keeps one storage-pod rule editor for each storage pod touched by a virtual machine's disks. The
 * editors are built from a map whose keys are pods or datastores inside a pod, and whose values
 * are disk keys. The constructors and UpdateDisks resolve each key to its pod and merge the disk
 * keys per pod. They then create or update editors so each editor learns the disks placed in its
 * pod. Each editor's EditorDataReady goes to OnDataRetrieved, which counts ready editors and
 * raises PodEditorsUpdated once the count reaches the number of editors held.
 */
using System;
using System.Collections.Generic;

using Vmomi;

using VirtualInfrastructure = global::QuabeVia;
using IntArray = QuabeVia.IntArray;
using VpxClient.VMConfig;
using VpxClient.StoragePod;

namespace VpxClient.VMConfig
{
   public class PodEditorManager
   {
      public event EventHandler PodEditorsUpdated;

      /// <summary>
      /// Disk keys per summary entry; replaced by UpdateDisks and read by the lookup helpers, which
      /// resolve each key to its pod on every call.
      /// </summary>
      private Dictionary<StorageSummaryInfo, IntArray> mPodDiskKeyDictionary;
      private Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl> mPodToEditorMap;
      /// <summary>
      /// Number of EditorDataReady callbacks seen; compared with the editor count in
      /// OnDataRetrieved and lowered in UpdateDisks for each dropped editor.
      /// </summary>
      private int mReadyEditorsCount;
      /// <summary>
      /// Pods the VM already uses; null when built by the name-based constructor, so UpdateDisks
      /// then keeps only editors whose pod is still in the disk map.
      /// </summary>
      private readonly List<Vmomi.StoragePod> mVmStoragePods;
      private readonly Vmomi.VirtualMachine mVM;
      private readonly string mVMName;
     
      /// <summary>
      /// Each pod the VM already uses gets a VM-bound editor and is told about any disks the map
      /// places in it; pods reached only through the map then get a VM-view editor seeded with
      /// their merged disk keys.
      /// </summary>
      public PodEditorManager(Vmomi.VirtualMachine vm, List<Vmomi.StoragePod> vmStoragePods, Dictionary<StorageSummaryInfo,
         IntArray> podToDiskKeysMap) {

         this.mVmStoragePods = vmStoragePods;
         mPodDiskKeyDictionary = podToDiskKeysMap;
         mPodToEditorMap = new Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl>();
         mReadyEditorsCount = 0;
         
         mVM = vm;
         // The name is read once here because editors built by the disk-key overload take a name
         // rather than the VM.
         mVMName = vm.Service.Inventory.GetName(vm);
                  
         foreach (Vmomi.StoragePod pod in vmStoragePods) {
            CreateAndInitPodEditor(pod, vm);
            IStoragePodConfigImpl podEditor = mPodToEditorMap[pod];
            IntArray newDisks = GetDiskIdsFromMap(pod);
            if (newDisks != null) {
               podEditor.UpdateRulesForNewlyCreatedDisks(newDisks);
            }
         }

         foreach (KeyValuePair<StorageSummaryInfo, IntArray> kvp in podToDiskKeysMap) {
            Vmomi.StoragePod pod = GetStoragePodFromSummaryInfo(kvp.Key);
            if (pod != null) {
               // ContainsKey uses the dictionary's key equality, so pods that already got an
               // editor in the first loop are skipped here.
               if (!mPodToEditorMap.ContainsKey(pod)) {
                  CreateAndInitPodEditor(pod, GetDiskIdsFromMap(pod));
                  continue;
               }
            }
         }
      }
      
      /// <summary>
      /// Builds editors only from the disk map and leaves mVM and mVmStoragePods null, giving one
      /// editor per distinct pod that has a non-null disk array.
      /// </summary>
      public PodEditorManager(Dictionary<StorageSummaryInfo, IntArray> podToDiskKeysMap, string vmName) {

         mVMName = vmName;
         mPodToEditorMap = new Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl>();
         mPodDiskKeyDictionary = podToDiskKeysMap;

         Dictionary<Vmomi.StoragePod, IntArray> podToDiskMap = GetStoragePodToDisksMap(podToDiskKeysMap);
         foreach (KeyValuePair<Vmomi.StoragePod, IntArray> kvp in podToDiskMap) {
            CreateAndInitPodEditor(kvp.Key, kvp.Value);
         }
      }

      public void UpdateDisks(Dictionary<StorageSummaryInfo, IntArray> podToDiskKeysMap) {
        
         // The new map is stored first because PodToDiskKeysContainsPod and
         // GetStoragePodToDisksMap below read the field.
         mPodDiskKeyDictionary = podToDiskKeysMap;
         Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl> newPodToEditorMap = new Dictionary<Vmomi.StoragePod, IStoragePodConfigImpl>();
         foreach (KeyValuePair<Vmomi.StoragePod, IStoragePodConfigImpl> kvp in mPodToEditorMap) {
            // An editor survives if the VM still uses its pod or the new map still references it;
            // each dropped editor lowers the ready counter by one, so OnDataRetrieved can still
            // reach the smaller map count.
            if ((mVmStoragePods != null && mVmStoragePods.Contains(kvp.Key)) || PodToDiskKeysContainsPod(kvp.Key)) {
               newPodToEditorMap.Add(kvp.Key, kvp.Value);
            }
            else {
               --mReadyEditorsCount;
            }
         }
         mPodToEditorMap = newPodToEditorMap;

         //Set a default empty intarray. This covers the case where the only change to the VM is that 
         //one or more disks were removed, which brings us to this method, but means none of the storage rules
         //would be updated.
         foreach (KeyValuePair<Vmomi.StoragePod, IStoragePodConfigImpl> kvp in mPodToEditorMap) {
            if (!PodToDiskKeysContainsPod(kvp.Key)) {
               kvp.Value.UpdateRulesForNewlyCreatedDisks(new IntArray());
            }
         }

         List<IStoragePodConfigImpl> newlyInitializedPodEditors = new List<IStoragePodConfigImpl>();

         // Editors found by pod Id get the merged disk keys; pods with no editor get a new one,
         // collected so the affinity rule can be copied onto them.
         Dictionary<Vmomi.StoragePod, IntArray> podToDiskMap = GetStoragePodToDisksMap(mPodDiskKeyDictionary);
         foreach (KeyValuePair<Vmomi.StoragePod, IntArray> kvp in podToDiskMap) {
               
            IStoragePodConfigImpl podEditor = GetPodEditorFromMap(kvp.Key);
            if (podEditor != null) {
                 podEditor.UpdateRulesForNewlyCreatedDisks(kvp.Value);
            }
            else {
               podEditor = CreateAndInitPodEditor(kvp.Key, kvp.Value);
               newlyInitializedPodEditors.Add(podEditor);
            }
         }

         // PodEditorsUpdated is raised here only when no editor was created; otherwise it waits
         // for OnDataRetrieved to count up to the enlarged map.
         if (newlyInitializedPodEditors.Count > 0) { // atleast one new SDRS was added.
            bool shouldAddDefaultIntraVmAffinityRule = false;
            // Check wether atleast one old Pod Editor has a default intra-vm affinity rule 
            // associated with it. If so, add default intraVm affinity rule to newly added Editors as well.
            foreach (IStoragePodConfigImpl podEditor in mPodToEditorMap.Values) {
               if (!newlyInitializedPodEditors.Contains(podEditor)) {
                  foreach (VpxClient.StoragePod.EditStoragePodWizard.Rules.StorageRule rule in podEditor.RulesCollection) {
                     if (rule.RuleType == VpxClient.StoragePod.EditStoragePodWizard.Rules.PodRuleType.IntraVMAffinity) {
                        shouldAddDefaultIntraVmAffinityRule = true;
                        break;
                     }
                  }

                  if (shouldAddDefaultIntraVmAffinityRule) {
                     break;
                  }
               }
            }

            if (shouldAddDefaultIntraVmAffinityRule) {
               foreach (IStoragePodConfigImpl podEditor in newlyInitializedPodEditors) {
                  podEditor.CreateDefaultIntraVMAffinityRule(mVM);
               }
            }
         }
         else {
            RaisePodEditorsUpdated();
         }
      }

      public List<IStoragePodConfigImpl> GetPodEditors() {
         List<IStoragePodConfigImpl> podEditors = new List<IStoragePodConfigImpl>();
         foreach (KeyValuePair<Vmomi.StoragePod, IStoragePodConfigImpl> kvp in mPodToEditorMap) {
            podEditors.Add(kvp.Value);
         }
         return podEditors;
      }

      /// <summary>
      /// Sums rules across all editors but counts IntraVMAffinity rules once in total; for example,
      /// editors holding {IntraVMAffinity, X} and {IntraVMAffinity} give 2.
      /// </summary>
      public int GetStorageRulesCount() {
         int rulesCount = 0;
         bool intraVmRuleAdded = false;
         foreach (IStoragePodConfigImpl podEditor in mPodToEditorMap.Values) {
            foreach (VpxClient.StoragePod.EditStoragePodWizard.Rules.StorageRule rule in podEditor.RulesCollection) {
               if (rule.RuleType == VpxClient.StoragePod.EditStoragePodWizard.Rules.PodRuleType.IntraVMAffinity) {
                  if (!intraVmRuleAdded) {
                     ++rulesCount;
                     intraVmRuleAdded = true; //only add intraVM affinity rules once
                  }
               }
               else {
                  ++rulesCount;
               }
            }
         }
         return rulesCount;
      }

      /// <summary>
      /// Matches by pod Id rather than by dictionary lookup, so a different StoragePod object for
      /// the same pod still finds its editor; returns null when none matches.
      /// </summary>
      public IStoragePodConfigImpl GetPodEditorFromMap(Vmomi.StoragePod storagePod) {

         IStoragePodConfigImpl retPodEditor = null;

         foreach (Vmomi.StoragePod pod in mPodToEditorMap.Keys) {
            if (pod.Id == storagePod.Id) {
               retPodEditor = mPodToEditorMap[pod];
               break;
            }
         }
         return retPodEditor;
      }

      /// <summary>
      /// A pod entry resolves to itself and a datastore to its Parent, which must then be a storage
      /// pod or the cast throws; any other entity, or a datastore without a parent, gives null.
      /// </summary>
      private static Vmomi.StoragePod GetStoragePodFromSummaryInfo(StorageSummaryInfo info) {

         Vmomi.StoragePod storagePod = null;

         if(info.Entity is Vmomi.StoragePod) {
            storagePod = (Vmomi.StoragePod)info.Entity;
         }
         else if (info.Entity is Vmomi.Datastore && info.Parent != null) {
            storagePod = (Vmomi.StoragePod)info.Parent;
         }

         return storagePod;
      }

      /// <summary>
      /// Returns null when no key resolves to the pod or all matching arrays are null; for example,
      /// a pod entry [2000, 2001] and a datastore-in-pod entry [2002] yield all three keys.
      /// </summary>
      private IntArray GetDiskIdsFromMap(Vmomi.StoragePod storagePod) {

         IntArray retVal = null;

         foreach(StorageSummaryInfo info in mPodDiskKeyDictionary.Keys) {
            Vmomi.StoragePod pod = GetStoragePodFromSummaryInfo(info);
            // No break, so if several keys resolve to the same cluster their disks are merged.
            if (pod != null && pod.Id == storagePod.Id && mPodDiskKeyDictionary[info] != null) {
               if (retVal == null) {
                  retVal = new IntArray((int[])mPodDiskKeyDictionary[info].ToArray());
               }
               else {
                  foreach (int disk in mPodDiskKeyDictionary[info]) {
                     retVal.Append(disk);
                  }
               }
            }
         }

         return retVal;
      }

      /// <summary>
      /// True as soon as any key resolves to a pod with the same Id, even if that key's disk array
      /// is null.
      /// </summary>
      private bool PodToDiskKeysContainsPod(Vmomi.StoragePod storagePod) {

         bool retVal = false;

         foreach (StorageSummaryInfo info in mPodDiskKeyDictionary.Keys) {
            Vmomi.StoragePod pod = GetStoragePodFromSummaryInfo(info);
            if (pod != null && pod.Id == storagePod.Id) {
               retVal = true;
               break;
            }
         }

         return retVal;
      }

      /// <summary>
      /// Groups disk keys by resolved pod, skipping null pods and null arrays; the first array for
      /// a pod starts a new IntArray and later arrays are appended, with grouping by dictionary key
      /// equality rather than by Id.
      /// </summary>
      private Dictionary<Vmomi.StoragePod, IntArray> GetStoragePodToDisksMap(Dictionary<StorageSummaryInfo, IntArray> podDiskKeyDictionary) {

         Dictionary<Vmomi.StoragePod, IntArray> podToDiskMap = new Dictionary<Vmomi.StoragePod, IntArray>();
         foreach(KeyValuePair<StorageSummaryInfo, IntArray> kvp in podDiskKeyDictionary) {
            Vmomi.StoragePod pod = GetStoragePodFromSummaryInfo(kvp.Key);
            IntArray disks;
            if(pod != null && kvp.Value != null) {
               if (podToDiskMap.TryGetValue(pod, out disks)) {
                  foreach (int disk in kvp.Value) {
                     disks.Append(disk);
                  }
                  continue;
               }
               disks = new IntArray((int[])kvp.Value.ToArray());               
               podToDiskMap[pod] = disks;
            }
         }
         return podToDiskMap;
      }

      /// <summary>
      /// Both overloads subscribe OnDataRetrieved and store the editor; Dictionary.Add throws if
      /// the same pod key is already present.
      /// </summary>
      private IStoragePodConfigImpl CreateAndInitPodEditor(Vmomi.StoragePod pod, VirtualMachine vm) {

         IStoragePodConfigImpl editor = new IStoragePodConfigImpl(vm);
         editor.Initialize(pod);
         editor.EditorDataReady += new VirtualInfrastructure.SimpleDelegate(OnDataRetrieved);        
         mPodToEditorMap.Add(pod,editor);

         return editor;
      }

      private IStoragePodConfigImpl CreateAndInitPodEditor(Vmomi.StoragePod pod, IntArray newDisks) {

         // This overload is not bound to a VM object; the editor gets the pod, its new disk keys
         // and the VM name.
         IStoragePodConfigImpl editor = new IStoragePodConfigImpl(VpxClient.StoragePod.EditStoragePodWizard.Rules.ViewType.VM);
         editor.Initialize(pod, newDisks,mVMName);
         editor.EditorDataReady += new VirtualInfrastructure.SimpleDelegate(OnDataRetrieved);
         mPodToEditorMap.Add(pod, editor);

         return editor;
      }

      /// <summary>
      /// For example, with three editors held, the event fires on the third callback.
      /// </summary>
      private void OnDataRetrieved() {
         ++mReadyEditorsCount;
         if (mReadyEditorsCount == mPodToEditorMap.Count) {
            RaisePodEditorsUpdated();
         }
      }

      private void RaisePodEditorsUpdated() {

         // Nothing is raised when no handler is attached.
         if (PodEditorsUpdated != null) {
            PodEditorsUpdated(this, EventArgs.Empty);
         }
      }
   }
}
