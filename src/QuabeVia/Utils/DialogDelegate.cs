using System.Windows.Forms;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Intermediary that shows error messages to the user.  The application may install
    /// its own message handler once; if none has been installed, a standard message box is shown.
    /// </summary>
    public class DialogDelegate
    {
        private static ShowMessageEventHandler _errorEventHandler;

        public static void SetErrorEventHandler(ShowMessageEventHandler h)
        {
            // Only the first handler is kept; later calls trigger an assert and are ignored.
            if (_errorEventHandler != null)
            {
                Diagnostics.Unknown.Assert(false, "SetErrorEventHandler can only be called once.");
            }
            else
            {
                _errorEventHandler = h;
            }
        }

        /// <summary>
        /// Without an installed handler this shows a modal message box, so it must run on a thread
        /// able to show UI.
        /// </summary>
        public static void ShowError(string message, string caption, System.Windows.Forms.MessageBoxIcon icon)
        {
            if (_errorEventHandler != null)
                _errorEventHandler(message, caption, icon);
            else
                MessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
        }

    }
}
