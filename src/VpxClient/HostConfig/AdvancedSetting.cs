/*
 * A user control that edits one integer setting, with a title, a subtitle, a default and an
 * optional inclusive range. Every write to the value goes through SetValue, which applies the
 * range check when HasRange is on and can also write the text box. The text box's Validating
 * handler parses typed text. On bad input it shows a message and puts back the last accepted
 * value. InitFromSettings copies a SettingInfo in a fixed order: range flag, bounds, default, then
 * value. Exceptions inside SetValue, the range setters and validation are caught and dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// mValue, mDefault, mRangeMin, mRangeMax and mbHasRange hold the state. The labels and text box
   /// only display it.
   /// </summary>
   public class AdvancedSetting : System.Windows.Forms.UserControl
   {
      public AdvancedSetting()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         this.Visible = true;
         mValueTextBox.Validating += new CancelEventHandler(mValueTextBox_Validating);

         // Default runs SetValue, so the range check must be on first. The fields are still 0..0
         // at this point, so 0 passes.
         mbHasRange = true;

         // Traced: Default 0 passes the 0..0 check and sets value and default to 0. RangeMin 0
         // gives "0-0", then RangeMax 100 gives "0-100".
         Default  = 0;
         RangeMin = 0;
         RangeMax = 100;
      }
      /// <summary>
      /// Title, range and values all come from the SettingInfo here, not from the fixed 0..100
      /// setup.
      /// </summary>
      public AdvancedSetting(SettingInfo settings)
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
         // The designer call creates mValueTextBox, so the Validating handler can only be attached
         // after it.
         mValueTextBox.Validating += new CancelEventHandler(mValueTextBox_Validating);

         InitFromSettings(settings);
      }


      //
      // Methods
      //

      protected void InitFromSettings(SettingInfo settings)
      {
         Visible = true;

         // The range is set before Default and Value so that both are checked against it.
         Title = settings.mTitle;
         Subtitle = settings.mSubtitle;

         HasRange = settings.mbHasRange;

         if (settings.mRangeMin > mRangeMax)
         {
            RangeMax = settings.mRangeMax;
         }
         RangeMin = settings.mRangeMin;
         RangeMax = settings.mRangeMax;
         // Default also sets the value, so Value comes after it to win. If settings.mValue is out
         // of range, the value stays at the default.
         Default = settings.mDefault;

         Value = settings.mValue;

         // The stored object is not updated when the user later edits the value.
         mSettings = settings;
      }

      /// <summary>
      /// Returns true only when nValue was stored.
      /// </summary>
      protected bool SetValue(int nValue, bool bSetText)
      {
         bool bSuccess = false;

         try
         {
            // With HasRange false, any int is accepted.
            if (mbHasRange == true)
            {
               // Both bounds are inclusive. A rejected value leaves mValue and the text box
               // unchanged.
               if (nValue < mRangeMin || nValue > mRangeMax)
               {
                  return false;
               }
            }
			mValue = nValue;
            // Validation passes false because the box already holds the typed text.
            if (bSetText == true)
            {
               mValueTextBox.Text = Convert.ToString(mValue);
            }

            bSuccess = true;
         }
         catch (Exception )
         {
         } // try-catch
         return bSuccess;
      }
      protected void SetRangeMin(int nValue)
      {
         try
         {
            // A minimum above the current maximum is not stored; 0 is stored instead.
            if (nValue > mRangeMax)
            {
               // The range label is not refreshed on this path. mValue and mDefault are never
               // rechecked against a new bound in either setter.
               mRangeMin = 0;
            }
            else
            {
               mRangeMin = nValue;

               UpdateRangeString();
            }
         }
         catch (Exception )
         {
         } // try-catch
      }
      protected void SetRangeMax(int nValue)
      {
         try
         {
            // A maximum below the current minimum is not stored; 100 is stored instead.
            if (nValue < mRangeMin)
            {
               mRangeMax = 100;
            }
            else
            {
               mRangeMax = nValue;

               UpdateRangeString();
            }
         }
         catch (Exception )
         {
         } // try-catch
      }

      protected void UpdateRangeString()
      {
         // For example, 0 and 100 give "0-100". The error messages quote this label text.
         string sRange = mRangeMin + "-" + mRangeMax;

         mRangeValueLabel.Text = sRange;
      }

      private void mValueTextBox_Validating(object sender, CancelEventArgs e)
      {
         try
         {
            int nValue = 0;
            bool bThrown = false;
            // Text outside the int range throws OverflowException, which this catch does not take.
            // The outer catch swallows it, so no message appears and the typed text stays in the
            // box.
            try
            {
               // Empty or non-numeric text throws FormatException here.
               nValue = Convert.ToInt32(mValueTextBox.Text);
            }
            catch (System.FormatException )
            {
               bThrown = true;
            }
            if (bThrown == true)
            {
               string message;

               if (mbHasRange)
               {
                  // The range text comes from the label, so with 0-100 the message quotes "0-100".
                  message = string.Format(Resource.GetString("HostConfig.AdvancedSetting.YouMustEnter"),
                     mRangeValueLabel.Text);
               }
               else
               {
                  message = Resource.GetString("HostConfig.AdvancedSetting.YouMustEnterAnIntegerValue");
               }
               
               MessageBox.Show(message,
                  Resource.GetString("HostConfig.AdvancedSetting.EnterAnIntegerValue"),
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Stop);

               // Puts the last accepted value back in the box and returns focus. The event is not
               // cancelled.
               SetValue(mValue, true);
               mValueTextBox.Focus();
            }
            else if (SetValue(nValue, false) == false)
            {
               // For example, typing 150 with range 0-100 lands here, and both "150" and "0-100"
               // are quoted.
               MessageBox.Show(string.Format(Resource.GetString("HostConfig.AdvancedSetting.TheValueIsOutOfTheRange"),
                  mValueTextBox.Text, mRangeValueLabel.Text),
                  Resource.GetString("HostConfig.AdvancedSetting.OutOfRangeError"),
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Stop);
               // The typed value was rejected by the range check, so the previous value is
               // restored.
               SetValue(mValue, true);
               mValueTextBox.Focus();
            }
         }
         catch (Exception )
         {
         } // try-catch
      }

      //
      // Dispose and Initialize
      //

      /// <summary>
      ///  Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      ///  Required method for designer support - do not modify
      ///  the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvancedSetting));
         this.mTitle = new System.Windows.Forms.Label();
         this.mSubtitle = new System.Windows.Forms.Label();
         this.mValueTextBox = new System.Windows.Forms.TextBox();
         this.mDefaultLabel = new System.Windows.Forms.Label();
         this.mRangeLabel = new System.Windows.Forms.Label();
         this.mDefaultValueLabel = new System.Windows.Forms.Label();
         this.mRangeValueLabel = new System.Windows.Forms.Label();
         this.mSeparator = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mTitle
         // 
         this.mTitle.AccessibleDescription = resources.GetString("mTitle.AccessibleDescription");
         this.mTitle.AccessibleName = resources.GetString("mTitle.AccessibleName");
         this.mTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTitle.Anchor")));
         this.mTitle.AutoSize = ((bool)(resources.GetObject("mTitle.AutoSize")));
         this.mTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTitle.Dock")));
         this.mTitle.Enabled = ((bool)(resources.GetObject("mTitle.Enabled")));
         this.mTitle.Font = ((System.Drawing.Font)(resources.GetObject("mTitle.Font")));
         this.mTitle.Image = ((System.Drawing.Image)(resources.GetObject("mTitle.Image")));
         this.mTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTitle.ImageAlign")));
         this.mTitle.ImageIndex = ((int)(resources.GetObject("mTitle.ImageIndex")));
         this.mTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTitle.ImeMode")));
         this.mTitle.Location = ((System.Drawing.Point)(resources.GetObject("mTitle.Location")));
         this.mTitle.Name = "mTitle";
         this.mTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTitle.RightToLeft")));
         this.mTitle.Size = ((System.Drawing.Size)(resources.GetObject("mTitle.Size")));
         this.mTitle.TabIndex = ((int)(resources.GetObject("mTitle.TabIndex")));
         this.mTitle.Text = resources.GetString("mTitle.Text");
         this.mTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTitle.TextAlign")));
         this.mTitle.Visible = ((bool)(resources.GetObject("mTitle.Visible")));
         // 
         // mSubtitle
         // 
         this.mSubtitle.AccessibleDescription = resources.GetString("mSubtitle.AccessibleDescription");
         this.mSubtitle.AccessibleName = resources.GetString("mSubtitle.AccessibleName");
         this.mSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSubtitle.Anchor")));
         this.mSubtitle.AutoSize = ((bool)(resources.GetObject("mSubtitle.AutoSize")));
         this.mSubtitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSubtitle.Dock")));
         this.mSubtitle.Enabled = ((bool)(resources.GetObject("mSubtitle.Enabled")));
         this.mSubtitle.Font = ((System.Drawing.Font)(resources.GetObject("mSubtitle.Font")));
         this.mSubtitle.Image = ((System.Drawing.Image)(resources.GetObject("mSubtitle.Image")));
         this.mSubtitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSubtitle.ImageAlign")));
         this.mSubtitle.ImageIndex = ((int)(resources.GetObject("mSubtitle.ImageIndex")));
         this.mSubtitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSubtitle.ImeMode")));
         this.mSubtitle.Location = ((System.Drawing.Point)(resources.GetObject("mSubtitle.Location")));
         this.mSubtitle.Name = "mSubtitle";
         this.mSubtitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSubtitle.RightToLeft")));
         this.mSubtitle.Size = ((System.Drawing.Size)(resources.GetObject("mSubtitle.Size")));
         this.mSubtitle.TabIndex = ((int)(resources.GetObject("mSubtitle.TabIndex")));
         this.mSubtitle.Text = resources.GetString("mSubtitle.Text");
         this.mSubtitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSubtitle.TextAlign")));
         this.mSubtitle.Visible = ((bool)(resources.GetObject("mSubtitle.Visible")));
         // 
         // mValueTextBox
         // 
         this.mValueTextBox.AccessibleDescription = resources.GetString("mValueTextBox.AccessibleDescription");
         this.mValueTextBox.AccessibleName = resources.GetString("mValueTextBox.AccessibleName");
         this.mValueTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mValueTextBox.Anchor")));
         this.mValueTextBox.AutoSize = ((bool)(resources.GetObject("mValueTextBox.AutoSize")));
         this.mValueTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mValueTextBox.BackgroundImage")));
         this.mValueTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mValueTextBox.Dock")));
         this.mValueTextBox.Enabled = ((bool)(resources.GetObject("mValueTextBox.Enabled")));
         this.mValueTextBox.Font = ((System.Drawing.Font)(resources.GetObject("mValueTextBox.Font")));
         this.mValueTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mValueTextBox.ImeMode")));
         this.mValueTextBox.Location = ((System.Drawing.Point)(resources.GetObject("mValueTextBox.Location")));
         this.mValueTextBox.MaxLength = ((int)(resources.GetObject("mValueTextBox.MaxLength")));
         this.mValueTextBox.Multiline = ((bool)(resources.GetObject("mValueTextBox.Multiline")));
         this.mValueTextBox.Name = "mValueTextBox";
         this.mValueTextBox.PasswordChar = ((char)(resources.GetObject("mValueTextBox.PasswordChar")));
         this.mValueTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mValueTextBox.RightToLeft")));
         this.mValueTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mValueTextBox.ScrollBars")));
         this.mValueTextBox.Size = ((System.Drawing.Size)(resources.GetObject("mValueTextBox.Size")));
         this.mValueTextBox.TabIndex = ((int)(resources.GetObject("mValueTextBox.TabIndex")));
         this.mValueTextBox.Text = resources.GetString("mValueTextBox.Text");
         this.mValueTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mValueTextBox.TextAlign")));
         this.mValueTextBox.Visible = ((bool)(resources.GetObject("mValueTextBox.Visible")));
         this.mValueTextBox.WordWrap = ((bool)(resources.GetObject("mValueTextBox.WordWrap")));
         // 
         // mDefaultLabel
         // 
         this.mDefaultLabel.AccessibleDescription = resources.GetString("mDefaultLabel.AccessibleDescription");
         this.mDefaultLabel.AccessibleName = resources.GetString("mDefaultLabel.AccessibleName");
         this.mDefaultLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDefaultLabel.Anchor")));
         this.mDefaultLabel.AutoSize = ((bool)(resources.GetObject("mDefaultLabel.AutoSize")));
         this.mDefaultLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDefaultLabel.Dock")));
         this.mDefaultLabel.Enabled = ((bool)(resources.GetObject("mDefaultLabel.Enabled")));
         this.mDefaultLabel.Font = ((System.Drawing.Font)(resources.GetObject("mDefaultLabel.Font")));
         this.mDefaultLabel.Image = ((System.Drawing.Image)(resources.GetObject("mDefaultLabel.Image")));
         this.mDefaultLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDefaultLabel.ImageAlign")));
         this.mDefaultLabel.ImageIndex = ((int)(resources.GetObject("mDefaultLabel.ImageIndex")));
         this.mDefaultLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDefaultLabel.ImeMode")));
         this.mDefaultLabel.Location = ((System.Drawing.Point)(resources.GetObject("mDefaultLabel.Location")));
         this.mDefaultLabel.Name = "mDefaultLabel";
         this.mDefaultLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDefaultLabel.RightToLeft")));
         this.mDefaultLabel.Size = ((System.Drawing.Size)(resources.GetObject("mDefaultLabel.Size")));
         this.mDefaultLabel.TabIndex = ((int)(resources.GetObject("mDefaultLabel.TabIndex")));
         this.mDefaultLabel.Text = resources.GetString("mDefaultLabel.Text");
         this.mDefaultLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDefaultLabel.TextAlign")));
         this.mDefaultLabel.Visible = ((bool)(resources.GetObject("mDefaultLabel.Visible")));
         // 
         // mRangeLabel
         // 
         this.mRangeLabel.AccessibleDescription = resources.GetString("mRangeLabel.AccessibleDescription");
         this.mRangeLabel.AccessibleName = resources.GetString("mRangeLabel.AccessibleName");
         this.mRangeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRangeLabel.Anchor")));
         this.mRangeLabel.AutoSize = ((bool)(resources.GetObject("mRangeLabel.AutoSize")));
         this.mRangeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRangeLabel.Dock")));
         this.mRangeLabel.Enabled = ((bool)(resources.GetObject("mRangeLabel.Enabled")));
         this.mRangeLabel.Font = ((System.Drawing.Font)(resources.GetObject("mRangeLabel.Font")));
         this.mRangeLabel.Image = ((System.Drawing.Image)(resources.GetObject("mRangeLabel.Image")));
         this.mRangeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRangeLabel.ImageAlign")));
         this.mRangeLabel.ImageIndex = ((int)(resources.GetObject("mRangeLabel.ImageIndex")));
         this.mRangeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRangeLabel.ImeMode")));
         this.mRangeLabel.Location = ((System.Drawing.Point)(resources.GetObject("mRangeLabel.Location")));
         this.mRangeLabel.Name = "mRangeLabel";
         this.mRangeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRangeLabel.RightToLeft")));
         this.mRangeLabel.Size = ((System.Drawing.Size)(resources.GetObject("mRangeLabel.Size")));
         this.mRangeLabel.TabIndex = ((int)(resources.GetObject("mRangeLabel.TabIndex")));
         this.mRangeLabel.Text = resources.GetString("mRangeLabel.Text");
         this.mRangeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRangeLabel.TextAlign")));
         this.mRangeLabel.Visible = ((bool)(resources.GetObject("mRangeLabel.Visible")));
         // 
         // mDefaultValueLabel
         // 
         this.mDefaultValueLabel.AccessibleDescription = resources.GetString("mDefaultValueLabel.AccessibleDescription");
         this.mDefaultValueLabel.AccessibleName = resources.GetString("mDefaultValueLabel.AccessibleName");
         this.mDefaultValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDefaultValueLabel.Anchor")));
         this.mDefaultValueLabel.AutoSize = ((bool)(resources.GetObject("mDefaultValueLabel.AutoSize")));
         this.mDefaultValueLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDefaultValueLabel.Dock")));
         this.mDefaultValueLabel.Enabled = ((bool)(resources.GetObject("mDefaultValueLabel.Enabled")));
         this.mDefaultValueLabel.Font = ((System.Drawing.Font)(resources.GetObject("mDefaultValueLabel.Font")));
         this.mDefaultValueLabel.Image = ((System.Drawing.Image)(resources.GetObject("mDefaultValueLabel.Image")));
         this.mDefaultValueLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDefaultValueLabel.ImageAlign")));
         this.mDefaultValueLabel.ImageIndex = ((int)(resources.GetObject("mDefaultValueLabel.ImageIndex")));
         this.mDefaultValueLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDefaultValueLabel.ImeMode")));
         this.mDefaultValueLabel.Location = ((System.Drawing.Point)(resources.GetObject("mDefaultValueLabel.Location")));
         this.mDefaultValueLabel.Name = "mDefaultValueLabel";
         this.mDefaultValueLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDefaultValueLabel.RightToLeft")));
         this.mDefaultValueLabel.Size = ((System.Drawing.Size)(resources.GetObject("mDefaultValueLabel.Size")));
         this.mDefaultValueLabel.TabIndex = ((int)(resources.GetObject("mDefaultValueLabel.TabIndex")));
         this.mDefaultValueLabel.Text = resources.GetString("mDefaultValueLabel.Text");
         this.mDefaultValueLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDefaultValueLabel.TextAlign")));
         this.mDefaultValueLabel.Visible = ((bool)(resources.GetObject("mDefaultValueLabel.Visible")));
         // 
         // mRangeValueLabel
         // 
         this.mRangeValueLabel.AccessibleDescription = resources.GetString("mRangeValueLabel.AccessibleDescription");
         this.mRangeValueLabel.AccessibleName = resources.GetString("mRangeValueLabel.AccessibleName");
         this.mRangeValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRangeValueLabel.Anchor")));
         this.mRangeValueLabel.AutoSize = ((bool)(resources.GetObject("mRangeValueLabel.AutoSize")));
         this.mRangeValueLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRangeValueLabel.Dock")));
         this.mRangeValueLabel.Enabled = ((bool)(resources.GetObject("mRangeValueLabel.Enabled")));
         this.mRangeValueLabel.Font = ((System.Drawing.Font)(resources.GetObject("mRangeValueLabel.Font")));
         this.mRangeValueLabel.Image = ((System.Drawing.Image)(resources.GetObject("mRangeValueLabel.Image")));
         this.mRangeValueLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRangeValueLabel.ImageAlign")));
         this.mRangeValueLabel.ImageIndex = ((int)(resources.GetObject("mRangeValueLabel.ImageIndex")));
         this.mRangeValueLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRangeValueLabel.ImeMode")));
         this.mRangeValueLabel.Location = ((System.Drawing.Point)(resources.GetObject("mRangeValueLabel.Location")));
         this.mRangeValueLabel.Name = "mRangeValueLabel";
         this.mRangeValueLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRangeValueLabel.RightToLeft")));
         this.mRangeValueLabel.Size = ((System.Drawing.Size)(resources.GetObject("mRangeValueLabel.Size")));
         this.mRangeValueLabel.TabIndex = ((int)(resources.GetObject("mRangeValueLabel.TabIndex")));
         this.mRangeValueLabel.Text = resources.GetString("mRangeValueLabel.Text");
         this.mRangeValueLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRangeValueLabel.TextAlign")));
         this.mRangeValueLabel.Visible = ((bool)(resources.GetObject("mRangeValueLabel.Visible")));
         // 
         // mSeparator
         // 
         this.mSeparator.AccessibleDescription = resources.GetString("mSeparator.AccessibleDescription");
         this.mSeparator.AccessibleName = resources.GetString("mSeparator.AccessibleName");
         this.mSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSeparator.Anchor")));
         this.mSeparator.AutoSize = ((bool)(resources.GetObject("mSeparator.AutoSize")));
         this.mSeparator.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
         this.mSeparator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSeparator.Dock")));
         this.mSeparator.Enabled = ((bool)(resources.GetObject("mSeparator.Enabled")));
         this.mSeparator.Font = ((System.Drawing.Font)(resources.GetObject("mSeparator.Font")));
         this.mSeparator.Image = ((System.Drawing.Image)(resources.GetObject("mSeparator.Image")));
         this.mSeparator.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSeparator.ImageAlign")));
         this.mSeparator.ImageIndex = ((int)(resources.GetObject("mSeparator.ImageIndex")));
         this.mSeparator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSeparator.ImeMode")));
         this.mSeparator.Location = ((System.Drawing.Point)(resources.GetObject("mSeparator.Location")));
         this.mSeparator.Name = "mSeparator";
         this.mSeparator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSeparator.RightToLeft")));
         this.mSeparator.Size = ((System.Drawing.Size)(resources.GetObject("mSeparator.Size")));
         this.mSeparator.TabIndex = ((int)(resources.GetObject("mSeparator.TabIndex")));
         this.mSeparator.Text = resources.GetString("mSeparator.Text");
         this.mSeparator.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSeparator.TextAlign")));
         this.mSeparator.Visible = ((bool)(resources.GetObject("mSeparator.Visible")));
         // 
         // AdvancedSetting
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mSeparator);
         this.Controls.Add(this.mRangeValueLabel);
         this.Controls.Add(this.mDefaultValueLabel);
         this.Controls.Add(this.mRangeLabel);
         this.Controls.Add(this.mDefaultLabel);
         this.Controls.Add(this.mValueTextBox);
         this.Controls.Add(this.mSubtitle);
         this.Controls.Add(this.mTitle);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "AdvancedSetting";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);
      }

      //
      // Member variables
      //
      #region Member Variables
      // VC Components
      private System.Windows.Forms.Label mTitle;
      private System.Windows.Forms.Label mSubtitle;

      private System.Windows.Forms.Label mDefaultLabel;
      private System.Windows.Forms.Label mRangeLabel;
      private System.Windows.Forms.Label mSeparator;

      private System.Windows.Forms.TextBox mValueTextBox;
      private System.Windows.Forms.Label mDefaultValueLabel;
      private System.Windows.Forms.Label mRangeValueLabel;

      /// <summary>
      /// The last accepted value. Validation restores it into the box after a rejection.
      /// </summary>
      private int mValue;
      /// <summary>
      /// Changed only by the Default setter, and only when that value passes SetValue.
      /// </summary>
      private int mDefault;
      /// <summary>
      /// Both bounds are inclusive and are checked only while mbHasRange is true.
      /// </summary>
      private int mRangeMin;
      private int mRangeMax;

      private bool mbHasRange;

      private SettingInfo mSettings;

      /// <summary>
      ///  Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      #endregion

      //
      // Properties
      //
      #region Properties
      public string Title
      {
         get
         {
            return mTitle.Text;
         }
         set
         {
            mTitle.Text = value;
         }
      }
      public string Subtitle
      {
         get
         {
            return mSubtitle.Text;
         }
         set
         {
            mSubtitle.Text = value;
         }
      }
      /// <summary>
      /// The setter ignores SetValue's result, so an out-of-range value is dropped without notice.
      /// </summary>
      public int Value
      {
         get
         {
            return mValue;
         }
         set
         {
            SetValue(value, true);
         }
      }
      public int Default
      {
         get
         {
            return mDefault;
         }
         set
         {
            // The label shows the requested value even when SetValue rejects it. With range 0-100,
            // Default = 150 shows "150" while mDefault and mValue keep their old values.
            string label = Convert.ToString(value);

            // Setting a default also makes it the current value. mDefault changes only when the
            // value is in range.
            if (SetValue(value, true) == true)
            {
               mDefault = value;
            }

            mDefaultValueLabel.Text = label;
         }
      }
      public bool HasRange
      {
         get
         {
            return mbHasRange;
         }
         set
         {
            // Hides the range row when there is no range, which also turns off the check in
            // SetValue.
            mbHasRange = value;
            mRangeLabel.Visible = value;
            mRangeValueLabel.Visible = value;
         }
      }
      /// <summary>
      /// When moving the range upward, set RangeMax first, for the reason shown in
      /// InitFromSettings.
      /// </summary>
      public int RangeMin
      {
         get
         {
            return mRangeMin;
         }
         set
         {
            SetRangeMin(value);
         }
      }
      /// <summary>
      /// A maximum below the current minimum resets to 100 rather than failing.
      /// </summary>
      public int RangeMax
      {
         get
         {
            return mRangeMax;
         }
         set
         {
            SetRangeMax(value);
         }
      }

      /// <summary>
      /// The getter returns the object from the last InitFromSettings call. Setting null throws
      /// when its fields are read.
      /// </summary>
      public SettingInfo Settings
      {
         get
         {
            return mSettings;
         }
         set
         {
            // Rewrites the title, range, default and value from the new settings, not just the
            // reference.
            InitFromSettings(value);
         }
      }
      #endregion
   }
}
