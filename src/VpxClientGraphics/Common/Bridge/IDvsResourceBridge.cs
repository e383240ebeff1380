using System.Drawing;

namespace VpxClientGraphics.Common.Bridge {
   /// <summary>
   /// The strings, images and icons of the switch diagram, read from the client that hosts it.
   /// </summary>
   public interface IDvsResourceBridge {
      string GetString(string name);

      Image GetImage(string name);

      Icon GetIcon(string name);
   }
}
