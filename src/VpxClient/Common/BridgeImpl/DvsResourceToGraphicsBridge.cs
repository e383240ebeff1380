/*
 * Registers an adapter in BridgeContainer.DvsResource that answers the graphics library's string,
 * image and icon lookups by forwarding them to the DVS localization resources. The private
 * constructor leaves Init as the only way to create one, and each Init call installs a fresh
 * instance.
 */
using System.Drawing;
using System.Resources;
using VpxClient.DVS.Localization;

namespace VpxClient.Common.BridgeImpl {
   public class DvsResourceToGraphicsBridge : VpxClientGraphics.Common.Bridge.IDvsResourceBridge {
      // Singleton 
      private DvsResourceToGraphicsBridge() { }

      public static void Init() {
         VpxClientGraphics.Common.Bridge.BridgeContainer.DvsResource = new DvsResourceToGraphicsBridge();
      }

      public string GetString(string name) {
         return VpxClient.DVS.Localization.Resource.GetString(name);
      }

      public Image GetImage(string name) {
         return VpxClient.DVS.Localization.Resource.GetImage(name);
      }

      public Icon GetIcon(string name) {
         return VpxClient.DVS.Localization.Resource.GetIcon(name);
      }
   }
}
