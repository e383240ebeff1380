/*
 * A user control that edits a byte-based quantity as a number in a NumericUpDown plus a unit
 * picked in a ComboBox. The value is kept in mValue as a plain count. DisplayValue splits that
 * count into the largest unit that divides it evenly, and reading Value calls InterpretValue to
 * multiply the number back by the chosen unit. Mode switches the unit labels between rate and size
 * wording, and Minimum and Maximum are converted into a range for the number in the current unit.
 * ValueChanged is raised whenever the number or the unit changes, including changes made from
 * code.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.Common.Controls {
    public class BandwidthControl : System.Windows.Forms.UserControl {
        private System.EventHandler mValueChanged;
        public event System.EventHandler ValueChanged {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                mValueChanged += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                mValueChanged -= value;
            }
        }

        #region Properties

        public enum Units {
            Bandwidth = 0,
            PeakDuration = 1
        }

        public Units Mode {
            get {
                return (mPeakMode ? Units.PeakDuration : Units.Bandwidth);
            }
            set {
                // Refilling the combo resets its selection, so CalibrateControls must redisplay
                // the value afterwards.
                mPeakMode = ( (Units)value == Units.PeakDuration) ? true : false;
                CalibrateControls();
            }
        }

        public long Value {
            get {
                // Each read overwrites mValue and mValueString from what is displayed, so
                // ValueString matches the display only as of the last Value read.
                InterpretValue();
                return mValue;
            }
            set {
                VpxDebug.Assert( value >= mMin, "Network Shaping value set smaller than minimum" );
                VpxDebug.Assert( value <= mMax, "Network Shaping value set larger than maximum" );

                // Out-of-range values are clamped to the nearest bound after the assertions.
                if (value < mMin) {
                    mValue = mMin;
                } else if (value > mMax) {
                    mValue = mMax;
                } else {
                    mValue = value;
                }

                DisplayValue();
            }
        }

        public long Minimum {
            get {
                return mMin;
            }

            set {
                VpxDebug.Assert( value >= Constants.Kilobyte, "Network Shaping min set less than 1K" );
                VpxDebug.Assert( value <= mMax, "Network Shaping min set larger than maximum" );
                VpxDebug.Assert( value <= mValue, "Network Shaping min set smaller than current value" );

                // Only values below Kilobyte are corrected here; the other two conditions are left
                // to the assertions.
                if (value >= Constants.Kilobyte) {
                    mMin = value;
                } else {
                    mMin = Constants.Kilobyte;
                }
                SetUpdnRange();
            }
        }

        public long Maximum {
            get {
                return mMax;
            }

            set {
                // A maximum of zero resets the bound to KernelMax.
                if (0 == value) {
                    mMax = KernelMax;
                } else {
                    VpxDebug.Assert( value >= mMin, "Network Shaping max set smaller than minimum" );
                    VpxDebug.Assert( value >= mValue, "Network Shaping max set smaller than current value" );
                    mMax = value;
                }
                SetUpdnRange();
            }
        }

        public string ValueString {
            get {
                return mValueString;
            }
        }
        #endregion

        // Upper bound for the network shaper's values is (2^32-1)*(2^10) bytes[/sec] ~= 4.4E12.
        // This limit is due to limitations in the kernel network accelerator.
        public readonly long KernelMax = UInt32.MaxValue * Constants.Kilobyte;

        #region Construction & Initialization

        public BandwidthControl() {
            InitializeComponent();

            mMax = KernelMax;
            CalibrateControls();
        }

        protected void CalibrateControls() {
            cmb.Items.Clear();

            if (mPeakMode) {
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.KB" ) );
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.MB" ) );
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.GB" ) );
            } else {
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.Kbps" ) );
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.Mbps" ) );
                cmb.Items.Add( Resource.GetString( "Controls.BandwidthControl.Gbps" ) );
            }

            DisplayValue();
        }

        #endregion

        #region Value Interpretation

        /// <summary>
        /// The order matches the combo items and UnitsItems, so cmb.SelectedIndex indexes this
        /// array directly.
        /// </summary>
        protected long[] ScaleFactors = new long[] { Constants.Kilobyte, Constants.Megabyte, Constants.Gigabyte };

        protected bool mPeakMode = false;
        protected long mValue = Constants.Megabyte;
        protected long mMin = Constants.Kilobyte;
        protected long mMax;

        protected string mValueString = Resource.GetString( "Controls.BandwidthControl.AssignMbps" );

        /// <summary>
        /// Integer division truncates. When mMin is smaller than the scale, newMin comes out as 0
        /// and is raised to 1, and newMax is kept at least newMin. Any exception from the updown
        /// setters is swallowed, which leaves the earlier range in place.
        /// </summary>
        protected void SetUpdnRange() {
            VpxDebug.Assert( cmb.SelectedIndex >= 0 );
            long scale, newMin, newMax, newIncrement;

            scale = ScaleFactors[cmb.SelectedIndex];

            newMin = mMin / scale;
            if (newMin < 1) {
                newMin = 1;
            }

            newMax = mMax / scale;
            if (newMax < newMin) {
                newMax = newMin;
            }

            newIncrement = 1;
            try {
                updn.Minimum = newMin;
                updn.Maximum = newMax;
                updn.Increment = newIncrement;
            }
            catch (Exception) {
            }
        }

        protected enum UnitsItems {
            Kilo = 0,
            Mega = 1,
            Giga = 2
        }

        /// <summary>
        /// Interpret the display to a bandwidth value.
        /// </summary>
        protected void InterpretValue() {
            // Example: a number of 5 with index 1 selected gives 5 * Megabyte.
            long value = (long)updn.Value;
            switch (cmb.SelectedIndex) {
                case (int)UnitsItems.Kilo:
                    value *= Constants.Kilobyte;
                    break;
                case (int)UnitsItems.Mega:
                    value *= Constants.Megabyte;
                    break;
                case (int)UnitsItems.Giga:
                    value *= Constants.Gigabyte;
                    break;
                default:
                    VpxDebug.Assert( false, "Unknown units selection" );
                    value *= Constants.Gigabyte;
                    break;
            }
            mValue = value;

            // The text uses the number and unit exactly as they appear on screen.
            mValueString = String.Format(
                         Resource.GetString( "Controls.BandwidthControl.UpDnCMB" ),
                         updn.Value, cmb.Text );
        }


        /// <summary>
        /// Display a bandwidth value.
        /// </summary>
        protected void DisplayValue() {
            // Setting the unit first fires SelectedIndexChanged when the index actually changes,
            // which resets the updown range for that unit before the number is assigned. The
            // number is assigned second because NumericUpDown rejects values outside
            // Minimum..Maximum.
            if (0 == (mValue % Constants.Gigabyte)) {
                cmb.SelectedIndex = (int)UnitsItems.Giga;
                updn.Value = mValue / Constants.Gigabyte;
            } else if (0 == mValue % Constants.Megabyte) {
                cmb.SelectedIndex = (int)UnitsItems.Mega;
                updn.Value = mValue / Constants.Megabyte;
            } else if (0 == mValue % Constants.Kilobyte) {
                cmb.SelectedIndex = (int)UnitsItems.Kilo;
                updn.Value = mValue / Constants.Kilobyte;
            } else {
                VpxDebug.Assert( false, "Bandwidth value is not an even number of K. Rounding up." );
                cmb.SelectedIndex = (int)UnitsItems.Kilo;
                // This rounds up to the next whole Kilobyte. For example, mValue = Kilobyte + 1
                // gives (2 * Kilobyte) / Kilobyte = 2, shown as 2 in Kilo units.
                updn.Value = ( ( mValue + Constants.Kilobyte - 1 ) / Constants.Kilobyte );
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The range is rebuilt for the new scale before listeners are told, so a handler that
        /// reads Value sees a number within that scale's bounds.
        /// </summary>
        private void OnUnitsChanged( object sender, System.EventArgs e ) {
            SetUpdnRange();

            if (null != mValueChanged) {
                mValueChanged( this, new System.EventArgs() );
            }
        }

        private void OnNumberChanged( object sender, System.EventArgs e ) {
            if (null != mValueChanged) {
                mValueChanged( this, new System.EventArgs() );
            }
        }

        /// <summary>
        /// Convert.ToDecimal throws on text that is not a number. The box then gets back the text
        /// of its last accepted Value.
        /// </summary>
        private void OnLeaveNumber( object sender, System.EventArgs e ) {
            try {
                Convert.ToDecimal( updn.Text );
            } catch (Exception) {
                updn.Text = updn.Value.ToString();
            }
        }
        #endregion

        #region Clean-up & Component Designer generated code
        private System.Windows.Forms.ComboBox cmb;
        protected System.Windows.Forms.NumericUpDown updn;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Releases the designer container's components before the base control is disposed.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated stuff
        /// <summary>
        /// The handlers wired here run on changes made from code as well, so DisplayValue can also
        /// raise ValueChanged. The combo items loaded here are replaced by CalibrateControls in the
        /// constructor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BandwidthControl));
            this.cmb = new System.Windows.Forms.ComboBox();
            this.updn = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.updn)).BeginInit();
            this.SuspendLayout();
            // 
            // cmb
            // 
            this.cmb.AccessibleDescription = resources.GetString("cmb.AccessibleDescription");
            this.cmb.AccessibleName = resources.GetString("cmb.AccessibleName");
            this.cmb.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmb.Anchor")));
            this.cmb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmb.BackgroundImage")));
            this.cmb.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmb.Dock")));
            this.cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb.Enabled = ((bool)(resources.GetObject("cmb.Enabled")));
            this.cmb.Font = ((System.Drawing.Font)(resources.GetObject("cmb.Font")));
            this.cmb.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmb.ImeMode")));
            this.cmb.IntegralHeight = ((bool)(resources.GetObject("cmb.IntegralHeight")));
            this.cmb.ItemHeight = ((int)(resources.GetObject("cmb.ItemHeight")));
            this.cmb.Items.AddRange(new object[] {
            resources.GetString("cmb.Items"),
            resources.GetString("cmb.Items1"),
            resources.GetString("cmb.Items2")});
            this.cmb.Location = ((System.Drawing.Point)(resources.GetObject("cmb.Location")));
            this.cmb.MaxDropDownItems = ((int)(resources.GetObject("cmb.MaxDropDownItems")));
            this.cmb.MaxLength = ((int)(resources.GetObject("cmb.MaxLength")));
            this.cmb.Name = "cmb";
            this.cmb.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmb.RightToLeft")));
            this.cmb.Size = ((System.Drawing.Size)(resources.GetObject("cmb.Size")));
            this.cmb.TabIndex = ((int)(resources.GetObject("cmb.TabIndex")));
            this.cmb.Text = resources.GetString("cmb.Text");
            this.cmb.Visible = ((bool)(resources.GetObject("cmb.Visible")));
            this.cmb.SelectedIndexChanged += new System.EventHandler(this.OnUnitsChanged);
            // 
            // updn
            // 
            this.updn.AccessibleDescription = resources.GetString("updn.AccessibleDescription");
            this.updn.AccessibleName = resources.GetString("updn.AccessibleName");
            this.updn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("updn.Anchor")));
            this.updn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("updn.Dock")));
            this.updn.Enabled = ((bool)(resources.GetObject("updn.Enabled")));
            this.updn.Font = ((System.Drawing.Font)(resources.GetObject("updn.Font")));
            this.updn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("updn.ImeMode")));
            this.updn.Location = ((System.Drawing.Point)(resources.GetObject("updn.Location")));
            this.updn.Maximum = new decimal(new int[] {
            4096,
            0,
            0,
            0});
            this.updn.Name = "updn";
            this.updn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("updn.RightToLeft")));
            this.updn.Size = ((System.Drawing.Size)(resources.GetObject("updn.Size")));
            this.updn.TabIndex = ((int)(resources.GetObject("updn.TabIndex")));
            this.updn.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("updn.TextAlign")));
            this.updn.ThousandsSeparator = ((bool)(resources.GetObject("updn.ThousandsSeparator")));
            this.updn.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("updn.UpDownAlign")));
            this.updn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.updn.Visible = ((bool)(resources.GetObject("updn.Visible")));
            this.updn.ValueChanged += new System.EventHandler(this.OnNumberChanged);
            this.updn.Leave += new System.EventHandler(this.OnLeaveNumber);
            // 
            // BandwidthControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.cmb);
            this.Controls.Add(this.updn);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BandwidthControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.updn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
