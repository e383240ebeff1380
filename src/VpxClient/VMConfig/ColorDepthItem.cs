/*
 * Wraps a color depth value and lets it be multiplied by a ResolutionItem, in either operand
 * order, to give a MemoryItem holding the video memory in KB needed for one display.
 */
using System;

namespace VpxClient.VMConfig
{
   public class ColorDepthItem
   {  
      private int mColorDepth = 1;

      public ColorDepthItem(int colorDepth)
      {
         mColorDepth = colorDepth;
      }

      public int ColorDepth
      {
         get { return mColorDepth; }
         set { mColorDepth = value; }
      }

      /// <summary>
      /// Pixel count times depth gives bits, /8 gives bytes and /1024 gives KB, truncating; for
      /// example 1024x768 at 32 gives 786432*32/8/1024 = 3072 KB.
      /// </summary>
      public static MemoryItem operator *(ResolutionItem res, ColorDepthItem cd)
      {
         long neededVideoMemory = cd.ColorDepth * res.Memory / 8 / 1024;
         return new MemoryItem(res, cd, 1, neededVideoMemory);
      }

      public static MemoryItem operator *(ColorDepthItem cd, ResolutionItem res)
      {
         long neededVideoMemory = cd.ColorDepth * res.Memory / 8 / 1024;
         return new MemoryItem(res, cd, 1, neededVideoMemory);
      }

      public override string ToString()
      {
         return mColorDepth.ToString();
      }
   }
}
