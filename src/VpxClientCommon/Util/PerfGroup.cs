using System.Collections.Generic;
using PerformanceManager = Vmomi.PerformanceManager;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// The series of one counter group that a performance export writes together: the group's
   /// label, the times of its samples, and each series with its counter's name and units.
   /// </summary>
   public class PerfGroup
   {
      /// <summary>
      /// One series of the group: its values, its counter's name and its units.
      /// </summary>
      public class Series
      {
         public PerformanceManager.IntSeries Values;
         public string Name;
         public string UnitKey;
         public string UnitLabel;
      }

      private readonly string mLabel;
      private readonly PerformanceManager.SampleInfoArray mSampleInfo;
      private readonly List<Series> mSeries = new List<Series>();

      public PerfGroup(string label, string unitKey, string unitLabel, string name,
                       PerformanceManager.IntSeries series, PerformanceManager.SampleInfoArray sampleInfo)
      {
         mLabel = label;
         mSampleInfo = sampleInfo;
         Add(series, name, unitKey, unitLabel);
      }

      /// <summary>
      /// One more series of the group.
      /// </summary>
      public void Add(PerformanceManager.IntSeries series, string name, string unitKey, string unitLabel)
      {
         mSeries.Add(new Series { Values = series, Name = name, UnitKey = unitKey, UnitLabel = unitLabel });
      }

      public string Label
      {
         get { return mLabel; }
      }

      /// <summary>
      /// The samples' times, of the first entity that had series of the group.
      /// </summary>
      public PerformanceManager.SampleInfoArray SampleInfo
      {
         get { return mSampleInfo; }
      }

      public IList<Series> SeriesList
      {
         get { return mSeries; }
      }
   }
}
