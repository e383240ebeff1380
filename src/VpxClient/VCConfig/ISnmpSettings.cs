/*
 * Per-receiver SNMP fields chosen by integer index: enable toggle, URL, port and community.
 */
#region Using Directives

using VpxClient.Common.ControlBinding;

#endregion

namespace VpxClient.VCConfig
{
   public interface ISnmpSettings
   {   
      IBoolean EnableReceiver(int index);
      ITextField SnmpReceiverUrl(int index);
      INumericalField SnmpReceiverPort(int index);
      ITextField SnmpCommunity(int index);
   }
}
