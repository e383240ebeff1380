/*
 * Holds the cached state of one distributed port group for a list row: the port group, its last
 * received config, its virtual machine count and its alarm-actions flag. All four are plain
 * read-write properties, which the list fills from property changes and reads back when it draws
 * cells.
 */
using Vmomi.Core;
using Vmomi.Dvs;

namespace VpxClient.DVS
{
   public class DVPortgroupItemInfo
   {
      #region Property Definitions
      Vmomi.Dvs.DistributedVirtualPortgroup mDVpg;                             // pg
      Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo mConfigInfo;            // config
      int mVMCount;                                                            // virtual machines
      bool mAlarmActionsEnabled;                                               // alarm actions are enabled

      public bool AlarmActionsEnabled
      {
         get { return mAlarmActionsEnabled; }
         set { mAlarmActionsEnabled = value; }
      }

      public Vmomi.Dvs.DistributedVirtualPortgroup DVpg
      {
         get { return mDVpg; }
         set { mDVpg = value; }
      }

      public Vmomi.Dvs.DistributedVirtualPortgroup.ConfigInfo ConfigInfo
      {
         get { return mConfigInfo; }
         set { mConfigInfo = value; }
      }

      public int VMCount
      {
         get { return mVMCount; }
         set { mVMCount = value; }
      }

      #endregion
   }
}
