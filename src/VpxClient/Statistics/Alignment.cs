/*
 * Horizontal alignment; LEFT is first, so it is the default value.
 */
namespace VpxClient.Statistics
{
   public enum Alignment
   {
      LEFT,
      MIDDLE,
      RIGHT
   }
}
