/*
 * Keeps an in-memory, editable copy of a server's licenses, license labels and license-to-entity
 * assignments, and writes pending changes back through the Vmomi license manager and license
 * assignment managers. Loading fills mLicenses, mEntities and a fresh LicenseAssignmentEditorImpl
 * from three server calls. Edits such as AddLicenses, RemoveLicenses, label updates and
 * SetAssignedLicense change only local state and record pending work in mAddLicenses,
 * mRemoveLicenses, mUpdateLabels and the assignment editor. Commit replays that pending work in a
 * fixed order, and Undo discards it. Async members take mSyncLock on the calling thread, do the
 * work on a thread-pool thread, and post the result handler back to the caller's
 * SynchronizationContext. Failures are gathered as LicenseEditorFault lists, and only the
 * synchronous wrappers turn them into exceptions.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuabeVia.Utils;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   /// <summary>
   /// Implements LicenseEditor over one VmomiSupport.Service. Members that read or change the
   /// in-memory model call AssertReady, so they expect mSyncLock.ReleasedOrPossesed to hold, which
   /// is the same condition Ready reports.
   /// </summary>
   internal class LicenseEditorImpl : LicenseEditor
   {
      /// <summary>
      /// Matches entity ids made of "host-" followed by one or more digits. For example, "host-42"
      /// matches while "host-a1" and "vm-42" do not. SeparateSolutionAssets uses it to keep such
      /// ids out of the solution entities.
      /// </summary>
      private const string ESX_HOST_REGEXP_PATTERN = "^host-\\d+$";

      /// <summary>
      /// Service the editor was created for; it is handed to entity views, to new solution entities
      /// and to the first assignment manager lookup.
      /// </summary>
      private readonly VmomiSupport.Service                       mService;
      /// <summary>
      /// Cache of license assignment managers keyed by a service's About.InstanceUuid, filled by
      /// GetLicenseAssignmentManager so commits touching several services reuse one manager per
      /// service.
      /// </summary>
      private readonly IDictionary<string, Vmomi.LicenseAssignmentManager>
                                                                  mLicenseAssignmentMgrs;
      private readonly Vmomi.LicenseManager                       mLicenseManager;

      /// <summary>
      /// Licenses added locally but not yet written to the server. CommitNewLicenses and successful
      /// assignments remove entries from it, and Undo drops these licenses from mLicenses.
      /// </summary>
      private readonly LicenseDataSet                             mAddLicenses;
      /// <summary>
      /// Licenses removed locally that existed before the edit. CommitRemovedLicenses deletes them
      /// on the server, and Undo puts them back into mLicenses.
      /// </summary>
      private readonly LicenseDataSet                             mRemoveLicenses;
      /// <summary>
      /// Pending label writes keyed by license key. An empty string value means the label is to be
      /// removed, not updated, at commit.
      /// </summary>
      private readonly StringDictionary                           mUpdateLabels;

      /// <summary>
      /// Coordinates the async operations: each one calls Lock on the caller's thread, Acquire on
      /// the worker thread and Release before posting its handler.
      /// </summary>
      private readonly SyncLock                                   mSyncLock;

      /// <summary>
      /// Replaced after every successful load; until then it is the instance built in the
      /// constructor, which is given no licenses.
      /// </summary>
      private LicenseAssignmentEditorImpl                         mLicenseAssignmentEditor;
      /// <summary>
      /// Stays null until MakeLoadEntitiesCalls runs, so LicenseEntities and the Search members
      /// have no entities before LoadAsync.
      /// </summary>
      private LicenseEntityViewImpl                               mEntities;
      /// <summary>
      /// Working set of licenses shown to callers. A license load replaces the whole set rather
      /// than merging into it.
      /// </summary>
      private LicenseDataSet                                      mLicenses;

      /// <summary>
      /// Set by CancelReturnHandlers and reset to false at the start of each locked async
      /// operation. When true, finished work is not posted to the handler.
      /// </summary>
      private bool                                                mRhCancelled;

      /// <summary>
      /// Reads the license manager from the service's ServiceInstanceContent once, so later license
      /// calls all go to that manager. mEntities is not created here.
      /// </summary>
      public LicenseEditorImpl(VmomiSupport.Service service)
      {
         mService                 = service;
         mLicenseManager          = service.ServiceInstanceContent.LicenseManager;
         mLicenseAssignmentMgrs   = new Dictionary<string, Vmomi.LicenseAssignmentManager>();
         mLicenses                = new LicenseDataSet();
         mUpdateLabels            = new StringDictionary();
         mAddLicenses             = new LicenseDataSet();
         mRemoveLicenses          = new LicenseDataSet();

         mLicenseAssignmentEditor = new LicenseAssignmentEditorImpl(this);
         mSyncLock                = new SyncLock();
      }

      /// <summary>
      /// Exposes the lock state that AssertReady checks, so callers can test it before using
      /// synchronous members.
      /// </summary>
      public bool Ready { get { return mSyncLock.ReleasedOrPossesed; } }

      /// <summary>
      /// Reloads only the license list, not entities or assignments. Lock is taken before queuing
      /// so the editor reads as busy as soon as this returns. The caller's SynchronizationContext
      /// is captured here because completion runs away from the calling thread.
      /// </summary>
      public void LoadLicensesAsync(LicenseEditorReturnHandler rh)
      {
         mSyncLock.Lock();
         mRhCancelled = false;
         SynchronizationContext syncContext = SynchronizationContext.Current;

         ThreadPool.QueueUserWorkItem(delegate
         {
            // Takes ownership on the worker thread before touching shared state. Release happens
            // in the completion callback, before the handler is posted, so the handler sees the
            // editor ready again.
            mSyncLock.Acquire();
            LoadLicensesInternal(delegate(IList<LicenseEditorFault> faults)
            {
               SendOrPostCallback clbk = null;
               mSyncLock.Release();
               // A null handler or a prior CancelReturnHandlers call skips the post, but the
               // loaded data is still kept in the model.
               if (rh != null && !mRhCancelled)
               {
                  syncContext.Post(clbk ?? (clbk =  delegate
                      {
                         rh(faults);
                      }), null);
               }
            });
         });
      }

      /// <summary>
      /// Same locking and posting pattern as LoadLicensesAsync, but LoadInternal loads licenses,
      /// the entities chosen by entitiesSpec, and assignments together.
      /// </summary>
      public void LoadAsync(LoadEntitiesSpec entitiesSpec, LicenseEditorReturnHandler rh)
      {
         mSyncLock.Lock();
         mRhCancelled = false;
         SynchronizationContext syncContext = SynchronizationContext.Current;

         ThreadPool.QueueUserWorkItem(delegate
         {
            mSyncLock.Acquire();
            LoadInternal(entitiesSpec, delegate(IList<LicenseEditorFault> faults) 
            {
               SendOrPostCallback clbk = null;
               mSyncLock.Release();
               if (rh != null && !mRhCancelled)
               {
                  syncContext.Post(clbk ?? (clbk =  delegate
                     {
                        rh(faults);
                     }), null);
               }
            }); 
         });
      }

      /// <summary>
      /// Synchronous commit of every pending change type.
      /// </summary>
      public void Commit()
      {
         Commit(CommitOptions.CommitAll);
      }

      /// <summary>
      /// Runs the commit on the calling thread. Faults from all phases are combined into one
      /// ApplicationException message. Changes that already succeeded stay committed and are no
      /// longer pending.
      /// </summary>
      public void Commit(CommitOptions commitOptions)
      {
         AssertReady();
         IList<LicenseEditorFault> faults = CommitInternal(commitOptions);
         if (faults.Count > 0)
         {
            throw new ApplicationException(Util.FormatLicenseFaultErrorMessage(faults));
         }
      }

      public void CommitAsync(LicenseEditorReturnHandler rh)
      {
         CommitAsync(CommitOptions.CommitAll, rh);
      }

      /// <summary>
      /// Unlike the load methods, the worker wraps CommitInternal in try/catch. An unexpected
      /// exception therefore becomes a single GeneralFault, and the finally block still releases
      /// the lock and posts the handler.
      /// </summary>
      public void CommitAsync(CommitOptions commitOptions, LicenseEditorReturnHandler rh)
      {
         mSyncLock.Lock();
         mRhCancelled = false;
         SynchronizationContext syncContext = SynchronizationContext.Current;

         ThreadPool.QueueUserWorkItem(delegate
         {
            mSyncLock.Acquire();

            // Starts as an empty list so the handler gets a non-null list even if CommitInternal
            // throws before returning.
            IList<LicenseEditorFault> faultList = new List<LicenseEditorFault>();
            try
            {
               faultList = CommitInternal(commitOptions);
            }
            catch (Exception e)
            {
               LicenseEditorFault fault = new LicenseEditorFaultImpl(e, LicenseFaultType.GeneralFault);
               faultList.Add(fault);
            }
            finally
            {
               mSyncLock.Release();
               if (rh != null && !mRhCancelled)
               {
                  syncContext.Post(delegate
                  {
                     rh(faultList);
                  }, null);
               }
            }
         });
      }

      /// <summary>
      /// Discards all pending edits in memory. Removed licenses go back into mLicenses, the
      /// assignment editor undoes its updates, added licenses leave mLicenses, and pending label
      /// writes are dropped. Nothing is sent to the server.
      /// </summary>
      public void Undo()
      {
         AssertReady();

         // RemoveLicenses and AddLicensesInternal each cancel the opposite pending entry instead
         // of recording both, so restoring removals and dropping additions do not fight over one
         // key.
         foreach (LicenseDataImpl license in mRemoveLicenses)
         {
            mLicenses.Add(license);
         }

         mRemoveLicenses.Clear();

         if (mLicenseAssignmentEditor != null)
         {
            mLicenseAssignmentEditor.UndoUpdates();
         }

         foreach (LicenseData license in mAddLicenses)
         {
            mLicenses.Remove(license.LicenseKey);
         }
         mAddLicenses.Clear();
         mUpdateLabels.Clear();
      }

      public LicenseAssignmentEditor LicenseAssignmentEditor
      {
         get { return mLicenseAssignmentEditor; }
      }

      public LicenseEntityView LicenseEntities
      {
         get { return mEntities; }
      }

      /// <summary>
      /// Licenses queued for addition that neither CommitNewLicenses nor a successful assignment
      /// commit has yet taken off the pending set.
      /// </summary>
      public LicenseData[] AddedLicenses
      {
         get 
         {
            AssertReady();
            LicenseData[] licensesToAdd = mAddLicenses.ToArray();
            return licensesToAdd;
         }
      }

      /// <summary>
      /// Licenses queued for deletion on the server at the next commit that includes removals.
      /// </summary>
      public LicenseData[] RemovedLicenses
      {
         get
         {
            AssertReady();
            LicenseData[] licensesToRemove = mRemoveLicenses.ToArray();
            return licensesToRemove;
         }
      }

      public LicenseData[] Licenses
      {
         get
         {
            AssertReady();
            LicenseData[] licenses = mLicenses.ToArray();
            return licenses;
         }
      }

      /// <summary>
      /// Only suppresses handlers; it does not stop work already queued, and the next locked async
      /// call clears the flag again.
      /// </summary>
      public void CancelReturnHandlers()
      {
         mRhCancelled = true;
      }

      /// <summary>
      /// Synchronous form of AddLicensesAsync. Keys that decode cleanly are already added to the
      /// model before the fault check, so an exception here can follow partial success.
      /// </summary>
      public LicenseData[] AddLicenses(string[] licenseKeys, string label, 
         out LicenseData[] existingKeys, out LicenseData[] expiredKeys, out LicenseData[] invalidKeys)
      {
         AssertReady();
         IList<LicenseEditorFault> faults;
         LicenseData[] addedLicenses = AddLicensesInternal(licenseKeys, label, out existingKeys, 
            out expiredKeys, out invalidKeys, out faults);
         
         if (faults.Count > 0)
         {
            throw new InvalidOperationException(Util.FormatLicenseFaultErrorMessage(faults));
         }
         return addedLicenses;
      }

      /// <summary>
      /// Runs AddLicensesInternal on a pool thread. The four arrays start empty so the handler
      /// receives non-null arrays even if an exception interrupts the call.
      /// </summary>
      public void AddLicensesAsync(string[] licenseKeys, string label, AddLicensesReturnHandler rh)
      {
         mSyncLock.Lock();
         mRhCancelled = false;
         SynchronizationContext syncContext = SynchronizationContext.Current;
         ThreadPool.QueueUserWorkItem(delegate
         {
            mSyncLock.Acquire();
            LicenseData[] addedLicenses = new LicenseData[0];
            LicenseData[] existingKeys = new LicenseData[0];
            LicenseData[] expiredKeys = new LicenseData[0];
            LicenseData[] invalidKeys = new LicenseData[0];

            IList<LicenseEditorFault> faultList = new List<LicenseEditorFault>();
            try
            {
               // If this call throws, the out arguments keep their initial values and faultList
               // stays the list created above, so the catch can add a GeneralFault to it.
               addedLicenses = AddLicensesInternal(licenseKeys, label, out existingKeys, 
                  out expiredKeys, out invalidKeys, out faultList);
            }
            catch (Exception e)
            {
               LicenseEditorFault fault = new LicenseEditorFaultImpl(e, LicenseFaultType.GeneralFault);
               faultList.Add(fault);
            }
            finally
            {
               mSyncLock.Release(); 
               if (rh != null && !mRhCancelled)
               {
                  syncContext.Post(delegate
                  {
                     rh(addedLicenses, existingKeys, expiredKeys, invalidKeys, faultList);
                  }, null);
               }
            }
         });
      }

      /// <summary>
      /// Clears the label locally and records an empty-string entry, which
      /// CommitLicenseLabelUpdates turns into a RemoveLabel server call. Unknown keys throw
      /// ArgumentException.
      /// </summary>
      public void RemoveLabel(string licenseKey)
      {
         AssertReady();
         LicenseDataImpl data = mLicenses.GetLicenseData(licenseKey);
         if (data != null)
         {
            data.Label = string.Empty;
            mUpdateLabels[licenseKey] = string.Empty;
         }
         else
         {
            throw new ArgumentException(string.Format("License key: {0} doesn't exist!", licenseKey));
         }
      }

      /// <summary>
      /// A null label is treated as empty, so UpdateLabel(key, null) behaves like RemoveLabel(key)
      /// at commit time.
      /// </summary>
      public void UpdateLabel(string licenseKey, string label)
      {
         AssertReady();
         if (label == null)
         {
            label = string.Empty;
         }
         LicenseDataImpl data = mLicenses.GetLicenseData(licenseKey);
         if (data != null)
         {
            data.Label = label;
            mUpdateLabels[licenseKey] = label;
         }
         else
         {
            throw new ArgumentException(string.Format("License key: {0} doesn't exist!", licenseKey));
         }

      }

      /// <summary>
      /// Validates and removes keys one at a time. If a key is assigned or unknown, an exception is
      /// thrown and keys earlier in the array stay removed. For example, with {A, B} where B is
      /// assigned, A is removed and B raises InvalidOperationException.
      /// </summary>
      public void RemoveLicenses(string[] licenseKeys)
      {
         AssertReady();
         for (int i = 0; i < licenseKeys.Length; i++)
         {
            if (mLicenseAssignmentEditor.IsLicenseAssigned(licenseKeys[i]))
            {
               throw new InvalidOperationException(
                  string.Format("Cannot remove assigned license: {0}!", licenseKeys[i]));
            }
            LicenseDataImpl data = mLicenses.GetLicenseData(licenseKeys[i]);
            if (data == null)
            {
               throw new ArgumentException(string.Format("License key: {0} doesn't exist!", licenseKeys[i]));
            }
            mLicenses.Remove(licenseKeys[i]);
            // Any pending label write for the key is dropped, since the license is leaving the
            // model.
            mUpdateLabels.Remove(licenseKeys[i]);
            // A license that was only added locally is simply forgotten. Only a license that
            // existed before goes into mRemoveLicenses for deletion on the server.
            if (!mAddLicenses.Remove(licenseKeys[i]))
            {
               mRemoveLicenses.Add(data);
            }
         }
      }

      /// <summary>
      /// Asks the server to decode a key without touching the model, so it makes no ready check.
      /// </summary>
      public LicenseData DecodeLicense(string licenseKey)
      {
         return DecodeLicenseInternal(licenseKey);
      }

      /// <summary>
      /// Decodes on a pool thread without taking mSyncLock. An exception becomes a DecodeLicense
      /// fault carrying a LicenseDataImpl built from the raw key. The handler gets the license or
      /// the fault, with the other left null.
      /// </summary>
      public void DecodeLicenseAsync(string licenseKey, DecodeLicenseReturnHandler rh)
      {
         SynchronizationContext syncContext = SynchronizationContext.Current; 
         ThreadPool.QueueUserWorkItem(delegate
                                         {
                                            LicenseEditorFaultImpl fault = null;
                                            LicenseData license = null;
                                            try
                                            {
                                               license = DecodeLicenseInternal(licenseKey);
                                            }
                                            catch (Exception e)
                                            {
                                               fault = new LicenseEditorFaultImpl(e, LicenseFaultType.DecodeLicense);
                                               fault.License = new LicenseDataImpl(licenseKey);
                                            }
                                            finally
                                            {
                                               if (rh != null)
                                               {
                                                  syncContext.Post(delegate
                                                  {
                                                     rh(license, fault);
                                                  }, null);
                                               }
                                            }
                                         });
      }


      /// <summary>
      /// Assigns each entity the best-fitting license for the given edition and cost unit, and
      /// returns the entities no license fit. The caller's array is sorted in place with
      /// LicenseEntityComparer first, so entities claim licenses in the comparer's order rather
      /// than the caller's.
      /// </summary>
      public LicenseEntity[] SetAssignedLicense(LicenseEntity[] entities, string editionKey, CostUnit costUnit)
      {
         AssertReady();
         List<LicenseEntity> unmatchedEntities = new List<LicenseEntity>();
         LicenseEntityComparer comparer = new LicenseEntityComparer(costUnit);

         Array.Sort(entities, comparer);
         for (int i = 0; i < entities.Length; i++)
         {
            LicenseData licenseToAssign = GetBestFitLicense(entities[i], editionKey, costUnit);
            if (licenseToAssign == null)
            {
               unmatchedEntities.Add(entities[i]);
               continue;
            }
            // Assigns per entity, so each later GetBestFitLicense call runs after the assignment
            // editor has recorded this assignment.
            mLicenseAssignmentEditor.SetAssignedLicense(new LicenseEntity[] {entities[i]}, 
               licenseToAssign.LicenseKey);
         }
         return unmatchedEntities.ToArray();
      }

      /// <summary>
      /// Searches only the entities the view exposes as Esx4XOrHigher.
      /// </summary>
      public IEnumerable<HostLicenseEntity> SearchHost(IEnumerable<string> searchCriteria)
      {
         return Search(mEntities.Esx4XOrHigher, searchCriteria);
      }

      public IEnumerable<VcLicenseEntity> SearchVC(IEnumerable<string> searchCriteria)
      {
         return Search(mEntities.VCList, searchCriteria);
      }

      public IEnumerable<SolutionLicenseEntity> SearchSolutions(IEnumerable<string> searchCriteria)
      {
         return Search(mEntities.SolutionEntities, searchCriteria);
      }

      /// <summary>
      /// Decides whether any loaded license can serve the entity's DLF file version. A null version
      /// counts as supported. Otherwise a license must match the entity's license product name and
      /// version, and then its own DlfFileVersion or that of one of its LicenseVersions must equal
      /// the entity's.
      /// </summary>
      public bool IsEntityDlfFileVersionSupported(LicenseEntity entity)
      {
         AssertReady();
         string dlfFileVersion = Util.GetLicenseEntityDlfFileVersion(entity);
         if (dlfFileVersion == null)
         {
            return true; // DlfFile version not specified so assume the entity is supported
         }

         // see if there is a license supporting the specified dlf file version
         foreach (LicenseData license in mLicenses)
         {
            string productName = Util.GetLicenseProperty(license, Util.PROPERTY_KEY_PRODUCT_NAME) as string;
            string productVersion = Util.GetLicenseProperty(license, Util.PROPERTY_KEY_PRODUCT_VERSION) as string;
            if (productName != entity.AboutInfo.LicenseProductName ||
                productVersion != entity.AboutInfo.LicenseProductVersion)
            {
               continue;
            }
            
            // check for matching dlf file version
            if (dlfFileVersion == license.DlfFileVersion)
            {
               return true;
            }

            // check license for other license versions that may support the dlf version
            foreach (LicenseData supportedLicense in license.LicenseVersions)
            {
               if (supportedLicense.DlfFileVersion == dlfFileVersion)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Written as an iterator, so AssertReady, the null assert and all filtering run only when
      /// the caller starts enumerating. They do not run when SearchHost, SearchVC or
      /// SearchSolutions returns.
      /// </summary>
      private IEnumerable<TLicenseEntity> Search<TLicenseEntity>(
         IEnumerable<TLicenseEntity> toSearch, 
         IEnumerable<string> searchCriteria)
         where TLicenseEntity: LicenseEntity 
      {
         AssertReady();
         VpxDebug.Assert(toSearch != null);
         foreach (TLicenseEntity entity in toSearch)
         {
            if (EntityMatchingCriteria(entity, searchCriteria))
            {
               yield return entity;
            }
         }
      }

      /// <summary>
      /// Passes null to QuerySourceAvailability and returns the server result as is; no model state
      /// is read or changed.
      /// </summary>
      public Vmomi.LicenseManager.AvailabilityInfoArray GetVI3LicenseFeaturesInfo()
      {
         return mLicenseManager.QuerySourceAvailability(null);
      }

      #region Helper functions

      /// <summary>
      /// Starts a GetLicenses request whose callback invokes onLoadComplete on both the error and
      /// the success path, which the step counting in LoadInternal relies on.
      /// </summary>
      private void MakeLoadLicensesCalls(IList<LicenseEditorFault> faultList, MethodInvoker onLoadComplete)
      {
         mLicenseManager.GetLicenses(delegate(QuabeVia.PropertyInvocation propInvoc)
                                        {
                                           // On error mLicenses is left unchanged and only a
                                           // GeneralFault is recorded.
                                           if (propInvoc.Error != null)
                                           {
                                              LicenseEditorFault fault = new LicenseEditorFaultImpl(propInvoc.Error, LicenseFaultType.GeneralFault);
                                              faultList.Add(fault);
                                              onLoadComplete();
                                              return;
                                           }

                                           Vmomi.LicenseManager.LicenseInfoArray infoArray = propInvoc.ReturnValue as Vmomi.LicenseManager.LicenseInfoArray;
                                           // Replaces the whole set with the server's licenses,
                                           // then appends the entry from
                                           // LicenseDataImpl.NewEvaluation, so the set holds one
                                           // more entry than the server returned.
                                           mLicenses = CreateLicenseDataCollection(infoArray);

                                           mLicenses.Add(LicenseDataImpl.NewEvaluation());
                                           onLoadComplete();
                                        });
      }

      /// <summary>
      /// Queries assigned licenses for one entity, or passes a null id when entity is null, as
      /// LoadInternal does. onLoadComplete receives null whenever no array is available: on a query
      /// error, when no assignment manager is obtained, or when the result is not a
      /// LicenseAssignmentArray.
      /// </summary>
      private void MakeLoadAssignmentsCalls(LicenseEntity entity, IList<LicenseEditorFault> faultList,
         QuabeVia.NotifyHandler<Vmomi.LicenseAssignmentManager.LicenseAssignmentArray> onLoadComplete)
      {
         Exception proxyEx;
         Vmomi.LicenseAssignmentManager proxy = GetLicenseAssignmentManager(mService, out proxyEx);
         if (proxy != null)
         {
            string entityId = null;
            if (entity != null)
            {
               entityId = entity.Uid.Id;
            }

            proxy.QueryAssignedLicenses(entityId, delegate(QuabeVia.MethodInvocation mi)
                                                      {
                                                         Vmomi.LicenseAssignmentManager.LicenseAssignmentArray array = null;
                                                         if (mi.Error != null)
                                                         {
                                                            LicenseEditorFault fault = new LicenseEditorFaultImpl(mi.Error, LicenseFaultType.GeneralFault);
                                                            faultList.Add(fault);
                                                         }
                                                         else
                                                         {
                                                            array = mi.ReturnValue as Vmomi.LicenseAssignmentManager.LicenseAssignmentArray;
                                                         }
                                                         onLoadComplete(array);
                                                      });
         }
         else
         {
            // A null proxy without an exception adds no fault. In either case completion still
            // runs, so the waiting caller is not left one step short.
            if (proxyEx != null)
            {
               LicenseEditorFault fault = new LicenseEditorFaultImpl(proxyEx, LicenseFaultType.GeneralFault);
               faultList.Add(fault);
            }
            onLoadComplete(null);
         }
      }

      /// <summary>
      /// Always replaces mEntities with a new view, then fills it according to the option. LoadAll
      /// loads everything and completes from the view's callback. LoadEntity adds only the given VC
      /// or host entity, LoadOnlyVCs adds VC entities, and both of these complete at once.
      /// </summary>
      private void MakeLoadEntitiesCalls(LoadEntitiesSpec entitiesSpec, 
         IList<LicenseEditorFault> faultList, 
         MethodInvoker onLoadComplete)
      {
         MethodInvoker callOnLoadComplete = null;
         mEntities = new LicenseEntityViewImpl(mService);
         switch (entitiesSpec.Options)
         {
            case LoadEntitiesSpec.LoadOptions.LoadAll:
               mEntities.Load(faultList, callOnLoadComplete ?? (callOnLoadComplete = delegate { onLoadComplete(); }));
               break;
            case LoadEntitiesSpec.LoadOptions.LoadEntity:
               if (entitiesSpec.Entity is VcLicenseEntity)
               {
                  // An entity that is neither a VC nor a host entity is not added, but completion
                  // is still signalled.
                  mEntities.AddVcLicenseEntity(entitiesSpec.Entity as VcLicenseEntity);
               }
               else if (entitiesSpec.Entity is HostLicenseEntity)
               {
                  mEntities.AddHostLicenseEntity(entitiesSpec.Entity as HostLicenseEntity);
               }
               onLoadComplete();
               break;
            case LoadEntitiesSpec.LoadOptions.LoadOnlyVCs:
               mEntities.AddVcEntities(faultList);
               onLoadComplete();
               break;
         }
      }

      /// <summary>
      /// Completion for license-only loads. On success a new assignment editor is built over the
      /// fresh license set without assignment data. On a serious fault the model and the current
      /// editor are cleared instead. The handler receives the faults either way.
      /// </summary>
      private void LoadLicensesInternal(LicenseEditorReturnHandler rh)
      {
         IList<LicenseEditorFault> faultList = new List<LicenseEditorFault>();
         MakeLoadLicensesCalls(faultList, delegate
                                             {
                                                if (!CleanUpIfSeriousError(faultList))
                                                {
                                                   mLicenseAssignmentEditor = new LicenseAssignmentEditorImpl(this, mLicenses);
                                                }
                                                rh(faultList);
                                             });
      }

      /// <summary>
      /// Issues the three loads without waiting on each other and joins them with a
      /// TaskCompletionWatcher. Its count of 3 matches the three Make...Calls below, and each one
      /// reports through StepComleted.
      /// </summary>
      private void LoadInternal(LoadEntitiesSpec entitiesSpec, LicenseEditorReturnHandler rh)
      {
         IList<LicenseEditorFault> faultList = new List<LicenseEditorFault>();
         // Written by the assignments callback and read in the watcher's completion. It holds null
         // if the assignment query failed or returned nothing usable.
         Vmomi.LicenseAssignmentManager.LicenseAssignmentArray licenseAssignments = null;

         TaskCompletionWatcher watcher = new TaskCompletionWatcher(3, delegate
         {
            // Only a full load turns assignments to unknown entities into solution entities; for
            // LoadEntity and LoadOnlyVCs the view is left as loaded.
            if (!CleanUpIfSeriousError(faultList))
            {
               if (entitiesSpec.Options == LoadEntitiesSpec.LoadOptions.LoadAll)
               {
                  SeparateSolutionAssets(licenseAssignments);
               }
               mLicenseAssignmentEditor = new LicenseAssignmentEditorImpl(this, mLicenses, licenseAssignments);
            }
            rh(faultList);
         });

         MakeLoadLicensesCalls(faultList, ()=>watcher.StepComleted());
         MakeLoadEntitiesCalls(entitiesSpec, faultList, ()=>watcher.StepComleted());
         MakeLoadAssignmentsCalls(null, faultList, (assignments)=> 
         {
            licenseAssignments = assignments;
            watcher.StepComleted();
         });
      }

      /// <summary>
      /// The VCIP license manager does not provide any flag to indicate 
      /// if a license assignment is for a VM or for a solution asset. 
      /// This information would be useful in determing if we need to ask for a tag
      /// To find out about the entity type we need to call 
      /// VCIP::LicenseAssignmentManager::QueryAssignedLicenses 
      /// and iterate through the assignments to see if any entity is not present in 
      /// the license entity view.
      /// licenseAssignments may be null if there are no license assignments 
      /// or if there is no access to the sodium license assignment mgr for 
      /// that vcip instance (eg. when connected to esx).
      /// </summary>
      /// <param name="licenseAssignments">LicenseAssignments to consider</param>
      private void SeparateSolutionAssets(Vmomi.LicenseAssignmentManager.LicenseAssignmentArray licenseAssignments)
      {
         if (licenseAssignments != null)
         {
            foreach (Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment in licenseAssignments)
            {
               // A null or empty Scope is normalized to string.Empty when building the id used to
               // look the assignment up in the view.
               UniqueIdImpl entityUid = new UniqueIdImpl(
                  licenseAssignment.EntityId,
                  string.IsNullOrEmpty(licenseAssignment.Scope)
                     ? string.Empty
                     : licenseAssignment.Scope);

               // Only assignments whose entity is neither in the view nor excluded from it are
               // candidates for solution entities.
               if (mEntities.GetEntityByUid(entityUid) == null && !mEntities.IsEntityExcluded(entityUid))
               {
                  // Filter out hosts
                  if (Regex.IsMatch(entityUid.Id, ESX_HOST_REGEXP_PATTERN))
                  {
                     Log.Trace(string.Format("SeparateSolutionAssets: Skipping entity {0} ({1}) as it appears to be an ESX host",
                        entityUid.Id, licenseAssignment.EntityDisplayName), Log.TraceType.Info);
                     continue;
                  }

                  // A solution entity is added only if both the product name and product version
                  // properties exist. A missing one skips the assignment and, through the logging
                  // flag, writes a trace line.
                  SolutionLicenseEntityImpl solutionEntity = new SolutionLicenseEntityImpl();
                  Vmomi.AboutInfo aboutInfo = new Vmomi.AboutInfo();
                  object licenseProductNameObj = GetSolutionLicenseAssignmentProperty(licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_PRODUCT_NAME, true);
                  if (licenseProductNameObj != null)
                  {
                     aboutInfo.LicenseProductName = (string)licenseProductNameObj;

                     object licenseProductVersionObj = GetSolutionLicenseAssignmentProperty(licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_PRODUCT_VERSION, true);
                     if (licenseProductVersionObj != null)
                     {
                        aboutInfo.LicenseProductVersion = (string) licenseProductVersionObj;
                        solutionEntity.AboutInfo = aboutInfo;
                        solutionEntity.Connected = true;

                        // Evaluation info is optional; when present it is cast to EvaluationInfo
                        // and wrapped in EvaluationDataImpl.
                        object evaluationObj = GetSolutionLicenseAssignmentProperty(licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_EVALUATION, true);
                        if (evaluationObj != null)
                        {
                           Vmomi.LicenseManager.EvaluationInfo iEvaluationInfo = (Vmomi.LicenseManager.EvaluationInfo) evaluationObj;
                           solutionEntity.EvaluationData = new EvaluationDataImpl(iEvaluationInfo);
                        }
                        // Features in use are optional and not logged when missing. A value is
                        // kept as a one-element list holding that string.
                        object featuresInUseObj = GetSolutionLicenseAssignmentProperty(licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_FEATURES_IN_USE, false);
                        if (featuresInUseObj == null)
                        {
                           solutionEntity.FeaturesInUse = null;
                        }
                        else
                        {
                           solutionEntity.FeaturesInUse = new List<string>(new[] { (string)featuresInUseObj });
                        }
                        solutionEntity.Name = licenseAssignment.EntityDisplayName;
                        solutionEntity.Service = mService;
                        solutionEntity.Uid = entityUid;
                        // Cost info is set before the entity is added to the view.
                        UpdateLicenseEntityCostInfo(solutionEntity, licenseAssignment);
                        mEntities.AddSolutionLicenseEntity(solutionEntity);
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Sets the entity's VCLicenseCost from the assignment's cost property and saves it through
      /// the assignment editor. Only an assigned VRAM license with a non-null cost triggers the
      /// MB-to-GB conversion. In every other case the value is stored unchanged, possibly null.
      /// </summary>
      private void UpdateLicenseEntityCostInfo(
         LicenseEntity entity, Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment)
      {
         int? vcLicenseCost = (int?)GetSolutionLicenseAssignmentProperty(
            licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_ENTITY_COST, false);
         LicenseData assignedLicense = mLicenseAssignmentEditor.GetAssignedLicense(entity);

         if (assignedLicense != null)
         {
            // "vCPU" and "vpxd/licenses/licenses.cfg (VDG cost model)" are the same.
            // "VRAM" and "vpxd/licenses/license_ram.cfg (VDR cost model)" are the same.
            if (assignedLicense.CostUnit == CostUnit.VRAM && vcLicenseCost != null)
            {
               // The VXPD sends us this license cost in MB.
               // VDR costs are per GB, therefore we have to convert the cost in MB to cost per GB.
               entity.VCLicenseCost = Util.ConvertMbToGb(vcLicenseCost.Value);
            }
            else
            {
               // Either this is not a licensed solution asset or the assigned license is not VDR.
               entity.VCLicenseCost = vcLicenseCost;
            }
         }
         else
         {
            // This is not a licensed solution asset.
            // For subsequent license calculations the CVDS solution.assets and Other solution.assets
            // have to be treated in the same way.
            entity.VCLicenseCost = vcLicenseCost;
         }
         mLicenseAssignmentEditor.SaveVcLicenseCost(entity);

         // For solution entities the cost unit string comes from the assignment's assigned
         // license. If that is null or empty, it falls back to the cost-unit property, and if both
         // are missing it stays empty or null.
         SolutionLicenseEntityImpl solutionEntity = entity as SolutionLicenseEntityImpl;
         if (solutionEntity != null)
         {
            solutionEntity.CostUnit = licenseAssignment.AssignedLicense.CostUnit;
            if (string.IsNullOrEmpty(solutionEntity.CostUnit))
            {
               object costUnit = GetSolutionLicenseAssignmentProperty(
                  licenseAssignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_COST_UNIT, false);

               if (costUnit != null)
               {
                  solutionEntity.CostUnit = (string)costUnit;
               }
            }
         }
      }

      /// <summary>
      /// Wraps Util.GetLicenseAssignmentProperty. When logMissingProperty is true and the value is
      /// null, it traces that the entity is skipped. The trace text names SeparateSolutionAssets,
      /// the only caller that passes true.
      /// </summary>
      private static object GetSolutionLicenseAssignmentProperty(
         Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment,
         string propertyName,
         bool logMissingProperty)
      {
         object property = Util.GetLicenseAssignmentProperty(licenseAssignment, propertyName);
         if (logMissingProperty && property == null)
         {
            Log.Trace(string.Format(
               "SeparateSolutionAssets: Skipping entity {0} ({1}) due to missing assignment property {2}",
               licenseAssignment.EntityId,
               licenseAssignment.EntityDisplayName,
               propertyName), Log.TraceType.Info);
         }
         return property;
      }

      /// <summary>
      /// Treats any fault other than VcConnectionFailure as serious and then clears licenses,
      /// entities and the assignment editor, so a failed load does not leave a half-built model. An
      /// empty list, or one with only connection failures, returns false and changes nothing. For
      /// example, {VcConnectionFailure, GeneralFault} returns true.
      /// </summary>
      private bool CleanUpIfSeriousError(IList<LicenseEditorFault> faultList)
      {
         bool seriousError = false;
         foreach (LicenseEditorFault fault in faultList)
         {
            if (fault.Type != LicenseFaultType.VcConnectionFailure)
            {
               seriousError = true;
               break;
            }
         }
         if (seriousError)
         {
            if (mLicenses != null)
            {
               mLicenses.Clear();
            }

            if (mEntities != null)
            {
               mEntities.Clear();
            }

            if (mLicenseAssignmentEditor != null)
            {
               mLicenseAssignmentEditor.Clear();
            }
         }
         return seriousError;
      }

      /// <summary>
      /// Works on a snapshot array because successful keys are removed from mAddLicenses inside the
      /// loop. A key the server reports as invalid, or whose AddLicense call throws, stays queued
      /// and is reported as an AddLicense fault, so a later commit tries it again.
      /// </summary>
      private void CommitNewLicenses(IList<LicenseEditorFault> faultList)
      {
         LicenseData[] newLicenses = mAddLicenses.ToArray();
         foreach (LicenseData data in newLicenses)
         {
            try
            {
               Vmomi.LicenseManager.LicenseInfo info = mLicenseManager.AddLicense(data.LicenseKey, null);
               LicenseData retVal = new LicenseDataImpl(info);
               // if the license is invalid add to faults
               if( Util.IsLicenseInvalid(retVal) )
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(null, LicenseFaultType.AddLicense);
                  fault.License = data;
                  faultList.Add(fault);
               }
               else // commit successful
               {
                  // remove only those licenses that have been committed
                  mAddLicenses.Remove(data.LicenseKey);
               }
            }
            catch (Exception e)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.AddLicense);
               fault.License = data;
               faultList.Add(fault);
            }
         }
      }

      /// <summary>
      /// Copies the keys first because successful entries are removed from mUpdateLabels while
      /// iterating. Failed writes stay queued and produce RemoveLabel or UpdateLabel faults
      /// carrying the license from mLicenses and, for updates, the label.
      /// </summary>
      private void CommitLicenseLabelUpdates(IList<LicenseEditorFault> faultList)
      {
         string[] keys = new string[mUpdateLabels.Keys.Count];
         mUpdateLabels.Keys.CopyTo(keys, 0);
         foreach (string licenseKey in keys)
         {
            string label = mUpdateLabels[licenseKey];
            if (string.IsNullOrEmpty(label))
            {
               try
               {
                  mLicenseManager.RemoveLabel(licenseKey, Util.LABEL_KEY);
                  mUpdateLabels.Remove(licenseKey);
               }
               catch (Exception e)
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.RemoveLabel);
                  fault.License = mLicenses.GetLicenseData(licenseKey);
                  faultList.Add(fault);
               }
            }
            else // update label
            {
               try
               {
                  mLicenseManager.UpdateLabel(licenseKey, Util.LABEL_KEY, label);
                  mUpdateLabels.Remove(licenseKey);
               }
               catch (Exception e)
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.UpdateLabel);
                  fault.License = mLicenses.GetLicenseData(licenseKey);
                  fault.Label = label;
                  faultList.Add(fault);
               }
            }
         }
      }

      /// <summary>
      /// Applies each pending assignment update on the service that owns its entity. Updates for
      /// disconnected services are reported as VcConnectionFailure faults and skipped. If no
      /// assignment manager can be obtained, a GeneralFault is recorded and the remaining updates
      /// are not processed. Successful updates are cleared from the assignment editor; failed ones
      /// stay pending.
      /// </summary>
      private void CommitLicenseAssignments(IList<LicenseEditorFault> faultList)
      {
         LicenseAssignmentUpdate[] updates = mLicenseAssignmentEditor.GetUpdates();
         for (int i = 0; i < updates.Length; i++)
         {
            VmomiSupport.Service service = updates[i].Entity.Service;
            VpxDebug.Assert(service != null, "Missing entity service!");
            if (!updates[i].Entity.Service.Connected)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(null, LicenseFaultType.VcConnectionFailure);
               fault.LicenseEntity = updates[i].Entity;
               faultList.Add(fault);
               continue;
            }

            Exception ex;
            Vmomi.LicenseAssignmentManager proxy = GetLicenseAssignmentManager(service, out ex);
            if (proxy == null)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(ex, LicenseFaultType.GeneralFault);
               faultList.Add(fault);
               //we are not able to obtain license assignment manager
               break;
            }

            if (updates[i].NewLicense != null) // valid assignment
            {
               try
               {
                  // Assigns the new license on the server, then refreshes the entity's cost from
                  // the server's current assignments before any local license data is changed.
                  Vmomi.LicenseManager.LicenseInfo info = proxy.UpdateAssignedLicense(
                     updates[i].Entity.Uid.Id, updates[i].NewLicense.LicenseKey, null);

                  UpdateLicenseEntityVCCost(updates[i].Entity, proxy);

                  // For the evaluation license, the local NewLicense is replaced by what the
                  // server returned. For other licenses, only the Used count of the matching entry
                  // in mLicenses is updated, converted from MB to GB for VRAM licenses.
                  if (updates[i].NewLicense.LicenseKey == Util.EVALUATION_LICENSE)
                  {
                     LicenseAssignmentUpdateImpl updateImpl = updates[i] as LicenseAssignmentUpdateImpl;
                     if (updateImpl != null)
                     {
                        updateImpl.NewLicense = new LicenseDataImpl(info);
                        //When the evaluation license is applied it is important to be sure that 
                        //all other assigned and assignable evaluation licenses are in sync with the current evaluation line.
                        mLicenseAssignmentEditor.SyncAllEvalLicenses(updateImpl.NewLicense);
                     }
                  }
                  else if (info != null)
                  {
                     // update used field of the copy of the license 
                     // Refer to VCDB.VPX_ENTITY_ASSIGNED_LICENSE for the format of 
                     // entity_last_license_state
                     if (info.Used != null)
                     {
                        LicenseDataImpl license = mLicenses.GetLicenseData(info.LicenseKey);
                        // "vCPU" and "vpxd/licenses/licenses.cfg (VDG cost model)" are the same.
                        // "VRAM" and "vpxd/licenses/license_ram.cfg (VDR cost model)" are the same.
                        if (license.CostUnit == CostUnit.VRAM)
                        {
                           license.Used = Util.ConvertMbToGb((int)info.Used);
                        }
                        else
                        {
                           license.Used = (int)info.Used;  
                        }
                     }
                  }

                  // remove only those licenses that have been committed
                  mAddLicenses.Remove(updates[i].NewLicense.LicenseKey);

                  // Clearing the update last means any exception above leaves it pending for the
                  // next commit.
                  mLicenseAssignmentEditor.ClearUpdate(updates[i].Entity);
               }
               catch (Exception e) //assignment failed
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.UpdateLicenseAssignment);
                  fault.License = updates[i].NewLicense;
                  fault.LicenseEntity = updates[i].Entity;
                  faultList.Add(fault);
               }
            }
            else // clear license assignment
            {
               try
               {
                  // Clearing an assignment needs the old license; the assert checks that the
                  // update really describes a removal.
                  VpxDebug.Assert(updates[i].OldLicense != null, "Invalid license assignment update!");
                  // Hosts are given the evaluation license again, and their assignment is removed
                  // only if the server reports that evaluation as invalid. Other entity types just
                  // have their assignment removed.
                  if (updates[i].Entity is HostLicenseEntity) // Re-apply evaluation license
                  {
                     Vmomi.LicenseManager.LicenseInfo info = proxy.UpdateAssignedLicense(
                        updates[i].Entity.Uid.Id, Util.EVALUATION_LICENSE, null);

                     LicenseDataImpl license = new LicenseDataImpl(info);
                     if (Util.IsLicenseInvalid(license)) // evaluation expired. remove assignment
                     {
                        proxy.RemoveAssignedLicense(updates[i].Entity.Uid.Id);
                     }
                     else
                     {
                        LicenseAssignmentUpdateImpl updateImpl = updates[i] as LicenseAssignmentUpdateImpl;
                        if (updateImpl != null)
                        {
                           updateImpl.NewLicense = license;
                        }
                     }                     
                  }
                  else // remove assignment
                  {
                     proxy.RemoveAssignedLicense(updates[i].Entity.Uid.Id);
                  }
                  mLicenseAssignmentEditor.ClearUpdate(updates[i].Entity);
               }
               catch (Exception e)
               {
                  LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.RemoveLicenseAssignment);
                  fault.LicenseEntity = updates[i].Entity;
                  faultList.Add(fault);
               }
            }            
         }
      }

      /// <summary>
      /// Re-queries the entity's assignments from the server and applies
      /// UpdateLicenseEntityCostInfo to each one returned. A null result leaves the entity
      /// unchanged.
      /// </summary>
      private void UpdateLicenseEntityVCCost(LicenseEntity entity, Vmomi.LicenseAssignmentManager licenseAssignmentManager)
      {
         Vmomi.LicenseAssignmentManager.LicenseAssignmentArray licenseAssignments = 
            licenseAssignmentManager.QueryAssignedLicenses(entity.Uid.Id);

         if (licenseAssignments != null)
         {
            foreach (Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment in licenseAssignments)
            {
               UpdateLicenseEntityCostInfo(entity, licenseAssignment);
            }
         }
      }

      /// <summary>
      /// Uses a snapshot for the same reason as CommitNewLicenses. A failed RemoveLicense leaves
      /// the license queued and adds a RemoveLicense fault.
      /// </summary>
      private void CommitRemovedLicenses(IList<LicenseEditorFault> faultList)
      {
         LicenseData[] removedLicenses = mRemoveLicenses.ToArray();
         foreach (LicenseData data in removedLicenses)
         {
            try
            {
               mLicenseManager.RemoveLicense(data.LicenseKey);
               mRemoveLicenses.Remove(data.LicenseKey);
            }
            catch (Exception e)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.RemoveLicense);
               fault.License = data;
               faultList.Add(fault);
            }
         }
      }

      /// <summary>
      /// Each phase runs only when its flag bit is set in commitOptions, and faults from one phase
      /// do not stop later ones. For example, options with only CommitAssignments and
      /// CommitRemovedLicenses set skip new licenses and labels but still run both of those phases
      /// in order.
      /// </summary>
      private IList<LicenseEditorFault> CommitInternal(CommitOptions commitOptions)
      {
         IList<LicenseEditorFault> faultList = new List<LicenseEditorFault>();

         if ((commitOptions & CommitOptions.CommitNewLicenses) != 0)
         {
            CommitNewLicenses(faultList);
         }

         // important - resolve license assignments after new licenses are added so that
         // evaluation is not used when a valid license will work.
         if ((commitOptions & CommitOptions.CommitAssignments) != 0)
         {
            CommitLicenseAssignments(faultList);
         }

         if ((commitOptions & CommitOptions.CommitLicenseLabelUpdates) != 0)
         {
            CommitLicenseLabelUpdates(faultList);
         }

         // important - label/label updates should be committed before removing licenses
         if ((commitOptions & CommitOptions.CommitRemovedLicenses) != 0)
         {
            CommitRemovedLicenses(faultList);
         }

         return faultList;
      }

      /// <summary>
      /// Sorts each key into existing, invalid, expired or added. Valid keys enter mLicenses right
      /// away, take the label if one is given, and are queued for commit. A decode exception
      /// becomes an AddLicense fault with a LicenseDataImpl built from the key, and the loop goes
      /// on to the next key.
      /// </summary>
      private LicenseData[] AddLicensesInternal(string[] licenseKeys, string label, out LicenseData[] existingKeys,
         out LicenseData[] expiredKeys, out LicenseData[] invalidKeys, out IList<LicenseEditorFault> faults)
      {
         List<LicenseData> addedLicenses = new List<LicenseData>();
         List<LicenseData> existingLicenses = new List<LicenseData>();
         List<LicenseData> expiredLicenses = new List<LicenseData>();
         List<LicenseData> invalidLicenses = new List<LicenseData>();
         List<LicenseEditorFault> faultList = new List<LicenseEditorFault>();

         for (int i = 0; i < licenseKeys.Length; i++)
         {
            // Keys already in mLicenses, looked up after Util.CorrectLicense, are reported as
            // existing and are not decoded again.
            LicenseData data = mLicenses.GetLicenseData(Util.CorrectLicense(licenseKeys[i]));
            if (data != null)
            {
               existingLicenses.Add(data);
               continue;
            }
            try
            {
               Vmomi.LicenseManager.LicenseInfo info = mLicenseManager.DecodeLicense(licenseKeys[i]);             
               LicenseDataImpl licenseData = new LicenseDataImpl(info);
               // show license faults
               if (Util.IsLicenseInvalid(licenseData))
               {
                  // Invalid results get the submitted key written back, so the returned entry
                  // carries the key the caller passed in.
                  licenseData.LicenseKey = licenseKeys[i];
                  invalidLicenses.Add(licenseData);
               }
               else if (Util.IsLicenseExpired(licenseData))
               {
                  expiredLicenses.Add(licenseData);
               }
               // we are going for an optimistic approach, though there might be invalid keys as well
               else
               {
                  if (!string.IsNullOrEmpty(label))
                  {
                     licenseData.Label = label;
                     // The pending label is keyed by the key the server returned in info.
                     mUpdateLabels[info.LicenseKey] = label;
                  }
                  // The returned array gets a separate LicenseDataImpl built from info. The
                  // labelled licenseData is the object stored in mLicenses and mAddLicenses.
                  addedLicenses.Add(new LicenseDataImpl(info));
                  mLicenses.Add(licenseData);

                  // If this license being added was previously removed, we
                  // remove it from the mRemoveLicenses in order to reflect
                  // the truth.
                  if (!mRemoveLicenses.Remove(licenseKeys[i]))
                  {
                     // Reached only when no pending removal was cancelled. For example, removing K
                     // and then adding K leaves neither pending set holding K, because the add
                     // just cancels the removal.
                     mAddLicenses.Add(licenseData);
                  }
               }
            }
            catch (Exception e)
            {
               LicenseEditorFaultImpl fault = new LicenseEditorFaultImpl(e, LicenseFaultType.AddLicense);
               fault.License = new LicenseDataImpl(licenseKeys[i]);
               faultList.Add(fault);
            }
         }

         existingKeys = existingLicenses.ToArray();
         expiredKeys = expiredLicenses.ToArray();
         invalidKeys = invalidLicenses.ToArray();
         faults = faultList;

         return addedLicenses.ToArray();
      }

      private LicenseData DecodeLicenseInternal(string licenseKey)
      {
         Vmomi.LicenseManager.LicenseInfo info = mLicenseManager.DecodeLicense(licenseKey);
         return new LicenseDataImpl(info);
      }

      /// <summary>
      /// Sizes the set to the array count and wraps each LicenseInfo in a LicenseDataImpl, in
      /// server order.
      /// </summary>
      private static LicenseDataSet CreateLicenseDataCollection(Vmomi.LicenseManager.LicenseInfoArray licenseInfoArray)
      {
         LicenseDataSet licenseDataSet = new LicenseDataSet(licenseInfoArray.Count);
         for (int i = 0; i < licenseInfoArray.Count; i++)
         {
            LicenseDataImpl license = new LicenseDataImpl(licenseInfoArray[i]);
            licenseDataSet.Add(license);
         }
         return licenseDataSet;
      }

      /// <summary>
      /// Every criterion must match, ignoring case, as a substring of the entity's name or, failing
      /// that, of its assigned license key. A null or empty criteria list matches everything. For
      /// example, {"esx", "abc"} matches an entity named "ESX-01" whose assigned key contains
      /// "ABC", but fails one with no assigned license.
      /// </summary>
      private bool EntityMatchingCriteria(LicenseEntity entity, IEnumerable<string> searchCriteria)
      {
         if (searchCriteria == null)
         {
            return true;
         }
         
         foreach (string criteria in searchCriteria)
         {
            // IndexOf returns -1 when absent, so any index of 0 or more is a match; an empty
            // criterion matches at index 0.
            int index = entity.Name.IndexOf(criteria, 0, StringComparison.InvariantCultureIgnoreCase);
            bool isMatch = (index > - 1);

            if (!isMatch)
            {
               LicenseData data = mLicenseAssignmentEditor.GetAssignedLicense(entity);
               if (data == null)
               {
                  return false;
               }

               isMatch = (data.LicenseKey.IndexOf(criteria, 0, StringComparison.InvariantCultureIgnoreCase) > -1);
            }

            if (!isMatch)
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Considers only licenses that match editionKey (null means any) and costUnit (0 means any),
      /// and for which both IsLicenseAvailable and IsLicenseAssignable return 0 for the entity. A
      /// license with Total 0 is returned at once as unlimited. Otherwise the fewest free units
      /// wins: A with Total 10, Used 8 (2 free) beats B with Total 5, Used 1 (4 free).
      /// </summary>
      private LicenseData GetBestFitLicense(LicenseEntity entity, string editionKey, CostUnit costUnit)
      {
         LicenseData bestFit = null;
         foreach (LicenseData data in mLicenses)
         {
            if (editionKey != null && data.EditionKey != editionKey)
            {
               continue;
            }

            if (costUnit != 0 && costUnit != data.CostUnit)
            {
               continue;
            }

            if (mLicenseAssignmentEditor.IsLicenseAvailable(entity, data) != 0 || 
                mLicenseAssignmentEditor.IsLicenseAssignable(entity, data) != 0)
            {
               continue;
            }

            if (data.Total == 0) // unlimited number assignments
            {
               return data;
            }
            
            // Ties keep the earlier license, since only a strictly smaller free count replaces
            // bestFit.
            if (bestFit == null || ((data.Total - data.Used) < (bestFit.Total - bestFit.Used)))
            {
               bestFit = data;
            }
         }
         return bestFit;
      }

      /// <summary>
      /// License assignment manager queried during a VC license refresh is 
      /// cached so that it can be used by tasks that are scheduled during that 
      /// refresh.
      /// </summary>
      private Vmomi.LicenseAssignmentManager GetLicenseAssignmentManager(VmomiSupport.Service service, out Exception ex)
      {
         // Looks up the cache by the service's InstanceUuid. A failed fetch stores null under the
         // key, and because a null entry fails the proxy check, the next call tries the server
         // again. ex is set only by a failure in this call.
         Vmomi.LicenseAssignmentManager proxy = null;
         string key = service.ServiceInstanceContent.About.InstanceUuid;
         ex = null;
         mLicenseAssignmentMgrs.TryGetValue(key, out proxy);

         if (proxy == null)
         {
            try
            {
               proxy = service.ServiceInstanceContent.LicenseManager.GetLicenseAssignmentManager();
            }
            catch (Exception e)
            {
               ex = e;
            }
            mLicenseAssignmentMgrs[key] = proxy;
         }

         return proxy;
      }

      #endregion

      /// <summary>
      /// Guards synchronous members with VpxDebug.Assert on the same condition that Ready exposes.
      /// </summary>
      private void AssertReady()
      {
         VpxDebug.Assert(mSyncLock.ReleasedOrPossesed, "Operation not allowed!");
      }
   }
}
