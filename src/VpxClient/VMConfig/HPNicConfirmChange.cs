/*
 * A modal confirmation dialog that asks the user to choose between two network adapter types with
 * a pair of radio buttons. The caller sets Value, and optionally IsMorphing, before showing it.
 * OnLoad turns Value into the radio state, and OnOK copies the radio state back into Value. Cancel
 * has no handler, so after a cancelled dialog Value still holds what the caller set.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia.Utils;

using VpxClientCommon.Util;

#endregion

namespace VpxClient.VMConfig {
   /// <summary>
	///		Summary description for HPNicConfirmChange.
	/// </summary>
	public class HPNicConfirmChange : System.Windows.Forms.Form {
		/// <summary> 
		///		Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.PictureBox staticBang;
		private System.Windows.Forms.Label static1;
		private System.Windows.Forms.Label static2;
		private System.Windows.Forms.Button mBtnOK;
		private System.Windows.Forms.Label static3;
		private System.Windows.Forms.GroupBox staticGroup;
		private System.Windows.Forms.RadioButton mRadVmxnet;
		private System.Windows.Forms.RadioButton mRadVlance;
		private System.Windows.Forms.Button mBtnCancel;

		#region fields

		protected bool mVlanceChosen;	// Whether not Vlance was selected
		protected bool mIsMorphing;	// Changing to another form of this device?

		/// <summary>
		/// True means the Vlance radio is checked when the dialog opens, or that it was checked
		/// when OK was pressed.
		/// </summary>
		public bool Value {
			get {
				return mVlanceChosen;
			}
			set {
				mVlanceChosen = value;
			}
		}

		/// <summary>
		/// Read only by OnLoad, so it must be set before the dialog is shown to have any effect.
		/// </summary>
		public bool IsMorphing {
			get {
				return mIsMorphing;
			}
			set {
				mIsMorphing = value;
			}
		}
		#endregion

		public HPNicConfirmChange() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary> 
		///		Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPNicConfirmChange));
			this.staticBang = new System.Windows.Forms.PictureBox();
			this.static1 = new System.Windows.Forms.Label();
			this.static2 = new System.Windows.Forms.Label();
			this.static3 = new System.Windows.Forms.Label();
			this.staticGroup = new System.Windows.Forms.GroupBox();
			this.mRadVlance = new System.Windows.Forms.RadioButton();
			this.mRadVmxnet = new System.Windows.Forms.RadioButton();
			this.mBtnCancel = new System.Windows.Forms.Button();
			this.mBtnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.staticBang)).BeginInit();
			this.staticGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticBang
			// 
			resources.ApplyResources(this.staticBang, "staticBang");
			this.staticBang.Name = "staticBang";
			this.staticBang.TabStop = false;
			// 
			// static1
			// 
			resources.ApplyResources(this.static1, "static1");
			this.static1.Name = "static1";
			// 
			// static2
			// 
			resources.ApplyResources(this.static2, "static2");
			this.static2.Name = "static2";
			// 
			// static3
			// 
			resources.ApplyResources(this.static3, "static3");
			this.static3.Name = "static3";
			// 
			// staticGroup
			// 
			this.staticGroup.Controls.Add(this.mRadVlance);
			this.staticGroup.Controls.Add(this.mRadVmxnet);
			resources.ApplyResources(this.staticGroup, "staticGroup");
			this.staticGroup.Name = "staticGroup";
			this.staticGroup.TabStop = false;
			// 
			// mRadVlance
			// 
			resources.ApplyResources(this.mRadVlance, "mRadVlance");
			this.mRadVlance.Name = "mRadVlance";
			// 
			// mRadVmxnet
			// 
			resources.ApplyResources(this.mRadVmxnet, "mRadVmxnet");
			this.mRadVmxnet.Name = "mRadVmxnet";
			// 
			// mBtnCancel
			// 
			resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
			this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mBtnCancel.Name = "mBtnCancel";
			// 
			// mBtnOK
			// 
			resources.ApplyResources(this.mBtnOK, "mBtnOK");
			this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mBtnOK.Name = "mBtnOK";
			this.mBtnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.mBtnCancel;
			this.Controls.Add(this.mBtnOK);
			this.Controls.Add(this.mBtnCancel);
			this.Controls.Add(this.staticGroup);
			this.Controls.Add(this.static3);
			this.Controls.Add(this.static2);
			this.Controls.Add(this.static1);
			this.Controls.Add(this.staticBang);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HPNicConfirmChange";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OnLoad);
			((System.ComponentModel.ISupportInitialize)(this.staticBang)).EndInit();
			this.staticGroup.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void OnLoad( object sender, System.EventArgs e ) {
			// The Vlance label is replaced with a localized string only when the device is not
			// morphing; otherwise the resource text applied in InitializeComponent stays.
			if( !mIsMorphing ) {
				mRadVlance.Text = VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPNICConfirmChange.Vlance");
			}
			// Initialize other GUI elements
			mRadVlance.Checked = mVlanceChosen;
			// Both radios are set explicitly so that exactly one starts checked, whatever the
			// designer default was.
			mRadVmxnet.Checked = !mVlanceChosen;
		}

		private void OnOK(object sender, System.EventArgs e) {
			// Determine which button is pressed and set mVlanceChosen appropriately
			mVlanceChosen = mRadVlance.Checked;
		}
	}
}
