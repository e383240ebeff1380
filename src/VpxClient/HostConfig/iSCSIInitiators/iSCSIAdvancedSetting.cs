using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// One row of the iSCSI advanced settings dialog: the setting's name and description, the
   /// check box that makes it inherit the value of the level above, and the editor of its type
   /// (a check box, a list of choices, a numeric box or a text box), which the dialog fills and
   /// follows. An inherited setting cannot be edited.
   /// </summary>
   public class iSCSIAdvancedSetting : UserControl
   {
      private static readonly Color sShadedRow = Color.FromArgb(241, 244, 248);

      private readonly Label mNameLabel = new Label();
      private readonly Label mDescriptionLabel = new Label();
      private readonly CheckBox mInheritCheckBox = new CheckBox();
      private readonly CheckBox mCheckBox = new CheckBox();
      private readonly ComboBox mComboBox = new ComboBox();
      private readonly TextBox mStringTxt = new TextBox();
      private readonly NumericTextBox mNumTxt = new NumericTextBox();
      private readonly Numeric64TextBox mNum64Txt = new Numeric64TextBox();
      private Control mEditor;
      private bool mIsInherited;

      public iSCSIAdvancedSetting()
      {
         SuspendLayout();
         Height = 64;
         mNameLabel.Font = new Font(Font, FontStyle.Bold);
         mNameLabel.Location = new Point(6, 4);
         mNameLabel.AutoSize = true;
         mDescriptionLabel.Location = new Point(6, 22);
         mDescriptionLabel.Size = new Size(Width - 12, 16);
         mDescriptionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         mInheritCheckBox.Text = Resource.GetString("HostConfig.iSCSIAdvancedSetting.Inherit");
         mInheritCheckBox.Location = new Point(Width - 110, 40);
         mInheritCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mInheritCheckBox.AutoSize = true;
         mComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
         foreach (Control editor in new Control[] { mCheckBox, mComboBox, mStringTxt, mNumTxt, mNum64Txt })
         {
            editor.Location = new Point(6, 40);
            editor.Width = Math.Max(100, Width - 130);
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.Visible = false;
         }
         Controls.AddRange(new Control[] { mNameLabel, mDescriptionLabel, mInheritCheckBox, mCheckBox, mComboBox,
            mStringTxt, mNumTxt, mNum64Txt });
         ResumeLayout(false);
      }

      public CheckBox InheritCheckBox
      {
         get { return mInheritCheckBox; }
      }

      public CheckBox CheckBox
      {
         get { return mCheckBox; }
      }

      public ComboBox ComboBox
      {
         get { return mComboBox; }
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
      /// An inherited value is shown but not edited.
      /// </summary>
      public bool IsInherited
      {
         get { return mIsInherited; }
         set
         {
            mIsInherited = value;
            if (mEditor != null)
            {
               mEditor.Enabled = !value;
            }
         }
      }

      /// <summary>
      /// Shows the setting with its current value (as text); shaded is true for every other row.
      /// </summary>
      public void Init(iScsiAdvancedOption option, string value, bool shaded)
      {
         mNameLabel.Text = option.Name;
         mDescriptionLabel.Text = option.Description;
         BackColor = shaded ? sShadedRow : Color.White;

         if (option.Type == typeof(bool))
         {
            mEditor = mCheckBox;
            bool isChecked;
            mCheckBox.Checked = bool.TryParse(value, out isChecked) && isChecked;
         }
         else if (option.Choices != null && option.Choices.Count > 0)
         {
            mEditor = mComboBox;
            mComboBox.Items.Clear();
            foreach (string choice in option.Choices)
            {
               mComboBox.Items.Add(choice);
            }
            mComboBox.SelectedItem = value;
         }
         else if (option.Type == typeof(int))
         {
            mEditor = mNumTxt;
         }
         else if (option.Type == typeof(long))
         {
            mEditor = mNum64Txt;
         }
         else
         {
            mEditor = mStringTxt;
         }
         mEditor.Visible = true;
         mEditor.Enabled = !mIsInherited;
      }
   }
}
