/*
 * Holds a width and height in pixels. It gives their product as Memory for the multiply in
 * ColorDepthItem and formats itself with a localized resolution string.
 */
using System;
using System.Text;

namespace VpxClient.VMConfig
{
   public class ResolutionItem
   {
      private int mWidth;
      private int mHeight;

      public int Width
      {
         get { return mWidth; }
         set { mWidth = value; }
      }
      public int Height
      {
         get { return mHeight; }
         set { mHeight = value; }
      }

      /// <summary>
      /// Gets the number of pixels needed.
      /// Larger than max int value if too many.
      /// </summary>
      public long Memory
      {
         // Casting before multiplying keeps the product in long: 65536 x 65536 gives 4294967296
         // instead of overflowing int.
         get { return (long)mWidth * mHeight; }
      }

      public ResolutionItem(int width, int height)
      {
         mWidth = width;
         mHeight = height;
      }

      public override string ToString()
      {
         // The resource string takes the width and then the height as its format arguments.
         return string.Format(
                  Common.Localization.Resource.GetString("CfgEdit.HPVideo.ResolutionFrm"), 
                  mWidth.ToString(), mHeight.ToString()
               );
      }
   }
}
