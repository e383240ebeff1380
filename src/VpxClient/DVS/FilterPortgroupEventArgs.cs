/*
 * Carries one port group's cached info to filter subscribers, who set Filtered to true to keep it
 * out of the list; Filtered starts false.
 */
using System;

namespace VpxClient.DVS
{
   public class FilterPortgroupEventArgs : EventArgs
   {
      private readonly DVPortgroupItemInfo mPortGroupInfo;
      private bool mFiltered;

      public DVPortgroupItemInfo PortGroupInfo
      {
         get
         {
            return mPortGroupInfo;
         }
      }

      public bool Filtered
      {
         get
         {
            return mFiltered;
         }
         set
         {
            mFiltered = value;
         }
      }

      public FilterPortgroupEventArgs(DVPortgroupItemInfo portGroupInfo)
      {
         mPortGroupInfo = portGroupInfo;
      }
   }
}
