/*
 * Holds a privilege id string for plugins, stored as given and replaceable through Value.
 */
using SSM = EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
   internal class PrivilegeIdImpl : SSM.PrivilegeId
   {
      private string mValue;

      internal PrivilegeIdImpl(string id)
      {
         mValue = id;
      }

      public string Value { get { return mValue; } set { mValue = value; } }
   }
}
