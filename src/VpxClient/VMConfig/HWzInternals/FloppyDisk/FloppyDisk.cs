/*
 * Builds a wizard page where the user picks a floppy backing (physical drive, existing image file
 * or blank image), plus a summary builder that turns that choice into summary rows. On load, each
 * radio button gets its backing option in Tag, the buttons are passed to GuiMediator.Bind with the
 * device builder's BackingOptionSwitch, and the page subscribes to BackingOptionChanged. Both
 * OnActivate and that handler allow Next only while the builder's backing option is not None.
 * AddSummaryItems attaches a FloppyDiskSummaryBuilder to the same device builder and a ListView
 * writer, then calls BuildDeviceSummary to write rows for the chosen backing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.FloppyDisk
{

	internal class FloppyDiskMediaPage : HWzBasePage
	{
		private RadioButton mRadioButtonBlankImage;
		private RadioButton mRadioButtonFloppyDrive;
		private RadioButton mRadioButtonFileImage;
		private GroupBox staticGroupBoxFloppy;
		private Label staticLabelBlankImage;
		private Label staticLabelFileImage;
		private Label staticLabelPhysicalFloppy;
		private Label staticLabelPageTitle;
		private System.ComponentModel.IContainer components = null;

        public FloppyDiskMediaPage() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only this constructor loads the localized title, subtitle and table-of-contents text and
		/// sets mPageContextID; the parameterless one only builds the controls.
		/// </summary>
		public FloppyDiskMediaPage( TocWizard myBoss ) : base( myBoss )
		{
			InitializeComponent();
			LoadStrings();
			mPageContextID = "IDH_ADDHW_FLOPPY";
		}

		private void LoadStrings()
		{
			mTitle = VpxClient.Common.Localization.Resource.GetString( "HWz.FloppyDiskMediaPage.Title" );
			mSubtitle = VpxClient.Common.Localization.Resource.GetString( "HWz.FloppyDiskMediaPage.SubTitle" );
			mTocEntry = VpxClient.Common.Localization.Resource.GetString( "HWz.FloppyDiskMediaPage.TocEntry" );
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources
				= new System.Resources.ResourceManager( typeof(FloppyDiskMediaPage) );
			this.staticGroupBoxFloppy = new System.Windows.Forms.GroupBox();
			this.staticLabelBlankImage = new System.Windows.Forms.Label();
			this.mRadioButtonBlankImage = new System.Windows.Forms.RadioButton();
			this.staticLabelFileImage = new System.Windows.Forms.Label();
			this.mRadioButtonFileImage = new System.Windows.Forms.RadioButton();
			this.staticLabelPhysicalFloppy = new System.Windows.Forms.Label();
			this.mRadioButtonFloppyDrive = new System.Windows.Forms.RadioButton();
			this.staticLabelPageTitle = new System.Windows.Forms.Label();
			this.staticGroupBoxFloppy.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticGroupBoxFloppy
			// 
			this.staticGroupBoxFloppy.AccessibleDescription = resources.GetString( "staticGroupBoxFloppy.AccessibleDescription" );
			this.staticGroupBoxFloppy.AccessibleName = resources.GetString( "staticGroupBoxFloppy.AccessibleName" );
			this.staticGroupBoxFloppy.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "staticGroupBoxFloppy.Anchor" ) ) );
			this.staticGroupBoxFloppy.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "staticGroupBoxFloppy.BackgroundImage" ) ) );
			this.staticGroupBoxFloppy.Controls.Add( this.staticLabelBlankImage );
			this.staticGroupBoxFloppy.Controls.Add( this.mRadioButtonBlankImage );
			this.staticGroupBoxFloppy.Controls.Add( this.staticLabelFileImage );
			this.staticGroupBoxFloppy.Controls.Add( this.mRadioButtonFileImage );
			this.staticGroupBoxFloppy.Controls.Add( this.staticLabelPhysicalFloppy );
			this.staticGroupBoxFloppy.Controls.Add( this.mRadioButtonFloppyDrive );
			this.staticGroupBoxFloppy.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "staticGroupBoxFloppy.Dock" ) ) );
			this.staticGroupBoxFloppy.Enabled = ( (bool)( resources.GetObject( "staticGroupBoxFloppy.Enabled" ) ) );
			this.staticGroupBoxFloppy.Font = ( (System.Drawing.Font)( resources.GetObject( "staticGroupBoxFloppy.Font" ) ) );
			this.staticGroupBoxFloppy.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "staticGroupBoxFloppy.ImeMode" ) ) );
			this.staticGroupBoxFloppy.Location = ( (System.Drawing.Point)( resources.GetObject( "staticGroupBoxFloppy.Location" ) ) );
			this.staticGroupBoxFloppy.Name = "staticGroupBoxFloppy";
			this.staticGroupBoxFloppy.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "staticGroupBoxFloppy.RightToLeft" ) ) );
			this.staticGroupBoxFloppy.Size = ( (System.Drawing.Size)( resources.GetObject( "staticGroupBoxFloppy.Size" ) ) );
			this.staticGroupBoxFloppy.TabIndex = ( (int)( resources.GetObject( "staticGroupBoxFloppy.TabIndex" ) ) );
			this.staticGroupBoxFloppy.TabStop = false;
			this.staticGroupBoxFloppy.Text = resources.GetString( "staticGroupBoxFloppy.Text" );
			this.staticGroupBoxFloppy.Visible = ( (bool)( resources.GetObject( "staticGroupBoxFloppy.Visible" ) ) );
			// 
			// staticLabelBlankImage
			// 
			this.staticLabelBlankImage.AccessibleDescription = resources.GetString( "staticLabelBlankImage.AccessibleDescription" );
			this.staticLabelBlankImage.AccessibleName = resources.GetString( "staticLabelBlankImage.AccessibleName" );
			this.staticLabelBlankImage.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "staticLabelBlankImage.Anchor" ) ) );
			this.staticLabelBlankImage.AutoSize = ( (bool)( resources.GetObject( "staticLabelBlankImage.AutoSize" ) ) );
			this.staticLabelBlankImage.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "staticLabelBlankImage.Dock" ) ) );
			this.staticLabelBlankImage.Enabled = ( (bool)( resources.GetObject( "staticLabelBlankImage.Enabled" ) ) );
			this.staticLabelBlankImage.Font = ( (System.Drawing.Font)( resources.GetObject( "staticLabelBlankImage.Font" ) ) );
			this.staticLabelBlankImage.Image = ( (System.Drawing.Image)( resources.GetObject( "staticLabelBlankImage.Image" ) ) );
			this.staticLabelBlankImage.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelBlankImage.ImageAlign" ) ) );
			this.staticLabelBlankImage.ImageIndex = ( (int)( resources.GetObject( "staticLabelBlankImage.ImageIndex" ) ) );
			this.staticLabelBlankImage.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "staticLabelBlankImage.ImeMode" ) ) );
			this.staticLabelBlankImage.Location = ( (System.Drawing.Point)( resources.GetObject( "staticLabelBlankImage.Location" ) ) );
			this.staticLabelBlankImage.Name = "staticLabelBlankImage";
			this.staticLabelBlankImage.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "staticLabelBlankImage.RightToLeft" ) ) );
			this.staticLabelBlankImage.Size = ( (System.Drawing.Size)( resources.GetObject( "staticLabelBlankImage.Size" ) ) );
			this.staticLabelBlankImage.TabIndex = ( (int)( resources.GetObject( "staticLabelBlankImage.TabIndex" ) ) );
			this.staticLabelBlankImage.Text = resources.GetString( "staticLabelBlankImage.Text" );
			this.staticLabelBlankImage.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelBlankImage.TextAlign" ) ) );
			this.staticLabelBlankImage.Visible = ( (bool)( resources.GetObject( "staticLabelBlankImage.Visible" ) ) );
			// 
			// mRadioButtonBlankImage
			// 
			this.mRadioButtonBlankImage.AccessibleDescription = resources.GetString( "mRadioButtonBlankImage.AccessibleDescription" );
			this.mRadioButtonBlankImage.AccessibleName = resources.GetString( "mRadioButtonBlankImage.AccessibleName" );
			this.mRadioButtonBlankImage.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "mRadioButtonBlankImage.Anchor" ) ) );
			this.mRadioButtonBlankImage.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "mRadioButtonBlankImage.Appearance" ) ) );
			this.mRadioButtonBlankImage.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonBlankImage.BackgroundImage" ) ) );
			this.mRadioButtonBlankImage.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonBlankImage.CheckAlign" ) ) );
			this.mRadioButtonBlankImage.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "mRadioButtonBlankImage.Dock" ) ) );
			this.mRadioButtonBlankImage.Enabled = ( (bool)( resources.GetObject( "mRadioButtonBlankImage.Enabled" ) ) );
			this.mRadioButtonBlankImage.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "mRadioButtonBlankImage.FlatStyle" ) ) );
			this.mRadioButtonBlankImage.Font = ( (System.Drawing.Font)( resources.GetObject( "mRadioButtonBlankImage.Font" ) ) );
			this.mRadioButtonBlankImage.Image = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonBlankImage.Image" ) ) );
			this.mRadioButtonBlankImage.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonBlankImage.ImageAlign" ) ) );
			this.mRadioButtonBlankImage.ImageIndex = ( (int)( resources.GetObject( "mRadioButtonBlankImage.ImageIndex" ) ) );
			this.mRadioButtonBlankImage.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "mRadioButtonBlankImage.ImeMode" ) ) );
			this.mRadioButtonBlankImage.Location = ( (System.Drawing.Point)( resources.GetObject( "mRadioButtonBlankImage.Location" ) ) );
			this.mRadioButtonBlankImage.Name = "mRadioButtonBlankImage";
			this.mRadioButtonBlankImage.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "mRadioButtonBlankImage.RightToLeft" ) ) );
			this.mRadioButtonBlankImage.Size = ( (System.Drawing.Size)( resources.GetObject( "mRadioButtonBlankImage.Size" ) ) );
			this.mRadioButtonBlankImage.TabIndex = ( (int)( resources.GetObject( "mRadioButtonBlankImage.TabIndex" ) ) );
			this.mRadioButtonBlankImage.Text = resources.GetString( "mRadioButtonBlankImage.Text" );
			this.mRadioButtonBlankImage.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonBlankImage.TextAlign" ) ) );
			this.mRadioButtonBlankImage.Visible = ( (bool)( resources.GetObject( "mRadioButtonBlankImage.Visible" ) ) );
			// 
			// staticLabelFileImage
			// 
			this.staticLabelFileImage.AccessibleDescription = resources.GetString( "staticLabelFileImage.AccessibleDescription" );
			this.staticLabelFileImage.AccessibleName = resources.GetString( "staticLabelFileImage.AccessibleName" );
			this.staticLabelFileImage.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "staticLabelFileImage.Anchor" ) ) );
			this.staticLabelFileImage.AutoSize = ( (bool)( resources.GetObject( "staticLabelFileImage.AutoSize" ) ) );
			this.staticLabelFileImage.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "staticLabelFileImage.Dock" ) ) );
			this.staticLabelFileImage.Enabled = ( (bool)( resources.GetObject( "staticLabelFileImage.Enabled" ) ) );
			this.staticLabelFileImage.Font = ( (System.Drawing.Font)( resources.GetObject( "staticLabelFileImage.Font" ) ) );
			this.staticLabelFileImage.Image = ( (System.Drawing.Image)( resources.GetObject( "staticLabelFileImage.Image" ) ) );
			this.staticLabelFileImage.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelFileImage.ImageAlign" ) ) );
			this.staticLabelFileImage.ImageIndex = ( (int)( resources.GetObject( "staticLabelFileImage.ImageIndex" ) ) );
			this.staticLabelFileImage.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "staticLabelFileImage.ImeMode" ) ) );
			this.staticLabelFileImage.Location = ( (System.Drawing.Point)( resources.GetObject( "staticLabelFileImage.Location" ) ) );
			this.staticLabelFileImage.Name = "staticLabelFileImage";
			this.staticLabelFileImage.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "staticLabelFileImage.RightToLeft" ) ) );
			this.staticLabelFileImage.Size = ( (System.Drawing.Size)( resources.GetObject( "staticLabelFileImage.Size" ) ) );
			this.staticLabelFileImage.TabIndex = ( (int)( resources.GetObject( "staticLabelFileImage.TabIndex" ) ) );
			this.staticLabelFileImage.Text = resources.GetString( "staticLabelFileImage.Text" );
			this.staticLabelFileImage.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelFileImage.TextAlign" ) ) );
			this.staticLabelFileImage.Visible = ( (bool)( resources.GetObject( "staticLabelFileImage.Visible" ) ) );
			// 
			// mRadioButtonFileImage
			// 
			this.mRadioButtonFileImage.AccessibleDescription = resources.GetString( "mRadioButtonFileImage.AccessibleDescription" );
			this.mRadioButtonFileImage.AccessibleName = resources.GetString( "mRadioButtonFileImage.AccessibleName" );
			this.mRadioButtonFileImage.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "mRadioButtonFileImage.Anchor" ) ) );
			this.mRadioButtonFileImage.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "mRadioButtonFileImage.Appearance" ) ) );
			this.mRadioButtonFileImage.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonFileImage.BackgroundImage" ) ) );
			this.mRadioButtonFileImage.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFileImage.CheckAlign" ) ) );
			this.mRadioButtonFileImage.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "mRadioButtonFileImage.Dock" ) ) );
			this.mRadioButtonFileImage.Enabled = ( (bool)( resources.GetObject( "mRadioButtonFileImage.Enabled" ) ) );
			this.mRadioButtonFileImage.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "mRadioButtonFileImage.FlatStyle" ) ) );
			this.mRadioButtonFileImage.Font = ( (System.Drawing.Font)( resources.GetObject( "mRadioButtonFileImage.Font" ) ) );
			this.mRadioButtonFileImage.Image = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonFileImage.Image" ) ) );
			this.mRadioButtonFileImage.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFileImage.ImageAlign" ) ) );
			this.mRadioButtonFileImage.ImageIndex = ( (int)( resources.GetObject( "mRadioButtonFileImage.ImageIndex" ) ) );
			this.mRadioButtonFileImage.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "mRadioButtonFileImage.ImeMode" ) ) );
			this.mRadioButtonFileImage.Location = ( (System.Drawing.Point)( resources.GetObject( "mRadioButtonFileImage.Location" ) ) );
			this.mRadioButtonFileImage.Name = "mRadioButtonFileImage";
			this.mRadioButtonFileImage.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "mRadioButtonFileImage.RightToLeft" ) ) );
			this.mRadioButtonFileImage.Size = ( (System.Drawing.Size)( resources.GetObject( "mRadioButtonFileImage.Size" ) ) );
			this.mRadioButtonFileImage.TabIndex = ( (int)( resources.GetObject( "mRadioButtonFileImage.TabIndex" ) ) );
			this.mRadioButtonFileImage.Text = resources.GetString( "mRadioButtonFileImage.Text" );
			this.mRadioButtonFileImage.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFileImage.TextAlign" ) ) );
			this.mRadioButtonFileImage.Visible = ( (bool)( resources.GetObject( "mRadioButtonFileImage.Visible" ) ) );
			// 
			// staticLabelPhysicalFloppy
			// 
			this.staticLabelPhysicalFloppy.AccessibleDescription = resources.GetString( "staticLabelPhysicalFloppy.AccessibleDescription" );
			this.staticLabelPhysicalFloppy.AccessibleName = resources.GetString( "staticLabelPhysicalFloppy.AccessibleName" );
			this.staticLabelPhysicalFloppy.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "staticLabelPhysicalFloppy.Anchor" ) ) );
			this.staticLabelPhysicalFloppy.AutoSize = ( (bool)( resources.GetObject( "staticLabelPhysicalFloppy.AutoSize" ) ) );
			this.staticLabelPhysicalFloppy.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "staticLabelPhysicalFloppy.Dock" ) ) );
			this.staticLabelPhysicalFloppy.Enabled = ( (bool)( resources.GetObject( "staticLabelPhysicalFloppy.Enabled" ) ) );
			this.staticLabelPhysicalFloppy.Font = ( (System.Drawing.Font)( resources.GetObject( "staticLabelPhysicalFloppy.Font" ) ) );
			this.staticLabelPhysicalFloppy.Image = ( (System.Drawing.Image)( resources.GetObject( "staticLabelPhysicalFloppy.Image" ) ) );
			this.staticLabelPhysicalFloppy.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelPhysicalFloppy.ImageAlign" ) ) );
			this.staticLabelPhysicalFloppy.ImageIndex = ( (int)( resources.GetObject( "staticLabelPhysicalFloppy.ImageIndex" ) ) );
			this.staticLabelPhysicalFloppy.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "staticLabelPhysicalFloppy.ImeMode" ) ) );
			this.staticLabelPhysicalFloppy.Location = ( (System.Drawing.Point)( resources.GetObject( "staticLabelPhysicalFloppy.Location" ) ) );
			this.staticLabelPhysicalFloppy.Name = "staticLabelPhysicalFloppy";
			this.staticLabelPhysicalFloppy.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "staticLabelPhysicalFloppy.RightToLeft" ) ) );
			this.staticLabelPhysicalFloppy.Size = ( (System.Drawing.Size)( resources.GetObject( "staticLabelPhysicalFloppy.Size" ) ) );
			this.staticLabelPhysicalFloppy.TabIndex = ( (int)( resources.GetObject( "staticLabelPhysicalFloppy.TabIndex" ) ) );
			this.staticLabelPhysicalFloppy.Text = resources.GetString( "staticLabelPhysicalFloppy.Text" );
			this.staticLabelPhysicalFloppy.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelPhysicalFloppy.TextAlign" ) ) );
			this.staticLabelPhysicalFloppy.Visible = ( (bool)( resources.GetObject( "staticLabelPhysicalFloppy.Visible" ) ) );
			// 
			// mRadioButtonFloppyDrive
			// 
			this.mRadioButtonFloppyDrive.AccessibleDescription = resources.GetString( "mRadioButtonFloppyDrive.AccessibleDescription" );
			this.mRadioButtonFloppyDrive.AccessibleName = resources.GetString( "mRadioButtonFloppyDrive.AccessibleName" );
			this.mRadioButtonFloppyDrive.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "mRadioButtonFloppyDrive.Anchor" ) ) );
			this.mRadioButtonFloppyDrive.Appearance = ( (System.Windows.Forms.Appearance)( resources.GetObject( "mRadioButtonFloppyDrive.Appearance" ) ) );
			this.mRadioButtonFloppyDrive.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonFloppyDrive.BackgroundImage" ) ) );
			this.mRadioButtonFloppyDrive.CheckAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFloppyDrive.CheckAlign" ) ) );
			this.mRadioButtonFloppyDrive.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "mRadioButtonFloppyDrive.Dock" ) ) );
			this.mRadioButtonFloppyDrive.Enabled = ( (bool)( resources.GetObject( "mRadioButtonFloppyDrive.Enabled" ) ) );
			this.mRadioButtonFloppyDrive.FlatStyle = ( (System.Windows.Forms.FlatStyle)( resources.GetObject( "mRadioButtonFloppyDrive.FlatStyle" ) ) );
			this.mRadioButtonFloppyDrive.Font = ( (System.Drawing.Font)( resources.GetObject( "mRadioButtonFloppyDrive.Font" ) ) );
			this.mRadioButtonFloppyDrive.Image = ( (System.Drawing.Image)( resources.GetObject( "mRadioButtonFloppyDrive.Image" ) ) );
			this.mRadioButtonFloppyDrive.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFloppyDrive.ImageAlign" ) ) );
			this.mRadioButtonFloppyDrive.ImageIndex = ( (int)( resources.GetObject( "mRadioButtonFloppyDrive.ImageIndex" ) ) );
			this.mRadioButtonFloppyDrive.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "mRadioButtonFloppyDrive.ImeMode" ) ) );
			this.mRadioButtonFloppyDrive.Location = ( (System.Drawing.Point)( resources.GetObject( "mRadioButtonFloppyDrive.Location" ) ) );
			this.mRadioButtonFloppyDrive.Name = "mRadioButtonFloppyDrive";
			this.mRadioButtonFloppyDrive.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "mRadioButtonFloppyDrive.RightToLeft" ) ) );
			this.mRadioButtonFloppyDrive.Size = ( (System.Drawing.Size)( resources.GetObject( "mRadioButtonFloppyDrive.Size" ) ) );
			this.mRadioButtonFloppyDrive.TabIndex = ( (int)( resources.GetObject( "mRadioButtonFloppyDrive.TabIndex" ) ) );
			this.mRadioButtonFloppyDrive.Text = resources.GetString( "mRadioButtonFloppyDrive.Text" );
			this.mRadioButtonFloppyDrive.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "mRadioButtonFloppyDrive.TextAlign" ) ) );
			this.mRadioButtonFloppyDrive.Visible = ( (bool)( resources.GetObject( "mRadioButtonFloppyDrive.Visible" ) ) );
			// 
			// staticLabelPageTitle
			// 
			this.staticLabelPageTitle.AccessibleDescription = resources.GetString( "staticLabelPageTitle.AccessibleDescription" );
			this.staticLabelPageTitle.AccessibleName = resources.GetString( "staticLabelPageTitle.AccessibleName" );
			this.staticLabelPageTitle.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "staticLabelPageTitle.Anchor" ) ) );
			this.staticLabelPageTitle.AutoSize = ( (bool)( resources.GetObject( "staticLabelPageTitle.AutoSize" ) ) );
			this.staticLabelPageTitle.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "staticLabelPageTitle.Dock" ) ) );
			this.staticLabelPageTitle.Enabled = ( (bool)( resources.GetObject( "staticLabelPageTitle.Enabled" ) ) );
			this.staticLabelPageTitle.Font = ( (System.Drawing.Font)( resources.GetObject( "staticLabelPageTitle.Font" ) ) );
			this.staticLabelPageTitle.Image = ( (System.Drawing.Image)( resources.GetObject( "staticLabelPageTitle.Image" ) ) );
			this.staticLabelPageTitle.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelPageTitle.ImageAlign" ) ) );
			this.staticLabelPageTitle.ImageIndex = ( (int)( resources.GetObject( "staticLabelPageTitle.ImageIndex" ) ) );
			this.staticLabelPageTitle.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "staticLabelPageTitle.ImeMode" ) ) );
			this.staticLabelPageTitle.Location = ( (System.Drawing.Point)( resources.GetObject( "staticLabelPageTitle.Location" ) ) );
			this.staticLabelPageTitle.Name = "staticLabelPageTitle";
			this.staticLabelPageTitle.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "staticLabelPageTitle.RightToLeft" ) ) );
			this.staticLabelPageTitle.Size = ( (System.Drawing.Size)( resources.GetObject( "staticLabelPageTitle.Size" ) ) );
			this.staticLabelPageTitle.TabIndex = ( (int)( resources.GetObject( "staticLabelPageTitle.TabIndex" ) ) );
			this.staticLabelPageTitle.Text = resources.GetString( "staticLabelPageTitle.Text" );
			this.staticLabelPageTitle.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "staticLabelPageTitle.TextAlign" ) ) );
			this.staticLabelPageTitle.Visible = ( (bool)( resources.GetObject( "staticLabelPageTitle.Visible" ) ) );
			// 
			// FloppyDiskMediaPage
			// 
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
			this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
			this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.Controls.Add( this.staticGroupBoxFloppy );
			this.Controls.Add( this.staticLabelPageTitle );
			this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
			this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
			this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
			this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
			this.Name = "FloppyDiskMediaPage";
			this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
			this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
			this.staticGroupBoxFloppy.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// The cast throws InvalidCastException if the base page holds a builder of another type.
		/// </summary>
		private VirtualFloppyBuilder GetDeviceBuilder()
		{
			return (VirtualFloppyBuilder)base.GetDeviceBuilder();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Each button carries its BackingOptions value in Tag, and the tags are set before the
			// buttons are handed to GuiMediator.Bind below.
			this.mRadioButtonFloppyDrive.Tag = VirtualFloppyBuilder.BackingOptions.DiskDrive;
			this.mRadioButtonFileImage.Tag = VirtualFloppyBuilder.BackingOptions.FileImage;
			this.mRadioButtonBlankImage.Tag = VirtualFloppyBuilder.BackingOptions.BlankImage;

			VirtualFloppyBuilder builder = this.GetDeviceBuilder();

			builder.BackingOptionChanged += new EventHandler(OnBackingOptionChanged);

			VpxDebug.Assert( !( null == builder ) );
			if( builder != null )
			{
				// The array order is drive, blank image, file image, which differs from the order
				// the tags are assigned above.
				GuiMediator.Bind( builder.BackingOptionSwitch, new RadioButton[] { this.mRadioButtonFloppyDrive, this.mRadioButtonBlankImage, this.mRadioButtonFileImage } );
			}
		}

		public override PageValidationResult ValidateData()
		{
			return PageValidationResult.Success;
		}

		public override void OnBack()
		{
			base.OnBack ();
		}

		public override void OnDevalidate()
		{
			base.OnDevalidate ();
		}

		public override void OnActivate()
		{
			VirtualFloppyBuilder builder = GetDeviceBuilder();

			// Next stays disabled until a backing is chosen: with BackingOption None this passes
			// false, and with any other option it passes true.
			EnableNextPageButton( !( builder.BackingOption == VirtualFloppyBuilder.BackingOptions.None ) );
			base.OnActivate ();
		}

		public override void AddSummaryItems(ListView list)
		{
			VpxDebug.Assert( !( null == list ) );
			if( list != null )
			{
				ListViewSummaryWriter listViewSummaryWriter = new ListViewSummaryWriter( list );

				FloppyDiskSummaryBuilder floppySummaryBuilder = new FloppyDiskSummaryBuilder();
				floppySummaryBuilder.AttachDeviceBuilder( this.GetDeviceBuilder() );
				floppySummaryBuilder.AttachSummaryWriter( listViewSummaryWriter );
				floppySummaryBuilder.BuildDeviceSummary();
			}
		}

		/// <summary>
		/// Repeats the check made in OnActivate, so the Next button follows selection changes made
		/// while the page is showing.
		/// </summary>
		private void OnBackingOptionChanged(object sender, EventArgs e)
		{
			VirtualFloppyBuilder builder = GetDeviceBuilder();

			EnableNextPageButton( !( builder.BackingOption == VirtualFloppyBuilder.BackingOptions.None ) );
		}
	}


	internal class FloppyDiskSummaryBuilder : DeviceSummaryBuilder
	{
		public FloppyDiskSummaryBuilder() : base()
		{
		}

		/// <summary>
		/// Writes nothing when CheckValid fails; otherwise it adds a media row and then rows that
		/// depend on the backing option.
		/// </summary>
		public override void BuildDeviceSummary()
		{
			VpxDebug.Assert( CheckValid() );

			if( !CheckValid() )
			{
				return;
			}

			VirtualFloppyBuilder fdBuilder = this.DeviceBuilder as VirtualFloppyBuilder;

			string floppyMediaLabel = "HWz.Floppy.SummaryMedia";
			string floppyImageLabel = "HWz.Floppy.SummaryImageFile";

			VpxDebug.Assert( !( null == floppyMediaLabel ) );

			switch ( fdBuilder.BackingOption )
			{
				case VirtualFloppyBuilder.BackingOptions.DiskDrive :
					SummaryWriter.AddLocalizedItem2( floppyMediaLabel, "HWz.Floppy.SummaryPhysicalDrive");
					string selectedDrive = String.Empty;
					// A client drive adds only a location row and skips the connectable summary. A
					// host drive adds location, selected drive and the connectable summary. Any
					// other location adds just the connectable summary after the media row.
					if( VirtualFloppyBuilder.DeviceLocations.Client == fdBuilder.DeviceLocation )
					{
						SummaryWriter.AddSummaryItem( VpxClient.Common.Localization.Resource.GetString(
							"FloppyDisk.FloppyDiskSummaryBuilder.DeviceLocation"),
							VpxClient.Common.Localization.Resource.GetString(
							"FloppyDisk.FloppyDiskSummaryBuilder.Client"));
					}
					else if( VirtualFloppyBuilder.DeviceLocations.Host == fdBuilder.DeviceLocation )
					{
						// String.Format turns a null SelectedItem into an empty string instead of
						// throwing.
						selectedDrive = String.Format("{0}", fdBuilder.GetHostFloppyDrives().SelectedItem);
						SummaryWriter.AddSummaryItem( VpxClient.Common.Localization.Resource.GetString(
							"FloppyDisk.FloppyDiskSummaryBuilder.DeviceLocation"),
							VpxClient.Common.Localization.Resource.GetString(
							"FloppyDisk.FloppyDiskSummaryBuilder.Host"));
						SummaryWriter.AddLocalizedItem( "HWz.Floppy.SummarySelectedDrive", selectedDrive );
					}

					if( VirtualFloppyBuilder.DeviceLocations.Client != fdBuilder.DeviceLocation )
					{
						AppendConnectableSummary();
					}

					break;

				case VirtualFloppyBuilder.BackingOptions.FileImage :
					SummaryWriter.AddLocalizedItem2( floppyMediaLabel, "HWz.Floppy.SummaryExisitngFloppyImage" );
					// The image path row shows BackingFile exactly as it is stored on the builder.
					SummaryWriter.AddLocalizedItem( floppyImageLabel, fdBuilder.BackingFile );

					AppendConnectableSummary();

					break;

				case VirtualFloppyBuilder.BackingOptions.BlankImage :
					SummaryWriter.AddLocalizedItem2( floppyMediaLabel, "HWz.Floppy.SummaryBlankFloppyImage" );
					SummaryWriter.AddLocalizedItem( floppyImageLabel, fdBuilder.BackingFile );

					AppendConnectableSummary();

					break;

				// somehow an edge case that the user did not make a selection of floppy backings
				case VirtualFloppyBuilder.BackingOptions.None :
				// None and unknown values trigger a debug assertion and add no rows beyond what
				// earlier calls already wrote.
				default :
					VpxDebug.Assert( false );

					break;
			}
		}

		/// <summary>
		/// Because this also requires DeviceBuilder to be a VirtualFloppyBuilder, the as-cast in
		/// BuildDeviceSummary is non-null once this guard passes.
		/// </summary>
		protected override bool CheckValid()
		{
			return ( base.CheckValid() &&
				( this.DeviceBuilder as VirtualFloppyBuilder ) != null ) ? true : false;
		}

	}

}
