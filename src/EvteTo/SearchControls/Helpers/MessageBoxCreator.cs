/*
 * Asks a yes/no question in a warning hint dialog and reports whether the answer was Yes.
 */
using System.Windows.Forms;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Helpers
{
    internal class MessageBoxCreator : IMessageBoxCreator
    {
        #region IMessageBoxCreator Interface Implementation
        public bool AskYesNoQuestion(string title, string message)
        {
            string helpTopicId = "VimSearchUI.Confirmation";

            // Passes Button2 as the default button, which in a Yes/No layout is No.
            var result = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Warning,
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, message, title, helpTopicId, DialogResult.Yes);

            return (DialogResult.Yes == result);
        }
        #endregion
    }
}
