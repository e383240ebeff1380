using System.Windows.Forms;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Shows a message to the user; installed through DialogDelegate.SetErrorEventHandler.
    /// </summary>
    public delegate void ShowMessageEventHandler(string message, string caption, MessageBoxIcon icon);
}
