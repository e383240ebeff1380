/*
 * Event data carrying the name of a newly added role and whether that role was cloned.
 */
namespace VpxClient.Common.UICommands
{
    using System;

    public class NewRoleAddedEventArgs : EventArgs
    {
        public readonly string NewRoleName;
        public readonly bool IsClonedRole;

        public NewRoleAddedEventArgs(string newRoleName, bool isCloned)
        {
            this.NewRoleName = newRoleName;
            this.IsClonedRole = isCloned;
        }
    }
}
