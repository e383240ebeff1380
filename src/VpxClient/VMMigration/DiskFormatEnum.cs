/*
 * Disk format choices with explicit values; Leave is zero, the default.
 */
namespace VpxClient.VMMigration
{
   public enum DiskFormatEnum
   {
      Leave = 0,
      Flat = 1,
      SupportClusterFeatures = 2,
      Thin = 3
   }
}
