/*
 * Shows a dialog with two checkboxes, both checked by default, for choosing whether to rescan HBAs
 * and VMFSs. Callers read the choices back through two read-only properties. Text and layout come
 * from the form's resources.
 */
namespace VpxClient.HostConfig
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using EvteTo.Vim;
	using VpxClient;

	public class FormRescanStorage : VpxClient.HostConfig.FormPropertiesBase
	{
		private EvteTo.CustomControls.PanelEx panelEx1;
		private System.Windows.Forms.CheckBox mCheckboxRescanHBAs;
		private System.Windows.Forms.Label staticHBAHelp;
		private System.Windows.Forms.CheckBox mCheckboxRescanVMFSs;
		private System.Windows.Forms.Label staticVMFSHelp;

		private System.ComponentModel.Container components = null;

		public FormRescanStorage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			mHelpID = "IDH_HOST_STORAGEADAP_RESCAN";
		}

		public bool ScanHBAs
		{
			// Returns the live checkbox state, so it reads true unless the user unticked it.
			get { return mCheckboxRescanHBAs.Checked; }
		}

		public bool ScanVMFSs
		{
			get { return mCheckboxRescanVMFSs.Checked; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer code never assigns components, so it stays null here and this check
				// skips the call.
				if (components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRescanStorage));
			this.mCheckboxRescanHBAs = new System.Windows.Forms.CheckBox();
			this.staticHBAHelp = new System.Windows.Forms.Label();
			this.mCheckboxRescanVMFSs = new System.Windows.Forms.CheckBox();
			this.staticVMFSHelp = new System.Windows.Forms.Label();
			this.panelEx1 = new EvteTo.CustomControls.PanelEx();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mCheckboxRescanHBAs
			// 
			this.mCheckboxRescanHBAs.Checked = true;
			this.mCheckboxRescanHBAs.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.mCheckboxRescanHBAs, "mCheckboxRescanHBAs");
			this.mCheckboxRescanHBAs.Name = "mCheckboxRescanHBAs";
			// 
			// staticHBAHelp
			// 
			resources.ApplyResources(this.staticHBAHelp, "staticHBAHelp");
			this.staticHBAHelp.Name = "staticHBAHelp";
			// 
			// mCheckboxRescanVMFSs
			// 
			this.mCheckboxRescanVMFSs.Checked = true;
			this.mCheckboxRescanVMFSs.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.mCheckboxRescanVMFSs, "mCheckboxRescanVMFSs");
			this.mCheckboxRescanVMFSs.Name = "mCheckboxRescanVMFSs";
			// 
			// staticVMFSHelp
			// 
			resources.ApplyResources(this.staticVMFSHelp, "staticVMFSHelp");
			this.staticVMFSHelp.Name = "staticVMFSHelp";
			// 
			// panelEx1
			// 
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Adjust;
			this.panelEx1.Controls.Add(this.staticHBAHelp);
			this.panelEx1.Controls.Add(this.mCheckboxRescanVMFSs);
			this.panelEx1.Controls.Add(this.mCheckboxRescanHBAs);
			this.panelEx1.Controls.Add(this.staticVMFSHelp);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Side = ((System.Windows.Forms.Border3DSide)(((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
				| System.Windows.Forms.Border3DSide.Right) 
				| System.Windows.Forms.Border3DSide.Bottom) 
				| System.Windows.Forms.Border3DSide.Middle)));
			// 
			// FormRescanStorage
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelEx1);
			this.Name = "FormRescanStorage";
			this.Controls.SetChildIndex(this.panelEx1, 0);
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
