/*
 * Maps a privilege id string to the privileges it depends on, using one static table that
 * GetDependencies fills the first time it is called. An id with no entry gives null, because the
 * Hashtable indexer returns null for a missing key and the cast keeps it null.
 */
using System.Collections;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Admin
{
   public class UiPrivilegeDependencies
   {
      private static Hashtable mDependencies = new Hashtable();

      private static void InitializeDeps()
      {
         // An empty table is the only sign that it still needs filling, so the entries are added
         // once and later calls skip this block.
         if (mDependencies.Count == 0)
         {
            mDependencies[PrivilegeIds.Datastore.DeleteFile.Value] = new PrivilegeId[] {
               PrivilegeIds.Datastore.Browse };

            mDependencies[PrivilegeIds.VirtualMachine.Inventory.Create.Value] = new PrivilegeId[] {
               PrivilegeIds.Datastore.AllocateSpace,
               PrivilegeIds.Network.Assign,
               PrivilegeIds.Resource.AssignVMToPool,
               PrivilegeIds.VirtualMachine.Config.AddNewDisk,
               PrivilegeIds.VirtualMachine.Config.AddRemoveDevice};

            mDependencies[PrivilegeIds.Authorization.ReassignRolePermissions.Value] = new PrivilegeId[] {
               PrivilegeIds.Authorization.ModifyRoles };

            mDependencies[PrivilegeIds.VirtualMachine.Config.AdvancedConfig.Value] = new PrivilegeId[] {
               PrivilegeIds.VirtualMachine.Config.Settings,
            };

            mDependencies[PrivilegeIds.VirtualMachine.Config.RemoveDisk.Value] = new PrivilegeId[] {
               PrivilegeIds.VirtualMachine.Config.Settings,
               PrivilegeIds.VirtualMachine.Config.Resource};

            mDependencies[PrivilegeIds.Datastore.Delete.Value] = new PrivilegeId[] {
               PrivilegeIds.Host.Config.Storage };
         }
      }

      public static PrivilegeId[] GetDependencies(string privId)
      {
         InitializeDeps();
         // Lookups use the string value, so keys from either overload match the entries added with
         // .Value above.
         object o = mDependencies[privId];
         return (PrivilegeId[])o;
      }

      /// <summary>
      /// A null privId throws NullReferenceException when its Value is read.
      /// </summary>
      public static PrivilegeId[] GetDependencies(PrivilegeId privId)
      {
         return GetDependencies(privId.Value);
      }
   }
}
