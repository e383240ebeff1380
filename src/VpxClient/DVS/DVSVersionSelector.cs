/*
 * Shows one switch product spec as a radio button, a version label and a description label. The
 * constructor that takes a TableLayoutPanel moves those three controls out of this control and
 * into three new rows of that shared panel, so several selectors stack in one list. Init fills
 * them from the spec, showing the radio button when several specs are offered and the label when
 * only one is. Checking the radio button raises SelectorChecked for the owning page.
 */
using VpxClient.Common.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Vmomi.Dvs;

namespace VpxClient.DVS
{
   public class DVSVersionSelector : UserControl
   {
      /// <summary>
      /// Init matches these exactly to pick a description; any other version string, such as
      /// "4.0.0" or "5.0", gets the Unknown text.
      /// </summary>
      private const string VERSION_ID_500 = "5.0.0";
      private const string VERSION_ID_410 = "4.1.0";
      private const string VERSION_ID_400 = "4.0";

      private ProductSpec mProductSpec;
      /// <summary>
      /// When set, Selected reports true whatever the radio button holds, and Init hides the radio
      /// button in favour of the version label.
      /// </summary>
      private bool mSingleSpecAvail;
      private TableLayoutPanel mSelectorTableLayoutPanel;

      public event EventHandler SelectorChecked;

      #region Public Properties

      public bool Selected
      {
         get { return this.mSelectorRadio.Checked || this.mSingleSpecAvail; } 
         // Setting true raises SelectorChecked through CheckedChanged; setting false raises
         // nothing.
         set { this.mSelectorRadio.Checked = value; } 
      }

      public ProductSpec ProductSpec
      {
         get { return mProductSpec; }
      }

       #endregion

      public DVSVersionSelector()
      {
         InitializeComponent();
      }

      public DVSVersionSelector(TableLayoutPanel selectorTableLayoutPanel)
      {
         InitializeComponent();
         this.mSelectorTableLayoutPanel = selectorTableLayoutPanel;

         // Adding these controls to the shared panel removes them from this control's own layout
         // panel, leaving that panel empty.
         this.MoveChildControlsToTablePanel();
      }

      /// <summary>
      /// The selected argument is ignored when singleSpecAvail is true.
      /// </summary>
      public void Init(ProductSpec productSpec, bool selected, bool singleSpecAvail)
      {
         mProductSpec = productSpec;
         mSingleSpecAvail = singleSpecAvail;

         // A null spec hides all three controls and leaves the description text unset.
         if (this.mProductSpec == null)
         {
            this.mSelectorRadio.Visible = false;
            this.mVersionLabel.Visible = false;
            this.mDescriptionLabel.Visible = false;
            return;
         }

         this.mSelectorRadio.Text = String.Format(Resource.GetString("DVS.DVSVersionSelector.SectionFormat"), productSpec.Version);
         if (!mSingleSpecAvail)
         {
            mSelectorRadio.Checked = selected;
         }
         this.mSelectorRadio.Visible = !mSingleSpecAvail;
         this.mVersionLabel.Visible = mSingleSpecAvail;
         // The label repeats the radio button's formatted text, so the version reads the same
         // whichever one is visible.
         this.mVersionLabel.Text = this.mSelectorRadio.Text;

         if (productSpec.Version == VERSION_ID_500)
         {
            this.mDescriptionLabel.Text = Resource.GetString("DVS.DVSVersionSelector.Description.5.0.0");
         }
         else if (productSpec.Version == VERSION_ID_410)
         {
            this.mDescriptionLabel.Text = Resource.GetString("DVS.DVSVersionSelector.Description.4.1.0");
         }
         else if (productSpec.Version == VERSION_ID_400)
         {
            this.mDescriptionLabel.Text = Resource.GetString("DVS.DVSVersionSelector.Description.4.0.0");
         }
         else
         {
            this.mDescriptionLabel.Text = Resource.GetString("DVS.DVSVersionSelector.Description.Unknown");
         }
      }

      #region Private Methods

      private void MoveChildControlsToTablePanel()
      {
         // Worked rows: a panel with one row grows to 3, drops the style at index 0 and fills rows
         // 0 to 2; a panel already at 3 rows grows to 6 and fills rows 3 to 5.
         if (this.mSelectorTableLayoutPanel.RowCount == 1)
         {
            this.mSelectorTableLayoutPanel.RowCount = this.mSelectorTableLayoutPanel.RowCount + 2;
            this.mSelectorTableLayoutPanel.RowStyles.Remove(this.mSelectorTableLayoutPanel.RowStyles[this.mSelectorTableLayoutPanel.RowCount - 3]);
         }
         else
         {
            this.mSelectorTableLayoutPanel.RowCount = this.mSelectorTableLayoutPanel.RowCount + 3;
         }
         // One AutoSize style per added row, so each row takes the height of its control.
         this.mSelectorTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
         this.mSelectorTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
         this.mSelectorTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

         this.mSelectorTableLayoutPanel.Controls.Add(this.mSelectorRadio, 0, this.mSelectorTableLayoutPanel.RowCount - 3);
         this.mSelectorTableLayoutPanel.Controls.Add(this.mVersionLabel, 0, this.mSelectorTableLayoutPanel.RowCount - 2);
         this.mSelectorTableLayoutPanel.Controls.Add(this.mDescriptionLabel, 0, this.mSelectorTableLayoutPanel.RowCount - 1);
      }

      #endregion

      #region Event Handlers

      private void mSelectorRadio_CheckedChanged(object sender, EventArgs e)
      {
         // Only a radio button becoming checked raises the event; one being unchecked does not.
         if (this.SelectorChecked != null && this.mSelectorRadio.Checked)
         {
            this.SelectorChecked(this, e);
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

      #region Designer generated code
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary> 
      /// Required method for Designer support
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVSVersionSelector));
         this.mSelectorRadio = new System.Windows.Forms.RadioButton();
         this.mContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mDescriptionLabel = new System.Windows.Forms.Label();
         this.mVersionLabel = new System.Windows.Forms.Label();
         this.mContentTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mSelectorRadio
         // 
         resources.ApplyResources(this.mSelectorRadio, "mSelectorRadio");
         this.mSelectorRadio.Name = "mSelectorRadio";
         this.mSelectorRadio.TabStop = true;
         this.mSelectorRadio.UseVisualStyleBackColor = true;
         this.mSelectorRadio.CheckedChanged += new System.EventHandler(this.mSelectorRadio_CheckedChanged);
         // 
         // mContentTableLayoutPanel
         // 
         resources.ApplyResources(this.mContentTableLayoutPanel, "mContentTableLayoutPanel");
         this.mContentTableLayoutPanel.Controls.Add(this.mSelectorRadio, 0, 0);
         this.mContentTableLayoutPanel.Controls.Add(this.mDescriptionLabel, 0, 2);
         this.mContentTableLayoutPanel.Controls.Add(this.mVersionLabel, 0, 1);
         this.mContentTableLayoutPanel.Name = "mContentTableLayoutPanel";
         // 
         // mDescriptionLabel
         // 
         resources.ApplyResources(this.mDescriptionLabel, "mDescriptionLabel");
         this.mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mVersionLabel
         // 
         resources.ApplyResources(this.mVersionLabel, "mVersionLabel");
         this.mVersionLabel.Name = "mVersionLabel";
         // 
         // DVSVersionSelector
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.mContentTableLayoutPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "DVSVersionSelector";
         this.mContentTableLayoutPanel.ResumeLayout(false);
         this.mContentTableLayoutPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private System.Windows.Forms.RadioButton mSelectorRadio;
      private System.Windows.Forms.TableLayoutPanel mContentTableLayoutPanel;
      private System.Windows.Forms.Label mDescriptionLabel;
      private System.Windows.Forms.Label mVersionLabel;
   }
}
