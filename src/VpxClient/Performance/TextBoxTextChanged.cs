/*
 * Callback taking the Windows Forms Control involved.
 */
using System.Windows.Forms;

namespace VpxClient.Performance
{
   public delegate void TextBoxTextChanged(Control c);
}
