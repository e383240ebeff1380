/*
 * Menu is 0 here, whereas the PluginManager enum of the same name gives View 0.
 */
namespace VpxClient.Plugins
{
    public enum PluginElementType
    {
        Menu,
        View,
        ToolbarButton
    }
}
