/*
 * Display targets; Browser is first, so it is the default value.
 */
namespace VpxClient.Plugins
{
    public enum Display
    {
        Browser,
        Window,
        ModalWindow,
        None
    }
}
