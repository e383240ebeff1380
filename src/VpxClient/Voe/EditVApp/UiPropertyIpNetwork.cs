using System;

namespace VpxClient.Voe.EditVApp
{
   /// <summary>
   /// An IP address property of a service on one of the vApp's networks (type "ip:network"); its
   /// value is assigned only under the fixed IP allocation policy.
   /// </summary>
   public class UiPropertyIpNetwork : UiPropertyIp
   {
      private string mNetwork;

      public UiPropertyIpNetwork(int key, string classId, string id, string instanceId, string category,
                                 string label, string description,
                                 string type, string defaultValue, string value, bool userConfigurable,
                                 string network)
         : base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         mNetwork = network;
      }

      /// <summary>
      /// The name of the network the address is on.
      /// </summary>
      public string Network
      {
         get { return mNetwork; }
      }

      public override string GetVcType()
      {
         return "ip:" + mNetwork;
      }

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyIpNetwork;
      }
   }
}
