/*
 * Checks hosts for the VM configuration code. Validators can be chained: Validate first asks the
 * previous validator and fails when it does. A host then passes only if it is non-null, does not
 * have both EnterMaintenanceMode and ExitMaintenanceMode disabled by permissions, is not in
 * maintenance mode and is connected. IsFailoverHost separately reports whether the host is named
 * as a failover host by its cluster's admission control policy.
 */
using System;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.VMConfig
{
   internal class HostValidator : IHostValidator
   {
      private IHostValidator mPreviousValidator;

      #region Constructors

      public HostValidator()
      {
      }

      public HostValidator(IHostValidator previousValidator)
      {
         mPreviousValidator = previousValidator;
      }

      #endregion

      #region IHostValidator Members

      public virtual bool IsFailoverHost(HostSystem host)
      {
         bool isFailoverHost = false;

         if (host == null)
         {
            return false;
         }

         ClusterComputeResource cluster = host.Service.Inventory.GetParent(host) as ClusterComputeResource;

         if (cluster == null)
         {
            return false;
         }

         ClusterNode node = host.Service.Inventory.GetNode<ClusterNode>(cluster);

         if (node == null)
         {
            return false;
         }

         Vmomi.Cluster.DasConfigInfo dasConfig = node.DasConfig;

         if (dasConfig == null || dasConfig.Enabled != true)
         {
            return false;
         }

         // Only requires AdmissionControlEnabled to have a value, not to be true; the host must
         // then appear in the policy's FailoverHosts, compared with ==, and any other policy type
         // gives false.
         if ((dasConfig.AdmissionControlEnabled.HasValue) && (dasConfig.AdmissionControlPolicy is Vmomi.Cluster.FailoverHostAdmissionControlPolicy))
         {
            Vmomi.Cluster.FailoverHostAdmissionControlPolicy policy = dasConfig.AdmissionControlPolicy as Vmomi.Cluster.FailoverHostAdmissionControlPolicy;
            foreach (HostSystem failoverHost in policy.FailoverHosts)
            {
               if (failoverHost == host)
               {
                  isFailoverHost = true;
                  break;
               }
            }
         }
         else
         {
            return false;
         }

         return isFailoverHost;
      }

      public virtual bool Validate(HostSystem hostSystem)
      {
         if (mPreviousValidator != null && !mPreviousValidator.Validate(hostSystem))
         {
            return false;
         }

         if (hostSystem == null)
         {
            return false;
         }

         ReadOnlySet<QuabeVia.MethodName> disabledMethods = hostSystem.Service.PermissionsManager.MethodsDisabledOnEntity(hostSystem);
         // The host is rejected only when both methods are disabled; a host with just one of them
         // disabled still passes this check.
         if (disabledMethods.Contains(MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) && disabledMethods.Contains(MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode))
         {
            return false;
         }

         HostSystemNode hostSystemNode = (HostSystemNode)hostSystem.Service.Inventory.GetNode(hostSystem);

         bool inMaintenanceMode = hostSystemNode.InMaintenanceMode;
         bool isHostConnectionNormal = HostSystem.ConnectionState.connected == hostSystemNode.ConnectionState;
         return !inMaintenanceMode && isHostConnectionNormal;
      }

      #endregion

   }
}
