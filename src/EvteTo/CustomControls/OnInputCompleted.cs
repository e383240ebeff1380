/*
 * Signature for reporting a finished edit: the edited control and its InputCorrectness.
 */
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   public delegate void OnInputCompleted(Control editCtrl, InputCorrectness validity);
}
