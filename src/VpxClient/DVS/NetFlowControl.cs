/*
 * Edits the switch's IPFIX (NetFlow) export settings and its own address, and writes into a config
 * spec only what differs from what was loaded. Init copies the switch's config into the controls
 * and keeps the loaded values. ValidateChanges checks the two address boxes, and UpdateConfigSpec
 * then compares the controls against the kept values. Each numeric box bounds its number to a
 * range, and loaded values outside that range are clamped.
 */
using System;
using System.Net;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.DVS
{
   /// <summary>
   /// The NetFlow tab of the distributed switch properties: the collector the switch exports its
   /// flows to (address and port), the switch's own address in the exported records, the flow
   /// timeouts, the sampling rate and whether only internal flows are exported. Only what was
   /// changed goes into the spec.
   /// </summary>
   public class NetFlowControl : UserControl, DVSTabUserControl
   {
      /// <summary>
      /// These are the bounds of the numeric boxes; SetValue clamps a loaded value outside them, so
      /// an active timeout of 30 shows as 60.
      /// </summary>
      private const int MAX_PORT = 65535;
      private const int MIN_ACTIVE_FLOW_TIMEOUT = 60;
      private const int MAX_ACTIVE_FLOW_TIMEOUT = 3600;
      private const int MIN_IDLE_FLOW_TIMEOUT = 10;
      private const int MAX_IDLE_FLOW_TIMEOUT = 600;
      private const int MAX_SAMPLING_RATE = 1000;

      /// <summary>
      /// The IPFIX config and switch address as Init loaded them; UpdateConfigSpec compares the
      /// edited values against these.
      /// </summary>
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig mIpfixConfig;
      private string mSwitchIpAddress;
      /// <summary>
      /// Init sets this even when no config is given; until Init runs, UpdateConfigSpec writes
      /// nothing.
      /// </summary>
      private bool mInitialized;

      public bool Initialized { get { return mInitialized; } }

      public NetFlowControl()
      {
         InitializeComponent();
      }

      public void Init(Form parent, Vmomi.Dvs.EvtetoDistributedVirtualSwitch dvs, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo configInfo, Vmomi.DistributedVirtualSwitch.Capability capabilityInfo)
      {
         mInitialized = true;
         if (configInfo == null)
         {
            // Without a config the controls keep their minimums and empty text, and mIpfixConfig
            // stays null, so UpdateConfigSpec will send the IPFIX settings whatever they are.
            return;
         }
         mIpfixConfig = configInfo.IpfixConfig;
         mSwitchIpAddress = configInfo.SwitchIpAddress;

         mTextCollectorIp.Text = mIpfixConfig != null ? mIpfixConfig.CollectorIpAddress ?? string.Empty : string.Empty;
         mTextSwitchIp.Text = mSwitchIpAddress ?? string.Empty;
         if (mIpfixConfig != null)
         {
            // Port and sampling rate may be absent and then show as 0; the timeouts are read as
            // given and then clamped.
            SetValue(mNumCollectorPort, mIpfixConfig.CollectorPort ?? 0);
            SetValue(mNumActiveFlowTimeout, mIpfixConfig.ActiveFlowTimeout);
            SetValue(mNumIdleFlowTimeout, mIpfixConfig.IdleFlowTimeout);
            SetValue(mNumSamplingRate, mIpfixConfig.SamplingRate ?? 0);
            mCheckInternalFlowsOnly.Checked = mIpfixConfig.InternalFlowsOnly;
         }
      }

      public void UpdateConfigSpec(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec configSpec)
      {
         if (!mInitialized)
         {
            return;
         }
         string switchIp = mTextSwitchIp.Text.Trim();
         // An unchanged address, or an empty box where no address was set, leaves the spec's field
         // untouched.
         if (switchIp != (mSwitchIpAddress ?? string.Empty))
         {
            configSpec.SwitchIpAddress = switchIp;
         }

         // The IPFIX settings are built whole from the controls and sent as one object; a value
         // clamped on load no longer matches the loaded one, which can make the object count as
         // changed.
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig ipfix = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.IpfixConfig.NewInstance();
         ipfix.CollectorIpAddress = mTextCollectorIp.Text.Trim();
         ipfix.CollectorPort = (int)mNumCollectorPort.Value;
         ipfix.ActiveFlowTimeout = (int)mNumActiveFlowTimeout.Value;
         ipfix.IdleFlowTimeout = (int)mNumIdleFlowTimeout.Value;
         ipfix.SamplingRate = (int)mNumSamplingRate.Value;
         ipfix.InternalFlowsOnly = mCheckInternalFlowsOnly.Checked;
         if (mIpfixConfig == null || !ipfix.IsEquivalent(mIpfixConfig))
         {
            configSpec.IpfixConfig = ipfix;
         }
      }

      /// <summary>
      /// The addresses given must be IP addresses; an empty one is allowed.
      /// </summary>
      public bool ValidateChanges()
      {
         if (!IsValidAddress(mTextCollectorIp.Text))
         {
            Dialogs.ShowError(Resource.GetString("DVS.NetFlow.InvalidCollectorIpAddress"), Resource.GetString("DVS.NetFlow.Title"));
            mTextCollectorIp.Focus();
            return false;
         }
         if (!IsValidAddress(mTextSwitchIp.Text))
         {
            Dialogs.ShowError(Resource.GetString("DVS.NetFlow.InvalidSwitchIpAddress"), Resource.GetString("DVS.NetFlow.Title"));
            mTextSwitchIp.Focus();
            return false;
         }
         return true;
      }

      private static bool IsValidAddress(string text)
      {
         IPAddress address;
         text = text.Trim();
         // Empty text after trimming counts as valid; IPAddress.TryParse accepts both IPv4 and
         // IPv6 forms, including shortened IPv4 such as 10.1.
         return text.Length == 0 || IPAddress.TryParse(text, out address);
      }

      private static void SetValue(NumericUpDown box, int value)
      {
         // Clamping into the box's range keeps the assignment from throwing: 5000 in a box of 60
         // to 3600 becomes 3600.
         box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
      }

      #region Designer Component
      private System.ComponentModel.IContainer components = null;
      private TableLayoutPanel mLayout;
      private Label mLabelCollectorIp;
      private TextBox mTextCollectorIp;
      private Label mLabelCollectorPort;
      private NumericUpDown mNumCollectorPort;
      private Label mLabelSwitchIp;
      private TextBox mTextSwitchIp;
      private Label mLabelActiveFlowTimeout;
      private NumericUpDown mNumActiveFlowTimeout;
      private Label mLabelIdleFlowTimeout;
      private NumericUpDown mNumIdleFlowTimeout;
      private Label mLabelSamplingRate;
      private NumericUpDown mNumSamplingRate;
      private CheckBox mCheckInternalFlowsOnly;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private static Label NewLabel(string name, string key)
      {
         Label label = new Label();
         label.AutoSize = true;
         label.Anchor = AnchorStyles.Left;
         label.Name = name;
         label.Text = Resource.GetString(key);
         return label;
      }

      private static NumericUpDown NewNumber(string name, int min, int max)
      {
         NumericUpDown box = new NumericUpDown();
         box.Name = name;
         box.Minimum = min;
         box.Maximum = max;
         // Starting at the minimum keeps the value inside the range set just above.
         box.Value = min;
         return box;
      }

      private void InitializeComponent()
      {
         this.mLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelCollectorIp = NewLabel("mLabelCollectorIp", "DVS.NetFlow.CollectorIpAddress");
         this.mTextCollectorIp = new System.Windows.Forms.TextBox();
         this.mLabelCollectorPort = NewLabel("mLabelCollectorPort", "DVS.NetFlow.CollectorPort");
         this.mNumCollectorPort = NewNumber("mNumCollectorPort", 0, MAX_PORT);
         this.mLabelSwitchIp = NewLabel("mLabelSwitchIp", "DVS.NetFlow.SwitchIpAddress");
         this.mTextSwitchIp = new System.Windows.Forms.TextBox();
         this.mLabelActiveFlowTimeout = NewLabel("mLabelActiveFlowTimeout", "DVS.NetFlow.ActiveFlowExportTimeout");
         this.mNumActiveFlowTimeout = NewNumber("mNumActiveFlowTimeout", MIN_ACTIVE_FLOW_TIMEOUT, MAX_ACTIVE_FLOW_TIMEOUT);
         this.mLabelIdleFlowTimeout = NewLabel("mLabelIdleFlowTimeout", "DVS.NetFlow.IdleFlowExportTimeout");
         this.mNumIdleFlowTimeout = NewNumber("mNumIdleFlowTimeout", MIN_IDLE_FLOW_TIMEOUT, MAX_IDLE_FLOW_TIMEOUT);
         this.mLabelSamplingRate = NewLabel("mLabelSamplingRate", "DVS.NetFlow.SamplingRate");
         this.mNumSamplingRate = NewNumber("mNumSamplingRate", 0, MAX_SAMPLING_RATE);
         this.mCheckInternalFlowsOnly = new System.Windows.Forms.CheckBox();
         this.mLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLayout
         // 
         this.mLayout.ColumnCount = 2;
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.mLayout.Controls.Add(this.mLabelCollectorIp, 0, 0);
         this.mLayout.Controls.Add(this.mTextCollectorIp, 1, 0);
         this.mLayout.Controls.Add(this.mLabelCollectorPort, 0, 1);
         this.mLayout.Controls.Add(this.mNumCollectorPort, 1, 1);
         this.mLayout.Controls.Add(this.mLabelSwitchIp, 0, 2);
         this.mLayout.Controls.Add(this.mTextSwitchIp, 1, 2);
         this.mLayout.Controls.Add(this.mLabelActiveFlowTimeout, 0, 3);
         this.mLayout.Controls.Add(this.mNumActiveFlowTimeout, 1, 3);
         this.mLayout.Controls.Add(this.mLabelIdleFlowTimeout, 0, 4);
         this.mLayout.Controls.Add(this.mNumIdleFlowTimeout, 1, 4);
         this.mLayout.Controls.Add(this.mLabelSamplingRate, 0, 5);
         this.mLayout.Controls.Add(this.mNumSamplingRate, 1, 5);
         this.mLayout.Controls.Add(this.mCheckInternalFlowsOnly, 0, 6);
         this.mLayout.SetColumnSpan(this.mCheckInternalFlowsOnly, 2);
         this.mLayout.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mLayout.Name = "mLayout";
         this.mLayout.RowCount = 7;
         // 
         // mTextCollectorIp
         // 
         this.mTextCollectorIp.Name = "mTextCollectorIp";
         this.mTextCollectorIp.Dock = System.Windows.Forms.DockStyle.Fill;
         // 
         // mTextSwitchIp
         // 
         this.mTextSwitchIp.Name = "mTextSwitchIp";
         this.mTextSwitchIp.Dock = System.Windows.Forms.DockStyle.Fill;
         // 
         // mCheckInternalFlowsOnly
         // 
         this.mCheckInternalFlowsOnly.AutoSize = true;
         this.mCheckInternalFlowsOnly.Name = "mCheckInternalFlowsOnly";
         this.mCheckInternalFlowsOnly.Text = Resource.GetString("DVS.NetFlow.ProcessInternalFlowsOnly");
         // 
         // NetFlowControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLayout);
         this.Name = "NetFlowControl";
         this.mLayout.ResumeLayout(false);
         this.mLayout.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
