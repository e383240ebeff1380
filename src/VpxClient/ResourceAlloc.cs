/*
 * A user control for editing a resource allocation. It pairs a lower-bound track bar with one spin
 * box, an upper-bound track bar with another, and has a shares level combo with a custom shares
 * spin box plus two option checkboxes. Event handlers keep each bar and its spin box equal and
 * keep the lower value at or below the upper. Triangle markers placed by SetLowerBoundMarks and
 * SetUpperBoundMarks show effective values on both bars. Callers set ranges, units, visibility and
 * enabled state through the public methods and properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.VMConfig;

namespace VpxClient
{
	public class ResourceAlloc : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox mCbxShares;
		private System.Windows.Forms.CheckBox mChkBxUnlimitedMax;
		private System.Windows.Forms.CheckBox mChkBxAllowGrow;
		private System.Windows.Forms.NumericUpDown mUpDnMin;
		private System.Windows.Forms.NumericUpDown mUpDnMax;
		private System.Windows.Forms.NumericUpDown mUpDnShares;
		private System.Windows.Forms.TrackBar mBarLowerBound;
		private System.Windows.Forms.TrackBar mBarUpperBound;
		private System.Windows.Forms.Label mLabUnits;
		private System.Windows.Forms.Label mLabUnits2;
		private System.Windows.Forms.Label mLabUnits3;
		private System.Windows.Forms.Label mLabUnits4;
		private System.Windows.Forms.GroupBox mGbxMin;
		private System.Windows.Forms.GroupBox mGbxMax;
		private MemoryTriangle mLowerBoundMinMark;
		private MemoryTriangle mLowerBoundMaxMark;
		private MemoryTriangle mUpperBoundMinMark;
		private MemoryTriangle mUpperBoundMaxMark;
		private MemoryTriangle mMinLegend;
		private MemoryTriangle mMaxLegend;
		private System.Windows.Forms.Label mLabEffMin;
		private System.Windows.Forms.Label mLabEffMax;
		private System.Windows.Forms.Label mLabLbMax;
		private System.Windows.Forms.Label mLabLbMin;
		private System.Windows.Forms.Label mLabUbMax;
		private System.Windows.Forms.Label mLabUbMin;
		private System.Windows.Forms.Label mLabEffMinVal;
		private System.Windows.Forms.Label mLabEffMaxVal;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ResourceAlloc()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Each bar and its spin box update each other through these handlers. The
			// back-and-forth ends because assigning a value a control already holds raises no
			// further ValueChanged.
			mBarLowerBound.ValueChanged += new EventHandler(mBarLowerBound_ValueChanged);
			mBarUpperBound.ValueChanged += new EventHandler(mBarUpperBound_ValueChanged);
			mUpDnMin.ValueChanged += new EventHandler(mUpDnMin_ValueChanged);
			mUpDnMax.ValueChanged += new EventHandler(mUpDnMax_ValueChanged);

			// When focus leaves the control or either spin box, both spin handlers run again. This
			// reapplies the clamping and resyncs the bars.
			this.LostFocus += new EventHandler(OnValidate);
			mUpDnMin.LostFocus += new EventHandler(OnValidate);
			mUpDnMax.LostFocus += new EventHandler(OnValidate);

			// The bar markers start at 0,0 and get their real position from Associate later. The
			// legends sit at the lower bar's left edge, level with the effective-value labels.
			mLowerBoundMinMark = new MemoryTriangle(0, 0, Color.Yellow, Color.LightYellow);
			mUpperBoundMinMark = new MemoryTriangle(0, 0, Color.Yellow, Color.LightYellow);
			mMinLegend = new MemoryTriangle(mBarLowerBound.Location.X, 
				                            mLabEffMin.Location.Y,
										    Color.Yellow, Color.LightYellow);

			mLowerBoundMaxMark = new MemoryTriangle(0, 0, Color.Orange, Color.OrangeRed);
			mUpperBoundMaxMark = new MemoryTriangle(0, 0, Color.Orange, Color.OrangeRed);
			mMaxLegend = new MemoryTriangle(mBarLowerBound.Location.X,
                                            mLabEffMax.Location.Y,
											Color.Orange, Color.OrangeRed); 
			this.Controls.Add(mLowerBoundMinMark);
			this.Controls.Add(mUpperBoundMinMark);
			this.Controls.Add(mMinLegend);

			this.Controls.Add(mLowerBoundMaxMark);
			this.Controls.Add(mUpperBoundMaxMark);
			this.Controls.Add(mMaxLegend);

			// These markers are added after the group boxes, so they start lower in the z-order.
			// They are brought to the front to draw over the bars.
			mLowerBoundMinMark.BringToFront();
			mUpperBoundMinMark.BringToFront();

			mLowerBoundMaxMark.BringToFront();
			mUpperBoundMaxMark.BringToFront();
		}

		public void EnableMinBar(bool enable)
		{
			mBarLowerBound.Enabled = enable;
			mUpDnMin.Enabled = enable;
		}

		public void EnableMaxBar(bool enable)
		{
			mBarUpperBound.Enabled = enable;
			mUpDnMax.Enabled = enable;
		}

		public void EnableShares(bool enable)
		{
			mCbxShares.Enabled = enable;
		}

		public void EnableSharesValue(bool enable)
		{
			mUpDnShares.Enabled = enable;
		}

		public void EnableAllowGrow(bool enable)
		{
			mChkBxAllowGrow.Enabled = enable;
		}

		public void EnableUnlimitedMax(bool enable)
		{
			mChkBxUnlimitedMax.Enabled = enable;
		}

		/// <summary>
		/// If the level's display string matches no combo item, the current selection stays. The
		/// shares value is still applied, and NumericUpDown throws if it falls outside the spin box
		/// range.
		/// </summary>
		public void SetShares(Vmomi.SharesInfo.Level shares, int sharesValue)
		{
			int idx = mCbxShares.FindString(SharesInfoLevelsLookup.Shares.Val(shares));
			if (idx != -1)
				mCbxShares.SelectedIndex = idx;
			mUpDnShares.Value = sharesValue;
		}

		public string GetShares()
		{
			return mCbxShares.Text;
		}

		public int GetSharesValue()
		{
			return (int)mUpDnShares.Value;
		}

		public void CheckAllowGrow(bool check)
		{
			mChkBxAllowGrow.Checked = check;
		}

		public void CheckUnlimitedMax(bool check)
		{
			mChkBxUnlimitedMax.Checked = check;
		}

		/// <summary>
		/// One value drives two markers, one on each bar with its spin box. The same value is
		/// written into the effective-minimum label.
		/// </summary>
		public void SetLowerBoundMarks(int val)
		{
			mLowerBoundMinMark.Associate(mBarLowerBound, mUpDnMin, val,
				                         true, new SizeF(1, 1));
			mUpperBoundMinMark.Associate(mBarUpperBound, mUpDnMax, val, 
				                         true, new SizeF(1, 1));
			mLabEffMinVal.Text = val.ToString();
		}

		/// <summary>
		/// Places the maximum markers on both bars the same way and writes the value into the
		/// effective-maximum label.
		/// </summary>
		public void SetUpperBoundMarks(int val)
		{
			mLowerBoundMaxMark.Associate(mBarLowerBound, mUpDnMin, val,
				                         true, new SizeF(1, 1));
			mUpperBoundMaxMark.Associate(mBarUpperBound, mUpDnMax, val, 
				                         true, new SizeF(1, 1));
			mLabEffMaxVal.Text = val.ToString();
		}

		#region Property Methods
		public bool ShowAllowMinimumToGrow
		{
			get
			{
				return mChkBxAllowGrow.Visible;
			}
			set
			{
				// The group box is resized only when visibility actually changes. Setting the same
				// value twice leaves the height untouched.
				if (value == true && mChkBxAllowGrow.Visible == false)
				{
					mGbxMin.Height += mChkBxAllowGrow.Height;
				}
				else if (value == false && mChkBxAllowGrow.Visible == true)
				{
					mGbxMin.Height -= mChkBxAllowGrow.Height;
				}
				mChkBxAllowGrow.Visible = value;
			}
		}

		public bool ShowUnlimitedMax
		{
			get
			{
				return mChkBxUnlimitedMax.Visible;
			}
			set
			{
				// Same resizing rule as ShowAllowMinimumToGrow, applied to the maximum group box.
				if (value == true && mChkBxUnlimitedMax.Visible == false)
				{
					mGbxMax.Height += mChkBxUnlimitedMax.Height;
				}
				else if (value == false && mChkBxUnlimitedMax.Visible == true)
				{
					mGbxMax.Height -= mChkBxUnlimitedMax.Height;
				}
				mChkBxUnlimitedMax.Visible = value;
			}
		}

		public bool AllowMinimumToGrow
		{
			get
			{
				return mChkBxAllowGrow.Checked;
			}
			set
			{
				mChkBxAllowGrow.Checked = value;
			}
		}

		public bool UnlimitedMax
		{
			get
			{
				return mChkBxUnlimitedMax.Checked;
			}
			set
			{
				mChkBxUnlimitedMax.Checked = value;
			}
		}

		/// <summary>
		/// One unit string is written to all four unit labels. The getter reads only the first.
		/// </summary>
		public string Units
		{
			get
			{
				return mLabUnits.Text;
			}
			set
			{
				mLabUnits.Text = value;
				mLabUnits2.Text = value;
				mLabUnits3.Text = value;
				mLabUnits4.Text = value;
			}
		}

		/// <summary>
		/// The spin box is set first, and its ValueChanged handler already moves the bar. A value
		/// outside the spin box range throws before the bar is touched.
		/// </summary>
		public int MaxBarValue
		{
			get
			{
				return mBarUpperBound.Value;
			}
			set
			{
				mUpDnMax.Value = value;
				mBarUpperBound.Value = value;
			}
		}

		public int MinBarValue
		{
			get
			{
				return mBarLowerBound.Value;
			}
			set
			{
				mUpDnMin.Value = value;
				mBarLowerBound.Value = value;
			}
		}

		/// <summary>
		/// Sets Maximum, the top of the range, on both the lower bar and its spin box, and shows it
		/// in mLabLbMin.
		/// </summary>
		public int MinBarLowerBound
		{
			get
			{
				return mBarLowerBound.Maximum;
			}
			set
			{
				mUpDnMin.Maximum = value;
				mBarLowerBound.Maximum = value;
				mLabLbMin.Text = value.ToString();
			}
		}

		/// <summary>
		/// Sets Minimum on both the lower bar and its spin box, and shows it in mLabLbMax.
		/// </summary>
		public int MinBarUpperBound
		{
			get
			{
				return mBarLowerBound.Minimum;
			}
			set
			{
				mUpDnMin.Minimum = value;
				mBarLowerBound.Minimum = value;
				mLabLbMax.Text = value.ToString();
			}
		}

		/// <summary>
		/// Sets Maximum on both the upper bar and its spin box, and shows it in mLabUbMin.
		/// </summary>
		public int MaxBarUpperBound
		{
			get
			{
				return mBarUpperBound.Maximum;
			}
			set
			{
				mUpDnMax.Maximum = value;
				mBarUpperBound.Maximum = value;
				mLabUbMin.Text = value.ToString();
			}
		}

		/// <summary>
		/// Sets Minimum on both the upper bar and its spin box, and shows it in mLabUbMax.
		/// </summary>
		public int MaxBarLowerBound
		{
			get
			{
				return mBarUpperBound.Minimum;
			}
			set
			{
				mUpDnMax.Minimum = value;
				mBarUpperBound.Minimum = value;
				mLabUbMax.Text = value.ToString();
			}
		}

		/// <summary>
		/// Only index 3 enables the custom shares spin box. Assigning SelectedIndex also fires
		/// mCbxShares_SelectedIndexChanged, which applies the same rule.
		/// </summary>
		public int SharesIndex
		{
			get
			{
				return mCbxShares.SelectedIndex;
			}
			set
			{
				if (value == 3)
					mUpDnShares.Enabled = true;
				else
					mUpDnShares.Enabled = false;

				mCbxShares.SelectedIndex = value;
			}
		}

		public int SharesValue
		{
			get
			{
				return (int)mUpDnShares.Value;
			}
			set
			{
				mUpDnShares.Value = value;
			}
		}
		#endregion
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResourceAlloc));
			this.mGbxMin = new System.Windows.Forms.GroupBox();
			this.mLabLbMin = new System.Windows.Forms.Label();
			this.mLabLbMax = new System.Windows.Forms.Label();
			this.mChkBxAllowGrow = new System.Windows.Forms.CheckBox();
			this.mLabUnits = new System.Windows.Forms.Label();
			this.mUpDnMin = new System.Windows.Forms.NumericUpDown();
			this.mBarLowerBound = new System.Windows.Forms.TrackBar();
			this.mGbxMax = new System.Windows.Forms.GroupBox();
			this.mLabUbMin = new System.Windows.Forms.Label();
			this.mLabUbMax = new System.Windows.Forms.Label();
			this.mLabUnits2 = new System.Windows.Forms.Label();
			this.mChkBxUnlimitedMax = new System.Windows.Forms.CheckBox();
			this.mUpDnMax = new System.Windows.Forms.NumericUpDown();
			this.mBarUpperBound = new System.Windows.Forms.TrackBar();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.mUpDnShares = new System.Windows.Forms.NumericUpDown();
			this.mCbxShares = new System.Windows.Forms.ComboBox();
			this.mLabEffMin = new System.Windows.Forms.Label();
			this.mLabEffMax = new System.Windows.Forms.Label();
			this.mLabUnits3 = new System.Windows.Forms.Label();
			this.mLabUnits4 = new System.Windows.Forms.Label();
			this.mLabEffMinVal = new System.Windows.Forms.Label();
			this.mLabEffMaxVal = new System.Windows.Forms.Label();
			this.mGbxMin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mUpDnMin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarLowerBound)).BeginInit();
			this.mGbxMax.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mUpDnMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarUpperBound)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mUpDnShares)).BeginInit();
			this.SuspendLayout();
			// 
			// mGbxMin
			// 
			this.mGbxMin.AccessibleDescription = resources.GetString("mGbxMin.AccessibleDescription");
			this.mGbxMin.AccessibleName = resources.GetString("mGbxMin.AccessibleName");
			this.mGbxMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGbxMin.Anchor")));
			this.mGbxMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGbxMin.BackgroundImage")));
			this.mGbxMin.Controls.Add(this.mLabLbMin);
			this.mGbxMin.Controls.Add(this.mLabLbMax);
			this.mGbxMin.Controls.Add(this.mChkBxAllowGrow);
			this.mGbxMin.Controls.Add(this.mLabUnits);
			this.mGbxMin.Controls.Add(this.mUpDnMin);
			this.mGbxMin.Controls.Add(this.mBarLowerBound);
			this.mGbxMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGbxMin.Dock")));
			this.mGbxMin.Enabled = ((bool)(resources.GetObject("mGbxMin.Enabled")));
			this.mGbxMin.Font = ((System.Drawing.Font)(resources.GetObject("mGbxMin.Font")));
			this.mGbxMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGbxMin.ImeMode")));
			this.mGbxMin.Location = ((System.Drawing.Point)(resources.GetObject("mGbxMin.Location")));
			this.mGbxMin.Name = "mGbxMin";
			this.mGbxMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGbxMin.RightToLeft")));
			this.mGbxMin.Size = ((System.Drawing.Size)(resources.GetObject("mGbxMin.Size")));
			this.mGbxMin.TabIndex = ((int)(resources.GetObject("mGbxMin.TabIndex")));
			this.mGbxMin.TabStop = false;
			this.mGbxMin.Text = resources.GetString("mGbxMin.Text");
			this.mGbxMin.Visible = ((bool)(resources.GetObject("mGbxMin.Visible")));
			// 
			// mLabLbMin
			// 
			this.mLabLbMin.AccessibleDescription = resources.GetString("mLabLbMin.AccessibleDescription");
			this.mLabLbMin.AccessibleName = resources.GetString("mLabLbMin.AccessibleName");
			this.mLabLbMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabLbMin.Anchor")));
			this.mLabLbMin.AutoSize = ((bool)(resources.GetObject("mLabLbMin.AutoSize")));
			this.mLabLbMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabLbMin.Dock")));
			this.mLabLbMin.Enabled = ((bool)(resources.GetObject("mLabLbMin.Enabled")));
			this.mLabLbMin.Font = ((System.Drawing.Font)(resources.GetObject("mLabLbMin.Font")));
			this.mLabLbMin.Image = ((System.Drawing.Image)(resources.GetObject("mLabLbMin.Image")));
			this.mLabLbMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabLbMin.ImageAlign")));
			this.mLabLbMin.ImageIndex = ((int)(resources.GetObject("mLabLbMin.ImageIndex")));
			this.mLabLbMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabLbMin.ImeMode")));
			this.mLabLbMin.Location = ((System.Drawing.Point)(resources.GetObject("mLabLbMin.Location")));
			this.mLabLbMin.Name = "mLabLbMin";
			this.mLabLbMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabLbMin.RightToLeft")));
			this.mLabLbMin.Size = ((System.Drawing.Size)(resources.GetObject("mLabLbMin.Size")));
			this.mLabLbMin.TabIndex = ((int)(resources.GetObject("mLabLbMin.TabIndex")));
			this.mLabLbMin.Text = resources.GetString("mLabLbMin.Text");
			this.mLabLbMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabLbMin.TextAlign")));
			this.mLabLbMin.Visible = ((bool)(resources.GetObject("mLabLbMin.Visible")));
			// 
			// mLabLbMax
			// 
			this.mLabLbMax.AccessibleDescription = resources.GetString("mLabLbMax.AccessibleDescription");
			this.mLabLbMax.AccessibleName = resources.GetString("mLabLbMax.AccessibleName");
			this.mLabLbMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabLbMax.Anchor")));
			this.mLabLbMax.AutoSize = ((bool)(resources.GetObject("mLabLbMax.AutoSize")));
			this.mLabLbMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabLbMax.Dock")));
			this.mLabLbMax.Enabled = ((bool)(resources.GetObject("mLabLbMax.Enabled")));
			this.mLabLbMax.Font = ((System.Drawing.Font)(resources.GetObject("mLabLbMax.Font")));
			this.mLabLbMax.Image = ((System.Drawing.Image)(resources.GetObject("mLabLbMax.Image")));
			this.mLabLbMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabLbMax.ImageAlign")));
			this.mLabLbMax.ImageIndex = ((int)(resources.GetObject("mLabLbMax.ImageIndex")));
			this.mLabLbMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabLbMax.ImeMode")));
			this.mLabLbMax.Location = ((System.Drawing.Point)(resources.GetObject("mLabLbMax.Location")));
			this.mLabLbMax.Name = "mLabLbMax";
			this.mLabLbMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabLbMax.RightToLeft")));
			this.mLabLbMax.Size = ((System.Drawing.Size)(resources.GetObject("mLabLbMax.Size")));
			this.mLabLbMax.TabIndex = ((int)(resources.GetObject("mLabLbMax.TabIndex")));
			this.mLabLbMax.Text = resources.GetString("mLabLbMax.Text");
			this.mLabLbMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabLbMax.TextAlign")));
			this.mLabLbMax.Visible = ((bool)(resources.GetObject("mLabLbMax.Visible")));
			// 
			// mChkBxAllowGrow
			// 
			this.mChkBxAllowGrow.AccessibleDescription = resources.GetString("mChkBxAllowGrow.AccessibleDescription");
			this.mChkBxAllowGrow.AccessibleName = resources.GetString("mChkBxAllowGrow.AccessibleName");
			this.mChkBxAllowGrow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mChkBxAllowGrow.Anchor")));
			this.mChkBxAllowGrow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mChkBxAllowGrow.Appearance")));
			this.mChkBxAllowGrow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mChkBxAllowGrow.BackgroundImage")));
			this.mChkBxAllowGrow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxAllowGrow.CheckAlign")));
			this.mChkBxAllowGrow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mChkBxAllowGrow.Dock")));
			this.mChkBxAllowGrow.Enabled = ((bool)(resources.GetObject("mChkBxAllowGrow.Enabled")));
			this.mChkBxAllowGrow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mChkBxAllowGrow.FlatStyle")));
			this.mChkBxAllowGrow.Font = ((System.Drawing.Font)(resources.GetObject("mChkBxAllowGrow.Font")));
			this.mChkBxAllowGrow.Image = ((System.Drawing.Image)(resources.GetObject("mChkBxAllowGrow.Image")));
			this.mChkBxAllowGrow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxAllowGrow.ImageAlign")));
			this.mChkBxAllowGrow.ImageIndex = ((int)(resources.GetObject("mChkBxAllowGrow.ImageIndex")));
			this.mChkBxAllowGrow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mChkBxAllowGrow.ImeMode")));
			this.mChkBxAllowGrow.Location = ((System.Drawing.Point)(resources.GetObject("mChkBxAllowGrow.Location")));
			this.mChkBxAllowGrow.Name = "mChkBxAllowGrow";
			this.mChkBxAllowGrow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mChkBxAllowGrow.RightToLeft")));
			this.mChkBxAllowGrow.Size = ((System.Drawing.Size)(resources.GetObject("mChkBxAllowGrow.Size")));
			this.mChkBxAllowGrow.TabIndex = ((int)(resources.GetObject("mChkBxAllowGrow.TabIndex")));
			this.mChkBxAllowGrow.Text = resources.GetString("mChkBxAllowGrow.Text");
			this.mChkBxAllowGrow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxAllowGrow.TextAlign")));
			this.mChkBxAllowGrow.Visible = ((bool)(resources.GetObject("mChkBxAllowGrow.Visible")));
			// 
			// mLabUnits
			// 
			this.mLabUnits.AccessibleDescription = resources.GetString("mLabUnits.AccessibleDescription");
			this.mLabUnits.AccessibleName = resources.GetString("mLabUnits.AccessibleName");
			this.mLabUnits.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUnits.Anchor")));
			this.mLabUnits.AutoSize = ((bool)(resources.GetObject("mLabUnits.AutoSize")));
			this.mLabUnits.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUnits.Dock")));
			this.mLabUnits.Enabled = ((bool)(resources.GetObject("mLabUnits.Enabled")));
			this.mLabUnits.Font = ((System.Drawing.Font)(resources.GetObject("mLabUnits.Font")));
			this.mLabUnits.Image = ((System.Drawing.Image)(resources.GetObject("mLabUnits.Image")));
			this.mLabUnits.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits.ImageAlign")));
			this.mLabUnits.ImageIndex = ((int)(resources.GetObject("mLabUnits.ImageIndex")));
			this.mLabUnits.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUnits.ImeMode")));
			this.mLabUnits.Location = ((System.Drawing.Point)(resources.GetObject("mLabUnits.Location")));
			this.mLabUnits.Name = "mLabUnits";
			this.mLabUnits.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUnits.RightToLeft")));
			this.mLabUnits.Size = ((System.Drawing.Size)(resources.GetObject("mLabUnits.Size")));
			this.mLabUnits.TabIndex = ((int)(resources.GetObject("mLabUnits.TabIndex")));
			this.mLabUnits.Text = resources.GetString("mLabUnits.Text");
			this.mLabUnits.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits.TextAlign")));
			this.mLabUnits.Visible = ((bool)(resources.GetObject("mLabUnits.Visible")));
			// 
			// mUpDnMin
			// 
			this.mUpDnMin.AccessibleDescription = resources.GetString("mUpDnMin.AccessibleDescription");
			this.mUpDnMin.AccessibleName = resources.GetString("mUpDnMin.AccessibleName");
			this.mUpDnMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mUpDnMin.Anchor")));
			this.mUpDnMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mUpDnMin.Dock")));
			this.mUpDnMin.Enabled = ((bool)(resources.GetObject("mUpDnMin.Enabled")));
			this.mUpDnMin.Font = ((System.Drawing.Font)(resources.GetObject("mUpDnMin.Font")));
			this.mUpDnMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mUpDnMin.ImeMode")));
			this.mUpDnMin.Location = ((System.Drawing.Point)(resources.GetObject("mUpDnMin.Location")));
			this.mUpDnMin.Name = "mUpDnMin";
			this.mUpDnMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mUpDnMin.RightToLeft")));
			this.mUpDnMin.Size = ((System.Drawing.Size)(resources.GetObject("mUpDnMin.Size")));
			this.mUpDnMin.TabIndex = ((int)(resources.GetObject("mUpDnMin.TabIndex")));
			this.mUpDnMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mUpDnMin.TextAlign")));
			this.mUpDnMin.ThousandsSeparator = ((bool)(resources.GetObject("mUpDnMin.ThousandsSeparator")));
			this.mUpDnMin.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("mUpDnMin.UpDownAlign")));
			this.mUpDnMin.Visible = ((bool)(resources.GetObject("mUpDnMin.Visible")));
			// 
			// mBarLowerBound
			// 
			this.mBarLowerBound.AccessibleDescription = resources.GetString("mBarLowerBound.AccessibleDescription");
			this.mBarLowerBound.AccessibleName = resources.GetString("mBarLowerBound.AccessibleName");
			this.mBarLowerBound.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBarLowerBound.Anchor")));
			this.mBarLowerBound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBarLowerBound.BackgroundImage")));
			this.mBarLowerBound.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBarLowerBound.Dock")));
			this.mBarLowerBound.Enabled = ((bool)(resources.GetObject("mBarLowerBound.Enabled")));
			this.mBarLowerBound.Font = ((System.Drawing.Font)(resources.GetObject("mBarLowerBound.Font")));
			this.mBarLowerBound.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBarLowerBound.ImeMode")));
			this.mBarLowerBound.LargeChange = 4;
			this.mBarLowerBound.Location = ((System.Drawing.Point)(resources.GetObject("mBarLowerBound.Location")));
			this.mBarLowerBound.Maximum = 5100;
			this.mBarLowerBound.Name = "mBarLowerBound";
			this.mBarLowerBound.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("mBarLowerBound.Orientation")));
			this.mBarLowerBound.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBarLowerBound.RightToLeft")));
			this.mBarLowerBound.Size = ((System.Drawing.Size)(resources.GetObject("mBarLowerBound.Size")));
			this.mBarLowerBound.SmallChange = 4;
			this.mBarLowerBound.TabIndex = ((int)(resources.GetObject("mBarLowerBound.TabIndex")));
			this.mBarLowerBound.Text = resources.GetString("mBarLowerBound.Text");
			this.mBarLowerBound.Value = 1024;
			this.mBarLowerBound.Visible = ((bool)(resources.GetObject("mBarLowerBound.Visible")));
			// 
			// mGbxMax
			// 
			this.mGbxMax.AccessibleDescription = resources.GetString("mGbxMax.AccessibleDescription");
			this.mGbxMax.AccessibleName = resources.GetString("mGbxMax.AccessibleName");
			this.mGbxMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGbxMax.Anchor")));
			this.mGbxMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGbxMax.BackgroundImage")));
			this.mGbxMax.Controls.Add(this.mLabUbMin);
			this.mGbxMax.Controls.Add(this.mLabUbMax);
			this.mGbxMax.Controls.Add(this.mLabUnits2);
			this.mGbxMax.Controls.Add(this.mChkBxUnlimitedMax);
			this.mGbxMax.Controls.Add(this.mUpDnMax);
			this.mGbxMax.Controls.Add(this.mBarUpperBound);
			this.mGbxMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGbxMax.Dock")));
			this.mGbxMax.Enabled = ((bool)(resources.GetObject("mGbxMax.Enabled")));
			this.mGbxMax.Font = ((System.Drawing.Font)(resources.GetObject("mGbxMax.Font")));
			this.mGbxMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGbxMax.ImeMode")));
			this.mGbxMax.Location = ((System.Drawing.Point)(resources.GetObject("mGbxMax.Location")));
			this.mGbxMax.Name = "mGbxMax";
			this.mGbxMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGbxMax.RightToLeft")));
			this.mGbxMax.Size = ((System.Drawing.Size)(resources.GetObject("mGbxMax.Size")));
			this.mGbxMax.TabIndex = ((int)(resources.GetObject("mGbxMax.TabIndex")));
			this.mGbxMax.TabStop = false;
			this.mGbxMax.Text = resources.GetString("mGbxMax.Text");
			this.mGbxMax.Visible = ((bool)(resources.GetObject("mGbxMax.Visible")));
			// 
			// mLabUbMin
			// 
			this.mLabUbMin.AccessibleDescription = resources.GetString("mLabUbMin.AccessibleDescription");
			this.mLabUbMin.AccessibleName = resources.GetString("mLabUbMin.AccessibleName");
			this.mLabUbMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUbMin.Anchor")));
			this.mLabUbMin.AutoSize = ((bool)(resources.GetObject("mLabUbMin.AutoSize")));
			this.mLabUbMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUbMin.Dock")));
			this.mLabUbMin.Enabled = ((bool)(resources.GetObject("mLabUbMin.Enabled")));
			this.mLabUbMin.Font = ((System.Drawing.Font)(resources.GetObject("mLabUbMin.Font")));
			this.mLabUbMin.Image = ((System.Drawing.Image)(resources.GetObject("mLabUbMin.Image")));
			this.mLabUbMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUbMin.ImageAlign")));
			this.mLabUbMin.ImageIndex = ((int)(resources.GetObject("mLabUbMin.ImageIndex")));
			this.mLabUbMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUbMin.ImeMode")));
			this.mLabUbMin.Location = ((System.Drawing.Point)(resources.GetObject("mLabUbMin.Location")));
			this.mLabUbMin.Name = "mLabUbMin";
			this.mLabUbMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUbMin.RightToLeft")));
			this.mLabUbMin.Size = ((System.Drawing.Size)(resources.GetObject("mLabUbMin.Size")));
			this.mLabUbMin.TabIndex = ((int)(resources.GetObject("mLabUbMin.TabIndex")));
			this.mLabUbMin.Text = resources.GetString("mLabUbMin.Text");
			this.mLabUbMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUbMin.TextAlign")));
			this.mLabUbMin.Visible = ((bool)(resources.GetObject("mLabUbMin.Visible")));
			// 
			// mLabUbMax
			// 
			this.mLabUbMax.AccessibleDescription = resources.GetString("mLabUbMax.AccessibleDescription");
			this.mLabUbMax.AccessibleName = resources.GetString("mLabUbMax.AccessibleName");
			this.mLabUbMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUbMax.Anchor")));
			this.mLabUbMax.AutoSize = ((bool)(resources.GetObject("mLabUbMax.AutoSize")));
			this.mLabUbMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUbMax.Dock")));
			this.mLabUbMax.Enabled = ((bool)(resources.GetObject("mLabUbMax.Enabled")));
			this.mLabUbMax.Font = ((System.Drawing.Font)(resources.GetObject("mLabUbMax.Font")));
			this.mLabUbMax.Image = ((System.Drawing.Image)(resources.GetObject("mLabUbMax.Image")));
			this.mLabUbMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUbMax.ImageAlign")));
			this.mLabUbMax.ImageIndex = ((int)(resources.GetObject("mLabUbMax.ImageIndex")));
			this.mLabUbMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUbMax.ImeMode")));
			this.mLabUbMax.Location = ((System.Drawing.Point)(resources.GetObject("mLabUbMax.Location")));
			this.mLabUbMax.Name = "mLabUbMax";
			this.mLabUbMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUbMax.RightToLeft")));
			this.mLabUbMax.Size = ((System.Drawing.Size)(resources.GetObject("mLabUbMax.Size")));
			this.mLabUbMax.TabIndex = ((int)(resources.GetObject("mLabUbMax.TabIndex")));
			this.mLabUbMax.Text = resources.GetString("mLabUbMax.Text");
			this.mLabUbMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUbMax.TextAlign")));
			this.mLabUbMax.Visible = ((bool)(resources.GetObject("mLabUbMax.Visible")));
			//
			// mLabUnits2
			//
			this.mLabUnits2.AccessibleDescription = resources.GetString("mLabUnits2.AccessibleDescription");
			this.mLabUnits2.AccessibleName = resources.GetString("mLabUnits2.AccessibleName");
			this.mLabUnits2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUnits2.Anchor")));
			this.mLabUnits2.AutoSize = ((bool)(resources.GetObject("mLabUnits2.AutoSize")));
			this.mLabUnits2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUnits2.Dock")));
			this.mLabUnits2.Enabled = ((bool)(resources.GetObject("mLabUnits2.Enabled")));
			this.mLabUnits2.Font = ((System.Drawing.Font)(resources.GetObject("mLabUnits2.Font")));
			this.mLabUnits2.Image = ((System.Drawing.Image)(resources.GetObject("mLabUnits2.Image")));
			this.mLabUnits2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits2.ImageAlign")));
			this.mLabUnits2.ImageIndex = ((int)(resources.GetObject("mLabUnits2.ImageIndex")));
			this.mLabUnits2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUnits2.ImeMode")));
			this.mLabUnits2.Location = ((System.Drawing.Point)(resources.GetObject("mLabUnits2.Location")));
			this.mLabUnits2.Name = "mLabUnits2";
			this.mLabUnits2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUnits2.RightToLeft")));
			this.mLabUnits2.Size = ((System.Drawing.Size)(resources.GetObject("mLabUnits2.Size")));
			this.mLabUnits2.TabIndex = ((int)(resources.GetObject("mLabUnits2.TabIndex")));
			this.mLabUnits2.Text = resources.GetString("mLabUnits2.Text");
			this.mLabUnits2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits2.TextAlign")));
			this.mLabUnits2.Visible = ((bool)(resources.GetObject("mLabUnits2.Visible")));
			// 
			// mChkBxUnlimitedMax
			// 
			this.mChkBxUnlimitedMax.AccessibleDescription = resources.GetString("mChkBxUnlimitedMax.AccessibleDescription");
			this.mChkBxUnlimitedMax.AccessibleName = resources.GetString("mChkBxUnlimitedMax.AccessibleName");
			this.mChkBxUnlimitedMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mChkBxUnlimitedMax.Anchor")));
			this.mChkBxUnlimitedMax.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mChkBxUnlimitedMax.Appearance")));
			this.mChkBxUnlimitedMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mChkBxUnlimitedMax.BackgroundImage")));
			this.mChkBxUnlimitedMax.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxUnlimitedMax.CheckAlign")));
			this.mChkBxUnlimitedMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mChkBxUnlimitedMax.Dock")));
			this.mChkBxUnlimitedMax.Enabled = ((bool)(resources.GetObject("mChkBxUnlimitedMax.Enabled")));
			this.mChkBxUnlimitedMax.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mChkBxUnlimitedMax.FlatStyle")));
			this.mChkBxUnlimitedMax.Font = ((System.Drawing.Font)(resources.GetObject("mChkBxUnlimitedMax.Font")));
			this.mChkBxUnlimitedMax.Image = ((System.Drawing.Image)(resources.GetObject("mChkBxUnlimitedMax.Image")));
			this.mChkBxUnlimitedMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxUnlimitedMax.ImageAlign")));
			this.mChkBxUnlimitedMax.ImageIndex = ((int)(resources.GetObject("mChkBxUnlimitedMax.ImageIndex")));
			this.mChkBxUnlimitedMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mChkBxUnlimitedMax.ImeMode")));
			this.mChkBxUnlimitedMax.Location = ((System.Drawing.Point)(resources.GetObject("mChkBxUnlimitedMax.Location")));
			this.mChkBxUnlimitedMax.Name = "mChkBxUnlimitedMax";
			this.mChkBxUnlimitedMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mChkBxUnlimitedMax.RightToLeft")));
			this.mChkBxUnlimitedMax.Size = ((System.Drawing.Size)(resources.GetObject("mChkBxUnlimitedMax.Size")));
			this.mChkBxUnlimitedMax.TabIndex = ((int)(resources.GetObject("mChkBxUnlimitedMax.TabIndex")));
			this.mChkBxUnlimitedMax.Text = resources.GetString("mChkBxUnlimitedMax.Text");
			this.mChkBxUnlimitedMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mChkBxUnlimitedMax.TextAlign")));
			this.mChkBxUnlimitedMax.Visible = ((bool)(resources.GetObject("mChkBxUnlimitedMax.Visible")));
			this.mChkBxUnlimitedMax.CheckedChanged += new System.EventHandler(this.OnChkBxUnlimitedMaxCheckedChanged);
			// 
			// mUpDnMax
			// 
			this.mUpDnMax.AccessibleDescription = resources.GetString("mUpDnMax.AccessibleDescription");
			this.mUpDnMax.AccessibleName = resources.GetString("mUpDnMax.AccessibleName");
			this.mUpDnMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mUpDnMax.Anchor")));
			this.mUpDnMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mUpDnMax.Dock")));
			this.mUpDnMax.Enabled = ((bool)(resources.GetObject("mUpDnMax.Enabled")));
			this.mUpDnMax.Font = ((System.Drawing.Font)(resources.GetObject("mUpDnMax.Font")));
			this.mUpDnMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mUpDnMax.ImeMode")));
			this.mUpDnMax.Location = ((System.Drawing.Point)(resources.GetObject("mUpDnMax.Location")));
			this.mUpDnMax.Name = "mUpDnMax";
			this.mUpDnMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mUpDnMax.RightToLeft")));
			this.mUpDnMax.Size = ((System.Drawing.Size)(resources.GetObject("mUpDnMax.Size")));
			this.mUpDnMax.TabIndex = ((int)(resources.GetObject("mUpDnMax.TabIndex")));
			this.mUpDnMax.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mUpDnMax.TextAlign")));
			this.mUpDnMax.ThousandsSeparator = ((bool)(resources.GetObject("mUpDnMax.ThousandsSeparator")));
			this.mUpDnMax.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("mUpDnMax.UpDownAlign")));
			this.mUpDnMax.Visible = ((bool)(resources.GetObject("mUpDnMax.Visible")));
			// 
			// mBarUpperBound
			// 
			this.mBarUpperBound.AccessibleDescription = resources.GetString("mBarUpperBound.AccessibleDescription");
			this.mBarUpperBound.AccessibleName = resources.GetString("mBarUpperBound.AccessibleName");
			this.mBarUpperBound.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBarUpperBound.Anchor")));
			this.mBarUpperBound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBarUpperBound.BackgroundImage")));
			this.mBarUpperBound.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBarUpperBound.Dock")));
			this.mBarUpperBound.Enabled = ((bool)(resources.GetObject("mBarUpperBound.Enabled")));
			this.mBarUpperBound.Font = ((System.Drawing.Font)(resources.GetObject("mBarUpperBound.Font")));
			this.mBarUpperBound.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBarUpperBound.ImeMode")));
			this.mBarUpperBound.LargeChange = 4;
			this.mBarUpperBound.Location = ((System.Drawing.Point)(resources.GetObject("mBarUpperBound.Location")));
			this.mBarUpperBound.Maximum = 5100;
			this.mBarUpperBound.Name = "mBarUpperBound";
			this.mBarUpperBound.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("mBarUpperBound.Orientation")));
			this.mBarUpperBound.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBarUpperBound.RightToLeft")));
			this.mBarUpperBound.Size = ((System.Drawing.Size)(resources.GetObject("mBarUpperBound.Size")));
			this.mBarUpperBound.SmallChange = 4;
			this.mBarUpperBound.TabIndex = ((int)(resources.GetObject("mBarUpperBound.TabIndex")));
			this.mBarUpperBound.Text = resources.GetString("mBarUpperBound.Text");
			this.mBarUpperBound.Visible = ((bool)(resources.GetObject("mBarUpperBound.Visible")));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.mUpDnShares);
			this.groupBox3.Controls.Add(this.mCbxShares);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// mUpDnShares
			// 
			this.mUpDnShares.AccessibleDescription = resources.GetString("mUpDnShares.AccessibleDescription");
			this.mUpDnShares.AccessibleName = resources.GetString("mUpDnShares.AccessibleName");
			this.mUpDnShares.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mUpDnShares.Anchor")));
			this.mUpDnShares.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mUpDnShares.Dock")));
			this.mUpDnShares.Enabled = ((bool)(resources.GetObject("mUpDnShares.Enabled")));
			this.mUpDnShares.Font = ((System.Drawing.Font)(resources.GetObject("mUpDnShares.Font")));
			this.mUpDnShares.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mUpDnShares.ImeMode")));
			this.mUpDnShares.Location = ((System.Drawing.Point)(resources.GetObject("mUpDnShares.Location")));
			this.mUpDnShares.Name = "mUpDnShares";
			this.mUpDnShares.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mUpDnShares.RightToLeft")));
			this.mUpDnShares.Size = ((System.Drawing.Size)(resources.GetObject("mUpDnShares.Size")));
			this.mUpDnShares.TabIndex = ((int)(resources.GetObject("mUpDnShares.TabIndex")));
			this.mUpDnShares.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mUpDnShares.TextAlign")));
			this.mUpDnShares.ThousandsSeparator = ((bool)(resources.GetObject("mUpDnShares.ThousandsSeparator")));
			this.mUpDnShares.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("mUpDnShares.UpDownAlign")));
			this.mUpDnShares.Visible = ((bool)(resources.GetObject("mUpDnShares.Visible")));
			// 
			// mCbxShares
			// 
			this.mCbxShares.AccessibleDescription = resources.GetString("mCbxShares.AccessibleDescription");
			this.mCbxShares.AccessibleName = resources.GetString("mCbxShares.AccessibleName");
			this.mCbxShares.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCbxShares.Anchor")));
			this.mCbxShares.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCbxShares.BackgroundImage")));
			this.mCbxShares.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCbxShares.Dock")));
			this.mCbxShares.Enabled = ((bool)(resources.GetObject("mCbxShares.Enabled")));
			this.mCbxShares.Font = ((System.Drawing.Font)(resources.GetObject("mCbxShares.Font")));
			this.mCbxShares.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCbxShares.ImeMode")));
			this.mCbxShares.IntegralHeight = ((bool)(resources.GetObject("mCbxShares.IntegralHeight")));
			this.mCbxShares.ItemHeight = ((int)(resources.GetObject("mCbxShares.ItemHeight")));
			this.mCbxShares.Location = ((System.Drawing.Point)(resources.GetObject("mCbxShares.Location")));
			this.mCbxShares.MaxDropDownItems = ((int)(resources.GetObject("mCbxShares.MaxDropDownItems")));
			this.mCbxShares.MaxLength = ((int)(resources.GetObject("mCbxShares.MaxLength")));
			this.mCbxShares.Name = "mCbxShares";
			this.mCbxShares.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCbxShares.RightToLeft")));
			this.mCbxShares.Size = ((System.Drawing.Size)(resources.GetObject("mCbxShares.Size")));
			this.mCbxShares.TabIndex = ((int)(resources.GetObject("mCbxShares.TabIndex")));
			this.mCbxShares.Text = resources.GetString("mCbxShares.Text");
			this.mCbxShares.Visible = ((bool)(resources.GetObject("mCbxShares.Visible")));
			this.mCbxShares.SelectedIndexChanged += new System.EventHandler(this.mCbxShares_SelectedIndexChanged);
			// 
			// mLabEffMin
			// 
			this.mLabEffMin.AccessibleDescription = resources.GetString("mLabEffMin.AccessibleDescription");
			this.mLabEffMin.AccessibleName = resources.GetString("mLabEffMin.AccessibleName");
			this.mLabEffMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabEffMin.Anchor")));
			this.mLabEffMin.AutoSize = ((bool)(resources.GetObject("mLabEffMin.AutoSize")));
			this.mLabEffMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabEffMin.Dock")));
			this.mLabEffMin.Enabled = ((bool)(resources.GetObject("mLabEffMin.Enabled")));
			this.mLabEffMin.Font = ((System.Drawing.Font)(resources.GetObject("mLabEffMin.Font")));
			this.mLabEffMin.Image = ((System.Drawing.Image)(resources.GetObject("mLabEffMin.Image")));
			this.mLabEffMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMin.ImageAlign")));
			this.mLabEffMin.ImageIndex = ((int)(resources.GetObject("mLabEffMin.ImageIndex")));
			this.mLabEffMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabEffMin.ImeMode")));
			this.mLabEffMin.Location = ((System.Drawing.Point)(resources.GetObject("mLabEffMin.Location")));
			this.mLabEffMin.Name = "mLabEffMin";
			this.mLabEffMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabEffMin.RightToLeft")));
			this.mLabEffMin.Size = ((System.Drawing.Size)(resources.GetObject("mLabEffMin.Size")));
			this.mLabEffMin.TabIndex = ((int)(resources.GetObject("mLabEffMin.TabIndex")));
			this.mLabEffMin.Text = resources.GetString("mLabEffMin.Text");
			this.mLabEffMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMin.TextAlign")));
			this.mLabEffMin.Visible = ((bool)(resources.GetObject("mLabEffMin.Visible")));
			// 
			// mLabEffMax
			// 
			this.mLabEffMax.AccessibleDescription = resources.GetString("mLabEffMax.AccessibleDescription");
			this.mLabEffMax.AccessibleName = resources.GetString("mLabEffMax.AccessibleName");
			this.mLabEffMax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabEffMax.Anchor")));
			this.mLabEffMax.AutoSize = ((bool)(resources.GetObject("mLabEffMax.AutoSize")));
			this.mLabEffMax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabEffMax.Dock")));
			this.mLabEffMax.Enabled = ((bool)(resources.GetObject("mLabEffMax.Enabled")));
			this.mLabEffMax.Font = ((System.Drawing.Font)(resources.GetObject("mLabEffMax.Font")));
			this.mLabEffMax.Image = ((System.Drawing.Image)(resources.GetObject("mLabEffMax.Image")));
			this.mLabEffMax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMax.ImageAlign")));
			this.mLabEffMax.ImageIndex = ((int)(resources.GetObject("mLabEffMax.ImageIndex")));
			this.mLabEffMax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabEffMax.ImeMode")));
			this.mLabEffMax.Location = ((System.Drawing.Point)(resources.GetObject("mLabEffMax.Location")));
			this.mLabEffMax.Name = "mLabEffMax";
			this.mLabEffMax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabEffMax.RightToLeft")));
			this.mLabEffMax.Size = ((System.Drawing.Size)(resources.GetObject("mLabEffMax.Size")));
			this.mLabEffMax.TabIndex = ((int)(resources.GetObject("mLabEffMax.TabIndex")));
			this.mLabEffMax.Text = resources.GetString("mLabEffMax.Text");
			this.mLabEffMax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMax.TextAlign")));
			this.mLabEffMax.Visible = ((bool)(resources.GetObject("mLabEffMax.Visible")));
			// 
			// mLabUnits3
			// 
			this.mLabUnits3.AccessibleDescription = resources.GetString("mLabUnits3.AccessibleDescription");
			this.mLabUnits3.AccessibleName = resources.GetString("mLabUnits3.AccessibleName");
			this.mLabUnits3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUnits3.Anchor")));
			this.mLabUnits3.AutoSize = ((bool)(resources.GetObject("mLabUnits3.AutoSize")));
			this.mLabUnits3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUnits3.Dock")));
			this.mLabUnits3.Enabled = ((bool)(resources.GetObject("mLabUnits3.Enabled")));
			this.mLabUnits3.Font = ((System.Drawing.Font)(resources.GetObject("mLabUnits3.Font")));
			this.mLabUnits3.Image = ((System.Drawing.Image)(resources.GetObject("mLabUnits3.Image")));
			this.mLabUnits3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits3.ImageAlign")));
			this.mLabUnits3.ImageIndex = ((int)(resources.GetObject("mLabUnits3.ImageIndex")));
			this.mLabUnits3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUnits3.ImeMode")));
			this.mLabUnits3.Location = ((System.Drawing.Point)(resources.GetObject("mLabUnits3.Location")));
			this.mLabUnits3.Name = "mLabUnits3";
			this.mLabUnits3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUnits3.RightToLeft")));
			this.mLabUnits3.Size = ((System.Drawing.Size)(resources.GetObject("mLabUnits3.Size")));
			this.mLabUnits3.TabIndex = ((int)(resources.GetObject("mLabUnits3.TabIndex")));
			this.mLabUnits3.Text = resources.GetString("mLabUnits3.Text");
			this.mLabUnits3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits3.TextAlign")));
			this.mLabUnits3.Visible = ((bool)(resources.GetObject("mLabUnits3.Visible")));
			// 
			// mLabUnits4
			// 
			this.mLabUnits4.AccessibleDescription = resources.GetString("mLabUnits4.AccessibleDescription");
			this.mLabUnits4.AccessibleName = resources.GetString("mLabUnits4.AccessibleName");
			this.mLabUnits4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabUnits4.Anchor")));
			this.mLabUnits4.AutoSize = ((bool)(resources.GetObject("mLabUnits4.AutoSize")));
			this.mLabUnits4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabUnits4.Dock")));
			this.mLabUnits4.Enabled = ((bool)(resources.GetObject("mLabUnits4.Enabled")));
			this.mLabUnits4.Font = ((System.Drawing.Font)(resources.GetObject("mLabUnits4.Font")));
			this.mLabUnits4.Image = ((System.Drawing.Image)(resources.GetObject("mLabUnits4.Image")));
			this.mLabUnits4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits4.ImageAlign")));
			this.mLabUnits4.ImageIndex = ((int)(resources.GetObject("mLabUnits4.ImageIndex")));
			this.mLabUnits4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabUnits4.ImeMode")));
			this.mLabUnits4.Location = ((System.Drawing.Point)(resources.GetObject("mLabUnits4.Location")));
			this.mLabUnits4.Name = "mLabUnits4";
			this.mLabUnits4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabUnits4.RightToLeft")));
			this.mLabUnits4.Size = ((System.Drawing.Size)(resources.GetObject("mLabUnits4.Size")));
			this.mLabUnits4.TabIndex = ((int)(resources.GetObject("mLabUnits4.TabIndex")));
			this.mLabUnits4.Text = resources.GetString("mLabUnits4.Text");
			this.mLabUnits4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabUnits4.TextAlign")));
			this.mLabUnits4.Visible = ((bool)(resources.GetObject("mLabUnits4.Visible")));
			// 
			// mLabEffMinVal
			// 
			this.mLabEffMinVal.AccessibleDescription = resources.GetString("mLabEffMinVal.AccessibleDescription");
			this.mLabEffMinVal.AccessibleName = resources.GetString("mLabEffMinVal.AccessibleName");
			this.mLabEffMinVal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabEffMinVal.Anchor")));
			this.mLabEffMinVal.AutoSize = ((bool)(resources.GetObject("mLabEffMinVal.AutoSize")));
			this.mLabEffMinVal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabEffMinVal.Dock")));
			this.mLabEffMinVal.Enabled = ((bool)(resources.GetObject("mLabEffMinVal.Enabled")));
			this.mLabEffMinVal.Font = ((System.Drawing.Font)(resources.GetObject("mLabEffMinVal.Font")));
			this.mLabEffMinVal.Image = ((System.Drawing.Image)(resources.GetObject("mLabEffMinVal.Image")));
			this.mLabEffMinVal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMinVal.ImageAlign")));
			this.mLabEffMinVal.ImageIndex = ((int)(resources.GetObject("mLabEffMinVal.ImageIndex")));
			this.mLabEffMinVal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabEffMinVal.ImeMode")));
			this.mLabEffMinVal.Location = ((System.Drawing.Point)(resources.GetObject("mLabEffMinVal.Location")));
			this.mLabEffMinVal.Name = "mLabEffMinVal";
			this.mLabEffMinVal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabEffMinVal.RightToLeft")));
			this.mLabEffMinVal.Size = ((System.Drawing.Size)(resources.GetObject("mLabEffMinVal.Size")));
			this.mLabEffMinVal.TabIndex = ((int)(resources.GetObject("mLabEffMinVal.TabIndex")));
			this.mLabEffMinVal.Text = resources.GetString("mLabEffMinVal.Text");
			this.mLabEffMinVal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMinVal.TextAlign")));
			this.mLabEffMinVal.Visible = ((bool)(resources.GetObject("mLabEffMinVal.Visible")));
			// 
			// mLabEffMaxVal
			// 
			this.mLabEffMaxVal.AccessibleDescription = resources.GetString("mLabEffMaxVal.AccessibleDescription");
			this.mLabEffMaxVal.AccessibleName = resources.GetString("mLabEffMaxVal.AccessibleName");
			this.mLabEffMaxVal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabEffMaxVal.Anchor")));
			this.mLabEffMaxVal.AutoSize = ((bool)(resources.GetObject("mLabEffMaxVal.AutoSize")));
			this.mLabEffMaxVal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabEffMaxVal.Dock")));
			this.mLabEffMaxVal.Enabled = ((bool)(resources.GetObject("mLabEffMaxVal.Enabled")));
			this.mLabEffMaxVal.Font = ((System.Drawing.Font)(resources.GetObject("mLabEffMaxVal.Font")));
			this.mLabEffMaxVal.Image = ((System.Drawing.Image)(resources.GetObject("mLabEffMaxVal.Image")));
			this.mLabEffMaxVal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMaxVal.ImageAlign")));
			this.mLabEffMaxVal.ImageIndex = ((int)(resources.GetObject("mLabEffMaxVal.ImageIndex")));
			this.mLabEffMaxVal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabEffMaxVal.ImeMode")));
			this.mLabEffMaxVal.Location = ((System.Drawing.Point)(resources.GetObject("mLabEffMaxVal.Location")));
			this.mLabEffMaxVal.Name = "mLabEffMaxVal";
			this.mLabEffMaxVal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabEffMaxVal.RightToLeft")));
			this.mLabEffMaxVal.Size = ((System.Drawing.Size)(resources.GetObject("mLabEffMaxVal.Size")));
			this.mLabEffMaxVal.TabIndex = ((int)(resources.GetObject("mLabEffMaxVal.TabIndex")));
			this.mLabEffMaxVal.Text = resources.GetString("mLabEffMaxVal.Text");
			this.mLabEffMaxVal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabEffMaxVal.TextAlign")));
			this.mLabEffMaxVal.Visible = ((bool)(resources.GetObject("mLabEffMaxVal.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.mLabEffMaxVal);
			this.Controls.Add(this.mLabEffMinVal);
			this.Controls.Add(this.mLabUnits4);
			this.Controls.Add(this.mLabUnits3);
			this.Controls.Add(this.mLabEffMax);
			this.Controls.Add(this.mLabEffMin);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.mGbxMax);
			this.Controls.Add(this.mGbxMin);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ResourceAlloc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.mGbxMin.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mUpDnMin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarLowerBound)).EndInit();
			this.mGbxMax.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mUpDnMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarUpperBound)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mUpDnShares)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// Pulls the lower bar back to the upper bar's value. For example, with the upper bar at
		/// 2048, dragging the lower bar to 3000 sets both the lower bar and mUpDnMin to 2048.
		/// </summary>
		void mBarLowerBound_ValueChanged(object sender, EventArgs e)
		{
			if (mBarLowerBound.Value >= mBarUpperBound.Value)
			{
				mBarLowerBound.Value = mBarUpperBound.Value;
			}
			mUpDnMin.Value = mBarLowerBound.Value;
		}

		/// <summary>
		/// Resolves a crossing by raising the upper bar to the lower bar's value. Its counterpart
		/// handler lowers the lower bar instead.
		/// </summary>
		void mBarUpperBound_ValueChanged(object sender, EventArgs e)
		{
			if (mBarLowerBound.Value >= mBarUpperBound.Value)
			{
				mBarUpperBound.Value = mBarLowerBound.Value;
			}
			mUpDnMax.Value = mBarUpperBound.Value;
		}

		/// <summary>
		/// The clamp runs before the copy, so the bar only receives a value at or below mUpDnMax.
		/// </summary>
		void mUpDnMin_ValueChanged(object sender, EventArgs e)
		{
			SpinValidate(mUpDnMin, mUpDnMax);
			mBarLowerBound.Value = (int)mUpDnMin.Value;
		}

		/// <summary>
		/// A crossing here lowers the minimum rather than raising the maximum. For example, with
		/// min 1024 and max set to 512, SpinValidate sets min to 512, and that change moves the
		/// lower bar through its own handler.
		/// </summary>
		void mUpDnMax_ValueChanged(object sender, EventArgs e)
		{
			SpinValidate(mUpDnMin, mUpDnMax);
			mBarUpperBound.Value = (int)mUpDnMax.Value;
		}

		/// <summary>
		/// Only the min spin box is adjusted, and only when it equals or exceeds max. Max is never
		/// changed here.
		/// </summary>
		private void SpinValidate(NumericUpDown min, NumericUpDown max)
		{
			if (min.Value >= max.Value)
			{
				min.Value = max.Value;
			}
		}

		/// <summary>
		/// Runs both spin handlers in order, so clamping and bar sync are applied no matter which
		/// control lost focus.
		/// </summary>
		private void OnValidate(object sender, EventArgs e)
		{
			mUpDnMin_ValueChanged(sender, e);
			mUpDnMax_ValueChanged(sender, e);
		}

		/// <summary>
		/// Keeps the custom shares spin box enabled only while the fourth combo item (index 3) is
		/// selected.
		/// </summary>
		private void mCbxShares_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (mCbxShares.SelectedIndex == 3)
				mUpDnShares.Enabled = true;
			else
				mUpDnShares.Enabled = false;
		}

		/// <summary>
		/// Checking the unlimited box disables the upper bar and its spin box. Unchecking enables
		/// them again.
		/// </summary>
		private void OnChkBxUnlimitedMaxCheckedChanged(object sender, EventArgs e)
		{
			this.EnableMaxBar(!mChkBxUnlimitedMax.Checked);
		}
		#endregion
	}
}
