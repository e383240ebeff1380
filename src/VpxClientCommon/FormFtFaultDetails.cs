using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VpxClientCommon
{
   /// <summary>
   /// The issues that keep a fault tolerance operation from going ahead: the fault's full text
   /// (its message and the faults behind it, one a line) in a read-only box, an OK button, and
   /// the help topic given behind the caption's help button and F1.
   /// </summary>
   public class FormFtFaultDetails : Form
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(FormFtFaultDetails).Assembly);

      private const int PADDING = 12;

      private readonly string mHelpId;

      public FormFtFaultDetails(Vmomi.Fault.VmFaultToleranceIssue fault, string helpId)
      {
         mHelpId = helpId;
         Text = FaultParser.GetMessage(fault);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         HelpButton = !string.IsNullOrEmpty(helpId);
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         ClientSize = new Size(460, 260);

         TextBox details = new TextBox();
         details.Multiline = true;
         details.ReadOnly = true;
         details.ScrollBars = ScrollBars.Vertical;
         details.BackColor = SystemColors.Window;
         details.Location = new Point(PADDING, PADDING);
         details.Size = new Size(ClientSize.Width - 2 * PADDING, ClientSize.Height - 3 * PADDING - 23);
         details.Text = FaultParser.GetFullText(fault);
         Controls.Add(details);

         Button ok = new Button();
         ok.Text = sStrings.GetString("Common.Controls.DialogBox.Ok");
         ok.DialogResult = DialogResult.OK;
         ok.Location = new Point(ClientSize.Width - PADDING - ok.Width, ClientSize.Height - PADDING - ok.Height);
         Controls.Add(ok);
         AcceptButton = ok;
         CancelButton = ok;
         ActiveControl = ok;
      }

      protected override void OnHelpRequested(HelpEventArgs hevent)
      {
         if (!string.IsNullOrEmpty(mHelpId))
         {
            VmHelp.ShowHTMLHelp(mHelpId);
            hevent.Handled = true;
         }
         base.OnHelpRequested(hevent);
      }
   }
}
