using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// The disk or LUN selector of the add storage wizard: the list of the host's disks (name,
    /// identifier, path, LUN, drive type, capacity, whether expandable, VMFS label, hardware
    /// acceleration), filled by the page that hosts it. A change of the selected disk raises
    /// SelectedDiskChanged.
    /// </summary>
    public class DiskLunSelector : VpxClientCommon.ViewData
    {
        private static readonly string[] sColumns = { "Name", "Identifier", "PathID", "LUN", "DriveType",
            "Capacity", "Expandable", "VMFSLabel", "HardwareAcceleration" };

        private readonly DiskLunList mDeviceList = new DiskLunList();

        public event EventHandler SelectedDiskChanged;

        public DiskLunSelector()
        {
            SuspendLayout();
            foreach (string column in sColumns)
            {
                ColumnHeaderEx header = new ColumnHeaderEx();
                header.Text = Resource.GetString("DatastoresAndVolumes.DiskLunSelector." + column);
                header.Width = 100;
                mDeviceList.Columns.Add(header);
                mDeviceList.ColumnsEx.Add(header);
            }
            mDeviceList.Dock = DockStyle.Fill;
            mDeviceList.FullRowSelect = true;
            mDeviceList.MultiSelect = false;
            mDeviceList.View = View.Details;
            mDeviceList.SelectedIndexChanged += OnSelectedIndexChanged;
            Controls.Add(mDeviceList);
            ResumeLayout(false);
        }

        public DiskLunList DeviceList
        {
            get { return mDeviceList; }
        }

        public bool SupportResignature
        {
            set { mDeviceList.SupportResignature = value; }
        }

        private void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedDiskChanged != null)
            {
                SelectedDiskChanged(this, e);
            }
        }
    }
}
