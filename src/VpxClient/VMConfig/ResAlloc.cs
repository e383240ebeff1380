/*
 * Builds a WinForms control that edits one resource's allocation. The constructor creates every
 * control, and ArrangeControls places only the rows asked for and sizes the control to fit. Values
 * go in and out through the properties and Set/Get methods. Rights from the Allow methods or the
 * title check box, plus the reserve-all and unlimited boxes, feed
 * UpdateResourceAllocationControlsState, where every state change ends. Track bars and spin boxes
 * share the mSynchronizing flag so a copied value does not bounce back, and the reservation and
 * limit bars pull each other to keep the reservation at or below a limited limit where the ranges
 * allow. Set ranges before values, because the value setters clamp to the current ranges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The resource allocation control of a machine or a pool, for CPU or memory: the shares
   /// (a level, or a custom number), the reservation (a track bar with a spin box, and whether
   /// it may grow into the parent's), the limit (the same, or unlimited) and, for memory, a
   /// box to reserve all of the guest memory. ArrangeControls chooses which rows show, and
   /// whether a check box in the title allows them to be changed.
   /// Each track bar and its spin box follow each other; a value typed outside the range
   /// raises CanExit(false) until it is corrected.
   /// </summary>
   public class ResAlloc : UserControl
   {
      /// <summary>
      /// Row pitch and the width kept for a row label; PlaceRow positions and the control height in
      /// ArrangeControls both derive from these.
      /// </summary>
      private const int cRowHeight = 30;
      private const int cLabelWidth = 90;

      private GroupBox mGroupBox;
      private CheckBox mChkAllowModification;
      private CheckBox mChkReserveAll;
      private Label mLblShares;
      private ComboBox mCmbShares;
      private NumericUpDown mSpinShares;
      private Label mLblReservation;
      private TrackBar mTrackReservation;
      private NumericUpDown mSpinReservation;
      private Label mLblReservationUnits;
      private CheckBox mChkExpandable;
      private Label mLblLimit;
      private TrackBar mTrackLimit;
      private NumericUpDown mSpinLimit;
      private Label mLblLimitUnits;
      private CheckBox mChkUnlimited;
      private Label mReservationMark;

      /// <summary>
      /// True while one control of a track-bar/spin pair is being written from the other, so
      /// OnTrackChanged and OnSpinChanged return at once instead of writing back.
      /// </summary>
      private bool mSynchronizing;
      /// <summary>
      /// Which rows ArrangeControls last showed; Rearrange replays them, and the rights logic only
      /// counts shown rows.
      /// </summary>
      private bool mShowAllowModification;
      private bool mShowReserveAll = true;
      private bool mShowShares = true;
      private bool mShowReservation = true;
      private bool mShowLimit = true;
      private bool mShowAllowMinimumToGrow = true;
      private bool mShowUnlimitedMax = true;
      private bool mHideSharesForDefaultLevels;
      /// <summary>
      /// OnSharesLevelChanged overwrites this with whether the level is custom, so an
      /// EnableSharesValue call lasts only until the next level change.
      /// </summary>
      private bool mSharesValueEnabled = true;
      /// <summary>
      /// Per-row rights to change values, set by the Allow methods or the title check box;
      /// UpdateResourceAllocationControlsState turns them into Enabled states.
      /// </summary>
      private bool mReserveAllAllowed = true;
      private bool mSharesAllowed = true;
      private bool mReservationAllowed = true;
      private bool mAllowGrowEnabled = true;
      private bool mLimitAllowed = true;
      /// <summary>
      /// Passed to Helper.GetShareValue with the level and ShareType to compute the number for a
      /// non-custom level.
      /// </summary>
      private int mMultiplier = 1;
      private Helper.ShareType mShareType = Helper.ShareType.CPU;
      private string mUnits = string.Empty;

      /// <summary>
      /// Raised with false while a typed value is out of range, and with true once it is not.
      /// </summary>
      public event ResAllocCanExit CanExit;

      public event EventHandler ReserveAllChanged;

      public ResAlloc()
      {
         InitializeComponent();
         // Starts with every row shown and the title as plain text; pages call ArrangeControls
         // again to choose their rows.
         ArrangeControls(false, mShowReserveAll, mShowShares, mShowReservation, mShowLimit);
      }

      #region Layout

      /// <summary>
      /// Creates the controls and wires their events, leaving row positions to PlaceRow. The shares
      /// list gets one item per Level name in Enum.GetNames order, so elsewhere an item index is
      /// cast to and from a Level; this holds while the enum's values run from zero without gaps.
      /// Both spin boxes also handle Leave, so a value typed but not yet committed is checked when
      /// focus moves away.
      /// </summary>
      private void InitializeComponent()
      {
         mGroupBox = new GroupBox();
         mChkAllowModification = new CheckBox();
         mChkReserveAll = new CheckBox();
         mLblShares = new Label();
         mCmbShares = new ComboBox();
         mSpinShares = new NumericUpDown();
         mLblReservation = new Label();
         mTrackReservation = new TrackBar();
         mSpinReservation = new NumericUpDown();
         mLblReservationUnits = new Label();
         mChkExpandable = new CheckBox();
         mLblLimit = new Label();
         mTrackLimit = new TrackBar();
         mSpinLimit = new NumericUpDown();
         mLblLimitUnits = new Label();
         mChkUnlimited = new CheckBox();
         mReservationMark = new Label();
         SuspendLayout();
         mGroupBox.SuspendLayout();

         mChkAllowModification.AutoSize = true;
         mChkAllowModification.Location = new Point(6, 0);
         mChkAllowModification.Name = "mChkAllowModification";
         mChkAllowModification.CheckedChanged += new EventHandler(OnAllowModificationChanged);

         mChkReserveAll.AutoSize = true;
         mChkReserveAll.Name = "mChkReserveAll";
         mChkReserveAll.CheckedChanged += new EventHandler(OnReserveAllChanged);

         mLblShares.AutoSize = true;
         mLblShares.Text = Resource.GetString("VMConfig.ResAlloc.Shares");
         mCmbShares.DropDownStyle = ComboBoxStyle.DropDownList;
         mCmbShares.Name = "mCmbShares";
         mCmbShares.Size = new Size(100, 21);
         foreach (string level in Enum.GetNames(typeof(Vmomi.SharesInfo.Level)))
         {
            mCmbShares.Items.Add(Resource.GetString("VMConfig.ResAlloc.Shares." + level));
         }
         mCmbShares.SelectedIndexChanged += new EventHandler(OnSharesLevelChanged);
         mSpinShares.Name = "mSpinShares";
         mSpinShares.Size = new Size(90, 20);
         mSpinShares.Maximum = 9999999;
         mSpinShares.ValueChanged += new EventHandler(OnValueChanged);

         mLblReservation.AutoSize = true;
         mLblReservation.Text = Resource.GetString("VMConfig.ResAlloc.Reservation");
         mTrackReservation.Name = "mTrackReservation";
         mTrackReservation.AutoSize = false;
         mTrackReservation.Size = new Size(150, 24);
         mTrackReservation.TickStyle = TickStyle.None;
         mTrackReservation.ValueChanged += new EventHandler(OnTrackChanged);
         mSpinReservation.Name = "mSpinReservation";
         mSpinReservation.Size = new Size(80, 20);
         mSpinReservation.ValueChanged += new EventHandler(OnSpinChanged);
         mSpinReservation.Leave += new EventHandler(OnSpinChanged);
         mLblReservationUnits.AutoSize = true;
         mChkExpandable.AutoSize = true;
         mChkExpandable.Name = "mChkExpandable";
         mChkExpandable.Text = Resource.GetString("VMConfig.ResAlloc.Expandable");
         mReservationMark.Size = new Size(6, 6);
         mReservationMark.BackColor = Color.Orange;
         mReservationMark.Visible = false;

         mLblLimit.AutoSize = true;
         mLblLimit.Text = Resource.GetString("VMConfig.ResAlloc.Limit");
         mTrackLimit.Name = "mTrackLimit";
         mTrackLimit.AutoSize = false;
         mTrackLimit.Size = new Size(150, 24);
         mTrackLimit.TickStyle = TickStyle.None;
         mTrackLimit.ValueChanged += new EventHandler(OnTrackChanged);
         mSpinLimit.Name = "mSpinLimit";
         mSpinLimit.Size = new Size(80, 20);
         mSpinLimit.ValueChanged += new EventHandler(OnSpinChanged);
         mSpinLimit.Leave += new EventHandler(OnSpinChanged);
         mLblLimitUnits.AutoSize = true;
         mChkUnlimited.AutoSize = true;
         mChkUnlimited.Name = "mChkUnlimited";
         mChkUnlimited.Text = Resource.GetString("VMConfig.ResAlloc.Unlimited");
         mChkUnlimited.CheckedChanged += new EventHandler(OnUnlimitedChanged);

         mGroupBox.Controls.AddRange(new Control[] {
            mChkAllowModification, mChkReserveAll, mLblShares, mCmbShares, mSpinShares, mLblReservation,
            mTrackReservation, mSpinReservation, mLblReservationUnits, mChkExpandable, mReservationMark, mLblLimit,
            mTrackLimit, mSpinLimit, mLblLimitUnits, mChkUnlimited });
         mGroupBox.Dock = DockStyle.Fill;
         mGroupBox.Name = "mGroupBox";
         Controls.Add(mGroupBox);
         Name = "ResAlloc";
         Size = new Size(420, 170);
         mGroupBox.ResumeLayout(false);
         ResumeLayout(false);
      }

      private void PlaceRow(int row, Label label, params Control[] controls)
      {
         // Rows start 18 pixels down inside the group box; for example, row 2 gets y = 18 + 60 =
         // 78.
         int y = 18 + row * cRowHeight;
         int x = 8;
         if (label != null)
         {
            // A label sits 3 pixels lower so its text lines up with the taller controls beside it;
            // the first control then starts at x = 8 + 90 = 98.
            label.Location = new Point(x, y + 3);
            x += cLabelWidth;
         }
         foreach (Control c in controls)
         {
            c.Location = new Point(x, y);
            // Each control starts 6 pixels after the previous one ends, so the widths set in
            // InitializeComponent decide the spacing.
            x += c.Width + 6;
         }
      }

      /// <summary>
      /// Shows the rows asked for, in this order: reserve all, shares, reservation, limit; with
      /// allowModification the title is a check box that allows the rows to be changed (a
      /// scheduled task changes only the settings ticked).
      /// </summary>
      public void ArrangeControls(bool allowModification, bool reserveAll, bool shares, bool reservation, bool limit)
      {
         mShowAllowModification = allowModification;
         mShowReserveAll = reserveAll;
         mShowShares = shares;
         mShowReservation = reservation;
         mShowLimit = limit;
         mChkAllowModification.Visible = allowModification;
         // With the check box shown, it sits at the title position (6, 0) and carries the text
         // itself, so the group box title is blanked to avoid drawing it twice.
         mGroupBox.Text = allowModification ? string.Empty : mChkAllowModification.Text;
         // Every PlaceRow takes the next row, so hidden rows leave no gaps.
         int row = 0;
         mChkReserveAll.Visible = reserveAll;
         if (reserveAll)
         {
            PlaceRow(row++, null, mChkReserveAll);
         }
         mLblShares.Visible = mCmbShares.Visible = shares;
         // The shares number is hidden for a preset level only when HideSharesForDefaultLevels is
         // set; otherwise it shows with the combo.
         mSpinShares.Visible = shares && !(mHideSharesForDefaultLevels && !IsCustom);
         if (shares)
         {
            PlaceRow(row++, mLblShares, mCmbShares, mSpinShares);
         }
         mLblReservation.Visible = mTrackReservation.Visible = mSpinReservation.Visible = mLblReservationUnits.Visible = reservation;
         mChkExpandable.Visible = reservation && mShowAllowMinimumToGrow;
         if (reservation)
         {
            PlaceRow(row++, mLblReservation, mTrackReservation, mSpinReservation, mLblReservationUnits);
            if (mShowAllowMinimumToGrow)
            {
               PlaceRow(row++, null, mChkExpandable);
            }
         }
         mLblLimit.Visible = mTrackLimit.Visible = mSpinLimit.Visible = mLblLimitUnits.Visible = limit;
         mChkUnlimited.Visible = limit && mShowUnlimitedMax;
         if (limit)
         {
            PlaceRow(row++, mLblLimit, mTrackLimit, mSpinLimit, mLblLimitUnits);
            if (mShowUnlimitedMax)
            {
               PlaceRow(row++, null, mChkUnlimited);
            }
         }
         // Example: reserve all, shares, reservation and its grow box, and limit with its
         // unlimited box make six rows, so Height = 24 + 180 = 204.
         Height = 24 + row * cRowHeight;
         // Re-derives Enabled states, since the shown rows change which rights count.
         UpdateResourceAllocationControlsState();
      }

      private void Rearrange()
      {
         // Reapplies the last layout after a flag that affects which sub-rows show has changed.
         ArrangeControls(mShowAllowModification, mShowReserveAll, mShowShares, mShowReservation, mShowLimit);
      }

      /// <summary>
      /// Hides the row labels, for pages that label the rows themselves.
      /// </summary>
      public void HideLabels()
      {
         // A later ArrangeControls sets these labels visible again for the rows it shows, so call
         // this after arranging.
         mLblShares.Visible = mLblReservation.Visible = mLblLimit.Visible = false;
      }

      #endregion

      #region Properties

      public string GroupBoxName
      {
         get { return mChkAllowModification.Text; }
         set
         {
            mChkAllowModification.Text = value;
            // Mirrors the title into the group box only while the check box is not carrying it.
            mGroupBox.Text = mShowAllowModification ? string.Empty : value;
         }
      }

      public string Units
      {
         get { return mUnits; }
         set
         {
            mUnits = value;
            // One unit text is shared by the reservation and limit rows.
            mLblReservationUnits.Text = mLblLimitUnits.Text = value;
         }
      }

      public Helper.ShareType ShareType
      {
         get { return mShareType; }
         set { mShareType = value; }
      }

      /// <summary>
      /// The number the level shares are per: the CPUs or the megabytes of the machine.
      /// </summary>
      public int Multiplier
      {
         get { return mMultiplier; }
         set { mMultiplier = value; }
      }

      public string ReserveAllText
      {
         get { return mChkReserveAll.Text; }
         set { mChkReserveAll.Text = value; }
      }

      public bool ReserveAllVisible
      {
         get { return mShowReserveAll; }
      }

      public bool ReserveAllChecked
      {
         get { return mChkReserveAll.Checked; }
         set { mChkReserveAll.Checked = value; }
      }

      public bool AllowMinimumToGrow
      {
         get { return mChkExpandable.Checked; }
         set { mChkExpandable.Checked = value; }
      }

      public bool ShowAllowMinimumToGrow
      {
         get { return mShowAllowMinimumToGrow; }
         // Rearranges at once, because the grow box takes a row of its own.
         set { mShowAllowMinimumToGrow = value; Rearrange(); }
      }

      public bool Unlimited
      {
         get { return mChkUnlimited.Checked; }
         // Updates explicitly as well, since CheckedChanged, and so OnUnlimitedChanged, does not
         // fire when the value is unchanged.
         set { mChkUnlimited.Checked = value; UpdateResourceAllocationControlsState(); }
      }

      public bool ShowUnlimitedMax
      {
         get { return mShowUnlimitedMax; }
         set { mShowUnlimitedMax = value; Rearrange(); }
      }

      /// <summary>
      /// Shows the shares number only for the custom level.
      /// </summary>
      public bool HideSharesForDefaultLevels
      {
         get { return mHideSharesForDefaultLevels; }
         set { mHideSharesForDefaultLevels = value; Rearrange(); }
      }

      public int SharesIndex
      {
         get { return mCmbShares.SelectedIndex; }
         set { mCmbShares.SelectedIndex = value; }
      }

      public int SharesValue
      {
         get { return (int)mSpinShares.Value; }
         // Clamped so an out-of-range value never reaches NumericUpDown; for example, 12000000
         // becomes the default maximum 9999999.
         set { mSpinShares.Value = Clamp(value, mSpinShares.Minimum, mSpinShares.Maximum); }
      }

      public decimal SharesValueRangeMin
      {
         get { return mSpinShares.Minimum; }
         set { mSpinShares.Minimum = value; }
      }

      public decimal SharesValueRangeMax
      {
         get { return mSpinShares.Maximum; }
         set { mSpinShares.Maximum = value; }
      }

      public int ReservationTrackBarValue
      {
         get { return mTrackReservation.Value; }
         // The clamp keeps the value within the bar's int range, so the cast back to int cannot
         // overflow.
         set { mTrackReservation.Value = (int)Clamp(value, mTrackReservation.Minimum, mTrackReservation.Maximum); }
      }

      public int ReservationTrackBarRangeMin
      {
         get { return mTrackReservation.Minimum; }
         set { mTrackReservation.Minimum = value; }
      }

      public int ReservationTrackBarRangeMax
      {
         get { return mTrackReservation.Maximum; }
         set { mTrackReservation.Maximum = value; }
      }

      public decimal ReservationSpinRangeMin
      {
         get { return mSpinReservation.Minimum; }
         set { mSpinReservation.Minimum = value; }
      }

      public decimal ReservationSpinRangeMax
      {
         get { return mSpinReservation.Maximum; }
         set { mSpinReservation.Maximum = value; }
      }

      public int LimitTrackBarValue
      {
         get { return mTrackLimit.Value; }
         set { mTrackLimit.Value = (int)Clamp(value, mTrackLimit.Minimum, mTrackLimit.Maximum); }
      }

      public int LimitTrackBarRangeMin
      {
         get { return mTrackLimit.Minimum; }
         set { mTrackLimit.Minimum = value; }
      }

      public int LimitTrackBarRangeMax
      {
         get { return mTrackLimit.Maximum; }
         set { mTrackLimit.Maximum = value; }
      }

      public decimal LimitSpinRangeMin
      {
         get { return mSpinLimit.Minimum; }
         set { mSpinLimit.Minimum = value; }
      }

      public decimal LimitSpinRangeMax
      {
         get { return mSpinLimit.Maximum; }
         set { mSpinLimit.Maximum = value; }
      }

      /// <summary>
      /// Whether the mark of the largest reservation the parent allows is shown.
      /// </summary>
      public bool ReservationTriangleEnabled
      {
         // Follows the mark's visibility, which SetReservationTrianglePosition sets.
         get { return mReservationMark.Visible; }
      }

      private static decimal Clamp(decimal value, decimal min, decimal max)
      {
         // When min exceeds max, the result is min; for example, Clamp(5, 10, 0) gives 10.
         return Math.Max(min, Math.Min(max, value));
      }

      #endregion

      #region Shares

      private bool IsCustom
      {
         // Compares the item index with the enum value, relying on the item order set in
         // InitializeComponent.
         get { return mCmbShares.SelectedIndex == (int)Vmomi.SharesInfo.Level.custom; }
      }

      public void SetShares(Vmomi.SharesInfo.Level level, int value)
      {
         // Selecting the level runs OnSharesLevelChanged, which writes a computed value for preset
         // levels; the given value is written afterwards, so it is the one that stays.
         mCmbShares.SelectedIndex = (int)level;
         SharesValue = value;
      }

      /// <summary>
      /// The server's name of the chosen level, such as "normal".
      /// </summary>
      public string GetShares()
      {
         // A negative index means no level is chosen yet, and callers get null.
         if (mCmbShares.SelectedIndex < 0)
         {
            return null;
         }
         return ConfigHelpers.StringifyEnum((Vmomi.SharesInfo.Level)mCmbShares.SelectedIndex);
      }

      public int GetSharesValue()
      {
         return SharesValue;
      }

      public void EnableSharesValue(bool enable)
      {
         mSharesValueEnabled = enable;
         UpdateResourceAllocationControlsState();
      }

      private void OnSharesLevelChanged(object sender, EventArgs e)
      {
         if (mCmbShares.SelectedIndex >= 0 && !IsCustom)
         {
            // Preset levels get their number from Helper.GetShareValue, scaled by Multiplier; the
            // SharesValue setter clamps it to the spin box range.
            SharesValue = Helper.GetShareValue(mShareType, (Vmomi.SharesInfo.Level)mCmbShares.SelectedIndex, mMultiplier);
         }
         // Only the custom level lets the user type a number.
         mSharesValueEnabled = IsCustom;
         // Uses the same visibility rule as ArrangeControls, so switching to or from custom shows
         // or hides the number without a full re-layout.
         mSpinShares.Visible = mShowShares && !(mHideSharesForDefaultLevels && !IsCustom);
         UpdateResourceAllocationControlsState();
      }

      #endregion

      #region Reservation and limit

      public void SetReservationAndLimitRanges(long reservationMin, long reservationMax, long limitMin, long limitMax)
      {
         // The track bars take the ranges cast to int, while the spin boxes keep the full long
         // values as decimal; then each spin box is set from its bar.
         ReservationTrackBarRangeMin = (int)reservationMin;
         ReservationTrackBarRangeMax = (int)reservationMax;
         ReservationSpinRangeMin = reservationMin;
         ReservationSpinRangeMax = reservationMax;
         LimitTrackBarRangeMin = (int)limitMin;
         LimitTrackBarRangeMax = (int)limitMax;
         LimitSpinRangeMin = limitMin;
         LimitSpinRangeMax = limitMax;
         SynrchronizeSpinBarValues();
      }

      /// <summary>
      /// Marks on the reservation bar the largest value the parent allows.
      /// </summary>
      public void SetReservationTrianglePosition(int value)
      {
         // A bar with no span has nowhere to put the mark, so the mark is hidden.
         int range = mTrackReservation.Maximum - mTrackReservation.Minimum;
         if (range <= 0)
         {
            mReservationMark.Visible = false;
            return;
         }
         // The mark is placed within an 8-pixel inset on each side of the bar. Example: bar at
         // left 98, width 150, range 0–1000, value 500 gives x = 98 + 8 + 134 × 500 / 1000 = 173,
         // and the mark's left edge is 170.
         int width = mTrackReservation.Width - 16;
         // The product is computed in long so a wide range times the pixel width cannot overflow
         // int.
         int x = mTrackReservation.Left + 8 + (int)((long)width * (value - mTrackReservation.Minimum) / range);
         mReservationMark.Location = new Point(x - mReservationMark.Width / 2, mTrackReservation.Bottom);
         // A limit at or above the bar's maximum restricts nothing, so no mark is drawn.
         mReservationMark.Visible = value < mTrackReservation.Maximum;
      }

      /// <summary>
      /// Sets each spin box to its track bar's value.
      /// </summary>
      public void SynrchronizeSpinBarValues()
      {
         // The flag stops the spin handlers from writing back to the bars; the finally block
         // clears it even if a setter throws. This path raises no CanExit.
         mSynchronizing = true;
         try
         {
            mSpinReservation.Value = Clamp(mTrackReservation.Value, mSpinReservation.Minimum, mSpinReservation.Maximum);
            mSpinLimit.Value = Clamp(mTrackLimit.Value, mSpinLimit.Minimum, mSpinLimit.Maximum);
         }
         finally
         {
            mSynchronizing = false;
         }
      }

      private void OnTrackChanged(object sender, EventArgs e)
      {
         // Returns when the change came from a copy made under the flag.
         if (mSynchronizing)
         {
            return;
         }
         mSynchronizing = true;
         try
         {
            // Example: the reservation is dragged to 800 while the limit is 500 and not unlimited;
            // the limit bar moves to 800 (clamped to its own range) and its spin box follows.
            if (sender == mTrackReservation)
            {
               mSpinReservation.Value = Clamp(mTrackReservation.Value, mSpinReservation.Minimum, mSpinReservation.Maximum);
               // The reservation cannot exceed the limit: the limit follows it up.
               if (!mChkUnlimited.Checked && mTrackLimit.Value < mTrackReservation.Value)
               {
                  mTrackLimit.Value = (int)Clamp(mTrackReservation.Value, mTrackLimit.Minimum, mTrackLimit.Maximum);
                  mSpinLimit.Value = Clamp(mTrackLimit.Value, mSpinLimit.Minimum, mSpinLimit.Maximum);
               }
            }
            else
            {
               mSpinLimit.Value = Clamp(mTrackLimit.Value, mSpinLimit.Minimum, mSpinLimit.Maximum);
               // ... and the reservation follows the limit down.
               if (mTrackReservation.Value > mTrackLimit.Value)
               {
                  mTrackReservation.Value = (int)Clamp(mTrackLimit.Value, mTrackReservation.Minimum, mTrackReservation.Maximum);
                  mSpinReservation.Value = Clamp(mTrackReservation.Value, mSpinReservation.Minimum, mSpinReservation.Maximum);
               }
            }
         }
         finally
         {
            mSynchronizing = false;
         }
         // Any bar move leaves both pairs consistent, which clears an earlier CanExit(false).
         RaiseCanExit(true);
      }

      private void OnSpinChanged(object sender, EventArgs e)
      {
         if (mSynchronizing)
         {
            return;
         }
         NumericUpDown spin = (NumericUpDown)sender;
         TrackBar track = spin == mSpinReservation ? mTrackReservation : mTrackLimit;
         decimal typed;
         // Reads Text because NumericUpDown commits typed text to Value only on validation; for
         // example, with a range 0–2048, "3000" or empty text is invalid.
         bool valid = decimal.TryParse(spin.Text, out typed) && typed >= spin.Minimum && typed <= spin.Maximum;
         if (valid)
         {
            mSynchronizing = true;
            try
            {
               // The bar is set under the flag so its own handler returns at once; the explicit
               // OnTrackChanged call below then applies the reservation/limit rules with the bar
               // as sender.
               track.Value = (int)Clamp(spin.Value, track.Minimum, track.Maximum);
            }
            finally
            {
               mSynchronizing = false;
            }
            OnTrackChanged(track, EventArgs.Empty);
         }
         // An invalid entry leaves the bars unchanged and reports false until a valid value
         // arrives.
         RaiseCanExit(valid);
      }

      private void OnValueChanged(object sender, EventArgs e)
      {
         // The shares number has no paired bar; any change to it is acceptable.
         RaiseCanExit(true);
      }

      private void RaiseCanExit(bool canExit)
      {
         if (CanExit != null)
         {
            CanExit(canExit);
         }
      }

      private void OnUnlimitedChanged(object sender, EventArgs e)
      {
         UpdateResourceAllocationControlsState();
      }

      private void OnReserveAllChanged(object sender, EventArgs e)
      {
         // Controls are enabled or disabled before listeners hear of the change, so they see the
         // new state.
         UpdateResourceAllocationControlsState();
         if (ReserveAllChanged != null)
         {
            ReserveAllChanged(this, e);
         }
      }

      public void EnableAllowGrow(bool enable)
      {
         mAllowGrowEnabled = enable;
         // Sets Enabled directly; the next UpdateResourceAllocationControlsState recombines it
         // with the reservation right and the reserve-all box.
         mChkExpandable.Enabled = enable && mReservationAllowed;
      }

      #endregion

      #region Modification rights

      public void AllowReserveAllModification(bool allow) { mReserveAllAllowed = allow; UpdateResourceAllocationControlsState(); }
      public bool ReserveAllModificationAllowed() { return mReserveAllAllowed; }
      public void AllowSharesModification(bool allow) { mSharesAllowed = allow; UpdateResourceAllocationControlsState(); }
      public bool SharesModificationAllowed() { return mSharesAllowed; }
      public void AllowReservationModification(bool allow) { mReservationAllowed = allow; UpdateResourceAllocationControlsState(); }
      public bool ReservationModificationAllowed() { return mReservationAllowed; }
      public void AllowLimitModification(bool allow) { mLimitAllowed = allow; UpdateResourceAllocationControlsState(); }
      public bool LimitModificationAllowed() { return mLimitAllowed; }

      /// <summary>
      /// The title's check box allows or forbids the change of the rows shown.
      /// </summary>
      private void OnAllowModificationChanged(object sender, EventArgs e)
      {
         bool allow = mChkAllowModification.Checked;
         // Rights of hidden rows keep their values; only shown rows follow the title check box.
         mReserveAllAllowed = mShowReserveAll ? allow : mReserveAllAllowed;
         mSharesAllowed = mShowShares ? allow : mSharesAllowed;
         mReservationAllowed = mShowReservation ? allow : mReservationAllowed;
         mLimitAllowed = mShowLimit ? allow : mLimitAllowed;
         UpdateResourceAllocationControlsState();
         // Listeners hear of the reserve-all change only when that row is shown.
         if (mShowReserveAll && ReserveAllChanged != null)
         {
            ReserveAllChanged(this, e);
         }
      }

      /// <summary>
      /// Enables each control as the rights and the boxes allow: reserving all memory fixes the
      /// reservation and the limit, unlimited frees the limit.
      /// </summary>
      public void UpdateResourceAllocationControlsState()
      {
         // A checked reserve-all box counts only while its row is shown.
         bool reserveAll = mShowReserveAll && mChkReserveAll.Checked;
         if (mShowAllowModification)
         {
            // If this changes the check box, OnAllowModificationChanged runs and sets every shown
            // row's right to the new value, then calls this method again; that second call finds
            // the box already at that value, so the chain stops there.
            mChkAllowModification.Checked = (mShowReserveAll && mReserveAllAllowed) || (mShowShares && mSharesAllowed)
               || (mShowReservation && mReservationAllowed) || (mShowLimit && mLimitAllowed);
         }
         mChkReserveAll.Enabled = mReserveAllAllowed;
         mCmbShares.Enabled = mSharesAllowed;
         mSpinShares.Enabled = mSharesAllowed && mSharesValueEnabled;
         bool reservation = mReservationAllowed && !reserveAll;
         mTrackReservation.Enabled = mSpinReservation.Enabled = reservation;
         mChkExpandable.Enabled = reservation && mAllowGrowEnabled;
         bool limit = mLimitAllowed && !reserveAll;
         mChkUnlimited.Enabled = limit;
         // The limit bar and spin box need both the limit right and a cleared unlimited box.
         mTrackLimit.Enabled = mSpinLimit.Enabled = limit && !mChkUnlimited.Checked;
      }

      /// <summary>
      /// Back to the state of a new control: normal shares, no reservation, unlimited.
      /// </summary>
      public void ResetControls()
      {
         // Selecting normal runs OnSharesLevelChanged, which computes its number, so set ShareType
         // and Multiplier first.
         mCmbShares.SelectedIndex = (int)Vmomi.SharesInfo.Level.normal;
         // These setters run OnTrackChanged; moving the reservation to its minimum first and then
         // the limit to its maximum never triggers the pull in either direction.
         mTrackReservation.Value = mTrackReservation.Minimum;
         mTrackLimit.Value = mTrackLimit.Maximum;
         mChkUnlimited.Checked = true;
         mChkExpandable.Checked = false;
         mChkReserveAll.Checked = false;
         SynrchronizeSpinBarValues();
         UpdateResourceAllocationControlsState();
      }

      #endregion
   }
}
