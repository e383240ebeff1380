/*
 * Read-only evaluation time left as separate hours and minutes, plus a nullable expiration date.
 */
#region Using Directives

using System;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface EvaluationData
   {
      int RemainingHours { get; }

      int RemainingMinutes { get; }

      DateTime? ExpirationDate { get; }
   }
}
