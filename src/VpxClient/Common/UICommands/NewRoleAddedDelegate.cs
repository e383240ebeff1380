/*
 * Callback signature carrying the event args for a newly added role.
 */
namespace VpxClient.Common.UICommands
{
   public delegate void NewRoleAddedDelegate(NewRoleAddedEventArgs args);
}
