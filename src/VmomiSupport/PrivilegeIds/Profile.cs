using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Profile operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Profile
    {
        public static PrivilegeId Create = new PrivilegeId("Profile.Create");
        public static PrivilegeId Delete = new PrivilegeId("Profile.Delete");
        public static PrivilegeId Edit = new PrivilegeId("Profile.Edit");
        public static PrivilegeId Export = new PrivilegeId("Profile.Export");
        public static PrivilegeId View = new PrivilegeId("Profile.View");
    }
}
