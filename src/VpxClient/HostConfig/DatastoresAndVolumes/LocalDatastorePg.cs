/*
 * Collects a local datastore's name and the directory that backs it. Next is enabled only while
 * both trimmed fields are non-empty. Validation checks the name through the wizard before storing
 * the name and directory there. One helper lays out both rows, and the summary lists the two
 * values as separate rows.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// Wizard page for a local datastore: its name and the directory on the host that backs it.
    /// </summary>
    public class LocalDatastorePg : TocWzPage
    {
        private readonly AddDatastoreWizard mParent;
        private readonly TextBox mTextDatastoreName = new TextBox();
        private readonly TextBox mTextDirectory = new TextBox();

        public LocalDatastorePg(TocWizard parent)
            : base(parent)
        {
            // The cast requires the page to be hosted by an AddDatastoreWizard; any other wizard
            // throws InvalidCastException here.
            mParent = (AddDatastoreWizard)parent;
            mGroupDepth = 1;
            mTitle = Resource.GetString("AddDatastoreWizard.LocalDatastorePage.Title");
            mSubtitle = Resource.GetString("AddDatastoreWizard.LocalDatastorePage.SubTitle");
            mTocEntry = Resource.GetString("AddDatastoreWizard.LocalDatastorePage.TOCentry");
            // Rows are 32 pixels apart: the name row at 16 and the directory row at 48.
            AddRow("AddDatastoreWizard.LocalDatastorePage.Name", mTextDatastoreName, 16);
            AddRow("AddDatastoreWizard.LocalDatastorePage.Directory", mTextDirectory, 48);
            // Only the name is capped at 42 characters; the directory keeps the TextBox default
            // limit.
            mTextDatastoreName.MaxLength = 42;
            mTextDatastoreName.TextChanged += delegate { ValidateInput(); };
            mTextDirectory.TextChanged += delegate { ValidateInput(); };
        }

        private void AddRow(string labelId, TextBox box, int top)
        {
            Label label = new Label();
            label.Text = Resource.GetString(labelId);
            // The label sits 3 pixels lower than its box so the two texts line up; a box top of 16
            // puts the label at 19.
            label.Location = new Point(8, top + 3);
            label.Size = new Size(140, 16);
            box.Location = new Point(152, top);
            box.Width = 260;
            Controls.Add(label);
            Controls.Add(box);
        }

        private void ValidateInput()
        {
            // Both fields must hold text: a name with an empty directory, or only spaces in either
            // field, disables Next.
            mWizard.NextEnabled = mTextDatastoreName.Text.Trim().Length > 0 && mTextDirectory.Text.Trim().Length > 0;
        }

        public override void OnActivate()
        {
            base.OnActivate();
            // NextEnabled is shared by the wizard's pages, so it is recomputed from this page's
            // fields on activation.
            ValidateInput();
            mTextDatastoreName.Focus();
        }

        public override PageValidationResult ValidateData()
        {
            string name = mTextDatastoreName.Text.Trim();
            // Only the name is checked against the host; the directory is stored trimmed, as
            // typed.
            if (!mParent.ValidateDatastoreNameAtHostLevel(name))
            {
                return PageValidationResult.Failure;
            }
            mParent.DatastoreName = name;
            mParent.DirectoryPath = mTextDirectory.Text.Trim();
            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            // Adds both rows itself rather than setting the single option and value that the base
            // method turns into one row.
            ListViewItem item = new ListViewItem(Resource.GetString("AddDatastoreWizard.LocalDatastorePage.Name"));
            item.SubItems.Add(mTextDatastoreName.Text.Trim());
            list.Items.Add(item);
            item = new ListViewItem(Resource.GetString("AddDatastoreWizard.LocalDatastorePage.Directory"));
            item.SubItems.Add(mTextDirectory.Text.Trim());
            list.Items.Add(item);
        }
    }
}
