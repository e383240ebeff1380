/*
 * Two button layouts; YesNo is first, so it is the default value.
 */
namespace VpxClient.Ovf
{
   public enum ButtonStyle
   {
      YesNo,
      OK
   }
}
