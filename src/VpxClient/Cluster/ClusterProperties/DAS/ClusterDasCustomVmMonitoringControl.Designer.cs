using System;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Common.Util;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public class ClusterDasCustomVmMonitoringControl : UserControl
   {
      private const int UNDEFINED_MAX_FAILURE_WINDOW = -1;

      private NumericUpDown mNumericUpDownFailureInterval;
      private NumericUpDown mNumericUpDownMinimumUpTime;
      private Label mStaticLabelMinimumUpTime;
      private NumericUpDown mNumericUpDownMaxPerVmReset;
      private Label mStaticLabelMaxPerVmReset;
      private Label mStaticLabelMaxResetsTimeWindow;
      private RadioButton mRadioButtonSpecific;
      private RadioButton mRadioButtonUndefined;
      private NumericUpDown mNumericUpDownSpecTWindow;
      private Panel mPanelRadioButtons;
      private Label mStaticLabelSeconds1;
      private Label mStaticLabelSeconds2;
      private Label mStaticLabelHours;
      private Label mStaticLabelFailureInterval;

      /// <summary>
      /// Event raised whenever any of the settings changes.
      /// </summary>
      public event EventHandler ValueChanged;

      public ClusterDasCustomVmMonitoringControl()
      {
         InitializeComponent();

         this.InitEventHandlers();
         this.mNumericUpDownSpecTWindow.Enabled = this.mRadioButtonSpecific.Checked;
      }

      /// <summary>
      /// Returns current settings.
      /// </summary>
      public VmMonitoringSettings GetSettings()
      {
          TimeSpan mfw;

          if (this.mRadioButtonUndefined.Checked)
          {
              mfw = TimeSpan.FromSeconds(UNDEFINED_MAX_FAILURE_WINDOW);
          }
          else
          {
              mfw = TimeSpan.FromHours((double)this.mNumericUpDownSpecTWindow.Value);
          }

         VmMonitoringSettings result = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerCluster);
         result.Populate(
             TimeSpan.FromSeconds((double)this.mNumericUpDownFailureInterval.Value),
             TimeSpan.FromSeconds((double)this.mNumericUpDownMinimumUpTime.Value),
             (int)this.mNumericUpDownMaxPerVmReset.Value,
             mfw);

         return result;
      }

      /// <summary>
      /// Applies given settings.
      /// </summary>
      /// <param name="settings">Settings to apply</param>
      public void SetSettings(VmMonitoringSettings settings)
      {
         if (settings == null)
         {
            return;
         }

         VmMonitoringSettings usedSettings = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerCluster);
         usedSettings.Populate(settings);

         mNumericUpDownFailureInterval.Value = GetDisplayValue((decimal)usedSettings.FailureInterval.TotalSeconds, mNumericUpDownFailureInterval.Minimum, mNumericUpDownFailureInterval.Maximum);
         mNumericUpDownMinimumUpTime.Value = GetDisplayValue((decimal)usedSettings.MinUptime.TotalSeconds, mNumericUpDownMinimumUpTime.Minimum, mNumericUpDownMinimumUpTime.Maximum);
         mNumericUpDownMaxPerVmReset.Value = GetDisplayValue((decimal)usedSettings.MaxFailures, mNumericUpDownMaxPerVmReset.Minimum, mNumericUpDownMaxPerVmReset.Maximum);

         decimal mfw = (decimal)usedSettings.MaxFailureWindow.TotalSeconds;
         if (mfw < 0)
         {
            this.mRadioButtonUndefined.Checked = true;
            this.mNumericUpDownSpecTWindow.Enabled = false;
         }
         else
         {
            this.mRadioButtonSpecific.Checked = true;

            decimal twindow;
            try
            {
                twindow = (decimal)Math.Round(usedSettings.MaxFailureWindow.TotalHours);
            }
            catch (OverflowException)
            {
                twindow = mNumericUpDownSpecTWindow.Maximum;
            }
            this.mNumericUpDownSpecTWindow.Value = GetDisplayValue(twindow, mNumericUpDownSpecTWindow.Minimum, mNumericUpDownSpecTWindow.Maximum);
         }

         if (this.ValueChanged != null)
         {
            this.ValueChanged(this, null);
         }
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          ComponentResourceManager resources = new ComponentResourceManager(typeof(ClusterDasCustomVmMonitoringControl));
          this.mNumericUpDownFailureInterval = new System.Windows.Forms.NumericUpDown();
          this.mStaticLabelFailureInterval = new System.Windows.Forms.Label();
          this.mNumericUpDownMinimumUpTime = new System.Windows.Forms.NumericUpDown();
          this.mStaticLabelMinimumUpTime = new System.Windows.Forms.Label();
          this.mNumericUpDownMaxPerVmReset = new System.Windows.Forms.NumericUpDown();
          this.mStaticLabelMaxPerVmReset = new System.Windows.Forms.Label();
          this.mStaticLabelMaxResetsTimeWindow = new System.Windows.Forms.Label();
          this.mRadioButtonSpecific = new System.Windows.Forms.RadioButton();
          this.mRadioButtonUndefined = new System.Windows.Forms.RadioButton();
          this.mNumericUpDownSpecTWindow = new System.Windows.Forms.NumericUpDown();
          this.mPanelRadioButtons = new System.Windows.Forms.Panel();
          this.mStaticLabelHours = new System.Windows.Forms.Label();
          this.mStaticLabelSeconds1 = new System.Windows.Forms.Label();
          this.mStaticLabelSeconds2 = new System.Windows.Forms.Label();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownFailureInterval)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownMinimumUpTime)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownMaxPerVmReset)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownSpecTWindow)).BeginInit();
          this.mPanelRadioButtons.SuspendLayout();
          this.SuspendLayout();
          // 
          // mNumericUpDownFailureInterval
          // 
          resources.ApplyResources(this.mNumericUpDownFailureInterval, "mNumericUpDownFailureInterval");
          this.mNumericUpDownFailureInterval.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
          this.mNumericUpDownFailureInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.mNumericUpDownFailureInterval.Name = "mNumericUpDownFailureInterval";
          this.mNumericUpDownFailureInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // mStaticLabelFailureInterval
          // 
          resources.ApplyResources(this.mStaticLabelFailureInterval, "mStaticLabelFailureInterval");
          this.mStaticLabelFailureInterval.Name = "mStaticLabelFailureInterval";
          // 
          // mNumericUpDownMinimumUpTime
          // 
          resources.ApplyResources(this.mNumericUpDownMinimumUpTime, "mNumericUpDownMinimumUpTime");
          this.mNumericUpDownMinimumUpTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
          this.mNumericUpDownMinimumUpTime.Name = "mNumericUpDownMinimumUpTime";
          // 
          // mStaticLabelMinimumUpTime
          // 
          resources.ApplyResources(this.mStaticLabelMinimumUpTime, "mStaticLabelMinimumUpTime");
          this.mStaticLabelMinimumUpTime.Name = "mStaticLabelMinimumUpTime";
          // 
          // mNumericUpDownMaxPerVmReset
          // 
          resources.ApplyResources(this.mNumericUpDownMaxPerVmReset, "mNumericUpDownMaxPerVmReset");
          this.mNumericUpDownMaxPerVmReset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
          this.mNumericUpDownMaxPerVmReset.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.mNumericUpDownMaxPerVmReset.Name = "mNumericUpDownMaxPerVmReset";
          this.mNumericUpDownMaxPerVmReset.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // mStaticLabelMaxPerVmReset
          // 
          resources.ApplyResources(this.mStaticLabelMaxPerVmReset, "mStaticLabelMaxPerVmReset");
          this.mStaticLabelMaxPerVmReset.Name = "mStaticLabelMaxPerVmReset";
          // 
          // mStaticLabelMaxResetsTimeWindow
          // 
          resources.ApplyResources(this.mStaticLabelMaxResetsTimeWindow, "mStaticLabelMaxResetsTimeWindow");
          this.mStaticLabelMaxResetsTimeWindow.Name = "mStaticLabelMaxResetsTimeWindow";
          // 
          // mRadioButtonSpecific
          // 
          resources.ApplyResources(this.mRadioButtonSpecific, "mRadioButtonSpecific");
          this.mRadioButtonSpecific.Name = "mRadioButtonSpecific";
          this.mRadioButtonSpecific.UseVisualStyleBackColor = true;
          this.mRadioButtonSpecific.CheckedChanged += new System.EventHandler(this.mRadioButtonSpecific_CheckedChanged);
          // 
          // mRadioButtonUndefined
          // 
          resources.ApplyResources(this.mRadioButtonUndefined, "mRadioButtonUndefined");
          this.mRadioButtonUndefined.Checked = true;
          this.mRadioButtonUndefined.Name = "mRadioButtonUndefined";
          this.mRadioButtonUndefined.TabStop = true;
          this.mRadioButtonUndefined.UseVisualStyleBackColor = true;
          this.mRadioButtonUndefined.CheckedChanged += new System.EventHandler(this.mRadioButtonUndefined_CheckedChanged);
          // 
          // mNumericUpDownSpecTWindow
          // 
          resources.ApplyResources(this.mNumericUpDownSpecTWindow, "mNumericUpDownSpecTWindow");
          this.mNumericUpDownSpecTWindow.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
          this.mNumericUpDownSpecTWindow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
          this.mNumericUpDownSpecTWindow.Name = "mNumericUpDownSpecTWindow";
          this.mNumericUpDownSpecTWindow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
          // 
          // mPanelRadioButtons
          // 
          this.mPanelRadioButtons.Controls.Add(this.mStaticLabelHours);
          this.mPanelRadioButtons.Controls.Add(this.mRadioButtonSpecific);
          this.mPanelRadioButtons.Controls.Add(this.mNumericUpDownSpecTWindow);
          this.mPanelRadioButtons.Controls.Add(this.mRadioButtonUndefined);
          resources.ApplyResources(this.mPanelRadioButtons, "mPanelRadioButtons");
          this.mPanelRadioButtons.Name = "mPanelRadioButtons";
          // 
          // mStaticLabelHours
          // 
          resources.ApplyResources(this.mStaticLabelHours, "mStaticLabelHours");
          this.mStaticLabelHours.Name = "mStaticLabelHours";
          // 
          // mStaticLabelSeconds1
          // 
          resources.ApplyResources(this.mStaticLabelSeconds1, "mStaticLabelSeconds1");
          this.mStaticLabelSeconds1.Name = "mStaticLabelSeconds1";
          this.mStaticLabelSeconds1.UseMnemonic = false;
          // 
          // mStaticLabelSeconds2
          // 
          resources.ApplyResources(this.mStaticLabelSeconds2, "mStaticLabelSeconds2");
          this.mStaticLabelSeconds2.Name = "mStaticLabelSeconds2";
          this.mStaticLabelSeconds2.UseMnemonic = false;
          // 
          // ClusterDasCustomVmMonitoringControl
          // 
          this.Controls.Add(this.mStaticLabelSeconds2);
          this.Controls.Add(this.mStaticLabelSeconds1);
          this.Controls.Add(this.mPanelRadioButtons);
          this.Controls.Add(this.mStaticLabelMaxResetsTimeWindow);
          this.Controls.Add(this.mStaticLabelMaxPerVmReset);
          this.Controls.Add(this.mNumericUpDownMaxPerVmReset);
          this.Controls.Add(this.mStaticLabelMinimumUpTime);
          this.Controls.Add(this.mNumericUpDownMinimumUpTime);
          this.Controls.Add(this.mStaticLabelFailureInterval);
          this.Controls.Add(this.mNumericUpDownFailureInterval);
          this.Name = "ClusterDasCustomVmMonitoringControl";
          resources.ApplyResources(this, "$this");
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownFailureInterval)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownMinimumUpTime)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownMaxPerVmReset)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownSpecTWindow)).EndInit();
          this.mPanelRadioButtons.ResumeLayout(false);
          this.mPanelRadioButtons.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }
      #endregion

      private void InitEventHandlers()
      {
          this.mNumericUpDownFailureInterval.Leave += new EventHandler(mNumericUpDownFailureInterval_Leave);
          this.mNumericUpDownFailureInterval.Validated += new EventHandler(mNumericUpDownFailureInterval_Validated);
          this.mNumericUpDownFailureInterval.TextChanged += new EventHandler(mNumericUpDown_TextChanged);
          this.mNumericUpDownMinimumUpTime.Leave += new EventHandler(mNumericUpDownMinimumUpTime_Leave);
          this.mNumericUpDownMinimumUpTime.Validated += new EventHandler(mNumericUpDownMinimumUpTime_Validated);
          this.mNumericUpDownMinimumUpTime.TextChanged += new EventHandler(mNumericUpDown_TextChanged);
          this.mNumericUpDownMaxPerVmReset.Leave += new EventHandler(mNumericUpDownMaxPerVmReset_Leave);
          this.mNumericUpDownMaxPerVmReset.Validated += new EventHandler(mNumericUpDownMaxPerVmReset_Validated);
          this.mNumericUpDownMaxPerVmReset.TextChanged += new EventHandler(mNumericUpDown_TextChanged);
          this.mNumericUpDownSpecTWindow.Leave += new EventHandler(mNumericUpDownSpecTWindow_Leave);
          this.mNumericUpDownSpecTWindow.Validated += new EventHandler(mNumericUpDownSpecTWindow_Validated);
          this.mNumericUpDownSpecTWindow.TextChanged += new EventHandler(mNumericUpDown_TextChanged);
      }

      private void mNumericUpDown_TextChanged(object sender, EventArgs e)
      {
          this.NumericUpDownTextValidation(sender);
      }

      private void mNumericUpDownFailureInterval_Leave(object sender, EventArgs e)
      {
          this.NumericUpDownValidation(sender);
      }

      private void mNumericUpDownMinimumUpTime_Leave(object sender, EventArgs e)
      {
          this.NumericUpDownValidation(sender);
      }

      private void mNumericUpDownMaxPerVmReset_Leave(object sender, EventArgs e)
      {
          this.NumericUpDownValidation(sender);
      }

      private void mNumericUpDownSpecTWindow_Leave(object sender, EventArgs e)
      {
          this.NumericUpDownValidation(sender);
      }

      private void NumericUpDownValidation(object numUpDownObject)
      {
          NumericUpDown nud = numUpDownObject as NumericUpDown;
          if (nud != null)
          {
              Helper.NumericUpDownValidation(nud, true);
          }
      }

      private void NumericUpDownTextValidation(object numUpDownObject)
      {
          NumericUpDown nud = numUpDownObject as NumericUpDown;
          if (nud != null)
          {
              Helper.NumericUpDownTextValidation(nud, true);
          }
      }

      private void mRadioButtonUndefined_CheckedChanged(object sender, EventArgs e)
      {
          this.mNumericUpDownSpecTWindow.Enabled = false;
          if (this.ValueChanged != null)
          {
              this.ValueChanged(this, e);
          }
      }

      private void mRadioButtonSpecific_CheckedChanged(object sender, EventArgs e)
      {
          this.mNumericUpDownSpecTWindow.Enabled = true;
          if (this.ValueChanged != null)
          {
              this.ValueChanged(this, e);
          }
      }

      private void mNumericUpDownMinimumUpTime_Validated(object sender, EventArgs e)
      {
         if (this.ValueChanged != null)
         {
            this.ValueChanged(this, e);
         }
      }

      private void mNumericUpDownFailureInterval_Validated(object sender, EventArgs e)
      {
         if (this.ValueChanged != null)
         {
            this.ValueChanged(this, e);
         }
      }

      private void mNumericUpDownMaxPerVmReset_Validated(object sender, EventArgs e)
      {
         if (this.ValueChanged != null)
         {
            this.ValueChanged(this, e);
         }
      }

      private void mNumericUpDownSpecTWindow_Validated(object sender, EventArgs e)
      {
         if (this.ValueChanged != null)
         {
            this.ValueChanged(this, e);
         }
      }

      private static decimal GetDisplayValue(decimal value, decimal minValue, decimal maxValue)
      {
         if (value < minValue)
         {
            return minValue;
         }

         if (value > maxValue)
         {
            return maxValue;
         }

         return value;
      }
   }
}
