/*
 * Lists alarm action kinds: notifications, commands, and VM, guest and host power or mode changes;
 * Unspecified is the zero default.
 */
namespace VpxClient.Alarm
{
   public enum AlarmActionType
   {
      Unspecified,
      Email,
      SNMPTrap,
      RunCommand,
      PowerOnVM,
      PowerOffVM,
      SuspendVM,
      ResetVM,
      MigrateVM,
      RebootGuest,
      ShutdownGuest,
      EnterMaintenanceMode,
      ExitMaintenanceMode,
      EnterStandbyMode,
      ExitStandbyMode,
      RebootHost,
      ShutdownHost
   }
}
