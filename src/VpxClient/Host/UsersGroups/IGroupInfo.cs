/*
 * Describes a local user group and the editor that manages groups. QueryGroups loads the groups
 * and signals completion through a callback that receives the editor. The other editor members
 * list, create, update and remove groups and assign or unassign users.
 */
using System.Collections.Specialized;
using Vmomi;
using VpxClientCommon;
using System.Collections;
using System.Windows.Forms;

namespace VpxClient.Host.UsersGroups
{
    public interface IGroupInfo
    {
        string GroupName { get; set; }
        uint GroupID { get; set; }
        string Description { get; set; }
        StringCollection Users { get; }
        bool IsMemberOfGroup(string login);
        /// <summary>
        /// Settable, so callers can mark a group as changed or clear the mark.
        /// </summary>
        bool IsDirty { get; set; }
        bool IsPreconfigured { get; }
    }

    public interface IGroupsEditor
    {
        void QueryGroups(QuabeVia.NotifyHandler<IGroupsEditor> completed);

        ICollection GetGroups();
        /// <summary>
        /// Takes a group spec and a password and returns the created group's info.
        /// </summary>
        IGroupInfo CreateGroup(IGroupInfo groupSpec, string password);
        void RemoveGroup(IGroupInfo groupInfo);
        void UpdateGroup(IGroupInfo groupInfo);
        void UnassignUserFromGroup(string user, string group);
        void AssignUserToGroup(string user, string group);
        IGroupInfo FindGroupInfo(string group);

        bool CheckManageGroupsPrivilege();
    }
}
