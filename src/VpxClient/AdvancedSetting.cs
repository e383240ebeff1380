using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;

namespace VpxClient
{
   /// <summary>
   /// One row of the host advanced settings dialog: the option's name and description and the
   /// editor of its value type (a check box for a boolean, a numeric box for an int or a long,
   /// a text box otherwise). The dialog takes the editor it needs, fills it and follows its
   /// changes; Init shows that editor only, with the option's range beside a numeric one, and
   /// shades every other row.
   /// </summary>
   public class AdvancedSetting : UserControl
   {
      private static readonly Color sShadedRow = Color.FromArgb(241, 244, 248);

      private readonly Label mNameLabel = new Label();
      private readonly Label mDescriptionLabel = new Label();
      private readonly Label mRangeLabel = new Label();
      private readonly CheckBox mCheckBox = new CheckBox();
      private readonly TextBox mStringTxt = new TextBox();
      private readonly NumericTextBox mNumTxt = new NumericTextBox();
      private readonly Numeric64TextBox mNum64Txt = new Numeric64TextBox();

      public AdvancedSetting()
      {
         SuspendLayout();
         Height = 64;
         mNameLabel.Font = new Font(Font, FontStyle.Bold);
         mNameLabel.Location = new Point(6, 4);
         mNameLabel.AutoSize = true;
         mDescriptionLabel.Location = new Point(6, 22);
         mDescriptionLabel.Size = new Size(Width - 12, 16);
         mDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         foreach (Control editor in new Control[] { mCheckBox, mStringTxt, mNumTxt, mNum64Txt })
         {
            editor.Location = new Point(6, 40);
            editor.Width = Math.Max(100, Width - 150);
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Visible = false;
         }
         mRangeLabel.Location = new Point(Width - 140, 43);
         mRangeLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mRangeLabel.AutoSize = true;
         Controls.AddRange(new Control[] { mNameLabel, mDescriptionLabel, mCheckBox, mStringTxt, mNumTxt, mNum64Txt, mRangeLabel });
         ResumeLayout(false);
      }

      public CheckBox CheckBox
      {
         get { return mCheckBox; }
      }

      public TextBox StringTxt
      {
         get { return mStringTxt; }
      }

      public NumericTextBox NumTxt
      {
         get { return mNumTxt; }
      }

      public Numeric64TextBox Num64Txt
      {
         get { return mNum64Txt; }
      }

      /// <summary>
      /// Shows the option with its current value (as text); shaded is true for every other row.
      /// </summary>
      public void Init(AdvancedOption option, string value, bool shaded)
      {
         mNameLabel.Text = option.Name;
         mDescriptionLabel.Text = option.Description;
         BackColor = shaded ? sShadedRow : Color.White;

         Control editor = mStringTxt;
         if (option.Type == typeof(bool))
         {
            editor = mCheckBox;
            bool isChecked;
            mCheckBox.Checked = bool.TryParse(value, out isChecked) && isChecked;
         }
         else if (option.Type == typeof(int) || option.Type == typeof(long))
         {
            editor = option.Type == typeof(int) ? (Control)mNumTxt : mNum64Txt;
            mRangeLabel.Text = option.Min + " - " + option.Max;
         }
         editor.Visible = true;
         mRangeLabel.Visible = editor == mNumTxt || editor == mNum64Txt;
      }
   }
}
