/*
 * Lets the user edit a cluster's name and turn its two services, DAS and DRS, on or off, by
 * binding a text box and two check boxes to fields of an IClusterEditor. Attach must be called
 * with the editor before any cluster values appear. Until then the controls show only their
 * designer defaults. The DAS row and an icon-and-label panel are adjusted from the editor's
 * VmAutomationEditor.FTVMsPresent flag, once at Attach and again at OnLoad.
 */
#region Using directives
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Cluster.ClusterProperties.DRS.Rules;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Common.ControlBinding;
using VpxClientCommon;
#endregion


namespace VpxClient.Cluster.ClusterProperties.General
{
	internal class ClusterGeneralPropertiesControl : System.Windows.Forms.UserControl
	{
		private IClusterEditor mClusterEditor;
		private System.Windows.Forms.GroupBox mClusterNameGroupBox;
		private System.Windows.Forms.TextBox mClusterNameTextBox;
		private System.Windows.Forms.GroupBox mClusterFeaturesGroupBox;
		private System.Windows.Forms.Label mStaticEnableDasLabel;
		private System.Windows.Forms.CheckBox mEnableDasCheckBox;
		private System.Windows.Forms.Label mStaticEnableDrsLabel;
		private System.Windows.Forms.CheckBox mEnableDrsCheckBox;
		private ControlBinder mControlBinder = new ControlBinder();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Panel mPanelFTVMsPresent;
		private System.Windows.Forms.PictureBox mPictureBoxFTVMsPresent;
		private System.Windows.Forms.Label mFTVMsPresentLabel;
		private System.ComponentModel.Container components = null;

		public ClusterGeneralPropertiesControl()
		{
			InitializeComponent();
			mStaticEnableDrsLabel.Text = Resource.GetString("Cluster.Drs.Description");
			mStaticEnableDasLabel.Text = Resource.GetString("Cluster.Das.Description");
			// The information icon is the default. SetDasCheckBoxState replaces it with the
			// warning icon in one branch.
			mPictureBoxFTVMsPresent.Image = (System.Drawing.Image)SystemIcons.Information.ToBitmap();
		}
		
		public void Attach(IClusterEditor clusterEditor)
		{
			VpxDebug.Assert(null != clusterEditor);

			mClusterEditor = clusterEditor;
			// Each Bind links an editor field to one control, so the editor's own fields are what
			// Reconfigure later reads.
			mControlBinder.Bind(mClusterEditor.ClusterDasEditor.EnableService, mEnableDasCheckBox);
			mControlBinder.Bind(mClusterEditor.ClusterDrsEditor.EnableService, mEnableDrsCheckBox);
			mControlBinder.Bind(mClusterEditor.ClusterName, mClusterNameTextBox);
			Helper.SetMaxLength(mClusterNameTextBox);
			// This is called here and in OnLoad so the DAS row is right whichever runs first.
			// Before Attach the editor is null, so the else branch leaves DAS enabled and the
			// panel hidden.
			SetDasCheckBoxState();
		}

		private void SetDasCheckBoxState()
		{
			if (mClusterEditor != null && mClusterEditor.VmAutomationEditor.FTVMsPresent)
			{
				// With this release flag on, the DAS check box stays usable and only a warning is
				// shown. With it off, the DAS row is greyed out instead. The panel is shown in
				// both cases.
				if (ReleaseFeatures.ImproveHostManagement)
				{
					mPictureBoxFTVMsPresent.Image = (System.Drawing.Image)SystemIcons.Warning.ToBitmap();
					mFTVMsPresentLabel.Text = Resource.GetString("Cluster.Das.Warning");
				}
				else
				{
					mEnableDasCheckBox.Enabled = false;
					mStaticEnableDasLabel.Enabled = false;
				}
				mPanelFTVMsPresent.Visible = true;
			}
			else
			{
				// This branch resets all three settings, so a later call after the flag clears
				// brings the row back.
				mEnableDasCheckBox.Enabled = true;
				mStaticEnableDasLabel.Enabled = true;
				mPanelFTVMsPresent.Visible = false;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			SetDasCheckBoxState();
		}

		public string ClusterName
		{
			get
			{
				// Returns the text as typed, without trimming.
				return mClusterNameTextBox.Text;
			}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterGeneralPropertiesControl));
			this.mClusterNameGroupBox = new System.Windows.Forms.GroupBox();
			this.mClusterNameTextBox = new System.Windows.Forms.TextBox();
			this.mClusterFeaturesGroupBox = new System.Windows.Forms.GroupBox();
			this.mPanelFTVMsPresent = new System.Windows.Forms.Panel();
			this.mPictureBoxFTVMsPresent = new System.Windows.Forms.PictureBox();
			this.mFTVMsPresentLabel = new System.Windows.Forms.Label();
			this.mStaticEnableDasLabel = new System.Windows.Forms.Label();
			this.mEnableDasCheckBox = new System.Windows.Forms.CheckBox();
			this.mStaticEnableDrsLabel = new System.Windows.Forms.Label();
			this.mEnableDrsCheckBox = new System.Windows.Forms.CheckBox();
			this.mClusterNameGroupBox.SuspendLayout();
			this.mClusterFeaturesGroupBox.SuspendLayout();
			this.mPanelFTVMsPresent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFTVMsPresent)).BeginInit();
			this.SuspendLayout();
			// 
			// mClusterNameGroupBox
			// 
			resources.ApplyResources(this.mClusterNameGroupBox, "mClusterNameGroupBox");
			this.mClusterNameGroupBox.Controls.Add(this.mClusterNameTextBox);
			this.mClusterNameGroupBox.Name = "mClusterNameGroupBox";
			this.mClusterNameGroupBox.TabStop = false;
			// 
			// mClusterNameTextBox
			// 
			resources.ApplyResources(this.mClusterNameTextBox, "mClusterNameTextBox");
			this.mClusterNameTextBox.Name = "mClusterNameTextBox";
			// 
			// mClusterFeaturesGroupBox
			// 
			resources.ApplyResources(this.mClusterFeaturesGroupBox, "mClusterFeaturesGroupBox");
			this.mClusterFeaturesGroupBox.Controls.Add(this.mPanelFTVMsPresent);
			this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticEnableDasLabel);
			this.mClusterFeaturesGroupBox.Controls.Add(this.mEnableDasCheckBox);
			this.mClusterFeaturesGroupBox.Controls.Add(this.mStaticEnableDrsLabel);
			this.mClusterFeaturesGroupBox.Controls.Add(this.mEnableDrsCheckBox);
			this.mClusterFeaturesGroupBox.Name = "mClusterFeaturesGroupBox";
			this.mClusterFeaturesGroupBox.TabStop = false;
			// 
			// mPanelFTVMsPresent
			// 
			resources.ApplyResources(this.mPanelFTVMsPresent, "mPanelFTVMsPresent");
			this.mPanelFTVMsPresent.Controls.Add(this.mPictureBoxFTVMsPresent);
			this.mPanelFTVMsPresent.Controls.Add(this.mFTVMsPresentLabel);
			this.mPanelFTVMsPresent.Name = "mPanelFTVMsPresent";
			// 
			// mPictureBoxFTVMsPresent
			// 
			resources.ApplyResources(this.mPictureBoxFTVMsPresent, "mPictureBoxFTVMsPresent");
			this.mPictureBoxFTVMsPresent.Name = "mPictureBoxFTVMsPresent";
			this.mPictureBoxFTVMsPresent.TabStop = false;
			// 
			// mFTVMsPresentLabel
			// 
			resources.ApplyResources(this.mFTVMsPresentLabel, "mFTVMsPresentLabel");
			this.mFTVMsPresentLabel.Name = "mFTVMsPresentLabel";
			// 
			// mStaticEnableDasLabel
			// 
			resources.ApplyResources(this.mStaticEnableDasLabel, "mStaticEnableDasLabel");
			this.mStaticEnableDasLabel.Name = "mStaticEnableDasLabel";
			// 
			// mEnableDasCheckBox
			// 
			resources.ApplyResources(this.mEnableDasCheckBox, "mEnableDasCheckBox");
			this.mEnableDasCheckBox.Name = "mEnableDasCheckBox";
			// 
			// mStaticEnableDrsLabel
			// 
			resources.ApplyResources(this.mStaticEnableDrsLabel, "mStaticEnableDrsLabel");
			this.mStaticEnableDrsLabel.Name = "mStaticEnableDrsLabel";
			// 
			// mEnableDrsCheckBox
			// 
			resources.ApplyResources(this.mEnableDrsCheckBox, "mEnableDrsCheckBox");
			this.mEnableDrsCheckBox.Name = "mEnableDrsCheckBox";
			// 
			// ClusterGeneralPropertiesControl
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mClusterNameGroupBox);
			this.Controls.Add(this.mClusterFeaturesGroupBox);
			this.Name = "ClusterGeneralPropertiesControl";
			this.mClusterNameGroupBox.ResumeLayout(false);
			this.mClusterNameGroupBox.PerformLayout();
			this.mClusterFeaturesGroupBox.ResumeLayout(false);
			this.mPanelFTVMsPresent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFTVMsPresent)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
