/*
 * Host configuration page showing a storage adapter's details as two tabs, a device view and a
 * path view, behind a bold view label. The constructor builds both auto-scrolling views, places
 * the label, shifts the tab start past it and adds the tabs. Setting the connection state pushes
 * the value into the device list and the path view before the base page.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VirtualInfrastructure = global::QuabeVia;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.HostConfig.StorageDevices;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig
{
    public class StorageAdapterDetailsView
        : HostConfigPage
    {
        // Old fashion views
        private StorageDeviceView mDeviceView;
        private StorageAdapterPathView mPathView;

        private LabelEx mViewLabel;

        /// <summary>
        /// Tab captions are read from resources once, in the constructor.
        /// </summary>
        private string mDeviceButtonLabel;
        private string mPathButtonLabel;

        public StorageDeviceView DeviceView
        {
            get { return mDeviceView; }
        }

        public StorageAdapterPathView PathView
        {
            get { return mPathView; }
        }

        /// <summary>
        /// The getter only reads the base value, while the setter also updates the device list and
        /// the path view.
        /// </summary>
        public override bool IsHostConnected
        {
            get
            {
                return base.IsHostConnected;
            }
            set
            {
                mDeviceView.List.IsHostConnected = value;
                mPathView.IsHostConnected = value;
                base.IsHostConnected = value;
            }
        }

        public StorageAdapterDetailsView()
            : base()
        {
            mDeviceButtonLabel = Resource.GetString("HostConfig.StorageAdapterDetailsView.DeviceView");
            mPathButtonLabel = Resource.GetString("HostConfig.StorageAdapterDetailsView.PathView");
            
            CanShowButtonsTextOptions = false;

            mDeviceView = new StorageDeviceView();
            mDeviceView.AutoScroll = true;

            mPathView = new StorageAdapterPathView();
            mPathView.AutoScroll = true;

            // Add the devices and paths tabs.
            //
            SuspendLayout();

            mViewLabel = VpxClient.Common.Util.Helper.AddLabel(
                this,
                ButtonsStartPosition.X,
                ButtonsStartPosition.Y,
                Resource.GetString("HostConfig.StorageAdapterDetailsView.View"),
                FontStyle.Bold,
                true);

            // Tabs start 10 pixels right of the label's right edge.
            ButtonsStartPosition = new Point(
               mViewLabel.Location.X + mViewLabel.Size.Width + 10,
               ButtonsStartPosition.Y);

            AddTab(
                mDeviceButtonLabel,
                mDeviceView,
                ViewID.HCAdaptersDevicesButton);

            AddTab(
                mPathButtonLabel,
                mPathView,
                ViewID.HCAdapterPathButton);

            // Separate tabs views from the view contents.
            //
            BottomSeparator = true;

            ResumeLayout(false);
        }
    }
}
