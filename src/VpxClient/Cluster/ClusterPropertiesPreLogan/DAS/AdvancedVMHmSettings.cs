/*
 * Extends the base VM health-monitoring settings with one boolean, stored under the
 * das.vmFailoverEnabled option key and defaulting to false. The static constructor registers that
 * default in the dictionary shared with the base type, so reading a missing key falls back to
 * false. Parsing and option output both run the base logic first and then handle the extra key.
 * Assign copies only the inherited values.
 */
using System;
using Vmomi.Option;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
   public class AdvancedVMHmSettings : VMHmSettings, IAssignable<VMHmSettings>
   {
      #region Constants

      public const string  DAS_FAILOVER_ENABLE_NAME    = "das.vmFailoverEnabled";

      private const bool   DEFAULT_FAILURE_ENABLE    = false;

      #endregion Constants

      #region Private Member Variables
      private bool           mFailoverEnabled;
      #endregion Private Member Variables

      #region Default Values
      /// <summary>
      /// Reading mDefaultValues runs the base static constructor first, so the dictionary exists
      /// before this Add, which runs once for the type.
      /// </summary>
      static AdvancedVMHmSettings()
      {
          mDefaultValues.Add(DAS_FAILOVER_ENABLE_NAME, DEFAULT_FAILURE_ENABLE);
      }
      #endregion Default Values

      #region Constructors

      public AdvancedVMHmSettings(OptionValueArray advancedOptions) : base(advancedOptions)
      {
         //Failure Options
         bool enabled = GetOptionValue<bool>(advancedOptions, DAS_FAILOVER_ENABLE_NAME);
         // A missing or false option leaves the field at its default of false, so the result is
         // the same as assigning enabled directly.
         if (enabled)
         {
             FailoverEnabled = enabled;
         }
      }

      public AdvancedVMHmSettings(bool failoverEnabled, TimeSpan failureInterval, TimeSpan minUptime, uint maxFailures,
         TimeSpan maxFailureWindow, VMHmSettingsType advancedDasSettingsType)
         : base(failureInterval, minUptime, maxFailures, maxFailureWindow, advancedDasSettingsType)
      {
         mFailoverEnabled = failoverEnabled;
      }

      public AdvancedVMHmSettings(bool failoverEnabled, int failureInterval, int minUptime, uint maxFailures,
         int maxFailureWindow, VMHmSettingsType advancedDasSettingsType)
         : this(failoverEnabled, TimeSpan.FromSeconds(failureInterval), TimeSpan.FromSeconds(minUptime), maxFailures, TimeSpan.FromSeconds(maxFailureWindow), advancedDasSettingsType)
      {
      }
      #endregion Constructors

      /// <summary>
      /// Copies the inherited values and turns failover off; Default uses it to wrap Empty.
      /// </summary>
      private AdvancedVMHmSettings(VMHmSettings settings) : this(false, settings.FailureInterval, settings.MinUptime,
         settings.MaxFailures, settings.MaxFailureWindow, settings.AdvancedDasSettingsType)
      {
      }

      #region IAssignable<VMHmSettings> Members
      /// <summary>
      /// Assigns current instance fields data to target object 'obj'
      /// </summary>
      /// <param name="obj">object to assign data in <see cref="VMHmSettings"/></param>
      public void Assign(VMHmSettings obj)
      {
         // All five inherited values are copied, including the settings type, while
         // FailoverEnabled keeps its current value.
         AdvancedDasSettingsType = obj.AdvancedDasSettingsType;
         FailureInterval         = obj.FailureInterval;
         MaxFailures             = obj.MaxFailures;
         MaxFailureWindow        = obj.MaxFailureWindow;
         MinUptime               = obj.MinUptime;
      }
      #endregion IAssignable<VMHmSettings> Members

      #region Properties
      #region Default
      /// <summary>
      /// Each get builds a new instance from Empty: a 30 s interval, 120 s uptime, 3 failures, a -1
      /// s window, Custom type and failover off.
      /// </summary>
      public static AdvancedVMHmSettings Default
      {
         get
         {
            return new AdvancedVMHmSettings(VMHmSettings.Empty);
         }
      }
      #endregion Default

      #region FailoverEnabled
      public bool FailoverEnabled
      {
         get { return mFailoverEnabled; }
         set { mFailoverEnabled = value; }
      }
      #endregion FailoverEnabled
      #endregion Properties
      #region Create OptionValue
      protected override OptionValueArray CreateAdvancedOptions()
      {
         OptionValueArray optionValues = base.CreateAdvancedOptions();

         OptionValue vmFailoverEnabled = new OptionValue();
         vmFailoverEnabled.Key         = DAS_FAILOVER_ENABLE_NAME;
         vmFailoverEnabled.Value       = FailoverEnabled;

         // Appended after the four base entries, with the value kept as a bool rather than
         // converted to an integer.
         optionValues.Append(vmFailoverEnabled);

         return optionValues;
      }
      #endregion Create OptionValue
   }
}
