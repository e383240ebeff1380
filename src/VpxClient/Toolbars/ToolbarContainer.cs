/*
 * A toolbar container view that saves and restores toolbar properties by passing the fixed
 * arguments Preferences key, "UI" and "ToolbarProp" to base overloads. The save and get methods
 * must keep these arguments identical.
 */
namespace VpxClient.Toolbars
{
   using System.Windows.Forms;
   using QuabeVia.Utils;
   using global::VpxClient.Common.Localization;
   using static global::VpxClient.Common.UiCommands;
   using global::VpxClient.Common.Util;
   

   /**
    * @brief   The toolbar container view.
    */
   public class ToolbarContainer : VpxClientCommon.ViewData
   {
      public ToolbarContainer()
      {
      }

      public override void SaveToolbarProp()
      {
         SaveToolbarProp( VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "ToolbarProp" );
      }

      public override void GetToolbarProp()
      {
         GetToolbarProp( VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "ToolbarProp" );
      }
   }
}
