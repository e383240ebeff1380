using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Folder operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Folder
    {
        public static PrivilegeId Create = new PrivilegeId("Folder.Create");
        public static PrivilegeId Delete = new PrivilegeId("Folder.Delete");
        public static PrivilegeId Rename = new PrivilegeId("Folder.Rename");
    }
}
