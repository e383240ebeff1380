using System.Collections.Generic;

namespace VpxClient.Statistics
{
   /// <summary>
   /// The values of one resource (CPU or memory) that an update carries, by statistic id. An id
   /// that was never set is absent (ContainsId is false for it).
   /// </summary>
   public class PropertiesDataObject
   {
      private readonly Dictionary<StatsId, float> mValues = new Dictionary<StatsId, float>();

      public float this[StatsId id]
      {
         get { return mValues[id]; }
         set { mValues[id] = value; }
      }

      public bool ContainsId(StatsId id)
      {
         return mValues.ContainsKey(id);
      }

      /// <summary>
      /// The ids set so far.
      /// </summary>
      public IEnumerable<StatsId> GetIDs()
      {
         return new List<StatsId>(mValues.Keys);
      }
   }
}
