using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Datastore operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Datastore
    {
        public static PrivilegeId AllocateSpace = new PrivilegeId("Datastore.AllocateSpace");
        public static PrivilegeId Browse = new PrivilegeId("Datastore.Browse");
        public static PrivilegeId Config = new PrivilegeId("Datastore.Config");
        public static PrivilegeId Delete = new PrivilegeId("Datastore.Delete");
        public static PrivilegeId DeleteFile = new PrivilegeId("Datastore.DeleteFile");
        public static PrivilegeId Rename = new PrivilegeId("Datastore.Rename");
    }
}
