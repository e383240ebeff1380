using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// The summary page of a disk or LUN path of the add storage wizard: the pages' choices,
    /// then the disk's layout as it will be (the disk, the capacity and, for VMFS, the file
    /// system's maximum file size and block size).
    /// </summary>
    public class DiskLunSummary : TocSummaryPage
    {
        private readonly AddDatastoreWizard mParent;

        public DiskLunSummary(TocWizard parent)
            : base(parent)
        {
            mParent = (AddDatastoreWizard)parent;
            mGroupDepth = 0;
            mTitle = Resource.GetString("AddDatastoreWizard.DiskLunSummary.Title");
            mSubtitle = Resource.GetString("AddDatastoreWizard.DiskLunSummary.SubTitle");
            mTocEntry = Resource.GetString("AddDatastoreWizard.DiskLunSummary.TOCentry");
        }

        public override void OnActivate()
        {
            base.OnActivate();
            if (mParent.Type == AddDatastoreWizard.DatastoreType.Diagnostic)
            {
                return;
            }
            Add("AddDatastoreWizard.DiskLunSummary.Disk", mParent.ScsiDevice.Device);
            Add("AddDatastoreWizard.DiskLunSummary.Capacity", mParent.ScsiDevice.Capacity);
            Add("AddDatastoreWizard.DiskLunSummary.MaxFileSize", mParent.MaxFileSize);
            Add("AddDatastoreWizard.DiskLunSummary.BlockSize", mParent.BlockSize);
        }

        private void Add(string optionId, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            ListViewItem item = new ListViewItem(Resource.GetString(optionId));
            item.SubItems.Add(value);
            mSummaryList.Items.Add(item);
        }
    }
}
