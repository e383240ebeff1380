/*
 * Exposes StorageProfileChanged, a method to raise it, and a handler for a lost service
 * connection.
 */
#region Using Directives
using System;
#endregion

namespace VpxClient.StoragePBM
{
   public interface IStorageProfileChangedCapable
   {
      event EventHandler StorageProfileChanged;
      void FireStorageProfileChanged();

      void HandleServiceConnectionLoss(VmomiSupport.Service service);
   }
}
