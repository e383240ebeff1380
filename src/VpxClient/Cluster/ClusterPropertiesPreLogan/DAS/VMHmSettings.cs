/*
 * Holds four VM health-monitoring values (failure interval, minimum uptime, maximum failures and
 * failure window) plus a settings type, and converts them to and from an OptionValueArray keyed by
 * das.* option names. Time values are kept as TimeSpan in memory but are read and written as whole
 * seconds. When an option is absent or null, the value comes from a static dictionary of defaults,
 * which derived types extend in their own static constructors. CreateDasSettings builds the Low,
 * Medium and High presets from fixed constants, and the AdvancedOptions getter calls the virtual
 * CreateAdvancedOptions so that derived keys are written too.
 */
using System;
using System.Collections.Generic;
using Vmomi.Option;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
   public class VMHmSettings
   {
      #region Constants
      private const string DAS_FAILURE_INTERVAL_NAME =   @"das.failureInterval";
      private const string DAS_MIN_UPTIME_NAME =         @"das.minUptime";
      private const string DAS_MAX_FAILURE_NAME =        @"das.maxFailures";
      private const string DAS_MAX_FAILURE_WINDOW_NAME = @"das.maxFailureWindow";

      #region default settings
      /// <summary>
      /// All time constants are in seconds; the DEFAULT_* values feed both the default dictionary
      /// and Empty, and they match the High preset except for the -1 window.
      /// </summary>
      private const int  DEFAULT_FAILURE_INTERVAL           = 30;
      private const int  DEFAULT_MIN_UPTIME                 = 2 * 60;
      private const uint DEFAULT_MAX_FAILURES               = 3;
      private const int  DEFAULT_MAX_FAILURE_WINDOW = -1;
      #endregion default settings

      #region low settings
      /// <summary>
      /// Low preset: a 120 s interval, 480 s uptime, 3 failures and a 604800 s (7 day) window.
      /// </summary>
      private const int  LOW_FAILURE_INTERVAL = 120;
      private const int  LOW_MIN_UPTIME       = 8 * 60;
      private const uint LOW_MAX_FAILURES     = 3;
      private const int  LOW_MAX_FAILURE_WINDOW = 7 * 24 * 60 * 60;
      #endregion low settings

      #region medium settings
      /// <summary>
      /// Medium preset: a 60 s interval, 240 s uptime, 3 failures and an 86400 s (one day) window.
      /// </summary>
      private const int  MEDIUM_FAILURE_INTERVAL = 60;
      private const int  MEDIUM_MIN_UPTIME       = 4 * 60;
      private const uint MEDIUM_MAX_FAILURES     = 3;
      private const int  MEDIUM_MAX_FAILURE_WINDOW = 24 * 60 * 60;
      #endregion medium settings

      #region high settings
      /// <summary>
      /// High preset: a 30 s interval, 120 s uptime, 3 failures and a 3600 s (one hour) window.
      /// </summary>
      private const int  HIGH_FAILURE_INTERVAL = 30;
      private const int  HIGH_MIN_UPTIME       = 2 * 60;
      private const uint HIGH_MAX_FAILURES     = 3;
      private const int  HIGH_MAX_FAILURE_WINDOW = 60 * 60;
      #endregion high settings
      #endregion Constants

      #region Private Member Variables
      private TimeSpan     mFailureInterval;
      private TimeSpan     mMinUptime;
      private uint         mMaxFailures;
      private TimeSpan     mMaxFailureWindow;

      /// <summary>
      /// Only the option-array constructor leaves this initializer in place, so instances parsed
      /// from options report Custom until the public setter changes it.
      /// </summary>
      private VMHmSettingsType mAdvancedDasSettingsType = VMHmSettingsType.Custom;
      #endregion Private Member Variables

      #region Default Values

      /// <summary>
      /// Shared by this type and every derived type; values are boxed int or uint, and each key can
      /// be added only once because Dictionary.Add throws on duplicates.
      /// </summary>
      protected static IDictionary<string, object> mDefaultValues;

      static VMHmSettings()
      {
         mDefaultValues = new Dictionary<string, object>();
         mDefaultValues.Add(DAS_FAILURE_INTERVAL_NAME, DEFAULT_FAILURE_INTERVAL);
         mDefaultValues.Add(DAS_MIN_UPTIME_NAME, DEFAULT_MIN_UPTIME);
         mDefaultValues.Add(DAS_MAX_FAILURE_NAME, DEFAULT_MAX_FAILURES);
         mDefaultValues.Add(DAS_MAX_FAILURE_WINDOW_NAME, DEFAULT_MAX_FAILURE_WINDOW);
      }
      #endregion Default Values

      #region Constructors

      /// <summary>
      /// Each value is looked up on its own, so a partial array mixes supplied values with
      /// defaults; for example, an array holding only das.minUptime = 240 yields 30 s, 240 s, 3
      /// failures and a -1 s window.
      /// </summary>
      public VMHmSettings(OptionValueArray advancedOptions)
      {
         mFailureInterval   = TimeSpan.FromSeconds(GetOptionValue<int>(advancedOptions, DAS_FAILURE_INTERVAL_NAME));
         mMinUptime         = TimeSpan.FromSeconds(GetOptionValue<int>(advancedOptions, DAS_MIN_UPTIME_NAME));
         mMaxFailures       = GetOptionValue<uint>(advancedOptions,     DAS_MAX_FAILURE_NAME);
         mMaxFailureWindow  = TimeSpan.FromSeconds(GetOptionValue<int>(advancedOptions, DAS_MAX_FAILURE_WINDOW_NAME));
      }

      public VMHmSettings(TimeSpan failureInterval, TimeSpan minUptime, uint maxFailures, TimeSpan maxFailureWindow, VMHmSettingsType advancedDasSettingsType)
      {
         mFailureInterval       = failureInterval;
         mMinUptime             = minUptime;
         mMaxFailures           = maxFailures;
         mMaxFailureWindow      = maxFailureWindow;
         mAdvancedDasSettingsType = advancedDasSettingsType;
      }

      public VMHmSettings(int failureInterval, int minUptime, uint maxFailures, int maxFailureWindow, VMHmSettingsType advancedDasSettingsType)
         : this(TimeSpan.FromSeconds(failureInterval), TimeSpan.FromSeconds(minUptime), maxFailures, TimeSpan.FromSeconds(maxFailureWindow), advancedDasSettingsType)
      {
      }
      #endregion Constructors

      #region Default Values
      /// <summary>
      /// Looks the name up in DefaultValues and converts the boxed default to T; a name with no
      /// registered default throws KeyNotFoundException from the dictionary indexer.
      /// </summary>
      private static T GetDefaultValue<T>(string optionName)
      {
         return (T)Convert.ChangeType(DefaultValues[optionName], typeof(T));
      }
      #endregion Default Values

      #region Utilities

      private OptionValueArray CreateOptionValueArray()
      {
         return new OptionValueArray();
      }

      /// <summary>
      /// Scans in order and returns the first entry whose key matches and whose value is non-null,
      /// converted with Convert.ChangeType so that any IConvertible value, such as the string "60",
      /// becomes T. Entries with null values are skipped, so a later duplicate or the registered
      /// default is used instead.
      /// </summary>
      protected static T GetOptionValue<T>(OptionValueArray advancedOptions, string optionName)
      {
         foreach (OptionValue ov in advancedOptions)
         {
            if (ov.Key == optionName && ov.Value != null)
            {
               return (T)Convert.ChangeType(ov.Value, typeof(T));
            }
         }
         return GetDefaultValue<T>(optionName);
      }
      #endregion Utilities

      #region Properties
      #region Empty
      /// <summary>
      /// Builds a new Custom instance from the DEFAULT_* constants on each get, so changes to one
      /// instance never reach later reads.
      /// </summary>
      public static VMHmSettings Empty
      {
         get
         {
            return new VMHmSettings(
                                    TimeSpan.FromSeconds(DEFAULT_FAILURE_INTERVAL),
                                    TimeSpan.FromSeconds(DEFAULT_MIN_UPTIME),
                                    DEFAULT_MAX_FAILURES,
                                    TimeSpan.FromSeconds(DEFAULT_MAX_FAILURE_WINDOW),
                                    VMHmSettingsType.Custom
                                   );
         }
      }
      #endregion Empty

      #region Predefined Settings
      #region Low
      /// <summary>
      /// Low, Medium and High each return a fresh instance from CreateDasSettings.
      /// </summary>
      public static VMHmSettings Low
      {
         get
         {
            return CreateDasSettings(VMHmSettingsType.Low);
         }
      }
      #endregion Low

      #region Medium
      public static VMHmSettings Medium
      {
         get
         {
            return CreateDasSettings(VMHmSettingsType.Medium);
         }
      }
      #endregion Medium

      #region High
      public static VMHmSettings High
      {
         get
         {
            return CreateDasSettings(VMHmSettingsType.High);
         }
      }
      #endregion High
      #endregion Predefined Settings

      #region FailureInterval
      public TimeSpan FailureInterval
      {
         get { return mFailureInterval;  }
         // These setters are protected, so outside code can change only the settings type; derived
         // types write through them, as Assign does.
         protected set { mFailureInterval = value; }
      }
      #endregion FailureInterval

      #region MinUptime
      public TimeSpan MinUptime
      {
         get { return mMinUptime;  }
         protected set { mMinUptime = value; }
      }
      #endregion MinUptime

      #region MaxFailures
      public uint MaxFailures
      {
         get { return mMaxFailures;  }
         protected set {mMaxFailures = value;}
      }
      #endregion MaxFailures

      #region MaxFailureWindow
      public TimeSpan MaxFailureWindow
      {
         get { return mMaxFailureWindow;  }
         protected set { mMaxFailureWindow = value; }
      }
      #endregion MaxFailureWindow

      #region AdvancedDasSettingsType
      public VMHmSettingsType AdvancedDasSettingsType
      {
         get
         {
            return mAdvancedDasSettingsType;
         }
         set
         {
            mAdvancedDasSettingsType =  value;
         }
      }
      #endregion AdvancedDasSettingsType

      #region DefaultValues
      /// <summary>
      /// Returns the shared dictionary itself, so entries added by derived static constructors are
      /// seen by every GetOptionValue call.
      /// </summary>
      public static IDictionary<string, object> DefaultValues
      {
         get { return mDefaultValues; }
      }
      #endregion DefaultValues

      #region AdvancedOptions
      /// <summary>
      /// Builds a new array on every get through the virtual CreateAdvancedOptions, so a derived
      /// instance also emits its extra keys.
      /// </summary>
      public OptionValueArray AdvancedOptions
      {
         get
         {
            return CreateAdvancedOptions();
         }
      }
      #endregion AdvancedOptions

      #endregion Properties

      #region Create OptionValue
      /// <summary>
      /// Entries are appended in the order interval, window, max failures, uptime, with each
      /// TimeSpan written as whole seconds.
      /// </summary>
      protected virtual OptionValueArray CreateAdvancedOptions()
      {
         OptionValueArray optionValues = CreateOptionValueArray();

         OptionValue vmfailureInterval = new OptionValue();
         vmfailureInterval.Key         = DAS_FAILURE_INTERVAL_NAME;
         // Convert.ToInt32 rounds to the nearest integer with ties going to even, so 90.5 s is
         // written as 90 and 91.5 s as 92.
         vmfailureInterval.Value       = Convert.ToInt32(FailureInterval.TotalSeconds);

         optionValues.Append(vmfailureInterval);

         OptionValue vmMaxFailureWindow = new OptionValue();
         vmMaxFailureWindow.Key       = DAS_MAX_FAILURE_WINDOW_NAME;
         vmMaxFailureWindow.Value     = Convert.ToInt32(MaxFailureWindow.TotalSeconds);

         optionValues.Append(vmMaxFailureWindow);

         OptionValue vmMaxFailures = new OptionValue();
         vmMaxFailures.Key         = DAS_MAX_FAILURE_NAME;
         // Stored as a uint, without the int conversion used for the time values.
         vmMaxFailures.Value       = MaxFailures;

         optionValues.Append(vmMaxFailures);

         OptionValue vmMinUpTime = new OptionValue();
         vmMinUpTime.Key         = DAS_MIN_UPTIME_NAME;
         vmMinUpTime.Value       = Convert.ToInt32(MinUptime.TotalSeconds);

         optionValues.Append(vmMinUpTime);

         return optionValues;
      }
      #endregion Create OptionValue

      #region Equals

      #region Equals
      /// <summary>
      /// Compares only the four timing and count values and ignores the settings type, so a Custom
      /// instance holding the High numbers equals High. A derived instance is compared on its
      /// inherited values only, and a null obj fails the type check.
      /// </summary>
      public override bool Equals(object obj)
      {
         if ((object)this == obj) return true;

         if (!(obj is VMHmSettings)) return false;

         VMHmSettings other = (VMHmSettings)obj;

         return ((mFailureInterval == other.FailureInterval) &&
                 (mMinUptime == other.MinUptime) &&
                 (mMaxFailures == other.MaxFailures) &&
                 (mMaxFailureWindow == other.MaxFailureWindow));
      }
      #endregion Equals

      #region GetHashCode
      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
      #endregion GetHashCode

      #region operator ==
      public static bool operator ==(VMHmSettings obj1, VMHmSettings obj2)
      {
         // Two nulls are equal, and a null left side differs from any instance; a null right side
         // reaches Equals, whose type check returns false.
         if (ReferenceEquals(obj1, null)) return ReferenceEquals(obj2, null);
         return obj1.Equals(obj2);
      }
      #endregion operator ==

      #region operator !=
      public static bool operator !=(VMHmSettings obj1, VMHmSettings obj2)
      {
         return !(obj1 == obj2);
      }
      #endregion operator !=

      #endregion Equals

      #region Helper Methods

      /// <summary>
      /// Custom maps to null, and so does any enum value not listed here, because the variable
      /// starts as null. For example, Medium gives 60 s, 240 s, 3 failures and an 86400 s window
      /// with type Medium.
      /// </summary>
      public static VMHmSettings CreateDasSettings(VMHmSettingsType settingsType)
      {
         VMHmSettings newVmSettings = null;
         switch (settingsType)
         {
            case VMHmSettingsType.High:
               newVmSettings = new VMHmSettings(TimeSpan.FromSeconds(HIGH_FAILURE_INTERVAL),
                                                     TimeSpan.FromSeconds(HIGH_MIN_UPTIME),
                                                     HIGH_MAX_FAILURES,
                                                     TimeSpan.FromSeconds(HIGH_MAX_FAILURE_WINDOW),
                                                     VMHmSettingsType.High);
               break;
            case VMHmSettingsType.Medium:
               newVmSettings = new VMHmSettings(TimeSpan.FromSeconds(MEDIUM_FAILURE_INTERVAL),
                                                     TimeSpan.FromSeconds(MEDIUM_MIN_UPTIME),
                                                     MEDIUM_MAX_FAILURES,
                                                     TimeSpan.FromSeconds(MEDIUM_MAX_FAILURE_WINDOW),
                                                     VMHmSettingsType.Medium);
               break;
            case VMHmSettingsType.Low:
               newVmSettings = new VMHmSettings(TimeSpan.FromSeconds(LOW_FAILURE_INTERVAL),
                                                     TimeSpan.FromSeconds(LOW_MIN_UPTIME),
                                                     LOW_MAX_FAILURES,
                                                     TimeSpan.FromSeconds(LOW_MAX_FAILURE_WINDOW),
                                                     VMHmSettingsType.Low);
               break;
            case VMHmSettingsType.Custom:
               newVmSettings = null;
               break;
         }
         return newVmSettings;
      }
      #endregion Helper Methods
   }
}
