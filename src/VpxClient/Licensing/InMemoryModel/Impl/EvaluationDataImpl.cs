using System;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   /// <summary>
   /// The evaluation time an entity has left, read from the expiration hours and minutes that the
   /// server reports in its evaluation info. Without the info, or without those properties, no
   /// time is left and there is no expiration date.
   /// </summary>
   public class EvaluationDataImpl : EvaluationData
   {
      private readonly int mRemainingHours;
      private readonly int mRemainingMinutes;
      private readonly DateTime? mExpirationDate;

      public EvaluationDataImpl(Vmomi.LicenseManager.EvaluationInfo evaluationInfo)
      {
         object hours = GetProperty(evaluationInfo, Util.PROPERTY_KEY_EXP_HOURS);
         object minutes = GetProperty(evaluationInfo, Util.PROPERTY_KEY_EXP_MINS);
         mRemainingHours = hours != null ? Convert.ToInt32(hours) : 0;
         mRemainingMinutes = minutes != null ? Convert.ToInt32(minutes) : 0;
         if (hours != null || minutes != null)
         {
            mExpirationDate = Util.CalculateExpirationDate(mRemainingHours, mRemainingMinutes);
         }
      }

      public int RemainingHours { get { return mRemainingHours; } }

      public int RemainingMinutes { get { return mRemainingMinutes; } }

      public DateTime? ExpirationDate { get { return mExpirationDate; } }

      private static object GetProperty(Vmomi.LicenseManager.EvaluationInfo evaluationInfo, string key)
      {
         if (evaluationInfo == null || evaluationInfo.Properties == null)
         {
            return null;
         }
         foreach (Vmomi.KeyAnyValue prop in evaluationInfo.Properties)
         {
            if (prop.Key == key)
            {
               return prop.Value;
            }
         }
         return null;
      }
   }
}
