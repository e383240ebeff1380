using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for Resource operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class Resource
    {
        public static PrivilegeId ApplyRecommendation = new PrivilegeId("Resource.ApplyRecommendation");
        public static PrivilegeId AssignVAppToPool = new PrivilegeId("Resource.AssignVAppToPool");
        public static PrivilegeId AssignVMToPool = new PrivilegeId("Resource.AssignVMToPool");
        public static PrivilegeId ColdMigrate = new PrivilegeId("Resource.ColdMigrate");
        public static PrivilegeId CreatePool = new PrivilegeId("Resource.CreatePool");
        public static PrivilegeId DeletePool = new PrivilegeId("Resource.DeletePool");
        public static PrivilegeId EditPool = new PrivilegeId("Resource.EditPool");
        public static PrivilegeId HotMigrate = new PrivilegeId("Resource.HotMigrate");
        public static PrivilegeId RenamePool = new PrivilegeId("Resource.RenamePool");
    }
}
