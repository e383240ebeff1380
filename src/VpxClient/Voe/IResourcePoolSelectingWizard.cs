/*
 * Declares what a resource pool selection step reads from its wizard (tree root, filter, validator
 * and name rules), and SetTarget to hand back the chosen pool.
 */
namespace VpxClient.Voe
{
   using VpxClient.VMMigration;
   using VpxClientCommon;
   using Vmomi;

   public interface IResourcePoolSelectingWizard
   {
      void SetTarget( ComputeResource computeResource, ResourcePool rp );

      ManagedEntity ResourcePoolSelectionRoot { get; }

      TreeFilters ResourcePoolSelectionFilter { get; }

      MigrationValidator MigrationValidator { get; }

      string TargetVAppName { get; }

      bool DoNameUniquenessValidation { get; }
   }
}
