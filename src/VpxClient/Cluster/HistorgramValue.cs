/*
 * Holds the data types fed to and kept by the histogram chart. HistogramValue pairs a series id
 * with a number, and HistogramValueArray collects them in order for SetChartData. HistogramBucket
 * keeps an upper end and a per-id count table, and HistogramBucketArray holds the buckets in
 * divider order. Both arrays wrap CollectionBase with typed indexers and Add.
 */
namespace VpxClient.Cluster
{
   using System.Collections;

   //-----------------------------------------------------------------------------
   public class HistogramValue
   {
      /// <summary>
      /// Series key; values with equal ids are counted together and drawn as one colored series.
      /// </summary>
      public string id;
      /// <summary>
      /// Compared against bucket ends to choose a bucket.
      /// </summary>
      public float val;
   }

   //-----------------------------------------------------------------------------
   public class HistogramValueArray: CollectionBase
   {
      public HistogramValue this[int index]
      {
         // The "as" cast returns null rather than throwing if the entry is not a HistogramValue.
         get { return List[index] as HistogramValue; }
         set { List[index] = value; }
      }

      public void AddValue(string id, float val)
      {
         HistogramValue v = new HistogramValue();
         v.id = id;
         v.val = val;
         // Goes through the typed Add, so the list only receives HistogramValue objects.
         Add(v);
      }

      public void Add(HistogramValue val)
      {
         List.Add(val);
      }
   }

   //-----------------------------------------------------------------------------
   class HistogramBucket
   {
      /// <summary>
      /// Inclusive upper bound; the chart sets -1 on the open-ended last bucket, whose end is never
      /// compared.
      /// </summary>
      public float end;
      /// <summary>
      /// Maps series id to boxed int count. It stays null until the bucket gets a value.
      /// </summary>
      public Hashtable itemsInBucket;
   }

   //-----------------------------------------------------------------------------
   class HistogramBucketArray: CollectionBase
   {
      public HistogramBucket this[int index]
      {
         // Returns null for an entry that is not a HistogramBucket.
         get { return List[index] as HistogramBucket; }
         set { List[index] = value; }
      }

      public void Add(HistogramBucket bucket)
      {
         // Order of adding is bucket order, which the chart's left-to-right search and drawing
         // rely on.
         List.Add(bucket);
      }
   }
}
