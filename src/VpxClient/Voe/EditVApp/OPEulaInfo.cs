using System;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPEulaInfo : UserControl, IOptionsPage
   {
      private EditVAppSettings mEVS;

      public OPEulaInfo() {
         mEVS = null;
         InitializeComponent();
      }

      public OPEulaInfo(EditVAppSettings editVAppSettings) {
         mEVS = editVAppSettings;
         InitializeComponent();
      }

      /// <summary>
      /// This counts list entries, so it is true even when every text is blank and Populate shows
      /// nothing.
      /// </summary>
      public bool HasLicences() {
         return mEVS.Eulas != null && mEVS.Eulas.Count > 0;
      }

      public bool ValidatePage() {
         return true;
      }

      private void Populate() {
         if (mEVS == null)
            return;

         // A null or empty list clears the box as well as disabling it.
         if (mEVS.Eulas == null || mEVS.Eulas.Count == 0) {
            tbLicences.Enabled = false;
            tbLicences.Text = "";
            return;
         }
         StringBuilder sb = new StringBuilder();
         bool first = true;
         // Whitespace-only texts are skipped entirely and add no separator. Kept texts are
         // trimmed.
         foreach (string eulaText in mEVS.Eulas) {
            if (eulaText.Trim().Length > 0) {
               string s = eulaText.Trim();
               // Textbox apparently converts text sometimes.  Make sure the
               // text entered ends up the same as when it was written.
               // Process out the CRLF twice to get rid of existing CRLF and
               // deal with the textbox converting some CRLF into CR or LF.
               // Then process in CRLF to make sure what is displayed always
               // has CRLF in it.
               s = s.Replace("\r\n", "\n");
               s = s.Replace("\n", "\r\n");
               // Every text after the first shown one is preceded by a separator line of plus
               // signs.
               if (!first) {
                  if (s != "\r\n")
                     sb.AppendLine();
                  sb.AppendLine();
                  sb.AppendLine("++++++++++++++++++++++++++++++++++");
                  sb.AppendLine();
               }
               first = false;
               sb.Append(s);
            }
         }
         tbLicences.Enabled = true;
         tbLicences.Text = sb.ToString();
      }

      private void OPEulaInfo_Load(object sender, EventArgs e)
      {
         Populate();
      }
   }
}
