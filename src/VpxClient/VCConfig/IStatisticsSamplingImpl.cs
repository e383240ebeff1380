using VpxClient.Common.ControlBinding;
using HistoricalInterval = Vmomi.HistoricalInterval;

namespace VpxClient.VCConfig
{
   /// <summary>
   /// Implementation for IStatisticsSampling interface.
   /// This interface is used to describe a single historical statistics sampling interval.
   /// </summary>
   internal class IStatisticsSamplingImpl : IStatisticsSampling
   {
      /// <summary>
      /// Indicate whether the UI elements are updated with new values.
      /// </summary>
      private bool mUpdating;
      /// <summary>
      /// Fields start at zero, enabled and empty name, so a record built with the parameterless
      /// constructor carries these defaults unless the UI sets them.
      /// </summary>
      private INumericalField mKey = new NumericalField(0);
      private INumericalField mSamplingInterval = new NumericalField(0);
      private INumericalField mSamplesLength = new NumericalField(0);
      private INumericalField mStatisticsLevel = new NumericalField(0);
      private IBooleanImpl mSamplingEnabled = new IBooleanImpl(true);
      private ITextField mSamplingName = new TextField();

      /// <summary>
      /// Constructor of the class.
      /// </summary>
      public IStatisticsSamplingImpl()
      {}

      /// <summary>
      /// Constructor of the class.
      /// Convert the plain data transfer object into functional UI object.
      /// </summary>
      /// <param name="hi">The plain data object from Interop server object.</param>
      public IStatisticsSamplingImpl(HistoricalInterval hi)
      {
         mKey.Value = hi.Key;
         mSamplesLength.Value = hi.Length;
         mSamplingInterval.Value = hi.SamplingPeriod;
         // Level is read through .Value, so it must be set on the incoming record; the property
         // name points to a nullable, which would throw on null here.
         mStatisticsLevel.Value = hi.Level.Value;
         mSamplingEnabled.State = hi.Enabled;
         mSamplingName.Text = hi.Name;
      }

      /// <summary>
      /// Key of the sampling interval in the server list.
      /// </summary>
      public INumericalField Key
      {
         // Key is read-only because it identifies the interval in the server list; only the
         // constructor sets it.
         get { return mKey; }
      }

      /// <summary>
      /// Periods of samples of data objects, in seconds.
      /// </summary>
      public INumericalField SamplingInterval
      {
         get
         {
            return mSamplingInterval;
         }
         set
         {
            mSamplingInterval = value;
         }
      }

      /// <summary>
      /// The number of samples that would be stored in the server.
      /// </summary>
      public INumericalField SamplesLength
      {
         get
         {
            return mSamplesLength;
         }
         set
         {
            mSamplesLength = value;
         }
      }

      /// <summary>
      /// The level is exposed and settable like the other fields, with no range check in this
      /// class.
      /// </summary>
      public INumericalField StatisticsLevel
      {
         get
         {
            return mStatisticsLevel;
         }
         set
         {
            mStatisticsLevel = value;
         }
      }

      /// <summary>
      /// This bool value indicates whether to start the collection.
      /// </summary>
      public IBoolean SamplingEnabled
      {
         get
         {
            return mSamplingEnabled;
         }
         set
         {
            // The 'as' cast turns any IBoolean that is not an IBooleanImpl into null, and
            // ToHistoricalInterval then fails reading State.
            mSamplingEnabled = value as IBooleanImpl;
         }
      }

      /// <summary>
      /// This variable tells whether the UI is updated with new values of the historial interval.
      /// </summary>
      public bool Updating
      {
         get
         {
            return mUpdating;
         }
         set
         {
            mUpdating = value;
         }
      }

      /// <summary>
      /// Convert the functional UI object into plain data transfer object.
      /// </summary>
      /// <returns>The plain data object of HitoricalInterval type.</returns>
      public HistoricalInterval ToHistoricalInterval()
      {
         // Mirrors the constructor field for field; a new HistoricalInterval member must be mapped
         // in both places or it is lost on a round trip.
         return new HistoricalInterval
         {
            Enabled = mSamplingEnabled.State,
            Key = mKey.Value,
            Length = mSamplesLength.Value,
            Level = mStatisticsLevel.Value,
            Name = mSamplingName.Text,
            SamplingPeriod = mSamplingInterval.Value
         };
      }
   }
}
