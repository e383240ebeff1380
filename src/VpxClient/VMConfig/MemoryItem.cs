/*
 * Immutable record of one video memory requirement: the resolution, color depth and display count
 * it was computed for, and the memory in KB. The ColorDepthItem multiply operators create it.
 */
namespace VpxClient.VMConfig
{
   public class MemoryItem
   {
      private readonly ResolutionItem mResolution;
      private readonly ColorDepthItem mColorDepth;
      /// <summary>
      /// These initializers are always overwritten by the only constructor.
      /// </summary>
      private readonly int mNumDisplays = 1;
      private readonly long mMemoryKB = 1024;

      public MemoryItem(ResolutionItem it, ColorDepthItem cd, int displayNum, long memory)
      {
         mResolution = it;
         mColorDepth = cd;
         mNumDisplays = displayNum;
         mMemoryKB = memory;
      }

      public ResolutionItem Resolution
      {
         get { return mResolution; }
      }

      public ColorDepthItem ColorDepth
      {
         get { return mColorDepth; }
      }

      public int NumDisplays
      {
         get { return mNumDisplays; }
      }

      public long MemoryKB
      {
         get { return mMemoryKB; }
      }
   }
}
