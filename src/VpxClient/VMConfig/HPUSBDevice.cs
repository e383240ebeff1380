/*
 * Provides the configuration-editor page for a USB device attached to a VM. The device may have a
 * host backing, a remote-host backing or a remote-client backing. ScanOptions records the USB
 * device option and the backing options it offers. CheckDeviceStatus identifies the device's
 * current backing, caches it in one of three fields and checks that a matching option exists.
 * SummarizeDevice and Activate later branch on those cached fields: a null mRemoteClientBacking
 * sends them down the host path. They therefore show client devices correctly only after
 * CheckDeviceStatus has run.
 */
using System.Windows.Forms;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   public class HPUSBDevice : HardwarePage
   {
      #region Fields

      /// <summary>
      /// Backing option fields are filled by ScanOptions; backing info fields are filled by
      /// CheckDeviceStatus from the device's current backing.
      /// </summary>
      private VirtualUSBOption mOption;
      private VirtualUSBOption.USBBackingOption mHostBackingOption;
      private VirtualUSBOption.RemoteHostBackingOption mRemoteHostBackingOption;
      private VirtualUSBOption.RemoteClientBackingOption mRemoteClientBackingOption;

      private readonly VirtualUSB mUSB;
      private VirtualUSB.USBBackingInfo mHostBacking;
      private VirtualUSB.RemoteHostBackingInfo mRemoteHostBacking;
      private VirtualUSB.RemoteClientBackingInfo mRemoteClientBacking;

      #endregion

      #region Fields

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Label lblDescription;
      private System.Windows.Forms.Label lblPresence;
      private System.Windows.Forms.Label staticUUID;
      private System.Windows.Forms.TextBox txtUUID;
      private System.Windows.Forms.Panel mPanelUSBDetails;
      private System.Windows.Forms.Panel mPanelDescription;
      private System.Windows.Forms.Label lblVMotionSupportWarning;
      private System.Windows.Forms.Panel mPanelHostUSBDevice;
      private System.Windows.Forms.Label lblStatus;

      #endregion

      #region Public Methods

      public HPUSBDevice()
         : base()
      {
         InitializeComponent();
      }

      public HPUSBDevice( ConfigEditor ce, VirtualDevice device )
         : base( ce, device )
      {
         InitializeComponent();
			mHelpID = "IDH_CFG_USB";

         mUSB = (VirtualUSB) device;
      }

      #endregion

      #region HardwarePage Methods

      public override string NewDeviceName()
      {
         return Resource.GetString( "CfgEdit.HPUSBDevice.NewLabel" );
      }

      public override void ScanOptions()
      {
         mOption = null;
         foreach (VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (opt is VirtualUSBOption)
            {
               mOption = opt as VirtualUSBOption;
               break;
            }
         }

         if (mOption == null)
         {
            Log.Trace("HPUSBDevice: no USB Device Option found");
         }
         else
         {
            // There is no break, so if the option lists several backings of the same kind, the
            // last one seen is kept.
            foreach (VirtualDeviceOption.BackingOption backingOption in mOption.BackingOption_)
            {
               if (backingOption is VirtualUSBOption.USBBackingOption)
               {
                  mHostBackingOption = backingOption as VirtualUSBOption.USBBackingOption;
               }
               else if (backingOption is VirtualUSBOption.RemoteHostBackingOption)
               {
                  mRemoteHostBackingOption = backingOption as VirtualUSBOption.RemoteHostBackingOption;
               }
               else if (backingOption is VirtualUSBOption.RemoteClientBackingOption)
               {
                  mRemoteClientBackingOption = backingOption as VirtualUSBOption.RemoteClientBackingOption;
               }
            }

            if (mHostBackingOption == null &&
                mRemoteHostBackingOption == null &&
                mRemoteClientBackingOption == null)
            {
               Log.Trace("HPUSBDevice: USB Device Option doesn't offer at least one of the expected backing options");
            }

         }

         // The base scan runs only after this page's own option fields are set.
         base.ScanOptions();
      }

      public override void CheckDeviceStatus()
      {
         // Only checking for xUSB option here, since the parent method checks for
         // Options are Invalid. By design, we want to show the unsupported USB message
         // here first.
         if ( mOption == null )
         {
            mStatus = DeviceStatus.UnsupportedDevice;
            return;
         }

         // Only one of the three backing fields is assigned per call. The chosen one is what
         // SummarizeDevice and Activate test later.
         if (mDevice.Backing is VirtualUSB.USBBackingInfo)
         {
            mHostBacking = (VirtualUSB.USBBackingInfo) mDevice.Backing;
            if (mHostBackingOption == null)
            {
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         }
         else if (mDevice.Backing is VirtualUSB.RemoteHostBackingInfo)
         {
            mRemoteHostBacking = (VirtualUSB.RemoteHostBackingInfo) mDevice.Backing;
            if (mRemoteHostBackingOption == null)
            {
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         }
         else if (mDevice.Backing is VirtualUSB.RemoteClientBackingInfo)
         {
            mRemoteClientBacking = mDevice.Backing as VirtualUSB.RemoteClientBackingInfo;
            if (mRemoteClientBackingOption == null)
            {
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         }
         else
         {
            Log.Trace("HPUSBDevice: Unrecognized backing");
            mStatus = DeviceStatus.InvalidSetting;
            return;
         }

         // Reached only when the backing is recognized and its option exists; the base class then
         // settles the final status.
         base.CheckDeviceStatus();
      }

      public override string SummarizeDevice()
      {
         // A null client backing covers both host and remote-host backings.
         if (mRemoteClientBacking == null)
         {
            return SummarizeHostDevice();
         }
         return SummarizeClientDevice();
      }

      private string SummarizeHostDevice()
      {
         string descriptionSummary = Resource.GetString("CfgEdit.HPUSBDevice.DeviceSummary.HostDevice");

         string actualSummary;
         // Live device info is used only while the device is connected. Otherwise the backing's
         // DeviceName is looked up in the target's USB list. A name that is not found yields an
         // empty string, and the not-present text is returned.
         if (mUSB.Connected && mUSB.DeviceInfo != null)
         {
            actualSummary = mUSB.DeviceInfo.Summary;
         }
         else
         {
            // Remote-host backings also take this path, so the cast expects every non-client
            // backing to be a DeviceBackingInfo.
            VirtualDevice.DeviceBackingInfo backingInfo = (VirtualDevice.DeviceBackingInfo) mDevice.Backing;
            actualSummary = LookupDevice(backingInfo.DeviceName, mCE.Target.Usb);
         }

         if (!string.IsNullOrEmpty(actualSummary))
         {
            // SummaryFormat takes the description as {0} and the device's own summary as {1}.
            return string.Format(SummaryFormat, descriptionSummary, actualSummary);
         }
         return Resource.GetString("CfgEdit.HPUSBDevice.NotPresentSummary");
      }

      private string SummarizeClientDevice()
      {
         string descriptionSummary = Resource.GetString("CfgEdit.HPUSBDevice.DeviceSummary.ClientDevice");

         string actualSummary = mUSB.Connected && mUSB.DeviceInfo != null ? mUSB.DeviceInfo.Summary : null;

         if (!string.IsNullOrEmpty(actualSummary))
         {
            return string.Format(SummaryFormat, descriptionSummary, actualSummary);
         }
         // Client devices are not enumerated, so without live info the plain description is still
         // returned instead of a not-present message.
         return descriptionSummary;
      }

      /// <summary>
      /// Linear search comparing each entry's Name with the given string. The first match's
      /// Description is returned, and no match gives an empty string.
      /// </summary>
      private string LookupDevice( string uuid, UsbInfoArray infos )
      {
         foreach (UsbInfo info in infos)
         {
            if (info.Name == uuid)
            {
               return info.Description;
            }
         }
         return string.Empty;
      }

      public override void Activate( object token )
      {
         base.Activate( token );

         if (mRemoteClientBacking != null)
         {
            DoActivateForClientUSB();
         }
         else
         {
            DoActivateForHostUSB();
         }
        
      }

      private void DoActivateForHostUSB()
      {
         // vMotion is reported as supported only for a remote-host backing; a plain host backing
         // yields the not-supported text.
         bool vmotionSupportPresent = (mRemoteHostBacking != null);
         SetVMotionInfo(vmotionSupportPresent);

         // A missing or empty remote host name falls back to the localized local-host text.
         string hostName = vmotionSupportPresent ? mRemoteHostBacking.Hostname : string.Empty;
         if (string.IsNullOrEmpty(hostName))
         {
            hostName = Resource.GetString("CfgEdit.HPUSBDevice.Localhost");
         }
         VirtualDevice.DeviceBackingInfo currentHostBacking = (VirtualDevice.DeviceBackingInfo) mDevice.Backing;
         SetUUID(hostName, currentHostBacking.DeviceName);

         SetStatus();

         // Uses the same source choice as SummarizeHostDevice: live summary when connected,
         // otherwise the target USB lookup.
         string description = mUSB.Connected && mUSB.DeviceInfo != null ? mUSB.DeviceInfo.Summary : LookupDevice(currentHostBacking.DeviceName, mCE.Target.Usb);
         SetDescription( description);

         // The presence warning appears only when neither source produced a description.
         if (string.IsNullOrEmpty(description)) {
            lblPresence.Visible = true;
            lblPresence.Text = Resource.GetString("CfgEdit.HPUSBDevice.NotPresent");
         } else {
            lblPresence.Visible = false;
         }

      }

      private void DoActivateForClientUSB()
      {
         // Always present since no enumeration is done for remote client USB.
         lblPresence.Visible = false;
         // Unlike the host path, live info is used whenever present, without requiring the device
         // to be connected.
         string description = mUSB.DeviceInfo != null ? mUSB.DeviceInfo.Summary : string.Empty;
         SetDescription(description);

         SetUUID(mRemoteClientBacking.Hostname, mRemoteClientBacking.DeviceName);

         SetStatus();

         SetVMotionInfo( true );
      }


      private void SetDescription(string description)
      {
         // An empty description hides the panel but leaves the label's previous text in place.
         if (string.IsNullOrEmpty( description ))
         {
            mPanelDescription.Visible = false;
            return;
         }

         lblDescription.Text = description;
         mPanelDescription.Visible = true;         
      }

      private void SetUUID(string hostName, string usbPath)
      {
         // For example, host name "h1" and device name "d1" give "host: h1 d1".
         string uuid = string.Format( "host: {0} {1}", hostName, usbPath );
         txtUUID.Text = uuid;         
      }

      private void SetStatus()
      {
         string status = Resource.GetString( "CfgEdit.HPUSBDevice.DeviceStatus" );
         // The status resource is a format string whose {0} receives the connected or disconnected
         // text.
         string connectedStatus = mUSB.Connected ? Resource.GetString( "CfgEdit.HPUSBDevice.DeviceStatusConnected" ) : Resource.GetString( "CfgEdit.HPUSBDevice.DeviceStatusDisconnected" );
         lblStatus.Text = string.Format( status, connectedStatus );         
      }

      private void SetVMotionInfo( bool isSupported )
      {
         lblVMotionSupportWarning.Text = isSupported ? Resource.GetString("CfgEdit.HPUSBDevice.VMotionSupported") : Resource.GetString("CfgEdit.HPUSBDevice.VMotionNotSupported");
      }

      #endregion

      #region IDisposable Methods

      protected override void Dispose( bool disposing )
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #endregion    

      #region Static Methods

      public static bool HandlesDevice( VirtualDevice dev )
      {
         return dev is VirtualUSB;
      }

      /// <summary>
      /// Always true, so this page can be edited while the VM is running.
      /// </summary>
      public override bool HotEditable
      {
         get { return true; }
      }

      /// <summary>
      /// Re-read from resources on every access rather than cached.
      /// </summary>
      private static string SummaryFormat
      {
         get { return Resource.GetString( "CfgEdit.HPUSBDevice.DeviceSummary.Format" ); }
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Builds nested panels: the outer host-device panel holds the status and vMotion labels, the
      /// presence label, the read-only identifier box panel and the description panel.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPUSBDevice));
          this.lblDescription = new System.Windows.Forms.Label();
          this.lblPresence = new System.Windows.Forms.Label();
          this.staticUUID = new System.Windows.Forms.Label();
          this.txtUUID = new System.Windows.Forms.TextBox();
          this.lblVMotionSupportWarning = new System.Windows.Forms.Label();
          this.mPanelUSBDetails = new System.Windows.Forms.Panel();
          this.mPanelDescription = new System.Windows.Forms.Panel();
          this.mPanelHostUSBDevice = new System.Windows.Forms.Panel();
          this.lblStatus = new System.Windows.Forms.Label();
          this.mPanelUSBDetails.SuspendLayout();
          this.mPanelDescription.SuspendLayout();
          this.mPanelHostUSBDevice.SuspendLayout();
          this.SuspendLayout();
          // 
          // lblDescription
          // 
          resources.ApplyResources(this.lblDescription, "lblDescription");
          this.lblDescription.Name = "lblDescription";
          // 
          // lblPresence
          // 
          resources.ApplyResources(this.lblPresence, "lblPresence");
          this.lblPresence.Name = "lblPresence";
          // 
          // staticUUID
          // 
          resources.ApplyResources(this.staticUUID, "staticUUID");
          this.staticUUID.Name = "staticUUID";
          // 
          // txtUUID
          // 
          resources.ApplyResources(this.txtUUID, "txtUUID");
          this.txtUUID.Name = "txtUUID";
          this.txtUUID.ReadOnly = true;
          // 
          // lblVMotionSupportWarning
          // 
          resources.ApplyResources(this.lblVMotionSupportWarning, "lblVMotionSupportWarning");
          this.lblVMotionSupportWarning.Name = "lblVMotionSupportWarning";
          // 
          // mPanelUSBDetails
          // 
          this.mPanelUSBDetails.Controls.Add(this.staticUUID);
          this.mPanelUSBDetails.Controls.Add(this.txtUUID);
          resources.ApplyResources(this.mPanelUSBDetails, "mPanelUSBDetails");
          this.mPanelUSBDetails.Name = "mPanelUSBDetails";
          // 
          // mPanelDescription
          // 
          this.mPanelDescription.Controls.Add(this.lblDescription);
          resources.ApplyResources(this.mPanelDescription, "mPanelDescription");
          this.mPanelDescription.Name = "mPanelDescription";
          // 
          // mPanelHostUSBDevice
          // 
          this.mPanelHostUSBDevice.Controls.Add(this.lblVMotionSupportWarning);
          this.mPanelHostUSBDevice.Controls.Add(this.lblPresence);
          this.mPanelHostUSBDevice.Controls.Add(this.lblStatus);
          this.mPanelHostUSBDevice.Controls.Add(this.mPanelUSBDetails);
          this.mPanelHostUSBDevice.Controls.Add(this.mPanelDescription);
          resources.ApplyResources(this.mPanelHostUSBDevice, "mPanelHostUSBDevice");
          this.mPanelHostUSBDevice.Name = "mPanelHostUSBDevice";
          // 
          // lblStatus
          // 
          resources.ApplyResources(this.lblStatus, "lblStatus");
          this.lblStatus.Name = "lblStatus";
          // 
          // HPUSBDevice
          // 
          this.Controls.Add(this.mPanelHostUSBDevice);
          resources.ApplyResources(this, "$this");
          this.Name = "HPUSBDevice";
          this.mPanelUSBDetails.ResumeLayout(false);
          this.mPanelUSBDetails.PerformLayout();
          this.mPanelDescription.ResumeLayout(false);
          this.mPanelHostUSBDevice.ResumeLayout(false);
          this.ResumeLayout(false);

      }

      #endregion
   }
}
