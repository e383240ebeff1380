/*
 * Shows one name/value row of a configuration summary, with a restart-warning icon that starts
 * hidden. The name and value labels sit side by side: NameLeft and NameWidth move the boundary,
 * and the value label is shifted or resized to start at the name label's right edge. WordWrapValue
 * swaps the value label for a wrapping label at the same position. That swap copies the text only
 * once, so later RowValue changes do not reach the wrapping label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Tranformation;

namespace VpxClient.HostConfig
{
	public class ConfigSummaryRow : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
      private System.Windows.Forms.PictureBox mPictRestartWarning;
      private EvteTo.CustomControls.LabelEx mLabelName;
      private EvteTo.CustomControls.LabelEx mLabelValue;
      private System.Windows.Forms.Label mLabelWrapValue;
		private System.ComponentModel.Container components = null;

		public ConfigSummaryRow()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

         mPictRestartWarning.Image = Resource.GetImage("icons/restartWarning");
         mPictRestartWarning.Visible = false;
         mLabelWrapValue.Visible = false;

         LabelClipboardProvider.Apply(mLabelName);
         LabelClipboardProvider.Apply(mLabelValue);
         LabelClipboardProvider.Apply(mLabelWrapValue);
		}

      public EvteTo.CustomControls.LabelEx LabelRowValue
      {
         get
         {
            return mLabelValue;
         }
      }

      [Localizable(true)]
      public string RowName
      {
         get
         {
            return mLabelName.Text;
         }
         set
         {
            mLabelName.Text = value;
         }
      }

      public string RowValue
      {
         get
         {
            return mLabelValue.Text;
         }
         set
         {
            mLabelValue.Text = value;
         }
      }

      public void ShowRestartWarning(bool show)
      {
         mPictRestartWarning.Visible = show;
      }

      public int NameLeft 
      {
         get
         {
            return mLabelName.Left;
         }
         set
         {
            // Values outside 0 to Width-1 are ignored without notice.
            if(value >= 0 && value < Width)
            {
               mLabelName.Left = value;
               mLabelValue.Left = mLabelName.Left + mLabelName.Width;
               // The value label fills the row up to 6 pixels short of its right edge, and its
               // width never goes below 0. For example, with Width 300, name Left 10 and name
               // Width 100, the value gets Left 110 and Width 184.
               mLabelValue.Width = Math.Max(Width - mLabelValue.Left - 6, 0);
            } 
         }
      }

      public int NameWidth
      {
         get
         {
            return mLabelName.Width;
         }
         set
         {
            // A positive delta takes width from the value label and a negative one gives width
            // back. For example, with name 100 and value 150, setting 200 gives a delta of 100,
            // leaving the value width at 50 and moving its Left by 100.
            int delta = value - mLabelName.Width;

            VpxDebug.Assert((delta <= mLabelValue.Width), "Increase the ConfigSummaryRow width to allow for this expansion");

            // A growth larger than the value label's width is dropped, and nothing changes.
            if(delta > mLabelValue.Width)
            {
               return;
            }
            
            mLabelName.Width = value;
            mLabelValue.Width -= delta;
            mLabelValue.Left += delta;
         }
      }

      public void WordWrapValue()
      {
         mLabelValue.Visible = false;

         mLabelWrapValue.AutoSize = true;
         mLabelWrapValue.Visible = true;
         // A height of 0 leaves the height unlimited, so AutoSize wraps the text at the value
         // label's width and grows downward.
         mLabelWrapValue.MaximumSize = new Size(mLabelValue.Width, 0);
         mLabelWrapValue.Left = mLabelValue.Left;

         mLabelWrapValue.Text = mLabelValue.Text;
      }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigSummaryRow));
         this.mPictRestartWarning = new System.Windows.Forms.PictureBox();
         this.mLabelName = new EvteTo.CustomControls.LabelEx();
         this.mLabelValue = new EvteTo.CustomControls.LabelEx();
         this.mLabelWrapValue = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.mPictRestartWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // mPictRestartWarning
         // 
         resources.ApplyResources(this.mPictRestartWarning, "mPictRestartWarning");
         this.mPictRestartWarning.Name = "mPictRestartWarning";
         this.mPictRestartWarning.TabStop = false;
         // 
         // mLabelName
         // 
         this.mLabelName.AntiAliasedText = false;
         resources.ApplyResources(this.mLabelName, "mLabelName");
         this.mLabelName.Name = "mLabelName";
         // 
         // mLabelValue
         // 
         resources.ApplyResources(this.mLabelValue, "mLabelValue");
         this.mLabelValue.AntiAliasedText = false;
         this.mLabelValue.Name = "mLabelValue";
         // 
         // mLabelWrapValue
         // 
         resources.ApplyResources(this.mLabelWrapValue, "mLabelWrapValue");
         this.mLabelWrapValue.MaximumSize = new System.Drawing.Size(168, 0);
         this.mLabelWrapValue.Name = "mLabelWrapValue";
         // 
         // ConfigSummaryRow
         // 
         this.Controls.Add(this.mLabelWrapValue);
         this.Controls.Add(this.mLabelValue);
         this.Controls.Add(this.mLabelName);
         this.Controls.Add(this.mPictRestartWarning);
         this.Name = "ConfigSummaryRow";
         resources.ApplyResources(this, "$this");
         ((System.ComponentModel.ISupportInitialize)(this.mPictRestartWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

		}
		#endregion
	}
}
