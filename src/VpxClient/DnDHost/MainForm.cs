/*
 * Window run while the service host listens; its constructor only builds designer-defined
 * controls.
 */
using System.Windows.Forms;

using EvteTo.CustomControls;

namespace VpxClient.DnDHost
{
public partial class MainForm : Form
{
   public MainForm()
   {
      InitializeComponent();
   }
}

}
