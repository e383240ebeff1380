/*
 * Pairs the license group before and after a reassignment, with value equality on both groups and
 * a display string for summaries.
 */
using System;
using System.Linq;
using System.Text;

namespace VpxClient.Licensing
{
   /// <summary>
   /// Represents the transition from one license product to another during reassignment
   /// </summary>
   internal class LicenseProductTransition
   {
      private readonly Util.LicenseGroup mOldLicenseGroup;
      private readonly Util.LicenseGroup mNewLicenseGroup;

      public LicenseProductTransition(
         InMemoryModel.LicenseData oldLicense, 
         InMemoryModel.LicenseData newLicense)
     {
         // Each license is wrapped in a group once, at construction; the read-only fields never
         // change afterward.
         mOldLicenseGroup = new Util.LicenseGroup(oldLicense);
         mNewLicenseGroup = new Util.LicenseGroup(newLicense);
     }

      /// <summary>
      /// Gets the group for the old license
      /// </summary>
      public Util.LicenseGroup OldLicenseGroup
      {
         get
         {
            return mOldLicenseGroup;
         }
      }
      /// <summary>
      /// Gets the  group for the new license
      /// </summary>
      public Util.LicenseGroup NewLicenseGroup
      {
         get
         {
            return mNewLicenseGroup;
         }
      }

      #region equality semantic

      public static bool operator==(LicenseProductTransition obj1, LicenseProductTransition obj2)
      {
         bool result = false;

         // Two null references are equal, and a null left side against a non-null right is not;
         // otherwise Equals decides, which also handles a null right side.
         if (ReferenceEquals(obj1, null))
         {
            if (ReferenceEquals(obj2, null))
            {
               result = true;
            }
         }
         else
         {
            result = obj1.Equals(obj2);
         }

         return result;
      }

      public static bool operator !=(
         LicenseProductTransition obj1,
         LicenseProductTransition obj2)
      {
         return !(obj1 == obj2);
      }

      public override bool Equals(object obj)
      {
         if (object.ReferenceEquals(this, obj))
         {
            return true;
         }

         if (!(obj is LicenseProductTransition))
         {
            return false;
         }

         LicenseProductTransition other = (LicenseProductTransition)obj;

         // Both groups are compared with LicenseGroup's == operator, so the result follows that
         // type's equality.
         return this.OldLicenseGroup == other.OldLicenseGroup &&
                this.NewLicenseGroup == other.NewLicenseGroup;
      }

      public override int GetHashCode()
      {
         // XOR is symmetric, so a transition and its reverse get the same hash, while Equals still
         // tells them apart.
         return
            this.OldLicenseGroup.GetHashCode() ^
            this.NewLicenseGroup.GetHashCode();
      }

      #endregion

      public override string ToString()
      {
         // When the group does not change, only its name is shown; otherwise the localized format
         // receives the old group, then the new one.
         if (this.OldLicenseGroup == this.NewLicenseGroup)
         {
            return this.OldLicenseGroup.ToString();
         }
         return 
            string.Format(
              VpxClient.Common.Localization.Resource.GetString("Licensing.SummaryPg.AssignmentTransitionFormat"),
              this.OldLicenseGroup.ToString(),
              this.NewLicenseGroup.ToString()
         );
      }
   }
}
