using System.Drawing;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A strip of m_imageCount images of equal width side by side in m_image, drawn with
   /// m_transparentColor left out (ButtonObject.AddImage).
   /// </summary>
   public class ImageEx
   {
      public Image m_image;
      public int m_imageCount = 1;
      public Color m_transparentColor = Color.Empty;
   }
}
