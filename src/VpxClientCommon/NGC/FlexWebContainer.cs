// Plain stand-in: the container that plays a server's web (Flex) extension inside the client. No
// such player exists on this machine, so it is an empty control that keeps what its callers set.
using System.Windows.Forms;

namespace VpxClientCommon.NGC
{
   public class FlexWebContainer : UserControl
   {
      public FlexWebContainer(string webExtensionId)
      {
         WebExtensionId = webExtensionId;
      }

      public FlexWebContainer(FlexNavigationContext context)
      {
         Context = context;
      }

      public string WebExtensionId { get; private set; }

      public FlexNavigationContext Context { get; private set; }

      /// <summary>
      /// Whether the container shows its extension (the license report view sets it when shown).
      /// </summary>
      public bool Active { get; set; }
   }
}
