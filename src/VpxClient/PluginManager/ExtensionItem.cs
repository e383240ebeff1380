/*
 * Plugin manager enums: element type, extension item kind, notification mode and menu item ids.
 */
#region Using Directives

using EvteTo.VIClient.Plugins;
using VpxClient.Plugins;

#endregion

namespace VpxClient.PluginManager
{
   #region PluginElementType

   /// <summary>
   /// Differs from VpxClient.Plugins.PluginElementType, which puts Menu first and adds
   /// ToolbarButton, so the numeric values do not match.
   /// </summary>
   public enum PluginElementType
   {
      View,
      Menu,
   }

   #endregion

   #region ExtensionItemType

   public enum ExtensionItemType
   {
      ServerExtension,
      ScriptPluginExtension,
      ScriptPlugin,
      ClientExtension,
   }

   #endregion

   #region NotificationType

   public enum NotificationType
   {
      Async,
      Blocking
   }

   #endregion

   #region ExtensionMenuId

   //  Menu Item descriptors

   public enum ExtensionMenuId
   {
      /// <summary>
      /// Numbering starts at 1, so the default value 0 has no name.
      /// </summary>
      EMI_NEWSCRIPTEXTENSION = 1,
      EMI_CREATECONFIGXML,
      EMI_EDITCONFIGXML,
      EMI_ENABLE,
      EMI_DISABLE,
      EMI_DOWNLOADANDINSTALL,
      EMI_CANCELDOWNLOAD,
      EMI_UNREGISTEREXTENSION,
      EMI_NEWEXTENSIONFROMXML
   }

   #endregion
}
