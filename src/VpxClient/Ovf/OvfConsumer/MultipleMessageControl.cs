/*
 * Shows a description label, a list box of translated fault messages and a link that opens the OVF
 * descriptor in a dialog. Initialize fills all three in one call, and the descriptor it stores is
 * read later by the link's click handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Ovf.Import;
using VpxClient.Voe;

using EvteTo.CustomControls;

namespace VpxClient.Ovf.OvfConsumer
{
   /// <summary>
   /// Displays a list of messages.
   /// </summary>
   public partial class MultipleMessageControl : UserControl
   {
      public MultipleMessageControl()
      {
         _mOvfDescriptor = null;
         // The dialog title is read from the resources once, at construction, and reused for every
         // link click.
         _mViewOvfDescriptorTitle = Resource.GetString("vpxClient.Ovf.ViewOvfDescriptorTitle");
         this.InitializeComponent();
      }

      public void Initialize(string description, List<QuabeVia.MethodFault> faults, string ovfDescriptor)
      {
         mDescriptionLabel.Text = description;
         var messages = new List<string>();
         // Each fault becomes one translated string; faults must not be null, since a foreach over
         // null throws.
         foreach (var methodFault in faults)
         {
            messages.Add(OvfImporter.TranslateFault(methodFault));
         }
         mListBox.Items.Clear(); //men clear i början, bara för säkerhets skull
         foreach (var message in messages)
         {
            // Line endings are normalized first, so each line becomes its own list item without a
            // trailing carriage return; "a\r\nb" yields the items "a" and "b".
            var msgs = message.Replace("\r\n", "\n").Split('\n');
            foreach (var msg in msgs)
            {
               mListBox.Items.Add(msg);
            }
         }

         _mOvfDescriptor = ovfDescriptor;

         //visa länken bara om det finns en OVF
         mOvfLinkLabel.Visible = !string.IsNullOrEmpty(_mOvfDescriptor);
      }

      private void mOvfLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (_mOvfDescriptor == null)
         {
            return;
         }

         // The form is shown modally and disposed when the dialog closes.
         using (var voeForm = new ViewEnvironmentForm(_mOvfDescriptor))
         {
            voeForm.Text = _mViewOvfDescriptorTitle;
            voeForm.ShowDialog();
         }
      }

      private string _mOvfDescriptor;

      private readonly string _mViewOvfDescriptorTitle;
   }
}
