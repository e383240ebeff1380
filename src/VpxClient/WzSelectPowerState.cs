/*
 * Provides the wizard page where the user picks a virtual machine power operation: power off,
 * power on, suspend, guest shutdown or reset. When the page is validated inside a
 * WzChangePowerState wizard, the checked radio button is turned into the parent wizard's method
 * name and a localized summary value, and the parent is told to rethread from that method.
 * SetCheckStateFromMethod goes the other way, checking the button that matches a stored method. A
 * separate host selection check box is exposed through a getter and setter, and its group box is
 * shown only while Power On is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace VpxClient
{
	namespace TaskScheduler
	{
		public class WzSelectPowerState : TocWzPage
		{
			private System.Windows.Forms.GroupBox mBoxDetails;
			private System.Windows.Forms.RadioButton mRadioSuspend;
			private System.Windows.Forms.RadioButton mRadioPoweron;
			private System.Windows.Forms.RadioButton mRadioPoweroff;
			private System.Windows.Forms.RadioButton mRadioReset;
			private System.Windows.Forms.RadioButton mRadioShutdown;
			private System.Windows.Forms.GroupBox mBoxSelectHostOption;
			private System.Windows.Forms.CheckBox mcheckSelectHost;
			private System.ComponentModel.Container components;

			/// <summary>
			/// Only the title, subtitle, table-of-contents and summary strings are set here; the
			/// summary value stays empty until ValidateData runs.
			/// </summary>
			public WzSelectPowerState(
				TocWizard myBoss, 
				int depth) : base(myBoss) 
			{
				InitializeComponent();

				mTitle = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.PowerOperation");
				mSubtitle = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.PerformOnAVM");
				mTocEntry = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.PowerOperation");

				mGroupDepth = depth;

				mSummaryOption =
					Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.Target");

				mPageContextID = "IDH_SCHEDTASK_POWEROPT";
			} // ctor


			/// <summary>
			/// The mapping runs only when the page belongs to a WzChangePowerState; in any other
			/// wizard it goes straight to base validation. For example, with Suspend checked the
			/// parent's MethodName becomes Suspend and the summary shows the localized Suspend
			/// text.
			/// </summary>
			public override PageValidationResult ValidateData()
			{
				WzChangePowerState wizParent = mWizard as WzChangePowerState;
				if(wizParent != null)
				{
					if (mRadioPoweroff.Checked)
					{
						wizParent.MethodName = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff;
						mSummaryValue = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.PowerOff");
					}
					else if (mRadioPoweron.Checked)
					{
						wizParent.MethodName = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn;
						mSummaryValue = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.PowerOn");
					}
					else if (mRadioSuspend.Checked)
					{
						wizParent.MethodName = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend;
						mSummaryValue = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.Suspend");
					}
					else if (mRadioShutdown.Checked)
					{
						wizParent.MethodName = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest;
						mSummaryValue = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.ShutDown");
					}
					else if (mRadioReset.Checked)
					{
						wizParent.MethodName = VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset;
						mSummaryValue = Common.Localization.Resource.GetString("TaskScheduler.WzSelectPowerState.Reset");
					}
					else
					{
						// none selected! that's not allowed
						mSummaryOption = String.Empty;
						// When no button is checked the summary label is blanked and the page
						// fails without calling RethreadFromMethod or base validation.
						return PageValidationResult.Failure;
					}
					// This runs only after MethodName has been set by one of the branches above.
					wizParent.RethreadFromMethod();
				}
				return base.ValidateData();
			}

			/// <summary>
			/// A method that matches none of the five leaves the current check unchanged, which is
			/// Power On when the designer defaults still apply.
			/// </summary>
			public void SetCheckStateFromMethod(QuabeVia.MethodName method)
			{
				if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff)
				{
					mRadioPoweroff.Checked = true;
				}
				else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn)
				{
					mRadioPoweron.Checked = true;
				}
				else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend)
				{
					mRadioSuspend.Checked = true;
				}
				else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest)
				{
					mRadioShutdown.Checked = true;
				}
				else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset)
				{
					mRadioReset.Checked = true;
				}
			} //SetCheckStateFromMethod

			/// <summary>
			/// Sets the check box value directly; GetCheckSelectHostFromMethod reads it back.
			/// </summary>
			public void SetCheckSelectHostFromMethod(Boolean bSelect)
			{
				mcheckSelectHost.Checked = bSelect;
				return;
			}

			public bool GetCheckSelectHostFromMethod()
			{
				return mcheckSelectHost.Checked;
			}

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose(bool disposing)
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
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzSelectPowerState));
				this.mBoxDetails = new System.Windows.Forms.GroupBox();
				this.mRadioShutdown = new System.Windows.Forms.RadioButton();
				this.mRadioReset = new System.Windows.Forms.RadioButton();
				this.mRadioSuspend = new System.Windows.Forms.RadioButton();
				this.mRadioPoweron = new System.Windows.Forms.RadioButton();
				this.mRadioPoweroff = new System.Windows.Forms.RadioButton();
				this.mBoxSelectHostOption = new System.Windows.Forms.GroupBox();
				this.mcheckSelectHost = new System.Windows.Forms.CheckBox();
				this.mBoxDetails.SuspendLayout();
				this.mBoxSelectHostOption.SuspendLayout();
				this.SuspendLayout();
				// 
				// mBoxDetails
				// 
				this.mBoxDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.mRadioShutdown,
																						  this.mRadioReset,
																						  this.mRadioSuspend,
																						  this.mRadioPoweron,
																						  this.mRadioPoweroff});
				resources.ApplyResources(this.mBoxDetails, "mBoxDetails");
				this.mBoxDetails.Name = "mBoxDetails";
				this.mBoxDetails.TabStop = false;
				// 
				// mRadioShutdown
				// 
				resources.ApplyResources(this.mRadioShutdown, "mRadioShutdown");
				this.mRadioShutdown.Name = "mRadioShutdown";
				// 
				// mRadioReset
				// 
				resources.ApplyResources(this.mRadioReset, "mRadioReset");
				this.mRadioReset.Name = "mRadioReset";
				// 
				// mRadioSuspend
				// 
				resources.ApplyResources(this.mRadioSuspend, "mRadioSuspend");
				this.mRadioSuspend.Name = "mRadioSuspend";
				// 
				// mRadioPoweron
				// 
				this.mRadioPoweron.Checked = true;
				resources.ApplyResources(this.mRadioPoweron, "mRadioPoweron");
				this.mRadioPoweron.Name = "mRadioPoweron";
				this.mRadioPoweron.TabStop = true;
				this.mRadioPoweron.CheckedChanged += new System.EventHandler(this.Poweron_CheckedChanged);
				// 
				// mRadioPoweroff
				// 
				resources.ApplyResources(this.mRadioPoweroff, "mRadioPoweroff");
				this.mRadioPoweroff.Name = "mRadioPoweroff";
				// 
				// mBoxSelectHostOption
				// 
				this.mBoxSelectHostOption.Controls.AddRange(new System.Windows.Forms.Control[] {
																									this.mcheckSelectHost});
				resources.ApplyResources(this.mBoxSelectHostOption, "mBoxSelectHostOption");
				this.mBoxSelectHostOption.Name = "mBoxSelectHostOption";
				this.mBoxSelectHostOption.TabStop = false;
				// 
				// mcheckSelectHost
				// 
				resources.ApplyResources(this.mcheckSelectHost, "mcheckSelectHost");
				this.mcheckSelectHost.Name = "mcheckSelectHost";
				// 
				// WzSelectPowerState
				// 
				this.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.mBoxSelectHostOption,
																			  this.mBoxDetails});
				resources.ApplyResources(this, "$this");
				this.Name = "WzSelectPowerState";
				this.mBoxDetails.ResumeLayout(false);
				this.mBoxSelectHostOption.ResumeLayout(false);
				this.ResumeLayout(false);

			}
			#endregion

		
			/// <summary>
			/// Only Power On has this handler, but the five radio buttons share one group box, so
			/// picking any other one unchecks Power On and hides the host option.
			/// </summary>
			private void Poweron_CheckedChanged(object sender, System.EventArgs e)
			{
				if(mRadioPoweron.Checked)
				{
					mBoxSelectHostOption.Show();
				}
				else
				{
					mBoxSelectHostOption.Hide();
				}
			}


		}	// class WzSelectPowerState
	}
}
