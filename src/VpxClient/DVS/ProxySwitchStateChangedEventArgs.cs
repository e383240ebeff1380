using System;

namespace VpxClient.DVS
{
   /// <summary>
   /// Carries the UUID of the distributed switch whose host proxy switch changed state.
   /// </summary>
   public class ProxySwitchStateChangedEventArgs : EventArgs
   {
      private readonly string mDvsUuid;

      public string DvsUuid
      {
         get
         {
            return mDvsUuid;
         }
      }

      public ProxySwitchStateChangedEventArgs(string dvsUuid)
      {
         mDvsUuid = dvsUuid;
      }
   }
}
