/*
 * Handler signature, a sender plus plain EventArgs, for item check changes.
 */
using System;

namespace VpxClient.Cluster.Migration
{
   public delegate void ItemCheckChangedEventHandler(Object sender, EventArgs args);
}
