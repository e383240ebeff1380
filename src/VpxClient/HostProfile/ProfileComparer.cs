using System;
using System.Collections;
using QuabeVia;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Profile;

namespace VpxClient.HostProfile
{
   /// <summary>
   /// Orders ApplyProfile objects by the policy parameters named in the metadata's sort spec. Later
   /// specs only break ties left by earlier ones.
   /// </summary>
   class ProfileComparer : IComparer
   {
      private readonly ProfileMetadata mProfileMetadata;
      private readonly bool mCanCompare;

      public ProfileComparer(ProfileMetadata profileMetadata)
      {
         mProfileMetadata = profileMetadata;
         // Computed once here, so a sort spec changed after construction is not seen by Compare.
         mCanCompare = (mProfileMetadata != null && mProfileMetadata.SortSpec != null && mProfileMetadata.SortSpec.Count > 0);
      }
      #region IComparer Members

      #region Compare Method
      /// <summary>
      /// Compare two objects x and y and can be called only for profiles
      /// </summary>
      /// <param name="x">Input 1</param>
      /// <param name="y">Input 2</param>
      /// <returns>0 if they are equal, -1 if x is less than y. 1 if x is greater than y.</returns>
      public int Compare(Object x, Object y)
      {
         int compareValue = 0;
         if (mCanCompare && x is ApplyProfile && y is ApplyProfile)
         {
            ApplyProfile p1 = x as ApplyProfile;
            ApplyProfile p2 = y as ApplyProfile;

            for (int i = 0; compareValue == 0 && i < mProfileMetadata.SortSpec.Count; ++i)
            {
               ProfileMetadata.ProfileSortSpec spec = mProfileMetadata.SortSpec[i];
               IComparable value1 = GetPolicyParameterValue(spec.PolicyId, spec.Parameter, p1) as IComparable;
               IComparable value2 = GetPolicyParameterValue(spec.PolicyId, spec.Parameter, p2) as IComparable;
               if (value1 != null && value2 != null)
               {
                  compareValue = value1.CompareTo(value2);
               }
               else if (value1 == null && value2 == null)
               {
                  compareValue = 0; // Both are missing..they are identical in the totem pole.
               }
               else
               {
                  // When only one side has the parameter, the side that has it sorts as smaller.
                  compareValue = (value1 != null) ? -1 : 1;
               }
            }
         }
         else
            compareValue = 0; // Non-profile inputs or a missing sort spec compare as equal.
         return compareValue;
      }

      /// <summary>
      /// Returns null when the policy or parameter is missing. Only the first policy with a
      /// matching id is searched.
      /// </summary>
      private object GetPolicyParameterValue(string policyId, string parameterId, ApplyProfile profile)
      {
         object value = null;
         foreach (Policy policy in profile.Policy)
         {
            if (policy.Id == policyId)
            {
               foreach (KeyAnyValue keyValuePair in policy.PolicyOption.Parameter)
               {
                  if (keyValuePair.Key == parameterId)
                  {
                     value = keyValuePair.Value;
                     break;
                  }
               }
               break;
            }
         }
         return value;
      }
      #endregion

      #endregion
   }
}
