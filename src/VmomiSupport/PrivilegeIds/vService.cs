/*
 * Declares the privilege identifiers for vService operations as shared static PrivilegeId
 * instances. Each is built from a string of the form "vService.<operation>" that matches its field
 * name.
 */
using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    public class vService
    {
        /// <summary>
        /// Each field is created once, when the class is first initialized, and every caller shares
        /// that instance.
        /// </summary>
        public static PrivilegeId QueryBoundDependencies =    new PrivilegeId( "vService.QueryBoundDependencies" );
        public static PrivilegeId QueryProviders  =           new PrivilegeId( "vService.QueryProviders" );
        public static PrivilegeId QueryDependencies =    new PrivilegeId( "vService.QueryDependencies" );
        public static PrivilegeId QueryDependencyConfiguration = new PrivilegeId( "vService.QueryDependencyConfiguration" );
        public static PrivilegeId UpdateDependencyConfiguration =new PrivilegeId( "vService.UpdateDependencyConfiguration" );
        public static PrivilegeId CreateDependency =          new PrivilegeId( "vService.CreateDependency" );
        public static PrivilegeId DestroyDependency      =    new PrivilegeId( "vService.DestroyDependency" );
        public static PrivilegeId UpdateDependency =          new PrivilegeId( "vService.UpdateDependency" );
        }
}
