/*
 * Holds one virtual NIC entry as plain read-write properties: its switch, host virtual NIC, port
 * group type, name and iSCSI status; only the iSCSI status setter changes what it is given.
 */
using System;
using VpxClient.HostConfig.iSCSIInitiators;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard
{
   public class VnicItemInfo
   {
      private Vmomi.Host.VirtualNic mVNic;
      
      /// <summary>
      /// Typed as Object, so any value is stored unchecked and readers must cast it themselves.
      /// </summary>
      public Object Switch
      {
         get
         {
            return mSwitch;
         }
         set
         {
            mSwitch = value;
         }
      }
      public Vmomi.Host.VirtualNic VNic
      {
         get
         {
            return mVNic;
         }
         set
         {
            mVNic = value;
         }
      }
      public VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType Type
      {
         get
         {
            return mType;
         }
         set
         {
            mType = value;
         }
      }
      public String VnicName
      {
         get
         {
            return mVnicName;
         }
         set
         {
            mVnicName = value;
         }
      }
      
      /// <summary>
      /// Starts at IscsiStatusAdapter.NULL rather than null, the same value the setter stores for
      /// null.
      /// </summary>
      private VpxClient.HostConfig.iSCSIInitiators.IscsiStatusAdapter mIscsiStatus
         = VpxClient.HostConfig.iSCSIInitiators.IscsiStatusAdapter.NULL;
      public IscsiStatusAdapter IscsiStatus
      {
         get { return mIscsiStatus; }
         // Assigning null stores IscsiStatusAdapter.NULL instead, so clearing the status restores
         // the initial value.
         set { mIscsiStatus = value != null ? value : IscsiStatusAdapter.NULL; }
      }


      private Object mSwitch;
      private VpxClient.HostConfig.EthernetVSwitches.Util.PortGroupType mType;
      private String mVnicName;
   }
}
