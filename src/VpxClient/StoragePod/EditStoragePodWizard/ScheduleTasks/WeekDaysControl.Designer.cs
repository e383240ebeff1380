using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   partial class WeekDaysControl
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;
      private System.Windows.Forms.CheckBox mSundayCheckBox;
      private System.Windows.Forms.CheckBox mSaturdayCheckBox;
      private System.Windows.Forms.CheckBox mFridayCheckBox;
      private System.Windows.Forms.CheckBox mThursdayCheckBox;
      private System.Windows.Forms.CheckBox mWednesdayCheckBox;
      private System.Windows.Forms.CheckBox mTuesdayCheckBox;
      private System.Windows.Forms.CheckBox mMondayCheckBox;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekDaysControl));
          this.mSundayCheckBox = new System.Windows.Forms.CheckBox();
          this.mSaturdayCheckBox = new System.Windows.Forms.CheckBox();
          this.mFridayCheckBox = new System.Windows.Forms.CheckBox();
          this.mThursdayCheckBox = new System.Windows.Forms.CheckBox();
          this.mWednesdayCheckBox = new System.Windows.Forms.CheckBox();
          this.mTuesdayCheckBox = new System.Windows.Forms.CheckBox();
          this.mMondayCheckBox = new System.Windows.Forms.CheckBox();
          this.SuspendLayout();
          // 
          // mSundayCheckBox
          // 
          resources.ApplyResources(this.mSundayCheckBox, "mSundayCheckBox");
          this.mSundayCheckBox.Name = "mSundayCheckBox";
          this.mSundayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mSaturdayCheckBox
          // 
          resources.ApplyResources(this.mSaturdayCheckBox, "mSaturdayCheckBox");
          this.mSaturdayCheckBox.Name = "mSaturdayCheckBox";
          this.mSaturdayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mFridayCheckBox
          // 
          resources.ApplyResources(this.mFridayCheckBox, "mFridayCheckBox");
          this.mFridayCheckBox.Checked = true;
          this.mFridayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mFridayCheckBox.Name = "mFridayCheckBox";
          this.mFridayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mThursdayCheckBox
          // 
          resources.ApplyResources(this.mThursdayCheckBox, "mThursdayCheckBox");
          this.mThursdayCheckBox.Checked = true;
          this.mThursdayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mThursdayCheckBox.Name = "mThursdayCheckBox";
          this.mThursdayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mWednesdayCheckBox
          // 
          resources.ApplyResources(this.mWednesdayCheckBox, "mWednesdayCheckBox");
          this.mWednesdayCheckBox.Checked = true;
          this.mWednesdayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mWednesdayCheckBox.Name = "mWednesdayCheckBox";
          this.mWednesdayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mTuesdayCheckBox
          // 
          resources.ApplyResources(this.mTuesdayCheckBox, "mTuesdayCheckBox");
          this.mTuesdayCheckBox.Checked = true;
          this.mTuesdayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mTuesdayCheckBox.Name = "mTuesdayCheckBox";
          this.mTuesdayCheckBox.UseVisualStyleBackColor = true;
          // 
          // mMondayCheckBox
          // 
          resources.ApplyResources(this.mMondayCheckBox, "mMondayCheckBox");
          this.mMondayCheckBox.Checked = true;
          this.mMondayCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
          this.mMondayCheckBox.Name = "mMondayCheckBox";
          this.mMondayCheckBox.UseVisualStyleBackColor = true;
          // 
          // WeekDaysControl
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.mSundayCheckBox);
          this.Controls.Add(this.mSaturdayCheckBox);
          this.Controls.Add(this.mFridayCheckBox);
          this.Controls.Add(this.mThursdayCheckBox);
          this.Controls.Add(this.mWednesdayCheckBox);
          this.Controls.Add(this.mTuesdayCheckBox);
          this.Controls.Add(this.mMondayCheckBox);
          this.Name = "WeekDaysControl";
          this.ResumeLayout(false);
          this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Checks which of the Weekly Frequency checkboxes are checked and returns
      /// the checked days in a new ArrayList.
      /// </summary>
      public ArrayList RetrieveWeekDays()
      {
         ArrayList weekDays = new ArrayList();

         if (mMondayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Monday);

         if (mTuesdayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Tuesday);

         if (mWednesdayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Wednesday);

         if (mThursdayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Thursday);

         if (mFridayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Friday);

         if (mSaturdayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Saturday);

         if (mSundayCheckBox.Checked)
            weekDays.Add(DayOfWeek.Sunday);

         return weekDays;
      }


      /// <summary>
      /// Checks the CheckBoxes of the given week days and unchecks all others.
      /// </summary>
      /// <param name="weekDays">The ArrayList that stores the days.</param>
      public void SelectWeekDays(ArrayList weekDays)
      {
         //reset all first
         mMondayCheckBox.Checked = false;
         mTuesdayCheckBox.Checked = false;
         mWednesdayCheckBox.Checked = false;
         mThursdayCheckBox.Checked = false;
         mFridayCheckBox.Checked = false;
         mSaturdayCheckBox.Checked = false;
         mSundayCheckBox.Checked = false;

         foreach (DayOfWeek d in weekDays)
         {
            switch (d)
            {
               case DayOfWeek.Monday:
                  mMondayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Tuesday:
                  mTuesdayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Wednesday:
                  mWednesdayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Thursday:
                  mThursdayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Friday:
                  mFridayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Saturday:
                  mSaturdayCheckBox.Checked = true;
                  break;
               case DayOfWeek.Sunday:
                  mSundayCheckBox.Checked = true;
                  break;
            }
         }
      }

      public bool ValidateWeekDays()
      {
         ArrayList selectedWeekDaysChecked = RetrieveWeekDays();
         if (selectedWeekDaysChecked == null || selectedWeekDaysChecked.Count == 0)
         {
            VpxClientCommon.Util.Dialogs.ShowError(Common.Localization.Resource.GetString("SDRS.ScheduleTask.Frequency.Error"));
            return false;
         }
         return true;
      }
   }
}
