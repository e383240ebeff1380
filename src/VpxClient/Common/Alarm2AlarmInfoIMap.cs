/*
 * Read-only lookup from an alarm to its info; Contains lets callers test a key first.
 */
namespace VpxClient.Common
{
   public interface Alarm2AlarmInfoIMap
   {
      bool Contains(Vmomi.Alarm.Alarm key);
      Vmomi.Alarm.AlarmInfo this[Vmomi.Alarm.Alarm key] { get; }
   }
}
