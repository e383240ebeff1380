namespace VpxClient.Cluster.ClusterProperties.DAS
{
   using System;

   /// <summary>
   /// Holds the HA guest monitoring values for one cluster or one machine. It maps them to and from
   /// the Low, Medium, High or Custom presets and to the server settings type.
   /// </summary>
   public class VmMonitoringSettings
   {
      public enum Mode
      {
         PerVM,
         PerCluster,
      }
      // Default cluster settings.
      private const VmMonitoringConfiguration DEFAULT_CLUSTER_CONFIGURATION = VmMonitoringConfiguration.High;
      private const VmMonitoringPerVmConfiguration DEFAULT_VM_CONFIGURATION = VmMonitoringPerVmConfiguration.ClusterSettings;

      // HA advanced options names.
      private const string DAS_FAILURE_INTERVAL_NAME = "das.failureInterval";
      private const string DAS_MIN_UPTIME_NAME = "das.minUptime";
      private const string DAS_MAX_FAILURE_NAME = "das.maxFailures";
      private const string DAS_MAX_FAILURE_WINDOW_NAME = "das.maxFailureWindow";

      // Default HA settings.
      private const int DEFAULT_FAILURE_INTERVAL = 30;
      private const int DEFAULT_MIN_UPTIME = 120;
      private const uint DEFAULT_MAX_FAILURES = 3;
      /// <summary>
      /// A negative window means there is no window, as the MaxFailureWindow summary describes.
      /// </summary>
      private const int DEFAULT_MAX_FAILURE_WINDOW = -1;
      
      // Low frequency monitoring.
      private const int LOW_FAILURE_INTERVAL = 120;
      private const int LOW_MIN_UPTIME = 480;
      private const uint LOW_MAX_FAILURES = 3;
      private const int LOW_MAX_FAILURE_WINDOW = 604800; // 1 week.

      // Medium frequency monitoring.
      private const int MEDIUM_FAILURE_INTERVAL = 60;
      private const int MEDIUM_MIN_UPTIME = 240;
      private const uint MEDIUM_MAX_FAILURES = 3;
      private const int MEDIUM_MAX_FAILURE_WINDOW = 86400; // 1 day.

      // High frequency monitoring.
      private const int HIGH_FAILURE_INTERVAL = 30;
      private const int HIGH_MIN_UPTIME = 120;
      private const uint HIGH_MAX_FAILURES = 3;
      private const int HIGH_MAX_FAILURE_WINDOW = 3600; // 1 hour.


      private VmMonitoringConfiguration mClusterConfiguration = DEFAULT_CLUSTER_CONFIGURATION;

      private readonly Mode mMode;

      private TimeSpan mFailureInterval;
      private TimeSpan mMinUptime;
      private uint mMaxFailures;
      private TimeSpan mMaxFailureWindow;
      private string mAppMonitoring;

      private VmMonitoringPerVmConfiguration mVMConfiguration = DEFAULT_VM_CONFIGURATION;

      /// <summary>
      /// Mode of these VM monitoring settings
      /// </summary>
      public Mode SettingsMode
      {
         get { return mMode; }
      }

      /// <summary>
      /// The heartbeat failure interval setting. How long after the last heartbeat was 
      /// received before the VM is presumed to have failed.
      /// </summary>
      public TimeSpan FailureInterval {
         get { return mFailureInterval; }
         protected set { mFailureInterval = value; }
      }

      /// <summary>
      /// The minimum number of seconds that a VM must have been powered-on before HA will begin monitoring
      /// that VM for failures.
      /// </summary>
      public TimeSpan MinUptime
      {
         get { return mMinUptime; }
         protected set { mMinUptime = value; }
      }

      /// <summary>
      /// The maximum number of resets that HA will perform.
      /// </summary>   
      public uint MaxFailures
      {
         get { return mMaxFailures; }
         protected set { mMaxFailures = value; }
      }

      /// <summary>
      /// The time within which the VM may be restarted up to the maximum number allowed.
      /// If maximum failure window (failureWindow) value is less than 0 then there is no window.
      /// Otherwise, the VM will be reset no more than maximumResets times within the window.
      /// </summary>
      public TimeSpan MaxFailureWindow
      {
         get { return mMaxFailureWindow; }
         protected set { mMaxFailureWindow = value; }
      }

      /// <summary>
      /// Configuration of the cluster. This setting is valid only when VM monitoring mode is PerCluster.
      /// </summary>
      public VmMonitoringConfiguration ClusterConfiguration
      {
         get { return mClusterConfiguration; }
      }

      /// <summary>
      /// Configuration of a single VM. This setting is valid only when VM monitoring mode is PerVM.
      /// </summary>
      public VmMonitoringPerVmConfiguration PerVmConfiguration
      {
         get { return mVMConfiguration; }
      }

      public string AppMonitoring
      {
         get { return mAppMonitoring; }
         set { mAppMonitoring = value; }
      }

      public VmMonitoringSettings(Mode mode)
      {
         mMode = mode;
         // With null input, the mode decides the defaults: the High preset for a cluster, or "use
         // cluster settings" for a machine.
         Populate( (Vmomi.Cluster.VmToolsMonitoringSettings)null);
      }

      public VmMonitoringSettings(VmMonitoringConfiguration clusterConfiguration)
      {
         // Custom has no preset values, so it can only result from Populate with explicit numbers.
         if (clusterConfiguration == VmMonitoringConfiguration.Custom)
            throw new ArgumentException("Custom configuration is not accepted.");
           
         mMode = Mode.PerCluster;
         Populate(clusterConfiguration);
      }

      public VmMonitoringSettings(VmMonitoringPerVmConfiguration vmConfiguration)
      {
         if (vmConfiguration == VmMonitoringPerVmConfiguration.Custom)
            throw new ArgumentException("Custom configuration is not accepted.");

         mMode = Mode.PerVM;
         Populate(vmConfiguration);
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified configuration.
      /// </summary>
      /// <param name="clusterConfiguration">The VM monitoring configuration</param>
      public void Populate(VmMonitoringConfiguration clusterConfiguration)
      {
         VpxClient.VpxDebug.Assert(mMode == Mode.PerCluster);
         InitConfiguration(clusterConfiguration);
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified configuration.
      /// </summary>
      /// <param name="vmConfiguration">The per VM monitoring configuration</param>
      public void Populate(VmMonitoringPerVmConfiguration vmConfiguration)
      {
         VpxClient.VpxDebug.Assert(mMode == Mode.PerVM);
         // Disabled and ClusterSettings carry no values of their own, so the timing fields keep
         // whatever they held before.
         if (vmConfiguration == VmMonitoringPerVmConfiguration.Disabled || vmConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings)
         {
            mVMConfiguration = vmConfiguration;
         }
         else
         {
            InitConfiguration((VmMonitoringPerVmConfiguration)vmConfiguration);
         }
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified configuration.
      /// </summary>
      /// <param name="vmToolsMonitoringSettings">The VM Monitoring configuration</param>
      public void Populate(Vmomi.Cluster.VmToolsMonitoringSettings vmToolsMonitoringSettings)
      {
         if (IsVmToolsMonitoringNullOrEmpty(vmToolsMonitoringSettings))
         {
            switch (mMode)
            {
               case Mode.PerCluster:
                  Populate(DEFAULT_CLUSTER_CONFIGURATION);
                  break;
               case Mode.PerVM:
                  Populate(DEFAULT_VM_CONFIGURATION);
                  break;
               default:
                  VpxClient.VpxDebug.Assert(false, "Unsupported VM Monitoring mode.");
                  break;
            }
         }
         else
         {
            // ClusterSettings is checked first, so it wins even when Enabled is false.
            if (mMode == Mode.PerVM && 
                vmToolsMonitoringSettings.ClusterSettings != null && vmToolsMonitoringSettings.ClusterSettings.Value)
            {
               Populate(VmMonitoringPerVmConfiguration.ClusterSettings);
            }
            else if (mMode == Mode.PerVM && vmToolsMonitoringSettings.Enabled != null && !vmToolsMonitoringSettings.Enabled.Value)
            {
               Populate(VmMonitoringPerVmConfiguration.Disabled);
            }
            else
            {
               // Missing fields take the defaults. For example, FailureInterval 60 alone gives 60,
               // 120, 3, -1, which becomes Custom because -1 is not the High window of 3600.
               Populate(vmToolsMonitoringSettings.FailureInterval ?? DEFAULT_FAILURE_INTERVAL,
                        vmToolsMonitoringSettings.MinUpTime ?? DEFAULT_MIN_UPTIME,
                        vmToolsMonitoringSettings.MaxFailures ?? (int)DEFAULT_MAX_FAILURES,
                        vmToolsMonitoringSettings.MaxFailureWindow ?? DEFAULT_MAX_FAILURE_WINDOW);
            }

            // Application monitoring is only overwritten when the server sent a value.
            if(vmToolsMonitoringSettings.VmMonitoring != null)
            {
               mAppMonitoring = vmToolsMonitoringSettings.VmMonitoring;
            }
         }
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified options.
      /// </summary>
      /// <param name="advancedOptions">An array of advanced options for HA</param>
      public void Populate(Vmomi.Option.OptionValueArray advancedOptions)
      {
         VpxClient.VpxDebug.Assert(mMode == Mode.PerCluster);

         int? failureInterval = GetOptionValue<int>(advancedOptions, DAS_FAILURE_INTERVAL_NAME);
         int? minUptime = GetOptionValue<int>(advancedOptions, DAS_MIN_UPTIME_NAME);
         uint? maxFailures = GetOptionValue<uint>(advancedOptions, DAS_MAX_FAILURE_NAME);
         int? maxFailureWindow = GetOptionValue<int>(advancedOptions, DAS_MAX_FAILURE_WINDOW_NAME);

         // Only when none of the four options is present is the High preset used. Any single
         // option present goes through the explicit-value path below.
         if (failureInterval == null && minUptime == null && maxFailures == null && maxFailureWindow == null)
         {
            // Assume default configuration is High.
            Populate(DEFAULT_CLUSTER_CONFIGURATION);
         }
         else
         {
            Populate(failureInterval ?? DEFAULT_FAILURE_INTERVAL,
                     minUptime ?? DEFAULT_MIN_UPTIME,
                     (int?)maxFailures ?? (int)DEFAULT_MAX_FAILURES,
                     maxFailureWindow ?? DEFAULT_MAX_FAILURE_WINDOW);
         }
      }

      /// <summary>
      /// Initializes the VM Monitoring configuration settings from the specified values.
      /// </summary>
      /// <param name="failureInterval">The heartbeat failure interval setting. How long after the last heartbeat was  received before the VM is presumed to have failed (seconds).</param>
      /// <param name="minUptime">The minimum number of seconds that a VM must have been powered-on before HA will begin monitoring that VM for failures.</param>
      /// <param name="maxFailures">The maximum number of resets that HA will perform.</param>
      /// <param name="maxFailureWindow">The time within which the VM may be restarted up to the maximum number allowed. If maximum failure window (failureWindow) value is less than 0 then there is no window. Otherwise, the VM will be reset no more than maximumResets times within the window.</param>
      public void Populate(int failureInterval, int minUptime, int maxFailures, int maxFailureWindow)
      {
         // All four integers are taken as seconds.
         Populate(TimeSpan.FromSeconds(failureInterval), TimeSpan.FromSeconds(minUptime), maxFailures, TimeSpan.FromSeconds(maxFailureWindow));
      }

      /// <summary>
      /// Initializes the VM Monitoring configuration settings from the specified values.
      /// </summary>
      /// <param name="failureInterval">The heartbeat failure interval setting. How long after the last heartbeat was 
      /// received before the VM is presumed to have failed.</param>
      /// <param name="minUptime">The minimum number of seconds that a VM must have been powered-on before HA will begin monitoring
      /// that VM for failures.</param>
      /// <param name="maxFailures">The maximum number of resets that HA will perform.</param>
      /// <param name="maxFailureWindow">The time within which the VM may be restarted up to the maximum number allowed.
      /// If maximum failure window (failureWindow) value is less than 0 then there is no window.
      /// Otherwise, the VM will be reset no more than maximumResets times within the window.</param>
      public void Populate(TimeSpan failureInterval, TimeSpan minUptime, int maxFailures, TimeSpan maxFailureWindow)
      {
         mFailureInterval = failureInterval;
         mMinUptime = minUptime;
         mMaxFailureWindow = maxFailureWindow;
         // The value can't be negative.
         mMaxFailures = (uint)Math.Max(0, maxFailures);

         // Recalculate and set ClusterConfiguration to the predefined value, 
         // or the closest custom value.
         CalculateConfigurationType();
      }

      /// <summary>
      /// Populate current settings from another VMMonitoring settings object.
      /// </summary>
      /// <param name="source">source VMMonitoring settings</param>
      public void Populate(VmMonitoringSettings source)
      {
         // Only the four values are copied. The mode stays this object's own, and the preset is
         // worked out again from the values.
         Populate(source.FailureInterval, source.MinUptime, (int)source.MaxFailures, source.MaxFailureWindow);
      }

      /// <summary>
      /// Populate current VM Monitoring config settings from cluster settings object. 
      /// This method can be used only when the VM Monitoring mode is per VM, and the monitoring config is set to cluster settings.
      /// </summary>
      /// <param name="clusterSettings">cluster VM Monitoring config settings</param>
      public void SetClusterSettings(VmMonitoringSettings clusterSettings)
      {
         // The values are copied without recalculating the preset, so the per-machine
         // configuration stays ClusterSettings.
         VpxClient.VpxDebug.Assert(mMode == Mode.PerVM && mVMConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings);

         mFailureInterval = clusterSettings.FailureInterval;
         mMinUptime = clusterSettings.MinUptime;
         mMaxFailures = clusterSettings.MaxFailures;
         mMaxFailureWindow = clusterSettings.MaxFailureWindow;
      }

      /// <summary>
      /// Converts the Vm Monitoring configuration settings into a Vmomi type.
      /// </summary>
      public Vmomi.Cluster.VmToolsMonitoringSettings Persist()
      {
         Vmomi.Cluster.VmToolsMonitoringSettings settings = Vmomi.Cluster.VmToolsMonitoringSettings.NewInstance();

         // A disabled machine sends no timing values, only the disabled flags and the disabled
         // monitoring state.
         if ((mMode == Mode.PerVM) && (mVMConfiguration == VmMonitoringPerVmConfiguration.Disabled))
         {
            settings.ClusterSettings = false;
            settings.Enabled = false;
            settings.VmMonitoring = VpxClient.Common.Util.Helper.GetServerFormatValue(Vmomi.Cluster.DasConfigInfo.VmMonitoringState.vmMonitoringDisabled.ToString());
         }
         else if ((mMode == Mode.PerVM) && (mVMConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings))
         {
            settings.ClusterSettings = true;
            settings.Enabled = true;
            settings.VmMonitoring = mAppMonitoring;
         }
         else
         {
            // ClusterSettings is set only in per-machine mode and is left unset for a cluster.
            if (mMode == Mode.PerVM)
            {
               settings.ClusterSettings = false;
            }
            settings.Enabled = true;
            // Convert.ToInt32 rounds a fractional number of seconds to the nearest even integer,
            // so 90.5 seconds is sent as 90.
            settings.FailureInterval = Convert.ToInt32(FailureInterval.TotalSeconds);
            settings.MinUpTime = Convert.ToInt32(MinUptime.TotalSeconds);
            settings.MaxFailures = (int)MaxFailures;
            settings.MaxFailureWindow = Convert.ToInt32(MaxFailureWindow.TotalSeconds);
            settings.VmMonitoring = mAppMonitoring;
         }
         return settings;
      }

      #region Comparisons

      public static bool operator ==(VmMonitoringSettings obj1, VmMonitoringSettings obj2)
      {
         bool eq = false;
         // Two null references are equal, while a null and a non-null reference are not.
         if (Object.ReferenceEquals(obj1, null))
         {
            if (Object.ReferenceEquals(obj2, null)) eq = true;
         }
         else
         {
            eq = obj1.Equals(obj2);
         }
         return eq;
      }

      public static bool operator !=(VmMonitoringSettings obj1, VmMonitoringSettings obj2)
      {
         return !(obj1 == obj2);
      }

      public override bool Equals(object obj)
      {
         if (Object.ReferenceEquals(this, obj)) return true; // Same reference.
         if (!(obj is VmMonitoringSettings)) return false;
         VmMonitoringSettings settings = (VmMonitoringSettings)obj;
         // Only the four values are compared, which lets CalculateConfigurationType match a
         // per-machine object against the cluster presets.
         return (mFailureInterval == settings.FailureInterval)
             && (mMinUptime == settings.MinUptime)
             && (mMaxFailures == settings.MaxFailures)
             && (mMaxFailureWindow == settings.MaxFailureWindow);
         // Don't compare mMode and mClusterConfiguration/mVmConfiguration, 
         // so that equal settings with different mode are considered equal.
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      #endregion



      /// <summary>
      /// Custom has no case, so the values are left unchanged.
      /// </summary>
      private void InitConfiguration(VmMonitoringConfiguration configuration)
      {
         switch (configuration)
         {
            case VmMonitoringConfiguration.High:
               PopulateNoRecalc(VmMonitoringConfiguration.High, HIGH_FAILURE_INTERVAL, HIGH_MIN_UPTIME, HIGH_MAX_FAILURES, HIGH_MAX_FAILURE_WINDOW);
               break;
            case VmMonitoringConfiguration.Medium:
               PopulateNoRecalc(VmMonitoringConfiguration.Medium, MEDIUM_FAILURE_INTERVAL, MEDIUM_MIN_UPTIME, MEDIUM_MAX_FAILURES, MEDIUM_MAX_FAILURE_WINDOW);
               break;
            case VmMonitoringConfiguration.Low:
               PopulateNoRecalc(VmMonitoringConfiguration.Low, LOW_FAILURE_INTERVAL, LOW_MIN_UPTIME, LOW_MAX_FAILURES, LOW_MAX_FAILURE_WINDOW);
               break;
         }
      }

      private void InitConfiguration(VmMonitoringPerVmConfiguration settingsPerVmConfiguration)
      {
         switch (settingsPerVmConfiguration)
         {
            case VmMonitoringPerVmConfiguration.High:
               PopulateNoRecalc(VmMonitoringPerVmConfiguration.High, HIGH_FAILURE_INTERVAL, HIGH_MIN_UPTIME, HIGH_MAX_FAILURES, HIGH_MAX_FAILURE_WINDOW);
               break;
            case VmMonitoringPerVmConfiguration.Medium:
               PopulateNoRecalc(VmMonitoringPerVmConfiguration.Medium, MEDIUM_FAILURE_INTERVAL, MEDIUM_MIN_UPTIME, MEDIUM_MAX_FAILURES, MEDIUM_MAX_FAILURE_WINDOW);
               break;
            case VmMonitoringPerVmConfiguration.Low:
               PopulateNoRecalc(VmMonitoringPerVmConfiguration.Low, LOW_FAILURE_INTERVAL, LOW_MIN_UPTIME, LOW_MAX_FAILURES, LOW_MAX_FAILURE_WINDOW);
               break;
         }
      }

      /// <summary>
      /// Calculates the VM monitoring configuration.
      /// </summary>
      private void CalculateConfigurationType()
      {
         VmMonitoringConfiguration configuration;
         // Each preset object is filled through PopulateNoRecalc, so building it here does not
         // call this method again.
         if (this == new VmMonitoringSettings(VmMonitoringConfiguration.High))
         {
            configuration = VmMonitoringConfiguration.High;
         }
         else if (this == new VmMonitoringSettings(VmMonitoringConfiguration.Medium))
         {
            configuration = VmMonitoringConfiguration.Medium;
         }
         else if (this == new VmMonitoringSettings(VmMonitoringConfiguration.Low))
         {
            configuration = VmMonitoringConfiguration.Low;
         }
         else
         {
            configuration = VmMonitoringConfiguration.Custom;
         }

         // A cluster object records the result as a cluster configuration, and a per-machine
         // object records the same result as a per-machine configuration.
         if (mMode == Mode.PerCluster)
         {
            mClusterConfiguration = configuration;
         }
         else
         {
            switch (configuration)
            {
               case VmMonitoringConfiguration.High: 
                  mVMConfiguration = VmMonitoringPerVmConfiguration.High;
                  break;
               case VmMonitoringConfiguration.Low:
                  mVMConfiguration = VmMonitoringPerVmConfiguration.Low;
                  break;
               case VmMonitoringConfiguration.Medium:
                  mVMConfiguration = VmMonitoringPerVmConfiguration.Medium;
                  break;
               case VmMonitoringConfiguration.Custom:
                  mVMConfiguration = VmMonitoringPerVmConfiguration.Custom;
                  break;
               default:
                  VpxClient.VpxDebug.Assert(false, "Invalid VM Monitoring configuration.");
                  break;
            }
         }
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified configuration.
      /// Doesn't recalculate the value of ClusterConfiguration.
      /// </summary>
      /// <param name="clusterConfiguration">The VM monitoring configuration</param>
      /// <param name="failureInterval">Failure interval for the configuration (seconds).</param>
      /// <param name="minUptime">The minimum number of seconds that a VM must have been powered-on before HA will begin monitoring that VM for failures.</param>
      /// <param name="maxFailures">The maximum number of resets that HA will perform.</param>
      /// <param name="maxFailureWindow">The time within which the VM may be restarted up to the maximum number allowed.
      /// If maximum failure window (failureWindow) value is less than 0 then there is no window.
      /// Otherwise, the VM will be reset no more than maximumResets times within the window.</param>
      private void PopulateNoRecalc(VmMonitoringConfiguration clusterConfiguration, int failureInterval, int minUptime, uint maxFailures, int maxFailureWindow)
      {
         VpxClient.VpxDebug.Assert(mMode == Mode.PerCluster);
         mClusterConfiguration = clusterConfiguration;

         mFailureInterval = TimeSpan.FromSeconds(failureInterval);
         mMinUptime = TimeSpan.FromSeconds(minUptime);
         mMaxFailures = maxFailures;
         mMaxFailureWindow = TimeSpan.FromSeconds(maxFailureWindow);
      }

      /// <summary>
      /// Populates the VM Monitoring configuration settings from the specified configuration.
      /// Doesn't recalculate the value of PerVmConfiguration.
      /// </summary>
      /// <param name="vmConfiguration">The VM monitoring configuration</param>
      /// <param name="failureInterval">Failure interval for the configuration (seconds).</param>
      /// <param name="minUptime">The minimum number of seconds that a VM must have been powered-on before HA will begin monitoring that VM for failures.</param>
      /// <param name="maxFailures">The maximum number of resets that HA will perform.</param>
      /// <param name="maxFailureWindow">The time within which the VM may be restarted up to the maximum number allowed.
      /// If maximum failure window (failureWindow) value is less than 0 then there is no window.
      /// Otherwise, the VM will be reset no more than maximumResets times within the window.</param>
      private void PopulateNoRecalc(VmMonitoringPerVmConfiguration vmConfiguration, int failureInterval, int minUptime, uint maxFailures, int maxFailureWindow)
      {
         VpxClient.VpxDebug.Assert(mMode == Mode.PerVM);
         mVMConfiguration = vmConfiguration;

         mFailureInterval = TimeSpan.FromSeconds(failureInterval);
         mMinUptime = TimeSpan.FromSeconds(minUptime);
         mMaxFailures = maxFailures;
         mMaxFailureWindow = TimeSpan.FromSeconds(maxFailureWindow);
      }

      /// <summary>
      /// The first option with a matching name and a value wins. Convert.ChangeType throws when the
      /// value cannot be converted to T.
      /// </summary>
      protected static T? GetOptionValue<T>(Vmomi.Option.OptionValueArray advancedOptions, string optionName)
         where T : struct
      {
         foreach (Vmomi.Option.OptionValue option in advancedOptions)
         {
            if (option.Key == optionName && option.Value != null)
            {
               return (T)Convert.ChangeType(option.Value, typeof(T));
            }
         }
         return null;
      }

      private static bool IsVmToolsMonitoringNullOrEmpty(Vmomi.Cluster.VmToolsMonitoringSettings settings)
      {
         // ClusterSettings and VmMonitoring are not checked here, so settings carrying only those
         // fields count as empty and fall back to the defaults.
         return settings == null || (
            settings.Enabled == null && settings.FailureInterval == null
            && settings.MinUpTime == null && settings.MaxFailures == null
            && settings.MaxFailureWindow == null);
      }
   }
}
