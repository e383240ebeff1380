/*
 * Holds one entity's license change for the assignment editor. The entity is fixed at
 * construction, while the new license, the old license and the saved VC license cost stay
 * writable, so the editor can assign, undo and commit in place. The public interface exposes the
 * two licenses only as LicenseData.
 */
using System;

namespace VpxClient.Licensing.InMemoryModel.Impl {

   internal class LicenseAssignmentUpdateImpl : LicenseAssignmentUpdateInternal, LicenseAssignmentUpdate {

      private readonly LicenseEntity mEntity;
      private LicenseDataImpl mNewLicense;
      private LicenseDataImpl mOldLicense;
      /// <summary>
      /// Null when the entity's VC license cost was null when it was saved.
      /// </summary>
      private Double? mOldVcLicenseCost;

      public LicenseEntity Entity {
         get {
            return mEntity;
         }
      }
      /// <summary>
      /// Explicit implementations return the same objects as the typed properties, widened to
      /// LicenseData.
      /// </summary>
      LicenseData LicenseAssignmentUpdate.NewLicense {
         get {
            return NewLicense;
         }
      }
      LicenseData LicenseAssignmentUpdate.OldLicense {
         get {
            return OldLicense;
         }
      }
      public LicenseDataImpl NewLicense {
         get {
            return mNewLicense;
         }
         set {
            mNewLicense = value;
         }
      }
      public LicenseDataImpl OldLicense {
         get {
            return mOldLicense;
         }
         set {
            mOldLicense = value;
         }
      }      
      public Double? OldVcLicenseCost {
         get {
            return mOldVcLicenseCost;
         }
         set {
            mOldVcLicenseCost = value;
         }
      }

      public LicenseAssignmentUpdateImpl(LicenseEntity entity, LicenseDataImpl newLicense, LicenseDataImpl oldLicense) {
         mEntity = entity;
         mNewLicense = newLicense;
         mOldLicense = oldLicense;
      }

   }

} 
