using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vim = Vmomi.VirtualMachine;
using Vmomi;
using Vmomi.Vm.Device;

using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The base class for things that assist in editing and viewing
   /// hardware devices that have been attached to vms.
   /// </summary>
   public class HardwarePage : System.Windows.Forms.UserControl
	{
      /// <summary>
      /// CheckDeviceStatus sets one of these. CheckPrivileges may then only turn OK into
      /// Underprivileged, and Activate accepts only OK or Underprivileged.
      /// </summary>
      public enum DeviceStatus
      {
         OK = 0,             // Hardware is supported and should be displayed normally.
         Underprivileged,    // Hardware is supported, but all controls should be disabled.
         UnsupportedDevice,  // Entire device of this type is unsupported; display Unsupported page.
         UnsupportedBacking, // This device is supported, but it is using an unsupported backing.
         UnsupportedController, // An unsupported driver, controller or adapter
         InvalidOptions,     // Broken EnvBrowser; don't display at all.  Should show Broken page.
         InvalidSetting,     // Device broken in vmx.  May or may not show as hardware page.
      }
      public enum OptionsStatus
      {
         Unscanned = 0,        // ScanOptions() was never called.
         Scanned,              // ScanOptions() has been run.
         Invalid,              // EnvironmentBrowser didn't have info we need.
      }

      private System.ComponentModel.Container components = null;

      protected ConfigEditor	 mCE = null;              // Callback for help, and underlying data.
      protected VirtualDevice mDevice = null;          // The device that this page is for.
      protected object        mToken = null;           // The token returned by the associated InvokeDialog<T> call.
      protected string        mHelpID = string.Empty;
      /// <summary>
      /// Starts as InvalidOptions so a page reads as broken until CheckDeviceStatus runs.
      /// </summary>
      protected DeviceStatus     mStatus = DeviceStatus.InvalidOptions;
      protected OptionsStatus  mOptionsStatus;   
      protected bool          mIsActivated;

      #region Definition of API

      /// <summary>
      /// Static, so it cannot be overridden. Descendants hide it with "new" and must be called
      /// through their own type; this base version asserts and answers false.
      /// </summary>
      public static bool HandlesDevice(VirtualDevice dev)
      {
         VpxDebug.Assert(false, "A HardwarePage descendent did not override HandlesDevice!");
         return false;
      }


      // Returns the status of the backing.  ScanOptions() should already have
      // been called.
      public DeviceStatus Status
      {
         get { return this.mStatus; }
      }

      // If this is unscanned, mStatus can be misleadingly set to InvalidOptions.
      // let callers query this first to see what the status of the options scan is.
      public OptionsStatus OptionsScanResults
      {
         get {
            // Reading this property has a side effect: an Invalid scan also forces mStatus to
            // InvalidOptions.
            if (this.mOptionsStatus == OptionsStatus.Invalid)
               this.mStatus = DeviceStatus.InvalidOptions;
            return this.mOptionsStatus;
         }
      }
      #endregion

      #region Methods
      public HardwarePage() 
      { 
         InitializeComponent();

         mIsActivated = false;
         mDevice = null;
      }
		public HardwarePage(ConfigEditor ce, VirtualDevice device) : this()
		{
			this.mCE = ce;
         this.mDevice = device;			
		}

		public virtual bool ShowNormally
		{
			get { return true; }
		}

      public virtual HardwareRemoveType RemoveType
      {
         get { return HardwareRemoveType.Remove; }
      }

      public virtual bool HotEditable
      {
         get { return false; }
      }

      /// <summary>
      /// The base falls back to the device's type name and requires a non-null mDevice.
      /// </summary>
      public virtual string NewDeviceName()
      {
         // This should be overridden for all non-Cloner pages.
         VpxDebug.Assert(false, "HardwarePage did not override NewDeviceName() for device of type " + mDevice.GetType().Name);
         return mDevice.GetType().Name;
      }

      /// <summary>
      /// This lists key summary data for a device in this hardware
      /// page.  The default implementation is fine for most devices
      /// that have Summary overrides in their Backing.  Other devices
      /// should override and make up their own summary data.
      /// For a hardware page that doesn't have a device, this
      /// should be overridden to return an empty string.
      /// </summary>
      public virtual string SummarizeDevice()
      {
         string ret = string.Empty;

         if (mDevice != null)
         {
            if (mDevice.Backing != null)
            {
               ret = ConfigHelpers.SummarizeDeviceBacking(mDevice.Backing);
            }
            else
               VpxDebug.Assert(false, "Backingless pages must override SummarizeDevice");

            // Most devices don't use backing summary, instead they have this.
            // Connectable devices strip it off prior to using it as a prefix
            // onto the connection status string.
            if (ret == string.Empty && mDevice.DeviceInfo != null)
            {
               ret = mDevice.DeviceInfo.Summary;
            }

         } else
         {
            VpxDebug.Assert(false, "Non-device pages must override SummarizeDevice()!");
         }

         return ret;
      }
		public virtual void ScanOptions()
		{
         // The base scan always succeeds. Activate asserts that this state is Scanned.
         this.mOptionsStatus = OptionsStatus.Scanned;
		}

      public virtual void CheckDeviceStatus()
      {
         // Order matters: an invalid options scan outranks a missing backing, and a page with no
         // device ends up OK.
         if (this.mOptionsStatus == OptionsStatus.Invalid)
         {
            this.mStatus = DeviceStatus.InvalidOptions;
            return;
         }

         if (mDevice != null && mDevice.Backing == null)
         {
            Log.Trace("Device '"+mDevice.DeviceInfo.Label+"' ("+mDevice.GetType().Name+") has no Backing.");
            this.mStatus = DeviceStatus.InvalidSetting;
            return;
         }

         this.mStatus = DeviceStatus.OK;
         return;
      }

      /// <summary>
      /// Must run after CheckDeviceStatus. Requires mCE, which the parameterless constructor leaves
      /// null.
      /// </summary>
      public virtual void CheckPrivileges()
      {
         // Don't override higher priority errors.
         if (this.mStatus != DeviceStatus.OK)
            return;

         // Without the EditDevice privilege the page still shows, but with its controls disabled.
         if (!this.mCE.Privileges.EditDevice) {
            this.mStatus = DeviceStatus.Underprivileged;
            return;
         }
         return;
      }

      // After this function is called with a false return, or returns
      // normally it will not be called again.  A page that succeeds
      // here should do cleanup since it won't be getting a deactivate call.
      // A page that fails here should clean up or not clean up, because
      // we don't know how much the page actually did before returning false.
      public virtual bool CheckRemove()
      {
         VpxDebug.Assert(false, "Hardware Page asked for runtime remove check but didn't override CheckRemove()");

         return true;
      }

      public virtual void BeforeAdd()
      {
         // default action is no action
      }

      public virtual void Activate(object token)
      {
         mToken = token;
         VpxDebug.Assert(mOptionsStatus == OptionsStatus.Scanned, "Activate() called with a bad OptionsStatus");
         VpxDebug.Assert(mStatus == DeviceStatus.OK || mStatus == DeviceStatus.Underprivileged, "Activate() called with a bad DeviceStatus");

         // Controls are disabled before the page is marked activated.
         this.MaybeDisableControls();
         this.mIsActivated = true;
      }


      // This is called for all Pages.
      //
      // Plays most of the role of EnablePageControls in vpx2.1, and most
      // of what InitPage() sets in mDevice because device->backing translation 
      // is more work than device->device.
      protected virtual void MaybeDisableControls()
      {
         // Controls are disabled when the status is not OK. Hot-editable pages are also disabled
         // while the VM is suspended. Other pages are disabled whenever the VM is not powered off,
         // unless the token's op is Added or Replacement.
         bool disable = false;

         // Privileges and options are more sure than anything about
         // the current state of editing this page.
         if (mStatus != DeviceStatus.OK)
            disable = true;

         // Determine if we're in a state compatible with edits
         // Hot-editing, for instance, is possible, adding devices is possible...
         // most other things aren't possible due to current vm state.
         // It's important that this list have no opcode in it that the host considers != NOP.
         // (Added/Replacement Devices are canaries[fn]; they should never be missing!)
         //
         // fn - http://en.wikipedia.org/wiki/Coal_mining#Canaries
         if (HotEditable)
         {
            // The else branch below casts mToken to DeviceTagObject whenever the VM is not powered
            // off, so Activate must have received such a token there.
            if (mCE.VMPowerState == Vim.PowerState.suspended)
               disable = true;
         }
         else if (mCE.VMPowerState != Vim.PowerState.poweredOff
            && ((DeviceTagObject)mToken).op != DeviceOp.Added
            && ((DeviceTagObject)mToken).op != DeviceOp.Replacement)
            disable = true;

         if (disable) {
            // Only direct child controls are disabled, and nothing here re-enables them.
            foreach (Control c in this.Controls) {
               c.Enabled = false;
            }
         }
      }


      public virtual bool Deactivate()
      {
         return true;
      }
      #endregion

      #region Boilerplate stuff that generates the graphical layout.
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}	

      // Define what help we show for this page
      public virtual String GetHelpID()
      {
         // Falls back to the editor's help ID when the page sets none, which needs mCE.
         return string.IsNullOrEmpty(mHelpID) ? mCE.GetHelpID() : mHelpID;
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(HardwarePage));
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = (bool)(resources.GetObject("$this.AutoScroll"));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Enabled = (bool)(resources.GetObject("$this.Enabled"));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "HardwarePage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      }
      #endregion
      #endregion
	}
   

   // Displayed when device is obviously entirely unsupported in this release.
   public class HPUnsupported : HardwarePage
   {
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.Label mLblExplanation;
      private System.Windows.Forms.Label mLblUnsupportedInfo1;
      private System.Windows.Forms.Label mLblUnsupportedInfo2;
      private System.Windows.Forms.Label mLblBrokenInfo;
      private string mSummary;


      /// <summary>
      /// Always false, so device matching never picks this page. It is built directly with the
      /// failing status instead.
      /// </summary>
      public static new bool HandlesDevice(VirtualDevice dev)
      {
         // We don't select this UI any more until the selection
         // is reworked to understand that sometimes it should
         // only match specific environment, i.e. broken != unsupported.
         return false;
      }

      public HPUnsupported() 
      { 
         InitializeComponent();
         this.mHelpID = string.Empty;
      }

      /// <summary>
      /// True so that MaybeDisableControls never casts the token and disables controls only while
      /// the VM is suspended.
      /// </summary>
      public override bool HotEditable { get { return true; } }

      // Don't do any work, this page isn't in the UI.
      public override void ScanOptions()
      {
         VpxDebug.Assert(false, "HPUnsupported.ScanOptions should never be called");
      }
      // Don't do any work, this page isn't in the UI.
      public override void CheckDeviceStatus()
      {
         VpxDebug.Assert(false, "HPUnsupported.CheckDeviceStatus should never be called");
      }
      // Don't do any work, this page isn't in the UI.
      public override void CheckPrivileges()
      {
         VpxDebug.Assert(false, "HPUnsupported.CheckPrivileges should never be called");
      }

      public HPUnsupported(ConfigEditor ce, VirtualDevice device, DeviceStatus dstatus)
         : base(ce, device)
		{
			// This is required to support the WindowsDesigner
			InitializeComponent();
         // Set directly because this page's ScanOptions, CheckDeviceStatus and CheckPrivileges
         // only assert. These values satisfy Activate's asserts.
         this.mOptionsStatus = OptionsStatus.Scanned;
         this.mStatus = DeviceStatus.OK;

         // The broken label takes the second unsupported label's place. The branches below show
         // either it or the two unsupported labels, never both.
         mLblBrokenInfo.Location = mLblUnsupportedInfo2.Location;

         // Each status picks the summary returned by SummarizeDevice and the explanation text.
         if (dstatus == DeviceStatus.InvalidOptions) 
         {
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BrokenSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BrokenOptions");
            this.mLblBrokenInfo.Visible = true;
            this.mLblUnsupportedInfo1.Visible = false;
            this.mLblUnsupportedInfo2.Visible = false;
         }
         else if (dstatus == DeviceStatus.InvalidSetting)
         {
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BrokenSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BrokenData");
            this.mLblBrokenInfo.Visible = true;
            this.mLblUnsupportedInfo1.Visible = false;
            this.mLblUnsupportedInfo2.Visible = false;
         }
         else if (dstatus == DeviceStatus.UnsupportedDevice)
         {
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.UnsupportedSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.DeviceBadExplanation");
            this.mLblBrokenInfo.Visible = false;
            this.mLblUnsupportedInfo1.Visible = true;
            this.mLblUnsupportedInfo2.Visible = true;
         }
         else if (dstatus == DeviceStatus.UnsupportedBacking)
         {
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.UnsupportedSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BackingBadExplanation");
            this.mLblBrokenInfo.Visible = false;
            this.mLblUnsupportedInfo1.Visible = true;
            this.mLblUnsupportedInfo2.Visible = true;
         }
         else if (dstatus == DeviceStatus.UnsupportedController)
         {
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.UnsupportedSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.ControllerBadExplanation");
            this.mLblBrokenInfo.Visible = false;
            this.mLblUnsupportedInfo1.Visible = true;
            this.mLblUnsupportedInfo2.Visible = true;
         }
         else
         {
            // Unknown statuses fall back to the broken explanation paired with the unsupported
            // summary.
            VpxDebug.Assert(false, "HPUnsupported: Unrecognized status value");
            this.mSummary = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.UnsupportedSummary");
            this.mLblExplanation.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPUnsupported.BrokenData");
            this.mLblBrokenInfo.Visible = true;
            this.mLblUnsupportedInfo1.Visible = false;
            this.mLblUnsupportedInfo2.Visible = false;
         }
      }

      public override HardwareRemoveType RemoveType
      {
         get { return HardwareRemoveType.Remove; }
      }
      public override string SummarizeDevice()
      {
         return mSummary;
      }
      public override void Activate(object token)
      {
         base.Activate (token);
      }


      #region Component Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(HPUnsupported));
         this.mLblExplanation = new System.Windows.Forms.Label();
         this.mLblUnsupportedInfo1 = new System.Windows.Forms.Label();
         this.mLblUnsupportedInfo2 = new System.Windows.Forms.Label();
         this.mLblBrokenInfo = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mLblExplanation
         // 
         resources.ApplyResources(this.mLblExplanation, "mLblExplanation");
         this.mLblExplanation.Name = "mLblExplanation";
         // 
         // mLblUnsupportedInfo1
         // 
         resources.ApplyResources(this.mLblUnsupportedInfo1, "mLblUnsupportedInfo1");
         this.mLblUnsupportedInfo1.Name = "mLblUnsupportedInfo1";
         // 
         // mLblUnsupportedInfo2
         // 
         resources.ApplyResources(this.mLblUnsupportedInfo2, "mLblUnsupportedInfo2");
         this.mLblUnsupportedInfo2.Name = "mLblUnsupportedInfo2";
         // 
         // mLblBrokenInfo
         // 
         resources.ApplyResources(this.mLblBrokenInfo, "mLblBrokenInfo");
         this.mLblBrokenInfo.Name = "mLblBrokenInfo";
         // 
         // HPUnsupported
         // 
         this.Controls.Add(this.mLblBrokenInfo);
         this.Controls.Add(this.mLblUnsupportedInfo2);
         this.Controls.Add(this.mLblUnsupportedInfo1);
         this.Controls.Add(this.mLblExplanation);
         resources.ApplyResources(this, "$this");
         this.Name = "HPUnsupported";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
