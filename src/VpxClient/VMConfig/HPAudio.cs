/*
 * Edits a virtual machine's sound card on a configuration editor page. ScanOptions gathers the
 * target's Ensoniq 1371, SoundBlaster 16 and HD audio option descriptors. CheckDeviceStatus
 * matches the device's type to one of them, takes that option's backing option and the device's
 * backing, and stops at the first failure with a status. Activate fills the adapter list and radio
 * buttons from that backing, and Deactivate writes the user's choice back to it. Activate depends
 * on mBacking and mBackingOption having been set by a successful CheckDeviceStatus, and
 * mIsActivated keeps the control event handlers from marking the page dirty while Activate fills
 * the controls.
 */
namespace VpxClient.VMConfig {
   using System;
   using System.Diagnostics;
   using System.Windows.Forms;
   using Vmodl = Vmomi;
   using Vm = Vmomi.Vm;
    using Vmdl = Vmomi;
    using VimUtils = QuabeVia.Utils;
   using VpxDebug = VpxClient.VpxDebug;
   using DlgUtils = VpxClientCommon.Util.Dialogs;

   public class HPAudio : HPRemovableDevice {
      #region Designer generated code

      private System.Windows.Forms.ComboBox mCmbAdapter;
      private System.Windows.Forms.RadioButton mRadSpecify;
      private System.Windows.Forms.RadioButton mRadDefault;
      private System.Windows.Forms.GroupBox mGrpSound;
      private System.Windows.Forms.Label mLblType;
      private System.Windows.Forms.Label staticType;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         // Owned components are released only on an explicit Dispose, not from a finalizer.
         if ( disposing ) {
            if ( components != null ) 
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPAudio));
          this.mGrpSound = new System.Windows.Forms.GroupBox();
          this.mLblType = new System.Windows.Forms.Label();
          this.staticType = new System.Windows.Forms.Label();
          this.mCmbAdapter = new System.Windows.Forms.ComboBox();
          this.mRadSpecify = new System.Windows.Forms.RadioButton();
          this.mRadDefault = new System.Windows.Forms.RadioButton();
          this.mGrpConnectable.SuspendLayout();
          this.mGrpSound.SuspendLayout();
          this.SuspendLayout();
          // 
          // mGrpConnectable
          // 
          resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
          // 
          // mChkStartConnected
          // 
          resources.ApplyResources(this.mChkStartConnected, "mChkStartConnected");
          // 
          // mChkConnected
          // 
          resources.ApplyResources(this.mChkConnected, "mChkConnected");
          // 
          // mGrpSound
          // 
          this.mGrpSound.Controls.Add(this.mLblType);
          this.mGrpSound.Controls.Add(this.staticType);
          this.mGrpSound.Controls.Add(this.mCmbAdapter);
          this.mGrpSound.Controls.Add(this.mRadSpecify);
          this.mGrpSound.Controls.Add(this.mRadDefault);
          resources.ApplyResources(this.mGrpSound, "mGrpSound");
          this.mGrpSound.Name = "mGrpSound";
          this.mGrpSound.TabStop = false;
          // 
          // mLblType
          // 
          resources.ApplyResources(this.mLblType, "mLblType");
          this.mLblType.Name = "mLblType";
          // 
          // staticType
          // 
          resources.ApplyResources(this.staticType, "staticType");
          this.staticType.Name = "staticType";
          // 
          // mCmbAdapter
          // 
          this.mCmbAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          resources.ApplyResources(this.mCmbAdapter, "mCmbAdapter");
          this.mCmbAdapter.Name = "mCmbAdapter";
          this.mCmbAdapter.SelectedIndexChanged += new System.EventHandler(this.mCmbAdapter_SelectedIndexChanged);
          // 
          // mRadSpecify
          // 
          resources.ApplyResources(this.mRadSpecify, "mRadSpecify");
          this.mRadSpecify.Name = "mRadSpecify";
          this.mRadSpecify.CheckedChanged += new System.EventHandler(this.mSpecAdap_CheckedChanged);
          // 
          // mRadDefault
          // 
          this.mRadDefault.Checked = true;
          resources.ApplyResources(this.mRadDefault, "mRadDefault");
          this.mRadDefault.Name = "mRadDefault";
          this.mRadDefault.TabStop = true;
          // 
          // HPAudio
          // 
          this.Controls.Add(this.mGrpSound);
          this.Name = "HPAudio";
          this.Controls.SetChildIndex(this.mGrpConnectable, 0);
          this.Controls.SetChildIndex(this.mGrpSound, 0);
          this.mGrpConnectable.ResumeLayout(false);
          this.mGrpSound.ResumeLayout(false);
          this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Leaves mSoundCard null and no backing set, so this instance has no device to show.
      /// </summary>
      public HPAudio() {
         InitializeComponent();
      }

      /// <summary>
      /// The cast throws InvalidCastException for any device that HandlesDevice would reject.
      /// </summary>
      public HPAudio( ConfigEditor ce, Vm.Device.VirtualDevice device ) : base( ce, device ) {
         InitializeComponent();
         mSoundCard = ( Vm.Device.VirtualSoundCard)device;
      }

      public static bool HandlesDevice( Vm.Device.VirtualDevice dev ) {
         return dev is Vm.Device.VirtualSoundCard; 
      }

      public override string NewDeviceName(){
         return Common.Localization.Resource.GetString("CfgEdit.HPAudio.NewLabel");
      }

      /// <summary>
      /// All four option fields are cleared first, so a rescan keeps nothing from an earlier scan.
      /// A duplicate option type only trips an assertion, and the later one is still assigned.
      /// Finding no sound option at all is only logged here; CheckDeviceStatus turns it into
      /// UnsupportedDevice.
      /// </summary>
      public override void ScanOptions() {
         mOption = null;
         mEnsoniqOption = null;
         mSBOption = null;
         mHDAudioOption = null;
         foreach( Vm.Device.VirtualDeviceOption vdo in mCE.Options.HardwareOptions.VirtualDeviceOption ) {
            if(vdo is Vm.Device.VirtualEnsoniq1371Option) {
               VpxDebug.Assert( mEnsoniqOption == null, "Hey, two Ensoniq options found" );
               mEnsoniqOption = ( Vm.Device.VirtualEnsoniq1371Option)vdo;
            } else if(vdo is Vm.Device.VirtualSoundBlaster16Option) {
               VpxDebug.Assert( mSBOption == null, "Hey, two SB16 options found" );
               mSBOption = ( Vm.Device.VirtualSoundBlaster16Option)vdo;
            } else if (vdo is Vm.Device.VirtualHdAudioCardOption) {
               VpxDebug.Assert(mHDAudioOption == null, "Hey, two HD audio options found");
               mHDAudioOption = (Vm.Device.VirtualHdAudioCardOption)vdo;
            }
         }
         if( mEnsoniqOption == null && mSBOption == null && mHDAudioOption == null ) {
            VimUtils.Log.Trace( "SoundCardOption is not present" );
         }
         base.ScanOptions();
      }

      public override void CheckDeviceStatus() {
         //base.CheckDeviceStatus is not called, since if this method
         // changes mStatus, the call would be redundant.
         if (mOptionsStatus == HardwarePage.OptionsStatus.Invalid) {
            // Invalid options end the check before any option or backing lookup.
            mStatus = HardwarePage.DeviceStatus.InvalidOptions;
            return;
         }

         // This conversion runs before the checked "as" conversion at the later step; a
         // backing of another type leaves mBacking null here and is reported by that check.
         mBacking = mDevice.Backing as Vm.Device.VirtualSoundCard.DeviceBackingInfo;

         // The device's concrete type decides which scanned option applies; a type with no
         // matching option on the target is UnsupportedDevice.
         if (mDevice is Vm.Device.VirtualSoundBlaster16) {
            if( mSBOption != null ) {
               mOption = mSBOption;
            } else {
               VimUtils.Log.Trace( "HPAudio: VM has SB16 but environment doesn't support it" );
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         } else if(mDevice is Vm.Device.VirtualEnsoniq1371) {
            if( mEnsoniqOption != null ) {
               mOption = mEnsoniqOption;
            } else {
               VimUtils.Log.Trace( "HPAudio: VM has Ensoniq1371 but environment doesn't support it" );
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         } else if(mDevice is Vm.Device.VirtualHdAudioCard) {
            if (mHDAudioOption != null) {
               mOption = mHDAudioOption;
            } else {
               VimUtils.Log.Trace("HPAudio: VM has HD audio but environment doesn't support it");
               mStatus = HardwarePage.DeviceStatus.UnsupportedDevice;
               return;
            }
         } else {
            VimUtils.Log.Trace( "HPAudio: VM has unrecognized sound card" );
            mStatus = HardwarePage.DeviceStatus.InvalidSetting;
            return;
         }

         // Any count other than one, or a single entry of another type, leaves mBackingOption null
         // and ends in InvalidSetting below.
         VpxDebug.Assert( mOption.BackingOption_.Count == 1, "Audio card options should have exactly one BackingOption" );
         mBackingOption = mOption.BackingOption_.Count == 1 ? 
            mOption.BackingOption_[0] as Vm.Device.VirtualSoundCardOption.DeviceBackingOption : null;

         if (mBackingOption == null) {
            VimUtils.Log.Trace("HPAudio: unrecognized sound card backing option type");
            mStatus = HardwarePage.DeviceStatus.InvalidSetting;
            return;
         }

         mBacking = mDevice.Backing as Vm.Device.VirtualSoundCard.DeviceBackingInfo;
         if (mBacking == null) {
            VimUtils.Log.Trace("HPAudio: unrecognized sound card backing type");
            mStatus = HardwarePage.DeviceStatus.UnsupportedBacking;
            return;
         }

         // The base check runs only after every lookup above has succeeded.
         base.CheckDeviceStatus();
         return;
      }

      public override void Activate(object token) {
         base.Activate(token);
         // Cleared while filling the controls, because setting SelectedIndex and Checked below
         // raises the handlers that would otherwise mark the page dirty.
         mIsActivated = false;
         if (mSoundCard is Vm.Device.VirtualSoundBlaster16) {
            mLblType.Text = Common.Localization.Resource.GetString("CfgEdit.HPAudio.SB16");
         } else if (mSoundCard is Vm.Device.VirtualHdAudioCard) {
            mLblType.Text = Common.Localization.Resource.GetString("CfgEdit.HPAudio.HDAudio");
         }
         mCmbAdapter.BeginUpdate();
         mCmbAdapter.Items.Clear();
         bool noMatch = true;
         int i;
         // Only the first matching name is selected. Example: with target adapters "A" and "B" and
         // a backing name of "B", index 1 is selected.
         foreach (Vm.SoundInfo si in mCE.Target.Sound) {
            i = mCmbAdapter.Items.Add(si.Name);
            if (noMatch && mBacking.DeviceName == si.Name) {
               noMatch = false;
               mCmbAdapter.SelectedIndex = i;
            }
         }
         // A stored name that is not on the target is appended after a "-" separator and left
         // unselected. Example: with adapters "A" and "B" and a backing name of "C", the list
         // becomes A, B, -, C.
         if (noMatch && mBacking.DeviceName != string.Empty) {
            mCmbAdapter.Items.Add("-");
            mCmbAdapter.Items.Add(mBacking.DeviceName);
         }
         mCmbAdapter.EndUpdate();

         // Without auto-detect support, the user must name an adapter, so both radios are locked
         // on Specify.
         if( !mBackingOption.AutoDetectAvailable.Supported ) {
            mRadDefault.Enabled = false;
            mRadSpecify.Enabled = false;
            mRadSpecify.Checked = true;
         } else {
            // With no adapters listed, only the default choice is possible, so both radios are
            // locked on Default.
            if( mCmbAdapter.Items.Count < 1 ) {
               mRadDefault.Enabled = false;
               mRadSpecify.Enabled = false;
               mRadDefault.Checked = true;
            } else {
               mRadDefault.Enabled = true;
               mRadSpecify.Enabled = true;
               if( mBacking.UseAutoDetect.Value ) {
                  mRadDefault.Checked = true;
               } else {
                  if( mBacking.DeviceName.Trim() == string.Empty ) {
                     VpxDebug.Assert( false, "Tell jsmith: Backing does not have AutoDetect set but has an empty DeviceName" );
                  }
                  mRadSpecify.Checked = true;
               }
            }
         }
         // Set last, so user changes made from here on mark the page dirty.
         mIsActivated = true;
      }


      /// <summary>
      /// The adapter list is usable only while Specify is checked.
      /// </summary>
      protected void ChangeSetting() {
         mCmbAdapter.Enabled = mRadSpecify.Checked;
         mCE.MarkDirty( mToken );
      }

      public override bool Deactivate()
      {
         // Backing is written only for a device that passed CheckDeviceStatus. Any other status
         // leaves the backing untouched and still lets the page close.
         if (mStatus == HardwarePage.DeviceStatus.OK)
         {
            if (mRadSpecify.Checked)
            {
               string adapter = string.Empty;
               if (mCmbAdapter.SelectedItem != null)
               {
                  adapter = mCmbAdapter.SelectedItem.ToString().Trim();
               }
               // Returning false keeps the page open. The "-" separator counts as no selection, so
               // only a real adapter name, or the appended stored name, gets through.
               if (adapter == string.Empty || adapter == "-")
               {
                  DlgUtils.ShowError(Common.Localization.Resource.GetString("CfgEdit.HPAudio.SelectDevice"),
                    Common.Localization.Resource.GetString("CfgEdit.HPAudio.InvalidSetting"));
                  mCmbAdapter.Focus();
                  return false;
               }
               mBacking.DeviceName = adapter;
               mBacking.UseAutoDetect = false;
            }
            else
            {
               // Default mode clears the name so it cannot disagree with auto-detect.
               mBacking.DeviceName = string.Empty;
               mBacking.UseAutoDetect = true;
            }
         }

         return true;
      }

      /// <summary>
      /// Only mRadSpecify is wired. Both radios share the group box, so switching either one raises
      /// this handler.
      /// </summary>
      private void mSpecAdap_CheckedChanged(object sender, System.EventArgs e) {
         if( mIsActivated ) {
            ChangeSetting();
         }
      }

      private void mCmbAdapter_SelectedIndexChanged(object sender, System.EventArgs e) {
         if( mIsActivated ) {
            mCE.MarkDirty( mToken );
         }
      }


      /// <summary>
      /// The three type-specific options are filled by ScanOptions. mOption and mBackingOption are
      /// then picked from them by CheckDeviceStatus.
      /// </summary>
      private Vm.Device.VirtualEnsoniq1371Option mEnsoniqOption;
      private Vm.Device.VirtualSoundBlaster16Option mSBOption;
      private Vm.Device.VirtualHdAudioCardOption mHDAudioOption;
      private Vm.Device.VirtualSoundCardOption mOption;
      private Vm.Device.VirtualSoundCardOption.DeviceBackingOption mBackingOption;

      /// <summary>
      /// mSoundCard is set in the constructor and only chooses the type label. mBacking is set by
      /// CheckDeviceStatus, read by Activate and written by Deactivate.
      /// </summary>
      private Vm.Device.VirtualSoundCard mSoundCard;
      private Vm.Device.VirtualSoundCard.DeviceBackingInfo mBacking;
   }
}
