using System.Drawing;

namespace VpxClientGraphics.Common.Bridge {
   /// <summary>
   /// The strings and images the graphics library reads from the client that hosts it.
   /// </summary>
   public interface IResourceBridge {
      string GetString(string name);

      Image GetImage(string name);
   }
}
