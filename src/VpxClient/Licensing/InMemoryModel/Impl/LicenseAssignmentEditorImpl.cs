/*
 * Keeps an in-memory, undoable record of the license each licensing entity holds, keyed by entity.
 * Each record pairs a committed (old) license with a pending (new) one. The full constructor seeds
 * records from server assignments with both sides set to the same object, so nothing counts as
 * changed until SetAssignedLicense or RemoveAssignedLicense alters the new side. Every change
 * moves usage between license objects through UpdateLicenseUsage, which adjusts Used by the
 * entity's cost and keeps every evaluation license object's usage in step. UndoAssignedLicense
 * restores the old side, ClearUpdate commits the new side as old, and GetUpdates reports only
 * records whose two sides differ.
 */
using System;
using System.Collections.Generic;
using VpxClientCommon.Util;
using Strings = global::VpxClient.Common.Localization.Resource;

namespace VpxClient.Licensing.InMemoryModel.Impl {

   internal class LicenseAssignmentEditorImpl : LicenseAssignmentEditor {

      /// <summary>
      /// Converts a VRAM cost reported in MB to GB, so 3072 becomes 3.0.
      /// </summary>
      private const Int32 MB_IN_GB = 1024;
      /// <summary>
      /// Number of decimal places the converted VC license cost is rounded to.
      /// </summary>
      private const Int32 PRECISION = 2;

      /// <summary>
      /// OldLicense is the committed license and NewLicense the pending one; a null NewLicense
      /// means the entity is pending unassignment, and a null OldLicense means the entity had no
      /// committed license.
      /// </summary>
      private readonly IDictionary<LicenseEntity, LicenseAssignmentUpdateInternal> mEntityLicenseUpdates;
      private readonly LicenseEditor mLicenseEditor;
      private readonly LicenseDataSet mLicenses;

      public LicenseAssignmentEditorImpl(LicenseEditor licenseEditor) {
         mEntityLicenseUpdates = new Dictionary<LicenseEntity, LicenseAssignmentUpdateInternal>();
         mLicenseEditor = licenseEditor;
      }

      public LicenseAssignmentEditorImpl(LicenseEditor licenseEditor, LicenseDataSet licenses) : this(licenseEditor) {
         mLicenses = licenses;
      }

      public LicenseAssignmentEditorImpl(LicenseEditor licenseEditor, LicenseDataSet licenses,
                                         Vmomi.LicenseAssignmentManager.LicenseAssignmentArray assignments) : this(licenseEditor, licenses) {
         foreach (Vmomi.LicenseAssignmentManager.LicenseAssignment	assignment in assignments) {
            // the license could be an evaluation license
            LicenseDataImpl license;
            // Evaluation assignments get their own license object wrapping the assignment rather
            // than a lookup in the data set.
            if (assignment.AssignedLicense.LicenseKey == Util.EVALUATION_LICENSE) {
               license = new LicenseDataImpl(assignment.AssignedLicense);
            } else {
               license = mLicenses.GetLicenseData(assignment.AssignedLicense.LicenseKey);
               // A primary suite license found in the data set is swapped for a per-assignment
               // object, so the entity does not hold the shared suite object.
               if (license != null && license.IsPrimarySuiteLicense) {
                  license = new LicenseDataImpl(assignment.AssignedLicense);
               }
            }
            // Assignments whose license cannot be resolved, or whose entity is not found, are
            // skipped and get no record.
            if (license != null) {
               // locate entity
               UniqueId uid = new UniqueIdImpl(assignment.EntityId, assignment.Scope);
               LicenseEntity entity = mLicenseEditor.LicenseEntities.GetEntityByUid(uid);
               if (entity != null) {
                  // Old and new are the same object, so GetUpdates and GetUpdate treat this entity
                  // as unchanged.
                  mEntityLicenseUpdates[entity] = new LicenseAssignmentUpdateImpl(entity, license, license);
                  // features
                  entity.FeaturesInUse = Util.GetLicenseAssignmentFeaturesInUse(assignment);
                  // get VC license cost from vc licensing properties.                  
                  Object cost = Util.GetLicenseAssignmentProperty(assignment, Util.LICENSE_ASSIGNMENT_PROPERTY_KEY_ENTITY_COST);                  
                  if (cost == null) {
                     entity.VCLicenseCost = null;
                  } else {
                     LicenseDataImpl costLicense = mLicenses.GetLicenseData(assignment.AssignedLicense.LicenseKey);
                     // VRAM costs arrive in MB and are converted to GB, for example 3072 gives
                     // 3.0; costs in any other unit are used as the integer given.
                     double vcLicenseCost = costLicense.CostUnit == CostUnit.VRAM ? (Int32)cost / (Double)MB_IN_GB : (Int32)cost;
                     entity.VCLicenseCost = Math.Round(vcLicenseCost, PRECISION);                     
                  }
                  // store this value in internal instance for rollback purposes
                  SaveVcLicenseCost(entity);
                  // Evaluation
                  HostLicenseEntity hostLicenseEntity = entity as HostLicenseEntity;
                  if (hostLicenseEntity != null) {
                     // Only host entities carry evaluation data and a DLF file version from the
                     // assignment properties.
                     Vmomi.LicenseManager.EvaluationInfo evaluationInfo = Util.GetLicenseAssignmentProperty(assignment, "Evaluation") as Vmomi.LicenseManager.EvaluationInfo;
                     if (evaluationInfo != null) {
                        hostLicenseEntity.UpdateEvaluationData(new EvaluationDataImpl(evaluationInfo));
                     }
                     // dlf version
                     hostLicenseEntity.DlfFileVersion = Util.GetLicenseEntityDlfFileVersion(assignment);
                  }
                  // vce dlf version
                  VcLicenseEntity vcentity = entity as VcLicenseEntity;
                  if (vcentity != null) {
                     vcentity.DlfFileVersion = Util.GetLicenseEntityDlfFileVersion(assignment);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Wraps the single entity in a one-element array and checks it the same way.
      /// </summary>
      public LicenseAssignmentError IsLicenseAvailable(LicenseEntity entity, LicenseData license) {
         return IsLicenseAvailable(new LicenseEntity[]{entity}, license);
      }

      /// <summary>
      /// Compares the license's product name and version against each entity's AboutInfo. The first
      /// entity that differs decides the result, and a name mismatch is reported before a version
      /// mismatch. An empty array gives None.
      /// </summary>
      public LicenseAssignmentError IsLicenseAvailable(LicenseEntity[] entities, LicenseData license) {
         if (Util.IsEvaluationLicense(license)) { // evaluation licenses are always "available" to the licensee to assign
            return LicenseAssignmentError.None;
         }
         String productName = Util.GetLicenseProperty(license, Util.PROPERTY_KEY_PRODUCT_NAME) as String;
         String productVersion = Util.GetLicenseProperty(license, Util.PROPERTY_KEY_PRODUCT_VERSION) as String;
         if (productName == null || productVersion == null) {
            return LicenseAssignmentError.NoProductInLicense;
         }
         for (Int32 i = 0; i < entities.Length; i++) {
            if (productName != entities[i].AboutInfo.LicenseProductName) {
               return LicenseAssignmentError.ProductNameDoesNotMatch;
            } else if (productVersion != entities[i].AboutInfo.LicenseProductVersion) {
               return LicenseAssignmentError.ProductVersionDoesNotMatch;
            }
         }
         return LicenseAssignmentError.None;
      }

      /// <summary>
      /// Returns the license itself when it matches every entity. Otherwise, for a suite license,
      /// it returns the first secondary license that matches. It returns null when nothing matches
      /// or an argument is null.
      /// </summary>
      public LicenseData GetLicenseAvailableForAssignment(LicenseEntity[] entities, LicenseData license) {
         if (entities == null || license == null) {
            return null;
         }
         LicenseData availableLicense = null;
         if (IsLicenseAvailable(entities, license) == LicenseAssignmentError.None) {
            availableLicense = license;
         } else if (license.IsPrimarySuiteLicense) { // did not directly match, find a matching secondary
            foreach (LicenseData secondaryLicense in license.SecondarySuiteLicenses) {
               if (IsLicenseAvailable(entities, secondaryLicense) == LicenseAssignmentError.None) {
                  availableLicense = secondaryLicense;
                  break;
               }
            }
         }
         return availableLicense;
      }

      public LicenseAssignmentError IsLicenseAssignable(LicenseEntity entity, LicenseData license) {
         return IsLicenseAssignable(new LicenseEntity[]{entity}, license);
      }

      /// <summary>
      /// The checks run in a fixed order (evaluation, expiry, RAM per CPU, capacity), and only the
      /// first failing reason is returned.
      /// </summary>
      public LicenseAssignmentError IsLicenseAssignable(LicenseEntity[] entities, LicenseData license) {
         AssertLicenseEditorReady();
         LicenseAssignmentError error = LicenseAssignmentError.None;
         if (Util.IsEvaluationLicense(license)) {
            if (!Util.CanEvaluateEntities(entities)) {
               error = LicenseAssignmentError.ExpiredEvaluation;
            }
         } else if (Util.IsLicenseExpired(license)) {
            error = LicenseAssignmentError.ExpiredLicense;
         } else if (Util.HasRAMperCPULimit(entities, license)) {
            error = LicenseAssignmentError.MemoryRestricted;
         } else if (license.Total > 0) { // unlimited licenses can be assigned to unlimited entities
            Double licenseCost = 0;
            // compute the required amount of capacity
            for (Int32 i = 0; i < entities.Length; ++i) {
               LicenseData currentLicenseData = GetAssignedLicense(entities[i]);               
               // Entities already pending on this same object are not charged again, because their
               // cost is already in Used. For example, with Total 10, Used 6 and two entities of
               // cost 3 each, the cost 6 exceeds the free 4 and fails; if one entity already holds
               // the license, only 3 is charged and it passes.
               if (currentLicenseData == null || (Object)currentLicenseData != (Object)license) {
                  licenseCost += entities[i].LicenseCost(license.CostUnit);                  
               }
            }
            // Licenses counted per VM never fail on capacity.
            if (licenseCost > license.Total - license.Used && license.CostUnit != CostUnit.VM) {
               error = LicenseAssignmentError.UnsufficientCapacity;
            }
         }
         return error;
      }

      public LicenseAssignmentUpdate[] GetUpdates() {
         AssertLicenseEditorReady();
         List<LicenseAssignmentUpdate> updates = new List<LicenseAssignmentUpdate>();
         foreach (LicenseAssignmentUpdateInternal entityUpdate in mEntityLicenseUpdates.Values) {
            // Reference comparison, so only records whose pending object differs from the
            // committed one are reported.
            if (entityUpdate.NewLicense != entityUpdate.OldLicense) {
               updates.Add(entityUpdate);
            }
         }
         return updates.ToArray();
      }

      public LicenseAssignmentUpdate GetUpdate(LicenseEntity entity) {
         AssertLicenseEditorReady();
         LicenseAssignmentUpdateInternal update;
         if (entity != null && mEntityLicenseUpdates.TryGetValue(entity, out update) && update.NewLicense != update.OldLicense) {
            return update;
         }
         return null;
      }

      /// <summary>
      /// Returns the pending license, which may not be committed yet, or null when the entity has
      /// no record or is pending removal.
      /// </summary>
      public LicenseData GetAssignedLicense(LicenseEntity entity) {
         AssertLicenseEditorReady();
         if (entity == null) {
            return null;
         }
         LicenseAssignmentUpdateInternal assignment;
         mEntityLicenseUpdates.TryGetValue(entity, out assignment);
         if (assignment != null) {
            return assignment.NewLicense;
         }
         return null;
      }
      
      public IDictionary<LicenseEntity, LicenseData> GetAssignedLicenses(LicenseEntity[] entities) {
         AssertLicenseEditorReady();
         IDictionary<LicenseEntity, LicenseData> result = new Dictionary<LicenseEntity, LicenseData>();
         // With no entities given, every entity that has a pending license is returned.
         if(entities == null || entities.Length == 0){
            foreach (LicenseAssignmentUpdateInternal update in mEntityLicenseUpdates.Values) {
               if (update.NewLicense != null) {
                  result[update.Entity] = update.NewLicense;
               }
            }
         }
         else{         
            for (Int32 i = 0; i < entities.Length; ++i) {               
               if (entities[i] != null && mEntityLicenseUpdates.ContainsKey(entities[i])) {
                  LicenseAssignmentUpdate update = mEntityLicenseUpdates[entities[i]];
                  if (update.NewLicense != null) {
                     result[entities[i]] = mEntityLicenseUpdates[entities[i]].NewLicense;
                  }
               }       
            }
         }
         return result;
      }

      /// <summary>
      /// Matches pending licenses by key only, so committed-but-being-removed assignments do not
      /// count.
      /// </summary>
      public Boolean IsLicenseAssigned(String licenseKey) {
         AssertLicenseEditorReady();
         foreach (LicenseAssignmentUpdateInternal update in mEntityLicenseUpdates.Values) {
            if (update.NewLicense != null && update.NewLicense.LicenseKey == licenseKey) {
               return true;
            }
         }
         return false;
      }

      public Boolean IsEntityLicensed(LicenseEntity entity) {
         AssertLicenseEditorReady();
         return mEntityLicenseUpdates.ContainsKey(entity) && mEntityLicenseUpdates[entity].NewLicense != null;
      }

      public LicenseData SetAssignedLicense(LicenseEntity entity, String licenseKey) {
         return SetAssignedLicense(new LicenseEntity[]{entity}, licenseKey);
      }


      /// <summary>
      /// Resolves the key, narrows it to the license that matches the entities (possibly a suite
      /// secondary), then moves each entity's usage from its current pending license to the new
      /// one.
      /// </summary>
      public LicenseData SetAssignedLicense(LicenseEntity[] entities, String licenseKey) {
         AssertLicenseEditorReady();
         LicenseDataImpl newLicense = mLicenses.GetLicenseData(licenseKey);
         if (newLicense == null) {
            // An unknown key is treated as a caller error rather than a failed assignment.
            throw new ArgumentException(String.Format("License key: {0} doesn't exist!", licenseKey));
         }

         // always get an available license instead of the one given
         newLicense = (LicenseDataImpl)GetLicenseAvailableForAssignment(entities, newLicense);
         // The error dialog is shown for any failure, but the method returns null only when no
         // license matched; a matching but unassignable license still goes on to be assigned.
         if (newLicense == null || IsLicenseAssignable(entities, newLicense) != LicenseAssignmentError.None) {
            Dialogs.ShowError(Strings.GetString("Licensing.LicenseAssignmentEditor.AssigmentFailure"));
            if (newLicense == null) {
               return null;
            }
         }

         for (Int32 i = 0; i < entities.Length; ++i) {
            // The evaluation case is chosen by the requested key, and it replaces newLicense per
            // entity.
            if (licenseKey == Util.EVALUATION_LICENSE) {
               // keep the evaluation remaining time, by taking it from the previous evaluation license, if we have one
               if (mEntityLicenseUpdates.ContainsKey(entities[i]) &&
                   mEntityLicenseUpdates[entities[i]].OldLicense != null &&
                   mEntityLicenseUpdates[entities[i]].OldLicense.LicenseKey == Util.EVALUATION_LICENSE) {
                  // Reuses the entity's committed evaluation object, which keeps its remaining
                  // time. Because this is the same object, the check below then takes the rollback
                  // path.
                  newLicense = mEntityLicenseUpdates[entities[i]].OldLicense;
               } else {
                  // Without a committed evaluation license, a fresh evaluation object is made,
                  // taking the expiration date from the entity's evaluation data when present.
                  LicenseDataImpl evaluationLicense = LicenseDataImpl.NewEvaluation();
                  if(entities[i].EvaluationData != null){
                     evaluationLicense.ExpirationDate = entities[i].EvaluationData.ExpirationDate;
                  }
                  newLicense = evaluationLicense;
               }
            }

            // assigning a LicenseDataImpl instance we saw before
            if (mEntityLicenseUpdates.ContainsKey(entities[i])) {
               LicenseAssignmentUpdateInternal update = mEntityLicenseUpdates[entities[i]];
               if (update.NewLicense != null) {
                  // A pending license with the same key leaves the entity untouched. Switching
                  // back to the committed object rolls back through UndoAssignedLicense instead of
                  // counting usage twice.
                  if (update.NewLicense.LicenseKey == newLicense.LicenseKey) {
                     continue;
                  } else if (update.OldLicense == newLicense) {
                     // license switched back to what it was from the last setAssignedLicense call
                     // so we can do a rollback
                     UndoAssignedLicense(entities[i]);
                     continue;
                  }
                  // remove current license use
                  UpdateLicenseUsage(entities[i], update.NewLicense, false, update.OldLicense == update.NewLicense);
               }
               // Before this line, usage is removed from the previous pending license. It is
               // charged at the saved VC cost only when that license is still the committed one.
               update.NewLicense = newLicense;
            } else {
               // store the update
               LicenseAssignmentUpdateImpl licenseUpdate = new LicenseAssignmentUpdateImpl(entities[i], newLicense, null);
               // A new record has no committed license, so RemoveAssignedLicense will drop it
               // entirely.
               mEntityLicenseUpdates[entities[i]] = licenseUpdate;
            }

            // update use of new license
            UpdateLicenseUsage(entities[i], newLicense, true, false);
         }
         // With an evaluation key and several entities, this is the evaluation object chosen for
         // the last entity.
         return newLicense;
      }

      public void RemoveAssignedLicense(LicenseEntity entity) {
         RemoveAssignedLicense(new LicenseEntity[]{entity});         
      }

      public void RemoveAssignedLicense(LicenseEntity[] entities) {
         AssertLicenseEditorReady();
         for (Int32 i = 0; i < entities.Length; ++i) {
            // get current license
            LicenseAssignmentUpdateInternal update;
            mEntityLicenseUpdates.TryGetValue(entities[i], out update);
            // Entities with no record, or already pending removal, are ignored.
            if (update != null && update.NewLicense != null) {
               // remove current license use
               UpdateLicenseUsage(entities[i], update.NewLicense, false, update.NewLicense == update.OldLicense);
               // Records with no committed license are dropped. Otherwise NewLicense becomes null,
               // which GetUpdates reports as a pending removal.
               if (update.OldLicense == null) {
                  mEntityLicenseUpdates.Remove(entities[i]);
               } else {
                  update.NewLicense = null;
               }
            }
         }
      }

      /// <summary>
      /// Checks each license of the license editor. A suite license may be listed as the secondary
      /// that matches. Unassignable licenses stay in the returned list and are also reported
      /// through the out array.
      /// </summary>
      public LicenseData[] GetAvailableLicenses(LicenseEntity[] entities, out LicenseData[] unassignableLicenses, Boolean filterLicensesByDLF) {
         AssertLicenseEditorReady();
         List<LicenseData> availableLicenses = new List<LicenseData>();
         List<LicenseData> unassignable = new List<LicenseData>();
         foreach (LicenseData license in mLicenseEditor.Licenses) {
            LicenseData availableLicense = GetLicenseAvailableForAssignment(entities, license);
            if (availableLicense != null) {
               if (!filterLicensesByDLF || AreLicenseEntitiesSupported(entities, availableLicense)) {
                  availableLicenses.Add(availableLicense);
                  if (IsLicenseAssignable(entities, availableLicense) != LicenseAssignmentError.None) {
                     unassignable.Add(availableLicense);
                  }
               }
            }
         }
         unassignableLicenses = unassignable.ToArray();
         return availableLicenses.ToArray();
      }

      public void UndoUpdates() {
         AssertLicenseEditorReady();
         // UndoAssignedLicense only changes record contents and never removes keys, so enumerating
         // the keys here stays valid.
         foreach (LicenseEntity entity in mEntityLicenseUpdates.Keys) {
            UndoAssignedLicense(entity);
         }
      }

      public void UndoAssignedLicense(LicenseEntity entity) {
         AssertLicenseEditorReady();         
         LicenseAssignmentUpdateInternal update;
         
         // update will have past license, or no license at all if it was not assigned
         if (!mEntityLicenseUpdates.TryGetValue(entity, out update)) {
            return;
         }

         // Only records whose pending object differs from the committed one need usage moved.
         if (update.NewLicense != update.OldLicense) {
            // remove current use from new license
            if (update.NewLicense != null) {
               // Usage is removed from the pending license at the computed cost, not the saved VC
               // cost.
               UpdateLicenseUsage(entity, update.NewLicense, false /* add */, false /* useVCLicenseCost */);
            }
            // assign old license
            update.NewLicense = update.OldLicense;
            // The saved VC cost is restored before re-adding, so the old license is charged that
            // cost. UpdateLicenseUsage then nulls it, which is why it is restored once more after
            // this block.
            entity.VCLicenseCost = update.OldVcLicenseCost;
            // add use to old license, if there was one
            if (update.OldLicense != null) {
               UpdateLicenseUsage(entity, update.OldLicense, true /* add */, true /* useVCLicenseCost */);
            }
         }
         //restore VCLicenseCost if license was not modified
         entity.VCLicenseCost = update.OldVcLicenseCost;
      }

      /// <summary>
      /// Drops every record without adjusting any license usage.
      /// </summary>
      public void Clear() {
         mEntityLicenseUpdates.Clear();
      }

      public void ClearUpdates() {
         // The keys are copied first because ClearUpdate may remove entries, and removing from a
         // Dictionary while enumerating it throws.
         LicenseEntity[] entitiesToRemove = new LicenseEntity[mEntityLicenseUpdates.Keys.Count];
         mEntityLicenseUpdates.Keys.CopyTo(entitiesToRemove, 0);

         foreach (LicenseEntity entity in entitiesToRemove) {
            ClearUpdate(entity);
         }
      }

      /// <summary>
      /// The indexer throws KeyNotFoundException for an entity with no record.
      /// </summary>
      public void ClearUpdate(LicenseEntity entity) {
         // clearing the updates means making operations on the object no longer undoable
         // used when a user has committed changes
         LicenseAssignmentUpdateInternal update = mEntityLicenseUpdates[entity];
         // A pending removal being committed drops the record altogether.
         if (update.NewLicense == null) {
            mEntityLicenseUpdates.Remove(entity);
         } else {
            // record new license as the old license: if no further changes are made,
            // GetUpdates will ignore this object
            update.OldLicense = update.NewLicense;
         }
      }
      
      /// <summary>
      /// Records the entity's current VC cost as the value undo restores. It does nothing if the
      /// entity has no record.
      /// </summary>
      public void SaveVcLicenseCost(LicenseEntity entity) {         
         LicenseAssignmentUpdateInternal update;
         if (entity != null && mEntityLicenseUpdates.TryGetValue(entity, out update) && update != null) {
            update.OldVcLicenseCost = entity.VCLicenseCost;
         }
      }


      #region Private members

      /// <summary>
      /// Evaluation licenses pass; any other license must pass the DLF check for every entity's DLF
      /// file version.
      /// </summary>
      private static Boolean AreLicenseEntitiesSupported(LicenseEntity[] entities, LicenseData license) {
         if (Util.IsEvaluationLicense(license)) {
            return true;
         }
         foreach (LicenseEntity e in entities) {
            if (!Util.CheckLicenseForDlfVersion(license, Util.GetLicenseEntityDlfFileVersion(e))) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Adds or subtracts the entity's cost from the license's Used, then resets the entity's VC
      /// cost to null.
      /// </summary>
      private void UpdateLicenseUsage(LicenseEntity entity, LicenseDataImpl licenseData, bool add, bool useVCLicenseCost) {
         // cost required for this entity
         Double cost = 0;
         // The saved server cost is used only when requested and present; otherwise the cost is
         // computed in the license's cost unit.
         if (useVCLicenseCost && entity.VCLicenseCost != null) {
            cost = (Double)entity.VCLicenseCost;
         } else {
            cost = entity.LicenseCost(licenseData.CostUnit);
         }
         if (add) {
            // Adding is only asserted, not prevented, when it would exceed a limited, non-VM
            // total.
            VpxDebug.Assert((licenseData.Total == 0) || (licenseData.CostUnit == CostUnit.VM) || ((cost + licenseData.Used) <= licenseData.Total),
                            String.Format("Not enough license capacity for entity {0}", entity.Name));
            licenseData.Used += cost;
         } else if (!Util.IsEvaluationLicense(licenseData) || cost <= licenseData.Used) { // don't remove more than using for evaluation
            VpxDebug.Assert(cost <= licenseData.Used, String.Format("Entity {0} was not assigned with the provided license", entity.Name));
            licenseData.Used -= cost;
         }
         // now that we have used all we need to, reset the cost to null (i.e. use default license assignment cost)
         entity.VCLicenseCost = null;

         // this sync makes sure that we don't loose track of evaluation license usage when
         // evaluation license objects are replaced with matching evaluation objects (seen in the cache).
         if (Util.IsEvaluationLicenseKey(licenseData.LicenseKey)) {
            // Evaluation licenses exist as several separate objects, so their shared usage must be
            // copied to all of them.
            SyncAllEvalLicenses(licenseData);
         }
      }

      /// <summary>
      /// Copies the given license's Used onto every evaluation-keyed old and new license object in
      /// the records, so all of them report the same usage.
      /// </summary>
      public void SyncAllEvalLicenses(LicenseData licenseData) {
         if (licenseData != null && mEntityLicenseUpdates != null) {
            foreach (LicenseAssignmentUpdateInternal update in mEntityLicenseUpdates.Values) {
               if (update != null) {
                  UpdateUsageIfEvalLicense(update.NewLicense, licenseData.Used);
                  UpdateUsageIfEvalLicense(update.OldLicense, licenseData.Used);
               }
            }
         }
      }

      private static void UpdateUsageIfEvalLicense(LicenseDataImpl license, double usedValue) {
         if (license != null && Util.IsEvaluationLicenseKey(license.LicenseKey)) {
            license.Used = usedValue;
         }
      }

      /// <summary>
      /// Only a debug assertion, so the operation still proceeds when the editor is not ready.
      /// </summary>
      private void AssertLicenseEditorReady() {
         VpxDebug.Assert(mLicenseEditor.Ready, "Operation not allowed!");
      }

      #endregion

   }

}
