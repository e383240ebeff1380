/*
 * A host configuration page with two tabs, one for the datastore view and one for the device view,
 * created in the constructor. A bold localized caption is placed where the page's buttons would
 * start, and the button start is then moved past it. HostConfigManager and IsHostConnected are
 * passed on to both child views, so callers set them only on this page. OnFirstVimContext runs
 * Init with the page's current parent. Init acts only once, guarded by Initialized.
 */
using System.Drawing;
using System.Windows.Forms;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;


using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.HostConfig.StorageDevices;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// StorageView class contains the top level view the storage disks
   /// for datastore and volumn on a host.
   /// 
   /// On this view, there are two tab pages. One is for the datastores
   /// view, the other is for the device view.
   /// </summary>

   public class StorageView : HostConfigPage
   {
      public DatastoresAndVolumes.DatastoresAndVolumes DatastoresView
      {
         get { return mDatastoresView; }
      }
      public StorageDevices.StorageDevices DevicesView
      {
         get { return mDevicesView; }
      }

      public override Vmomi.Host.ConfigManager HostConfigManager
      {
         get
         {
            return base.HostConfigManager;
         }
         set
         {
            // The base value is stored first, then the same manager is handed to each child view
            // that exists.
            base.HostConfigManager = value;
            if (mDatastoresView != null)
            {
                mDatastoresView.HostConfigManager = value;
            }
            if (mDevicesView != null)
            {
                mDevicesView.HostConfigManager = value;
            }
         }
      }
      public StorageView() : base()
      {
         CanShowButtonsTextOptions = false;
         mDatastoresView = new DatastoresAndVolumes.DatastoresAndVolumes();
         mDevicesView = new StorageDevices.StorageDevices();

         SuspendLayout();

         LabelEx label =
            Helper.AddLabel(this, ButtonsStartPosition.X, ButtonsStartPosition.Y,
               Resource.GetString("HostConfig.StorageView.View"), FontStyle.Bold, true);
         // Buttons start 10 pixels to the right of the caption's measured width, on the same row.
         ButtonsStartPosition = new Point(label.Location.X + label.Size.Width + 10, ButtonsStartPosition.Y);

         AddTab(Resource.GetString("HostConfig.StorageView.DatastoreView"),
            mDatastoresView, EvteTo.CustomControls.ViewID.StorageViewDatastores);
         AddTab(Resource.GetString("HostConfig.StorageView.DeviceView"),
            mDevicesView, EvteTo.CustomControls.ViewID.StorageViewDevices);

         ResumeLayout(false);
      }
      public override void OnFirstVimContext()
      {
         // Passes no main form and style 0; because Init returns early once Initialized is set,
         // repeated contexts do not initialize twice.
         Init(null, Parent, 0);

         base.OnFirstVimContext();
      }
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl dp = new DynamicPropertySpecImpl();
            // The page asks its context only for ManagedEntity properties.
            dp.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return dp;
         }
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
         if (Initialized)
         {
            return;
         }

         base.Init(main, parent, styleEx);

         // Set only on the first Init call, after the base initialization.
         BottomSeparator = true;

      }

      public override void PostInit()
      {
         this.PostInitEx();
      }

      public override bool IsHostConnected
      {
         set
         {
            // Both child views get the new state before the base page handles it.
            mDatastoresView.IsHostConnected = value;
            mDevicesView.IsHostConnected = value;

            base.IsHostConnected = value;
         }
         get
         {
            return base.IsHostConnected;
         }
      }

      VpxClient.HostConfig.DatastoresAndVolumes.DatastoresAndVolumes mDatastoresView;
      VpxClient.HostConfig.StorageDevices.StorageDevices mDevicesView;
   }
}
