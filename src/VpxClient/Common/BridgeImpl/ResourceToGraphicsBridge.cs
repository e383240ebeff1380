/*
 * Registers an adapter in BridgeContainer.Resource that forwards the graphics library's string and
 * image lookups to the common localization resources. The private constructor leaves Init as the
 * only way to create one.
 */
using System.Resources;
using VpxClient.Common.Localization;
using System.Drawing;
namespace VpxClient.Common.BridgeImpl {
   class ResourceToGraphicsBridge : VpxClientGraphics.Common.Bridge.IResourceBridge {
      // Singleton 
      private ResourceToGraphicsBridge() { }

      public static void Init() {
         VpxClientGraphics.Common.Bridge.BridgeContainer.Resource = new ResourceToGraphicsBridge();
      }

      public string GetString(string name) {
         return VpxClient.Common.Localization.Resource.GetString(name);
      }


      public Image GetImage(string name) {
         return VpxClient.Common.Localization.Resource.GetImage(name);
      }
   }
}
