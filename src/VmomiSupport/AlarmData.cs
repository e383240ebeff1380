namespace VmomiSupport {
   /// <summary>
   /// An alarm and its definition as the server last sent it; AlarmInfo is null until it came,
   /// and again once the alarm is gone.
   /// </summary>
   public class AlarmData {
      private readonly Vmomi.Alarm.Alarm mAlarm;
      private Vmomi.Alarm.AlarmInfo mAlarmInfo;

      internal AlarmData(Vmomi.Alarm.Alarm alarm) {
         mAlarm = alarm;
      }

      public Vmomi.Alarm.Alarm Alarm {
         get { return mAlarm; }
      }

      public Vmomi.Alarm.AlarmInfo AlarmInfo {
         get { return mAlarmInfo; }
         internal set { mAlarmInfo = value; }
      }
   }
}
