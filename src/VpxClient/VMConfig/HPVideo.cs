/*
 * Edits a virtual video card: the number of displays, the video memory and 3D support, or
 * auto-detection in place of the first two. ScanOptions must run before Activate. It fills the
 * memory and display-count limits that Activate uses for the combo box, the memory default and the
 * range label, and it makes up limits when the host gives none. Activate loads the device into the
 * controls, and the change handlers mark the editor dirty once mIsActivated is set. Deactivate
 * validates the memory text and writes the controls back into the device.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClientCommon.Util;
using VI = QuabeVia;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.VMConfig
{
   public class HPVideo : HardwarePage
   {
      /// <summary>
      /// Video card option found in the host's hardware options; null when there is none, which
      /// makes the device unsupported.
      /// </summary>
      Vmomi.Vm.Device.VirtualVideoCardOption mOption;
      /// <summary>
      /// Looked up in Activate and reused by the 3D checkbox handler to decide whether to show the
      /// warning.
      /// </summary>
      Vmomi.Vm.GuestOsDescriptor mGos;
      /// <summary>
      /// Video RAM limits in KB, taken from the host or made up in ScanOptions; CheckMemoryLimit
      /// validates against them.
      /// </summary>
      Vmomi.Option.LongOption mOptVideoMemoryKB;
      /// <summary>
      /// Display count limits, capped at MAX_SUPPORTED_NUM_DISPLAYS, or 1..1 when the host gives
      /// none.
      /// </summary>
      Vmomi.Option.IntOption mOptNumDisplays;

      const int MAX_SUPPORTED_NUM_DISPLAYS = 4;
      const int DEFAULT_NUM_DISPLAYS = 1;

      /// <summary>
      /// Caption for the warning and error dialogs; it stays empty when the parameterless
      /// constructor is used.
      /// </summary>
      readonly string mMsgTitle = string.Empty;

      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev)
      {
         return (dev is Vmomi.Vm.Device.VirtualVideoCard);
      }

      public HPVideo()
      {
         InitializeComponent();
      }

      public HPVideo(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device)
      {
         InitializeComponent();

         mMsgTitle = Common.Localization.Resource.GetString("CfgEdit.HPVideo.Title");

         pictureBox3DWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");

         mHelpID = "IDH_CFG_VIDEO";

      }

      public override void ScanOptions()
      {
         mOption = null;
         // Find the video card in the option list
         foreach (Vmomi.Vm.Device.VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if (opt is Vmomi.Vm.Device.VirtualVideoCardOption)
            {
               mOption = opt as Vmomi.Vm.Device.VirtualVideoCardOption;
               // Only the first video card option is used; any later ones are ignored.
               break;
            }
         }

         if (mOption == null)
         {
            VI.Utils.Log.Trace("Video: No Option found");
         }
         else
         {
            if (null != mOption.VideoRamSizeInKB)
            {
               mOptVideoMemoryKB = mOption.VideoRamSizeInKB;
            }
            else
            {
               // The host gives no video RAM limits, so the page uses 1200 KB to 128 MB (131072
               // KB) with a 4096 KB default.
               mOptVideoMemoryKB = Vmomi.Option.LongOption.NewInstance();
               mOptVideoMemoryKB.Min = 1200;//1.172MB
               mOptVideoMemoryKB.Max = 128 * 1024; //128MB
               mOptVideoMemoryKB.DefaultValue = 4096;
            }
            
            if (null != mOption.NumDisplays)
            {
               // Capping example: a host range of 1..10 with default 1 becomes 1..4 with default
               // 1; a host minimum above 4 is also pulled down to 4.
               mOptNumDisplays = (Vmomi.Option.IntOption)mOption.NumDisplays.ValueClone();
               mOptNumDisplays.Max = Math.Min(mOptNumDisplays.Max, MAX_SUPPORTED_NUM_DISPLAYS);
               mOptNumDisplays.Min = Math.Min(mOptNumDisplays.Min, MAX_SUPPORTED_NUM_DISPLAYS);
               mOptNumDisplays.DefaultValue = Math.Min(mOptNumDisplays.DefaultValue, MAX_SUPPORTED_NUM_DISPLAYS);
            }
            else //We'll make up the info
            {
               mOptNumDisplays = Vmomi.Option.IntOption.NewInstance();
               mOptNumDisplays.DefaultValue = DEFAULT_NUM_DISPLAYS;
               mOptNumDisplays.Min = DEFAULT_NUM_DISPLAYS;
               mOptNumDisplays.Max = DEFAULT_NUM_DISPLAYS;
            }
         }

         // The base scan runs whether or not an option was found.
         base.ScanOptions();
      }

      /// <summary>
      /// Check the device status to see if it is valid.  This should set the
      /// Status property.
      /// </summary>
      public override void CheckDeviceStatus()
      {
         if (mOption == null)
         {
            mStatus = DeviceStatus.UnsupportedDevice;
         }
         else
         {
            mStatus = DeviceStatus.OK;
         }
      }

      public override HardwareRemoveType RemoveType
      {
         get
         {
            return HardwareRemoveType.None;
         }
      }

      public override string SummarizeDevice()
      {
         // The summary comes from the device's own DeviceInfo, not from the page controls.
         return mDevice.DeviceInfo.Summary;
      }

      /// <summary>
      /// Activate hardware page for editing.  This should set all the controls
      /// on the page up to display the values from the device configuration.
      /// The device will already be valid for editing by being cloned if
      /// necessary.
      /// </summary>
      public override void Activate(object token)
      {
         Vmomi.Vm.Device.VirtualVideoCard vc = (Vmomi.Vm.Device.VirtualVideoCard)mDevice;

         // Looked up on every activation from the guest ID in the editor's OutSpec.
         mGos = ConfigHelpers.FindGOS(mCE.OutSpec.GuestId, mCE.Options, false);

         // Starts from the hidden state so that Show3DWarning below adjusts the group box height
         // from a known baseline.
         Hide3DWarning();
         if (mGos.Supports3D)
         {
            mChk3DSupport.Enabled = true;
            mChk3DSupport.Checked = vc.Enable3DSupport ?? false;
         }
         else if (vc.Enable3DSupport != null && vc.Enable3DSupport.Value)
         {
            // The guest lacks 3D but the device already has it on. The box stays enabled and
            // checked, with the warning, so the user can see it and clear it.
            Show3DWarning();
            mChk3DSupport.Enabled = true;
            mChk3DSupport.Checked = true; 
         }
         else
         {
            // A disabled box means Deactivate leaves Enable3DSupport unchanged.
            mChk3DSupport.Enabled = false;
            mChk3DSupport.Checked = false; 
         }

         // The display, memory and auto-detect controls are loaded only while mIsActivated is
         // false; otherwise the values already in the controls are kept.
         if (!mIsActivated)
         {
            mCmbDisplays.Items.Clear();

            VpxDebug.Assert(null != mOptNumDisplays, "Video card options were not scanned.");
            if (null != mOptNumDisplays)
            {
               // The range is inclusive: Min 1 and Max 4 give the items 1, 2, 3, 4. The items are
               // boxed ints, which UserSpecifiedNumDisplays unboxes.
               for (int i = mOptNumDisplays.Min; i <= mOptNumDisplays.Max; i++)
               {
                  mCmbDisplays.Items.Add(i);
               }            
            }

            VpxDebug.Assert(mCmbDisplays.Items.Contains(DEFAULT_NUM_DISPLAYS), "Expected minimum for number of diplays is 1.");
            if (vc.NumDisplays != null)
            {
               int numDisplays = vc.NumDisplays.Value;
               // Contains compares boxed ints by value, so a device value of 3 matches the item 3.
               if (mCmbDisplays.Items.Contains(numDisplays))
               {
                  mCmbDisplays.SelectedItem = numDisplays;
               }
               else
               {
                  // For an unsupported count, the page warns, falls back to one display and marks
                  // the editor dirty itself, because the combo handler ignores changes while
                  // mIsActivated is false.
                  string fmtUnsupportedNumDisplays = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVideo.UnsupportedNumDisplaysFmt");
                  VpxClientCommon.Util.Dialogs.ShowWarning(string.Format(fmtUnsupportedNumDisplays, numDisplays.ToString()), mMsgTitle);

                  mCmbDisplays.SelectedItem = DEFAULT_NUM_DISPLAYS;
                  vc.NumDisplays = DEFAULT_NUM_DISPLAYS;
                  mCE.MarkDirty(token);
               }
            }
            else
            {
               // When the device has no count, it defaults to one display without marking the
               // editor dirty.
               mCmbDisplays.SelectedItem = DEFAULT_NUM_DISPLAYS;
               vc.NumDisplays = DEFAULT_NUM_DISPLAYS;
            }
            
            // The device value is used first, then the option default (for example the made-up
            // 4096 KB), and the result is shown in MB through Helper.KBToMB.
            long currentVideoMemoryKB = vc.VideoRamSizeInKB ?? (long)mOptVideoMemoryKB.DefaultValue ;                                    
            decimal valMB = Helper.KBToMB(currentVideoMemoryKB, 2);
            mEdtMemory.Text = valMB.ToString();

            System.ComponentModel.ComponentResourceManager componentResources = new System.ComponentModel.ComponentResourceManager(typeof(HPVideo));
            // The resource text is a format string that takes the memory minimum and maximum in
            // MB.
            mLblMemory.Text = string.Format(componentResources.GetString("mLblMemory.Text"),
               Helper.KBToMB(mOptVideoMemoryKB.Min, 2),
               Helper.KBToMB(mOptVideoMemoryKB.Max, 2));

            // The auto-detect radio follows the device only when the host supports auto-detect; it
            // is disabled when unsupported or read-only.
            if ((mOption.UseAutoDetect != null) && mOption.UseAutoDetect.Supported)
            {
               mRadAutoDetect.Checked = vc.UseAutoDetect ?? false;
               if (mOption.UseAutoDetect.ValueIsReadonly ?? false)
               {
                  mRadAutoDetect.Enabled = false;
               }
            }
            else
            {
               mRadAutoDetect.Enabled = false;
            }
         }

         // Base activation runs last, after the controls hold the device values.
         base.Activate(token);
      }

      /// <summary>
      /// Deactivate hardware page.  Save changes to device.  If the changes
      /// cannot be saved, return false.
      /// </summary>
      /// <returns></returns>
      public override bool Deactivate()
      {
         // Nothing is written to the device unless the memory text passes validation.
         if (!ValidateForm())
         {
            return false;
         }

         Vmomi.Vm.Device.VirtualVideoCard vc = (Vmomi.Vm.Device.VirtualVideoCard)mDevice;

         // A disabled 3D box was never editable, so the device value is left alone.
         if (mChk3DSupport.Enabled)
         {
            vc.Enable3DSupport = mChk3DSupport.Checked;
         }

         // With auto-detect on, the display count and memory are not written, and the device keeps
         // its earlier values.
         if (mRadAutoDetect.Checked)
         {
            vc.UseAutoDetect = true;
         }
         else
         {
            vc.UseAutoDetect = false;
            vc.NumDisplays = UserSpecifiedNumDisplays;
            vc.VideoRamSizeInKB = UserSpecifiedVideoMemoryKB;
         }

         return true;
      }

      

      /// <summary>
      /// Inclusive range check. It shows the error itself, so callers only act on the result.
      /// </summary>
      private bool CheckMemoryLimit(long ramSizeKB)
      {
         if (mOptVideoMemoryKB.Min > ramSizeKB || mOptVideoMemoryKB.Max < ramSizeKB)
         {
            ShowVideoMemOutOfRangeErrorMsg();
            return false;
         }

         return true;
      }

      /// <summary>
      /// Unboxes the selected combo item; Activate filled the list with ints.
      /// </summary>
      private int UserSpecifiedNumDisplays
      {
         get
         {
            return (int)mCmbDisplays.SelectedItem;
         }
      }

      /// <summary>
      /// Parses the MB text as a float and converts it to KB, truncating. "4" gives 4096, and
      /// "1.17" gives 1198, which fails the made-up 1200 KB minimum. Text that cannot be parsed
      /// gives -1, which is below any non-negative minimum.
      /// </summary>
      private long UserSpecifiedVideoMemoryKB
      {
         get
         {
            float mb;
            if (float.TryParse(mEdtMemory.Text, out mb))
            {
               return (long)(mb * 1024f);
            }

            return -1;
         }
      }

      /// <summary>
      /// The limits are shown in MB through Helper.KBToMB, in the same form as the memory label.
      /// </summary>
      private void ShowVideoMemOutOfRangeErrorMsg()
      {
         decimal min = Helper.KBToMB(mOptVideoMemoryKB.Min, 2);
         decimal max = Helper.KBToMB(mOptVideoMemoryKB.Max, 2);
         Dialogs.ShowError(
            string.Format(
            VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVideo.VideoRamLimits"), min, max),
            mMsgTitle);
      }

      private void mChk3DSupport_CheckedChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.MarkDirty(mToken);

            // The warning appears only when the guest OS lacks 3D and the box is checked; any
            // other combination hides it.
            if ( (!mGos.Supports3D) && mChk3DSupport.Checked )
            {
                Show3DWarning();
            }
            else
            {
                Hide3DWarning();
            }
         }
      }
      private void mEdtMemory_TextChanged(object sender, EventArgs e)
      {
         if (mIsActivated)
         {
            mCE.MarkDirty(mToken);
         }
      }

      #region Validation
      /// <summary>
      /// Memory is checked only in custom mode. On failure the memory box gets focus and Deactivate
      /// returns false.
      /// </summary>
      private bool ValidateForm()
      {
         if (mRadCustom.Checked && !CheckMemoryLimit(UserSpecifiedVideoMemoryKB))
         {
            mEdtMemory.Select();            
            return false;
         }

         return true;
      }
      #endregion Validation

      private void mBtnVideoMemoryCalculator_Click(object sender, EventArgs e)
      {
               
            // The calculator receives ValueClone results of the scanned options, with their
            // defaults set to the current combo selection and the memory text in KB.
            Vmomi.Option.IntOption intOption = (Vmomi.Option.IntOption)mOptNumDisplays.ValueClone();
            intOption.DefaultValue = UserSpecifiedNumDisplays;

            Vmomi.Option.LongOption longOption = (Vmomi.Option.LongOption)mOptVideoMemoryKB.ValueClone();
            longOption.DefaultValue = UserSpecifiedVideoMemoryKB;

            using (FormVideoMemoryCalculator calcForm = new FormVideoMemoryCalculator(longOption, intOption))
            {
               calcForm.ShowDialog();
               // On OK the results go back into the controls. Any resulting change fires their
               // handlers, which mark the editor dirty once it is activated.
               if (calcForm.DialogResult == DialogResult.OK)
               {
                  mCmbDisplays.SelectedItem = calcForm.NumDisplays;
                  mEdtMemory.Text = calcForm.VideoMemoryMB.ToString();
               }
            }            
      }

      private void mRadCustom_CheckedChanged(object sender, EventArgs e)
      {
            // The panel's enabled state follows the custom radio even before activation; marking
            // dirty waits for mIsActivated. The auto-detect radio has no handler of its own:
            // selecting it unchecks mRadCustom, which fires this one.
            mPnlCustom.Enabled = mRadCustom.Checked;
            if (mIsActivated)
            {
               mCE.MarkDirty(mToken);
            }         
      }

      private void mCmbDisplays_SelectedIndexChanged(object sender, EventArgs e)
      {
            if (mIsActivated)
            {
               mCE.MarkDirty(mToken);
            }
      }



      /// <summary>
      /// Show or hide the 3D related warning.
      /// </summary>
      #region 3D warning

      private void Hide3DWarning()
      {
          // The Visible guard makes repeated calls shrink the group box only once.
          if (panel3DWarning.Visible)
          {
              panel3DWarning.Visible = false;
              groupBox3D.Height -= panel3DWarning.Height;
          }
      }

      private void Show3DWarning()
      {
          if (!panel3DWarning.Visible)
          {
              panel3DWarning.Visible = true;
              // Grows the group box by the panel height to fit the warning; Hide3DWarning undoes
              // exactly this amount.
              groupBox3D.Height += panel3DWarning.Height;
          }
      }
      
      #endregion

      #region Form Layout

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox groupBoxDsplMem;
      private System.Windows.Forms.ComboBox mCmbDisplays;
      private System.Windows.Forms.Label staticNumDisplays;
      private System.Windows.Forms.CheckBox mChk3DSupport;
      private System.Windows.Forms.Panel mPnlCustom;
      private System.Windows.Forms.RadioButton mRadCustom;
      private System.Windows.Forms.RadioButton mRadAutoDetect;
      private System.Windows.Forms.MaskedTextBox mEdtMemory;
      private System.Windows.Forms.Label mLblMemory;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label staticVideoMemory;
      private System.Windows.Forms.Label staticNumDisplaysHint;
      private System.Windows.Forms.Button mBtnVideoMemoryCalculator;
      private System.Windows.Forms.GroupBox groupBox3D;
      private System.Windows.Forms.Panel panel3DWarning;
      private System.Windows.Forms.PictureBox pictureBox3DWarning;
      private System.Windows.Forms.Label static3DWarning;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout comes from resources. mRadCustom starts checked, so the custom panel is active
      /// until Activate loads the device, and mEdtMemory uses the invariant culture.
      /// </summary>
      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPVideo));
            this.groupBoxDsplMem = new System.Windows.Forms.GroupBox();
            this.mRadCustom = new System.Windows.Forms.RadioButton();
            this.mRadAutoDetect = new System.Windows.Forms.RadioButton();
            this.mPnlCustom = new System.Windows.Forms.Panel();
            this.mBtnVideoMemoryCalculator = new System.Windows.Forms.Button();
            this.staticNumDisplaysHint = new System.Windows.Forms.Label();
            this.staticVideoMemory = new System.Windows.Forms.Label();
            this.mCmbDisplays = new System.Windows.Forms.ComboBox();
            this.staticNumDisplays = new System.Windows.Forms.Label();
            this.mEdtMemory = new System.Windows.Forms.MaskedTextBox();
            this.mLblMemory = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mChk3DSupport = new System.Windows.Forms.CheckBox();
            this.groupBox3D = new System.Windows.Forms.GroupBox();
            this.panel3DWarning = new System.Windows.Forms.Panel();
            this.static3DWarning = new System.Windows.Forms.Label();
            this.pictureBox3DWarning = new System.Windows.Forms.PictureBox();
            this.groupBoxDsplMem.SuspendLayout();
            this.mPnlCustom.SuspendLayout();
            this.groupBox3D.SuspendLayout();
            this.panel3DWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3DWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxDsplMem
            // 
            this.groupBoxDsplMem.Controls.Add(this.mRadCustom);
            this.groupBoxDsplMem.Controls.Add(this.mRadAutoDetect);
            this.groupBoxDsplMem.Controls.Add(this.mPnlCustom);
            resources.ApplyResources(this.groupBoxDsplMem, "groupBoxDsplMem");
            this.groupBoxDsplMem.Name = "groupBoxDsplMem";
            this.groupBoxDsplMem.TabStop = false;
            // 
            // mRadCustom
            // 
            resources.ApplyResources(this.mRadCustom, "mRadCustom");
            this.mRadCustom.Checked = true;
            this.mRadCustom.Name = "mRadCustom";
            this.mRadCustom.TabStop = true;
            this.mRadCustom.UseVisualStyleBackColor = true;
            this.mRadCustom.CheckedChanged += new System.EventHandler(this.mRadCustom_CheckedChanged);
            // 
            // mRadAutoDetect
            // 
            resources.ApplyResources(this.mRadAutoDetect, "mRadAutoDetect");
            this.mRadAutoDetect.Name = "mRadAutoDetect";
            this.mRadAutoDetect.TabStop = true;
            this.mRadAutoDetect.UseVisualStyleBackColor = true;
            // 
            // mPnlCustom
            // 
            this.mPnlCustom.Controls.Add(this.mBtnVideoMemoryCalculator);
            this.mPnlCustom.Controls.Add(this.staticNumDisplaysHint);
            this.mPnlCustom.Controls.Add(this.staticVideoMemory);
            this.mPnlCustom.Controls.Add(this.mCmbDisplays);
            this.mPnlCustom.Controls.Add(this.staticNumDisplays);
            this.mPnlCustom.Controls.Add(this.mEdtMemory);
            this.mPnlCustom.Controls.Add(this.mLblMemory);
            this.mPnlCustom.Controls.Add(this.label1);
            resources.ApplyResources(this.mPnlCustom, "mPnlCustom");
            this.mPnlCustom.Name = "mPnlCustom";
            // 
            // mBtnVideoMemoryCalculator
            // 
            resources.ApplyResources(this.mBtnVideoMemoryCalculator, "mBtnVideoMemoryCalculator");
            this.mBtnVideoMemoryCalculator.Name = "mBtnVideoMemoryCalculator";
            this.mBtnVideoMemoryCalculator.UseVisualStyleBackColor = true;
            this.mBtnVideoMemoryCalculator.Click += new System.EventHandler(this.mBtnVideoMemoryCalculator_Click);
            // 
            // staticNumDisplaysHint
            // 
            resources.ApplyResources(this.staticNumDisplaysHint, "staticNumDisplaysHint");
            this.staticNumDisplaysHint.Name = "staticNumDisplaysHint";
            // 
            // staticVideoMemory
            // 
            resources.ApplyResources(this.staticVideoMemory, "staticVideoMemory");
            this.staticVideoMemory.Name = "staticVideoMemory";
            // 
            // mCmbDisplays
            // 
            this.mCmbDisplays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCmbDisplays.FormattingEnabled = true;
            resources.ApplyResources(this.mCmbDisplays, "mCmbDisplays");
            this.mCmbDisplays.Name = "mCmbDisplays";
            this.mCmbDisplays.SelectedIndexChanged += new System.EventHandler(this.mCmbDisplays_SelectedIndexChanged);
            // 
            // staticNumDisplays
            // 
            resources.ApplyResources(this.staticNumDisplays, "staticNumDisplays");
            this.staticNumDisplays.Name = "staticNumDisplays";
            // 
            // mEdtMemory
            // 
            this.mEdtMemory.AsciiOnly = true;
            this.mEdtMemory.Culture = new System.Globalization.CultureInfo("");
            resources.ApplyResources(this.mEdtMemory, "mEdtMemory");
            this.mEdtMemory.Name = "mEdtMemory";
            this.mEdtMemory.TextChanged += new System.EventHandler(this.mEdtMemory_TextChanged);
            // 
            // mLblMemory
            // 
            resources.ApplyResources(this.mLblMemory, "mLblMemory");
            this.mLblMemory.Name = "mLblMemory";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mChk3DSupport
            // 
            resources.ApplyResources(this.mChk3DSupport, "mChk3DSupport");
            this.mChk3DSupport.Name = "mChk3DSupport";
            this.mChk3DSupport.UseVisualStyleBackColor = true;
            this.mChk3DSupport.CheckedChanged += new System.EventHandler(this.mChk3DSupport_CheckedChanged);
            // 
            // groupBox3D
            // 
            this.groupBox3D.Controls.Add(this.panel3DWarning);
            this.groupBox3D.Controls.Add(this.mChk3DSupport);
            resources.ApplyResources(this.groupBox3D, "groupBox3D");
            this.groupBox3D.Name = "groupBox3D";
            this.groupBox3D.TabStop = false;
            // 
            // panel3DWarning
            // 
            this.panel3DWarning.Controls.Add(this.static3DWarning);
            this.panel3DWarning.Controls.Add(this.pictureBox3DWarning);
            resources.ApplyResources(this.panel3DWarning, "panel3DWarning");
            this.panel3DWarning.Name = "panel3DWarning";
            // 
            // static3DWarning
            // 
            resources.ApplyResources(this.static3DWarning, "static3DWarning");
            this.static3DWarning.Name = "static3DWarning";
            // 
            // pictureBox3DWarning
            // 
            resources.ApplyResources(this.pictureBox3DWarning, "pictureBox3DWarning");
            this.pictureBox3DWarning.Name = "pictureBox3DWarning";
            this.pictureBox3DWarning.TabStop = false;
            // 
            // HPVideo
            // 
            this.Controls.Add(this.groupBox3D);
            this.Controls.Add(this.groupBoxDsplMem);
            resources.ApplyResources(this, "$this");
            this.Name = "HPVideo";
            this.groupBoxDsplMem.ResumeLayout(false);
            this.groupBoxDsplMem.PerformLayout();
            this.mPnlCustom.ResumeLayout(false);
            this.mPnlCustom.PerformLayout();
            this.groupBox3D.ResumeLayout(false);
            this.groupBox3D.PerformLayout();
            this.panel3DWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3DWarning)).EndInit();
            this.ResumeLayout(false);

      }
      #endregion
   }
}
