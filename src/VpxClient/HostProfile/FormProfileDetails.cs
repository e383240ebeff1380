using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Vmomi.Core;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Vmomi.Profile;

namespace VpxClient.HostProfile
{
   public partial class FormProfileDetails : Form
   {
      private VmomiSupport.Service mService;

      /// <summary>
      /// Constructor
      /// </summary>
      public FormProfileDetails()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public void PopulateSummaryList(Vmomi.Profile.Profile profile)
      {
         if (profile == null)
            return;
         // Kept so ShowDescription can reach the catalog manager that localizes section labels and
         // messages.
         this.mService = profile.Service;
         try
         {
            Vmomi.Profile.Profile.Description desc;

            // The hourglass covers both the retrieval and the rendering, and is disposed even when
            // either throws.
            using (HourglassCursor hour = new HourglassCursor())
            {
               desc = profile.RetrieveDescription();
               ShowDescription(desc);
            }
         }
         catch (Exception ex)
         {
            // show exception dialog
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }

      }

      private void ShowDescription(Vmomi.Profile.Profile.Description desc)
      {
         // The whole text is built first because headings can only be bolded once the text is in
         // the box.
         StringBuilder profileName = new StringBuilder();
         CatalogManager catalogManager = this.mService.CatalogManager;
         foreach (Vmomi.Profile.Profile.Description.Section section in desc.Section_)
         {
            //A profile can have multiple sections. Each section is represented in the summary with a label.
            profileName.Append(Util.GetLocalizedStringsForProfiles(catalogManager, section.Description.Label, section.Description.MessageCatalogKeyPrefix, ".label", section.Description.MessageArg));
            profileName.Append(" \n");
            //Each section will have multiple messages and these messages will be shown as subitems.
            foreach (Vmomi.LocalizableMessage message in section.Message)
            {
               profileName.Append(Util.GetLocalizedStringsForProfiles(catalogManager, message.Message, message.Key, String.Empty, message.Arg));
               profileName.Append("\n");
            }
         }

         // Each label must be localized exactly as in the first pass, or Find will not match it.
         // Find selects the first match, so the bold font covers only that heading text.
         mSummaryText.Text = profileName.ToString();
         foreach (Vmomi.Profile.Profile.Description.Section section in desc.Section_)
         {
            //A profile can have multiple sections. Each section is represented in the summary with a label.
            mSummaryText.SelectionStart = mSummaryText.Find(Util.GetLocalizedStringsForProfiles(catalogManager, section.Description.Label, section.Description.MessageCatalogKeyPrefix, ".label", section.Description.MessageArg));         
            mSummaryText.SelectionFont = new Font(mSummaryText.Font, FontStyle.Bold);
         }
      }
   }
}
