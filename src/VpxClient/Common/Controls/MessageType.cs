/*
 * Message severity levels, from Neutral through Error.
 */
namespace VpxClient.Common.Controls
{
   public enum MessageType
   {
      Neutral,
      Info,
      Warning,
      Error
   }
}
