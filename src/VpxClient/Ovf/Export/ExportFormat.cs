/*
 * Explicit values fix Ovf at 0 and Ova at 1, so Ovf is the default.
 */
namespace VpxClient.Ovf.Export
{
   public enum ExportFormat
   {
      Ovf = 0,
      Ova = 1
   }
}
