/*
 * Edits a byte count as a decimal number plus a unit drop-down. Value converts both ways, choosing
 * the largest unit that divides the bytes exactly. Correct clamps the result between Minimum and
 * Maximum whenever the number box is validated or the unit changes. The mSetting flag keeps the
 * unit change made inside the Value setter from running Correct midway.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A disk size box: a number and a unit (MB, GB, TB) that together give Value in bytes,
   /// kept between Minimum and Maximum. A size typed outside the range is corrected to the
   /// nearest bound and ValueAutocorrected is raised.
   /// </summary>
   public class DiskCapControl : UserControl
   {
      private static readonly string[] Units = { "MB", "GB", "TB" };
      private const long MB = 1024L * 1024;

      private readonly NumericUpDown mNumber = new NumericUpDown();
      private readonly ComboBox mUnit = new ComboBox();
      private long mMinimum;
      private long mMaximum = long.MaxValue;
      private bool mSetting;

      public event EventHandler ValueAutocorrected;

      public DiskCapControl()
      {
         mNumber.DecimalPlaces = 2;
         mNumber.Maximum = decimal.MaxValue;
         mNumber.Width = 90;
         mNumber.Validated += delegate { Correct(); };
         mUnit.DropDownStyle = ComboBoxStyle.DropDownList;
         mUnit.Items.AddRange(Units);
         mUnit.SelectedIndex = 1;
         mUnit.Width = 50;
         mUnit.Left = mNumber.Right + 4;
         mUnit.SelectedIndexChanged += delegate { if (!mSetting) Correct(); };
         Controls.Add(mNumber);
         Controls.Add(mUnit);
         Height = mNumber.Height;
      }

      private long UnitSize
      {
         // Indexes 0, 1 and 2 give 2^20, 2^30 and 2^40 bytes; with no selection (-1) the size of
         // MB is used.
         get { return MB << (10 * Math.Max(0, mUnit.SelectedIndex)); }
      }

      /// <summary>
      /// The size in bytes.
      /// </summary>
      public long Value
      {
         // Any fraction of a byte is cut off; for example, 0.001 MB gives 1048 bytes.
         get { return (long)(mNumber.Value * UnitSize); }
         set
         {
            mSetting = true;
            try
            {
               int unit = 0;
               // Example: 42949672960 bytes is a whole number of GB but not of TB, so it shows as
               // 40 GB. 1610612736 bytes is not a whole number of GB, so it shows as 1536 MB.
               while (unit < Units.Length - 1 && value >= (MB << (10 * (unit + 1))) && value % (MB << (10 * (unit + 1))) == 0)
               {
                  unit++;
               }
               mUnit.SelectedIndex = unit;
               mNumber.Value = (decimal)value / UnitSize;
            }
            finally
            {
               mSetting = false;
            }
         }
      }

      /// <summary>
      /// The size as shown, as "40 GB".
      /// </summary>
      public string ValueString
      {
         get { return mNumber.Value.ToString(CultureInfo.CurrentCulture) + " " + mUnit.Text; }
      }

      public long Minimum
      {
         get { return mMinimum; }
         // Setting a bound does not correct the shown value; the next validation or unit change
         // does.
         set { mMinimum = value; }
      }

      public long Maximum
      {
         get { return mMaximum; }
         set { mMaximum = value; }
      }

      public void SetRange(long minimum, long maximum)
      {
         mMinimum = minimum;
         mMaximum = maximum;
      }

      public void SelectText()
      {
         mNumber.Select(0, mNumber.Text.Length);
      }

      private void Correct()
      {
         long value = Value;
         // Example: with Maximum at 100 GB and 2 TB typed, the value becomes 107374182400 bytes,
         // shows as 100 GB, and ValueAutocorrected is raised. A value already in range raises
         // nothing.
         long corrected = Math.Min(Math.Max(value, mMinimum), mMaximum);
         if (corrected != value)
         {
            Value = corrected;
            if (ValueAutocorrected != null)
            {
               ValueAutocorrected(this, EventArgs.Empty);
            }
         }
      }
   }
}
