/*
 * Shows a vApp's additional OVF sections as XML in an options page, filled once from the shared
 * EditVAppSettings when the control loads. Populate joins each section's Contents, one per line,
 * then unifies line breaks to CRLF before handing the text to the XML panel. With no sections, the
 * panel is disabled and nothing is set.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim;
using VpxClient.Common.Util;
using VpxClient.Ovf;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPAdditionalMetadata : UserControl, IOptionsPage
   {
      private EditVAppSettings mEVS;

      public OPAdditionalMetadata() {
         mEVS = null;
         InitializeComponent();
      }

      public OPAdditionalMetadata(EditVAppSettings editVAppSettings) {
         mEVS = editVAppSettings;
         InitializeComponent();
      }

      public bool ValidatePage() {
         return true;
      }

      public bool HasMetadata() {
         return mEVS.AdditionalMetadata != null &&
                mEVS.AdditionalMetadata.Count > 0;
      }

      /// <summary>
      /// With no settings object, nothing is touched, so the panel keeps its designer state.
      /// </summary>
      private void Populate() {
         if (mEVS == null)
            return;

         if (mEVS.AdditionalMetadata == null ||
             mEVS.AdditionalMetadata.Count == 0) {
            mXmlPanel.Enabled = false;
            return;
         }
         
         mXmlPanel.Enabled = true;
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         foreach (Vmomi.VApp.OvfSectionInfo si in mEVS.AdditionalMetadata) {
            sb.Append(si.Contents);
            sb.AppendLine();
         }
         string xml = sb.ToString();
         // Textbox not displaying CRLF properly, append '\n' by itself
         xml = xml.Replace("\r\n", "\n").Replace("\n", "\r\n");
         // Mixed endings are unified first, so "a\r\nb\nc" becomes "a\nb\nc" and then
         // "a\r\nb\r\nc", with no CRLF doubled.
         mXmlPanel.SetXml(xml);
      }

      private void OPAdditionalMetadata_Load(object sender, EventArgs e)
      {
         Populate();
      }
   }
}
