/*
 * Server plugin metadata for scripts, adding nothing to ServerPluginInformation.
 */
namespace VpxClient.Plugins
{
   internal class ScriptServerPluginInformation : ServerPluginInformation
   {
      public ScriptServerPluginInformation()
      {
      }
   }
}
