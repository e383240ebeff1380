/*
 * Column identifiers for the rules list: name, type and user.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   using System;

   internal enum ColumnsId
   {
      Name,
      Type,
      User
   }
}
