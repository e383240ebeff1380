/*
 * Declares selection events for clusters, hosts and resource pools sharing one delegate, plus a
 * plain event for no selection.
 */
namespace VpxClient.VMMigration
{
   using System;

   public interface INavViewEvents
   {
      event NavViewEventHandler ClusterComputeResourceSelected;

      event NavViewEventHandler HostSystemSelected;

      event NavViewEventHandler ResourcePoolSelected;

      event EventHandler NothingSelected;
   }

   public delegate void NavViewEventHandler( object source, NavViewEventArgs args );
}
