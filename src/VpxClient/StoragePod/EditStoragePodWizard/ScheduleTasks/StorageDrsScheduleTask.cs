using System;
using System.Collections;
using System.Text;


namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   /// <summary>
   /// Holds the settings of a Storage DRS scheduled task and formats them for display.
   /// </summary>
   public class StorageDrsScheduleTask
   {
      /// <summary>
      /// Only the time of day is displayed: GetScheduleTimeInfo formats this with ToShortTimeString
      /// and drops the date part.
      /// </summary>
      private DateTime mTime;

      private bool mEnableIoMetrics;

      /// <summary>
      /// This flag has inverted sense: false means statistics collection stays on, and
      /// GetIoStatsFormatted reports "enabled" for it.
      /// </summary>
      private bool mDisableIoStatsCollection;

      /// <summary>
      /// Cast to int when passed to StoragePodAutomationLevel.GetShortDisplayName, so its numeric
      /// values must match what that method expects.
      /// </summary>
      private StoragePodAutomationLevel.Level mAutomationLevel;

      /// <summary>
      /// Space utilization threshold; starts with the storage pod default.
      /// </summary>
      private int mSpaceUtilization = StoragePod.Util.SPACE_UTILIZATION_DEFAULT;

      /// <summary>
      /// I/O latency threshold; starts with the storage pod default.
      /// </summary>
      private int mIoLatency = StoragePod.Util.IO_LATENCY_TRESHOLD_DEFAULT;

      /// <summary>
      /// I/O imbalance threshold; starts with the storage pod default.
      /// </summary>
      private int mImbalanceLatency = StoragePod.Util.IO_IMBALANCE_THRESHOLD_DEFAULT;

      /// <summary>
      /// Represents the selected week days state of the CheckBoxes from Weekly Frequency gourp box.
      /// </summary>
      private ArrayList mWeekDays;

      /// <summary>
      /// Represents the name that will be set on the task.
      /// </summary>
      private string mName;

      /// <summary>
      /// Helper variabile that sets wheather or not a task should be deleted from the DRS taks list.
      /// </summary>
      private bool mMarkForDeletion;

      /// <summary>
      /// Helper variabile that sets wheather or not a task exsists in the DRS taks list.
      /// </summary>
      private bool mExists;

      /// <summary>
      /// Helper variabile that sets wheather or not a task should be edited in the DRS taks list.
      /// </summary>
      private bool mMarkForEdit;

      /// <summary>
      /// Stores task configuration info.
      /// </summary>
      private Vmomi.Scheduler.ScheduledTaskInfo mTaskInfo;

      /// <summary>
      /// Whether Storage DRS is enabled by the task; null when not set.
      /// </summary>
      private Nullable<bool> mStorageDrsEnabled;

      /// <summary>
      /// WeekDays starts as null, so GetScheduleTimeInfo returns an empty string until days are
      /// assigned.
      /// </summary>
      public StorageDrsScheduleTask()
      {                  
      }

      public DateTime Time
      {
         get { return mTime; }
         set { mTime = value; }
      }

      public bool EnableIoMetrics
      {
         get { return mEnableIoMetrics; }
         set { mEnableIoMetrics = value; }
      }

      public bool DisableIoStatsCollection
      {
         get { return mDisableIoStatsCollection; }
         set { mDisableIoStatsCollection = value; }
      }

      public StoragePodAutomationLevel.Level AutomationLevel
      {
         get { return mAutomationLevel; }
         set { mAutomationLevel = value; }
      }

      public int SpaceUtilization
      {
         get { return mSpaceUtilization; }
         set { mSpaceUtilization = value; }
      }

      public int IoLatency
      {
         get { return mIoLatency; }
         set { mIoLatency = value; }
      }

      /// <summary>
      /// Every element must be a DayOfWeek, because Util.WeekDaysStringFormatted casts each item to
      /// DayOfWeek while iterating.
      /// </summary>
      public ArrayList WeekDays
      {
         get { return mWeekDays; }
         set { mWeekDays = value; }
      }

      public int ImbalanceLatency
      {
         get { return mImbalanceLatency; }
         set { mImbalanceLatency = value; }
      }

      public string Name
      {
         get { return mName; }
         set { mName = value; }
      }

      public bool MarkForDeletion
      {
         get { return mMarkForDeletion; }
         set { mMarkForDeletion = value; }
      }

      public bool Exists
      {
         get { return mExists; }
         set { mExists = value; }
      }

      public bool MarkForEdit
      {
         get { return mMarkForEdit; }
         set { mMarkForEdit = value; }
      }

      public Vmomi.Scheduler.ScheduledTaskInfo TaskInfo
      {
         get { return mTaskInfo; }
         set { mTaskInfo = value; }
      }

      public Nullable<bool> StorageDrsEnabled
      {
         get { return mStorageDrsEnabled; }
         set { mStorageDrsEnabled = value; }
      }

      #region helper methods

      public string GetSpaceUtilizationFormatted()
      {     
         return string.Format(VpxClient.Common.Localization.Resource.GetString("StoragePod.Percentage.Unit"), mSpaceUtilization);
      }

      public string GetIoLatencyFormatted()
      {
         return string.Format(VpxClient.Common.Localization.Resource.GetString("StoragePod.Miliseconds.Unit"), mIoLatency); 
      }

      /// <summary>
      /// Shown as a bare number with no localized unit, unlike space utilization (percent) and
      /// latency (milliseconds).
      /// </summary>
      public string GetImbalanceLatencyFormatted()
      {
         return mImbalanceLatency.ToString(); 
      }

      public string GetIoMetricsFormatted()
      {
         if (!mEnableIoMetrics)
            return Common.Localization.Resource.GetString("disabled");

         return Common.Localization.Resource.GetString("enabled");
      }

      /// <summary>
      /// Reports "enabled" when DisableIoStatsCollection is false, the opposite mapping to
      /// GetIoMetricsFormatted.
      /// </summary>
      public string GetIoStatsFormatted()
      {
         if (!mDisableIoStatsCollection)
            return Common.Localization.Resource.GetString("enabled");

         return Common.Localization.Resource.GetString("disabled");
      }

      public string GetAutomationLevelFormatted()
      {
         return StoragePodAutomationLevel.GetShortDisplayName((int)mAutomationLevel); 
      }

      /// <summary>
      /// Builds the localized time description from the short time and the long day names, for
      /// example the time followed by "Monday, Tuesday, Friday".
      /// </summary>
      public string GetScheduleTimeInfo()
      {
         if (mWeekDays == null)
            return string.Empty;

         // ToShortTimeString uses the current culture, so the text differs between locales.
         string time = mTime.ToShortTimeString();         
            
         return string.Format(Common.Localization.Resource.GetString("SDRS.ScheduleTask.TimeDescription")
                            , time, Util.WeekDaysStringFormatted(mWeekDays, false));
      }
      #endregion 

   }
}
