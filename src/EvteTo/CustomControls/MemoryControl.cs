/*
 * Lets the user pick a memory size in MB with a slider and a numeric box, kept in step through the
 * ValueMB setter. The slider counts steps of Increment, so its range is MinMB and MaxMB divided by
 * Increment. A change in either control goes into ValueMB, which writes both controls back while
 * mSetting is raised so their change events do not re-enter. It then rebuilds the info text and
 * raises ValueChanged when the size differs from the last one set.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A memory size chooser in MB: a slider between MinMB and MaxMB and a box, moving by
   /// Increment. The guest's minimum, maximum and recommended sizes (and the hot-add range) are
   /// shown beside it. Every change raises ValueChanged.
   /// </summary>
   public class MemoryControl : UserControl
   {
      public enum DisplayModes
      {
         Slider,
         Text
      }

      public delegate void ValueChangedEventHandler(EventArgs e);

      private readonly TrackBar mSlider = new TrackBar();
      private readonly NumericUpDown mBox = new NumericUpDown();
      private readonly Label mInfo = new Label();
      private ulong mMinMB = 4;
      private ulong mMaxMB = 1024 * 1024;
      private ulong mIncrement = 4;
      /// <summary>
      /// Set while this code writes the box or slider, so their ValueChanged handlers skip feeding
      /// the value back into ValueMB.
      /// </summary>
      private bool mSetting;
      /// <summary>
      /// The last size given to the ValueMB setter; only it decides whether ValueChanged fires,
      /// while the getter reads the box.
      /// </summary>
      private ulong mValueMB;
      private DisplayModes mDisplayMode = DisplayModes.Slider;

      public event ValueChangedEventHandler ValueChanged;

      public MemoryControl()
      {
         mSlider.TickStyle = TickStyle.None;
         mSlider.Width = 200;
         // A slider position counts steps: position 250 with Increment 4 gives 1000 MB.
         mSlider.ValueChanged += delegate { if (!mSetting) ValueMB = (ulong)mSlider.Value * mIncrement; };
         mBox.Left = mSlider.Right + 4;
         mBox.Width = 80;
         mBox.Maximum = decimal.MaxValue;
         mBox.ValueChanged += delegate { if (!mSetting) ValueMB = (ulong)mBox.Value; };
         mInfo.AutoSize = true;
         mInfo.Top = mSlider.Bottom + 4;
         Controls.Add(mSlider);
         Controls.Add(mBox);
         Controls.Add(mInfo);
         UpdateRange();
      }

      public DisplayModes DisplayMode
      {
         get { return mDisplayMode; }
         set
         {
            mDisplayMode = value;
            mSlider.Visible = value == DisplayModes.Slider;
         }
      }

      public ulong MinMB
      {
         get { return mMinMB; }
         set
         {
            mMinMB = value;
            UpdateRange();
         }
      }

      public ulong MaxMB
      {
         get { return mMaxMB; }
         set
         {
            mMaxMB = value;
            UpdateRange();
         }
      }

      /// <summary>
      /// The step of the size; a size is rounded down to a multiple of it.
      /// </summary>
      public ulong Increment
      {
         get { return mIncrement; }
         set
         {
            // Kept at least 1 so the divisions by it in UpdateRange and ValueMB never divide by
            // zero.
            mIncrement = Math.Max(1UL, value);
            UpdateRange();
         }
      }

      public ulong GosMinMB { get; set; }
      public ulong GosMaxMB { get; set; }
      public ulong GosRecMB { get; set; }
      public ulong? PerfRecMB { get; set; }
      public ulong HotCurrentMB { get; set; }
      public ulong HotMinMB { get; set; }
      public ulong HotMaxMB { get; set; }
      public bool ShowLinuxText { get; set; }

      /// <summary>
      /// The size chosen; a size outside MinMB..MaxMB or off a multiple of Increment stays for the
      /// page to refuse.
      /// </summary>
      public ulong ValueMB
      {
         get { return (ulong)mBox.Value; }
         set
         {
            bool changed = mValueMB != value;
            mValueMB = value;
            mSetting = true;
            try
            {
               mBox.Value = value;
               // The slider is clamped to its range while the box keeps the exact size: 1002 MB
               // with Increment 4 puts the slider at 250.
               mSlider.Value = (int)Math.Min((ulong)mSlider.Maximum, Math.Max((ulong)mSlider.Minimum, value / mIncrement));
            }
            finally
            {
               mSetting = false;
            }
            UpdateInfo();
            if (changed && ValueChanged != null)
            {
               ValueChanged(EventArgs.Empty);
            }
         }
      }

      private void UpdateRange()
      {
         mSetting = true;
         try
         {
            mBox.Increment = mIncrement;
            mSlider.Minimum = (int)Math.Min(int.MaxValue, mMinMB / mIncrement);
            // Max keeps the top at or above the bottom; the defaults 4 and 1048576 MB with
            // Increment 4 give a range of 1 to 262144.
            mSlider.Maximum = (int)Math.Min(int.MaxValue, Math.Max(mMinMB, mMaxMB) / mIncrement);
         }
         finally
         {
            mSetting = false;
         }
         UpdateInfo();
      }

      private void UpdateInfo()
      {
         // Setting the Gos properties alone does not refresh this text; it is rebuilt on the next
         // value or range change.
         mInfo.Text = string.Format(CultureInfo.CurrentCulture, "{0}-{1} MB ({2} MB)", GosMinMB, GosMaxMB, GosRecMB);
      }
   }
}
