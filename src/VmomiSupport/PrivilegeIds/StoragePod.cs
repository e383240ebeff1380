using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for StoragePod operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class StoragePod
    {
        public static PrivilegeId Config = new PrivilegeId("StoragePod.Config");
    }
}
