/*
 * Collects the name of a new VMFS datastore. Next is enabled only while the trimmed name is
 * non-empty. On leaving the page the name is checked through the wizard, which then stores it as
 * both the datastore name and the volume name, and the summary shows the same trimmed text.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// Wizard page for the properties of a new VMFS datastore: its name, which becomes the
    /// datastore's and its volume's name.
    /// </summary>
    public class DiskLunTypicalPropertiesPg : TocWzPage
    {
        private readonly AddDatastoreWizard mParent;
        private readonly TextBox mTextDatastoreName = new TextBox();

        public DiskLunTypicalPropertiesPg(TocWizard parent)
            : base(parent)
        {
            // The cast requires the page to be hosted by an AddDatastoreWizard; any other wizard
            // throws InvalidCastException here.
            mParent = (AddDatastoreWizard)parent;
            mGroupDepth = 1;
            mTitle = Resource.GetString("AddDatastoreWizard.PropertiesPage.Title");
            mSubtitle = Resource.GetString("AddDatastoreWizard.PropertiesPage.SubTitle");
            mTocEntry = Resource.GetString("AddDatastoreWizard.PropertiesPage.TOCentry");
            Label label = new Label();
            label.Text = Resource.GetString("AddDatastoreWizard.PropertiesPage.DatastoreName");
            label.Location = new Point(8, 19);
            label.Size = new Size(140, 16);
            mTextDatastoreName.Location = new Point(152, 16);
            mTextDatastoreName.Width = 260;
            // At most 42 characters can be typed.
            mTextDatastoreName.MaxLength = 42;
            // Re-evaluated on every edit: a name of three spaces trims to length 0 and disables
            // Next.
            mTextDatastoreName.TextChanged += delegate { mWizard.NextEnabled = mTextDatastoreName.Text.Trim().Length > 0; };
            Controls.Add(label);
            Controls.Add(mTextDatastoreName);
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // NextEnabled belongs to the wizard as a whole, so it is set again from this page's
            // text each time the page becomes active.
            mWizard.NextEnabled = mTextDatastoreName.Text.Trim().Length > 0;
            mTextDatastoreName.Focus();
        }

        public override PageValidationResult ValidateData()
        {
            string name = mTextDatastoreName.Text.Trim();
            // A rejected name fails validation and leaves the wizard's name fields unchanged.
            if (!mParent.ValidateDatastoreNameAtHostLevel(name))
            {
                return PageValidationResult.Failure;
            }
            mParent.DatastoreName = name;
            mParent.VolumeName = name;
            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            // Fills the option and value fields that the base method reads to add the summary row.
            mSummaryOption = Resource.GetString("AddDatastoreWizard.PropertiesPage.DatastoreName");
            mSummaryValue = mTextDatastoreName.Text.Trim();
            base.AddSummaryItems(list);
        }
    }
}
