/*
 * Shows the outcome of VM migration compatibility checks in a scrolling panel of the user control.
 * Callers pass in check results, an exception or status text. Text becomes top-docked labels sized
 * to their wrapped height, while faults are grouped under one issue control per VM. A private flag
 * records whether any error or warning was listed, and ShowValidationResults reads it afterwards
 * to decide whether to show the success message. Most display paths first raise
 * ValidationResultChanged with the kind of display about to appear.
 */
using Localization = VpxClient.Common.Localization;
using QuabeVia;
using Vmomi;
using Vim = Vmomi;
namespace VpxClient.VMMigration {
	public class MigrationCompatibilityUserControl : System.Windows.Forms.UserControl {
		public delegate void ValidationResultChangedHandler(ValidationResultDisplayAction e);
		public event ValidationResultChangedHandler ValidationResultChanged;
		private System.Windows.Forms.Panel mPanelIssues;
		public enum ValidationResultDisplayAction {
			ShowText,
			NotApplicable,
		}
		public MigrationCompatibilityUserControl()
			: base() {
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Lets the panel scroll once the stacked issue controls grow taller than it.
			mPanelIssues.AutoScroll = true;
		}
		/// <summary>
		/// Set by result listing and the SDRS error methods and reset only by Clear, so it reflects
		/// everything shown since the last clear.
		/// </summary>
		private bool mErrorsOrWarningsPresent = false;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationCompatibilityUserControl));
			this.mPanelIssues = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// mPanelIssues
			// 
			resources.ApplyResources(this.mPanelIssues, "mPanelIssues");
			this.mPanelIssues.BackColor = System.Drawing.SystemColors.Window;
			this.mPanelIssues.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mPanelIssues.Name = "mPanelIssues";
			// 
			// MigrationCompatibilityUserControl
			// 
			this.Controls.Add(this.mPanelIssues);
			resources.ApplyResources(this, "$this");
			this.Name = "MigrationCompatibilityUserControl";
			this.ResumeLayout(false);

		}
		#endregion
		public void Clear() {
			mPanelIssues.Controls.Clear();
			mErrorsOrWarningsPresent = false;
		}
		/// <summary>
		/// Suspending layout around the loop makes the panel lay out once for the whole batch
		/// instead of once per appended label.
		/// </summary>
		private void AppendText(StringArray stringArray) {
			mPanelIssues.SuspendLayout();
			foreach (string s in (ArrayObject)stringArray)
				AppendText(s);
			mPanelIssues.ResumeLayout();
		}
		private void AppendText(string text) {
			ShowText(text, false);
		}
		public void ShowText(string text) {
			ShowText(text, true);
		}
		public void ShowText(string text, bool clear) {
			ShowText(text, clear, ValidationResultDisplayAction.ShowText);
		}
		/// <summary>
		/// The event is raised before any clearing, so handlers learn the display kind even when
		/// the old content is about to be removed.
		/// </summary>
		private void ShowText(string text, bool clear, ValidationResultDisplayAction args) {
			if (ValidationResultChanged != null)
				ValidationResultChanged(args);
			if (clear)
				Clear();

			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			// The label is added and docked before it is measured, so its width is already the
			// panel's width when the text is wrapped.
			mPanelIssues.Controls.Add(label);
			label.Dock = System.Windows.Forms.DockStyle.Top;
			label.Text = text;

			// MeasureString wraps the text at the label width, and the height is truncated, for
			// example 31.7 becomes 31 pixels. Heights are computed only here, not on later
			// resizes.
			using (System.Drawing.Graphics g = label.CreateGraphics()) {
				System.Drawing.SizeF textSize = g.MeasureString(text, label.Font, label.Width);
				label.Size = new System.Drawing.Size(label.Width, (int)textSize.Height);
			}
		}
		public void ShowValidating() {
			ShowText(Localization::Resource.GetString("VMMigration.Validating"));
			// Forces an immediate repaint so the message appears before the caller goes on to work
			// that may block the message loop.
			this.Refresh();
		}
		public void ShowException(System.Exception e) {
			// Appends by default, producing the localized prefix, " - " and the exception message.
			ShowException(e, false);
		}
		public void ShowException(System.Exception e, bool clear) {
			string text = VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationCompatibilityUserControl.ValidateMigrationException");
			text += " - " + e.Message;
			ShowText(text, clear);
		}
		public void ShowResultsList(System.Collections.Generic.List<Vim.Vm.Check.ResultArray> results) {
			ShowResultsList(results, true);
		}

		/// <summary>
		/// The flag set here lasts only until the next Clear, which every ShowValidationResults
		/// call performs first.
		/// </summary>
		public void ShowSDRSRequirementsViolationError(Vim.VirtualMachine vm) {
			mErrorsOrWarningsPresent = true;

			mPanelIssues.SuspendLayout();
			VMCompatibilityIssue issue = new VMCompatibilityIssue();
			issue.SetVMName(vm.Service.Inventory.Topology.NameOf(vm));
			issue.Dock = System.Windows.Forms.DockStyle.Top;
			issue.AddIssue(VpxClient.Common.Localization.Resource.GetString("StorageDRS.PlacementError.Message"));
			mPanelIssues.Controls.Add(issue);
			mPanelIssues.ResumeLayout();
		}

		public void ShowSDRSPermissionsViolationError() {
			mErrorsOrWarningsPresent = true;

			mPanelIssues.SuspendLayout();
			SDRSCompatibilityIssue issue = new SDRSCompatibilityIssue();
			issue.Dock = System.Windows.Forms.DockStyle.Top;
			issue.Message = VpxClient.Common.Localization.Resource.GetString("StorageDRS.PermissionsError.Message");
			mPanelIssues.Controls.Add(issue);
			mPanelIssues.ResumeLayout();
		}

		/// <summary>
		/// vmMap lives for one call only. It merges faults for the same VM across all result arrays
		/// into a single control, with each result's errors added before its warnings.
		/// </summary>
		private void ShowResultsList(System.Collections.Generic.List<Vim.Vm.Check.ResultArray> resultsList, bool clear) {
			if (ValidationResultChanged != null)
				ValidationResultChanged(ValidationResultDisplayAction.ShowText);
			System.Collections.Hashtable vmMap = new System.Collections.Hashtable();

			if (clear)
				Clear();

			if (resultsList != null) {
				mPanelIssues.SuspendLayout();
				foreach (Vim.Vm.Check.ResultArray resultList in resultsList) {
					foreach (Vim.Vm.Check.Result r in resultList) {
						// The |= keeps the flag true once any result had a fault.
						mErrorsOrWarningsPresent |= (r.Error.Count > 0 || r.Warning.Count > 0);

						//Display the errors
						foreach (QuabeVia.MethodFault fault in r.Error) {
							AddCompatibilityIssue(fault, true, r.Vm, r.Host, ref vmMap);
						}

						//Display the warnings
						foreach (QuabeVia.MethodFault fault in r.Warning) {
							AddCompatibilityIssue(fault, false, r.Vm, r.Host, ref vmMap);
						}
					}
				}
				mPanelIssues.ResumeLayout();
				// Forces a layout pass so the newly docked issue controls are positioned right
				// away.
				mPanelIssues.PerformLayout();
			}
		}
		public void ShowValidationResults(bool succeeded, System.Exception exception, System.Collections.Generic.List<Vim.Vm.Check.ResultArray> resultList) {

			// Clearing first resets the flag, so the success check below depends only on this
			// call's results. A null or fault-free list therefore shows the success text.
			Clear();
			if (exception != null) {
				ShowException(exception);
				return;
			}

			if (resultList != null) {
				ShowResultsList(resultList);
			}

			//If there were no errors or warnings in the results then
			//display some text saying it is ready to migrate.
			if (!mErrorsOrWarningsPresent) {
				ShowValidationSucceeded();
			}
		}
		public void ShowValidationResults(bool succeeded, bool forceEndResult, System.Exception exception, System.Collections.Generic.List<Vim.Vm.Check.ResultArray> resultList) {
			Clear();
			if (exception != null) {
				ShowException(exception);
				return;
			}

			if (resultList != null) {
				ShowResultsList(resultList);
			}

			if (forceEndResult) {
				// This overrides what the listing found. With succeeded true, the flag becomes
				// false and ShowValidationSucceeded clears the panel, replacing any listed faults
				// with the success text. With succeeded false, no success text appears even if
				// nothing was listed.
				mErrorsOrWarningsPresent = !succeeded;
			}

			//If there were no errors or warnings in the results then
			//display some text saying it is ready to migrate.
			if (!mErrorsOrWarningsPresent) {
				ShowValidationSucceeded();
			}
		}
		public void ShowValidationSucceeded() {
			string text = VpxClient.Common.Localization.Resource.GetString("VMMigration.MigrationWizardDest.ValidationSucceeded");
			ShowText(text);
		}
		public void ShowValidationNotApplicable() {
			string text = VpxClient.Common.Localization.Resource.GetString("VMMigration.ValidationNotApplicable");
			ShowText(text, true, ValidationResultDisplayAction.NotApplicable);
		}
		/// <summary>
		/// Faults whose VM is null are not shown. The host is passed on to the per-VM control with
		/// each fault.
		/// </summary>
		private void AddCompatibilityIssue(QuabeVia.MethodFault issue, bool isError, Vim.VirtualMachine vm, Vim.HostSystem host
			, ref System.Collections.Hashtable vmMap) {
			if (vm != null) {
				VMCompatibilityIssue vmIssueControl = vmMap[vm] as VMCompatibilityIssue;

				if (vmIssueControl == null) {
					vmIssueControl = new VMCompatibilityIssue();
					vmIssueControl.SetVMName(vm.Service.Inventory.Topology.NameOf(vm));
					vmIssueControl.Dock = System.Windows.Forms.DockStyle.Top;
					mPanelIssues.Controls.Add(vmIssueControl);
					vmMap[vm] = vmIssueControl;
				}

				vmIssueControl.AddIssue(issue, host, isError);
			}
		}
		protected override void OnResize(System.EventArgs e) {
			base.OnResize(e);
			// Re-lays out the docked children so they follow the new width.
			mPanelIssues.PerformLayout();
		}
	}
}
