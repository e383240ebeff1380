/*
 * Node kinds: envelope, virtual system, or virtual system collection.
 */
namespace VpxClient.Ovf.OvfConsumer
{
   public enum OstNodeType
   {
      Envelope,
      VirtualSystem,
      VirtualSystemCollection
   }
}
