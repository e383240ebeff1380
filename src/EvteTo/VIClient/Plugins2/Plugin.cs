/*
 * Plugin contract: Load receives the VIApp, and Unload takes no arguments.
 */
namespace EvteTo.VIClient.Plugins2
{
   public interface Plugin
   {
      void Load( VIApp app );
      void Unload();
   }
}
