/*
 * Runs a modal dialog that collects three things for a diagnostic export: a set of hosts checked
 * in an inventory tree, a flag for including the server's own log, and an output folder. The
 * constructor limits the tree to hosts and binds it to one service. OnLoad restores the last
 * accepted folder and fills the tree from every service in that service's multi-service group. OK
 * turns the checked nodes into hosts for each service, then validates them and closes the dialog
 * only when every check passes. Callers read GetSelectedHosts, IncludeVcLog and SelectedPath after
 * the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VpxClient.Admin
{
	public class SaveDiagnosticDataForm : Form
	{
		#region Properties

		/// <summary>
		/// A value set before the form loads is overwritten in OnLoad by the shared last good path.
		/// After that it holds the path from the last OK click, and the browse dialog starts from
		/// it.
		/// </summary>
		public string SelectedPath 
		{
			get
			{
				return mSelectedPath;
			}
			set
			{
				mSelectedPath = value;
			}
		}

		/// <summary>
		/// This is a snapshot of the checkbox taken at the last OK click, not a live view of the
		/// control.
		/// </summary>
		public bool IncludeVcLog
		{
			get
			{
				return mIncludeVcLog;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// The service given here is the anchor whose multi-service group supplies both the tree's
		/// inventories and the host lookup in EnumerateHosts.
		/// </summary>
		public SaveDiagnosticDataForm(VmomiSupport.Service service)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Disable Parent Object Checkbox for now!
			((EvteTo.CustomControls.TreeViewEx)mCheckboxNavView.mTree).PropagateUpAsIndeterminateAndAllowParentOnlyCheck = false;

			mCheckboxNavView.ShowDomainSelector = false;
			// This runs after InitializeComponent, so it overrides the designer's wider
			// TreeFilter.
			mCheckboxNavView.TreeFilter		 = VpxClientCommon.TreeFilters.Hosts;
			mCheckboxNavView.PropagateUp		 = true;
			mService							 = service;
			// Because this starts as an empty dictionary, GetSelectedHosts returns an empty result
			// rather than null if OK is never clicked.
			mSelectedHosts					 = new Dictionary<VmomiSupport.Service, Vmomi.HostSystemArray>();
			EvteTo.Vim.Ui.Framework.VimContextImpl vimContext  = new EvteTo.Vim.Ui.Framework.VimContextImpl();
			vimContext.Service				 = mService;
			// The context carries only the service and no data object.
			vimContext.Data					 = null;
			mCheckboxNavView.VimContext		 = vimContext;
		}

		/// <summary>
		/// Call this after construction. The include-server checkbox sits inside the hidden group
		/// but keeps its designer default of checked. So OK still passes the zero-host check, and
		/// IncludeVcLog becomes true.
		/// </summary>
		public void SetAppearanceForHostClient()
		{
			// For now, just remove the Data Selection Tree
			mDataSelectGroupBox.Visible = false;
			// The output group moves into the hidden group's slot. The panel and the form both
			// shrink by the same 254 pixels. Each call shrinks them again.
			outputLocationGroupBox.Top = mDataSelectGroupBox.Top;
			mContainerPanel.Height -= 254;
			this.Height -= 254;
		}
		#endregion

		#region Disposal
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is null unless the designer added components to it, so the
			// guard avoids a null dereference.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveDiagnosticDataForm));
			this.outputLocationGroupBox = new System.Windows.Forms.GroupBox();
			this.mSaveInstructionsLabel = new System.Windows.Forms.Label();
			this.mButtonBrowse = new System.Windows.Forms.Button();
			this.mTextBoxSelectedPath = new System.Windows.Forms.TextBox();
			this.mCheckBoxIncludeVcServer = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.mDataSelectGroupBox = new System.Windows.Forms.GroupBox();
			this.mDiagnosticDataLabel = new System.Windows.Forms.Label();
			this.mCheckboxNavView = new VpxClient.Maps.CheckboxNavView();
			this.buttonEx1 = new EvteTo.CustomControls.ButtonEx();
			this.mContainerPanel = new EvteTo.CustomControls.PanelEx();
			this.mHelpButton = new System.Windows.Forms.Button();
			this.outputLocationGroupBox.SuspendLayout();
			this.mDataSelectGroupBox.SuspendLayout();
			this.mCheckboxNavView.SuspendLayout();
			this.mContainerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// outputLocationGroupBox
			// 
			resources.ApplyResources(this.outputLocationGroupBox, "outputLocationGroupBox");
			this.outputLocationGroupBox.Controls.Add(this.mSaveInstructionsLabel);
			this.outputLocationGroupBox.Controls.Add(this.mButtonBrowse);
			this.outputLocationGroupBox.Controls.Add(this.mTextBoxSelectedPath);
			this.outputLocationGroupBox.Name = "outputLocationGroupBox";
			this.outputLocationGroupBox.TabStop = false;
			// 
			// mSaveInstructionsLabel
			// 
			resources.ApplyResources(this.mSaveInstructionsLabel, "mSaveInstructionsLabel");
			this.mSaveInstructionsLabel.Name = "mSaveInstructionsLabel";
			// 
			// mButtonBrowse
			// 
			resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
			this.mButtonBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mButtonBrowse.Name = "mButtonBrowse";
			this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
			// 
			// mTextBoxSelectedPath
			// 
			resources.ApplyResources(this.mTextBoxSelectedPath, "mTextBoxSelectedPath");
			this.mTextBoxSelectedPath.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mTextBoxSelectedPath.Name = "mTextBoxSelectedPath";
			this.mTextBoxSelectedPath.Leave += new System.EventHandler(this.mTextBoxSelectedPath_Leave);
			// 
			// mCheckBoxIncludeVcServer
			// 
			resources.ApplyResources(this.mCheckBoxIncludeVcServer, "mCheckBoxIncludeVcServer");
			this.mCheckBoxIncludeVcServer.Checked = true;
			this.mCheckBoxIncludeVcServer.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mCheckBoxIncludeVcServer.ForeColor = System.Drawing.SystemColors.ControlText;
			this.mCheckBoxIncludeVcServer.Name = "mCheckBoxIncludeVcServer";
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.Name = "okButton";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			// 
			// mDataSelectGroupBox
			// 
			resources.ApplyResources(this.mDataSelectGroupBox, "mDataSelectGroupBox");
			this.mDataSelectGroupBox.Controls.Add(this.mDiagnosticDataLabel);
			this.mDataSelectGroupBox.Controls.Add(this.mCheckBoxIncludeVcServer);
			this.mDataSelectGroupBox.Controls.Add(this.mCheckboxNavView);
			this.mDataSelectGroupBox.Name = "mDataSelectGroupBox";
			this.mDataSelectGroupBox.TabStop = false;
			// 
			// mDiagnosticDataLabel
			// 
			resources.ApplyResources(this.mDiagnosticDataLabel, "mDiagnosticDataLabel");
			this.mDiagnosticDataLabel.Name = "mDiagnosticDataLabel";
			// 
			// mCheckboxNavView
			// 
			this.mCheckboxNavView.Active = false;
			this.mCheckboxNavView.AutoArrangeButtons = false;
			this.mCheckboxNavView.BackColor = System.Drawing.SystemColors.Control;
			this.mCheckboxNavView.Behavior = default(VpxClientCommon.Options);
			this.mCheckboxNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.mCheckboxNavView.BottomSeparator = false;
			this.mCheckboxNavView.Buttons.Add(this.buttonEx1);
			this.mCheckboxNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
			this.mCheckboxNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Auto;
			this.mCheckboxNavView.CanHideToolbar = true;
			this.mCheckboxNavView.CanShowButtonsTextOptions = true;
			this.mCheckboxNavView.CanShowVMs = true;
			this.mCheckboxNavView.ControlIndex = 0;
			this.mCheckboxNavView.Controls.Add(this.buttonEx1);
			this.mCheckboxNavView.DockPaddingExtend = 6;
			resources.ApplyResources(this.mCheckboxNavView, "mCheckboxNavView");
			this.mCheckboxNavView.GapBetweenButtons = 4;
			this.mCheckboxNavView.HasBorder = false;
			this.mCheckboxNavView.InsertControl = false;
			this.mCheckboxNavView.LeftSeparator = false;
			this.mCheckboxNavView.Name = "mCheckboxNavView";
			this.mCheckboxNavView.RightSeparator = false;
			this.mCheckboxNavView.SelectedObject = null;
			this.mCheckboxNavView.SelectionOnlyMode = false;
			this.mCheckboxNavView.Serializable = false;
			this.mCheckboxNavView.ShowDomainSelector = false;
			this.mCheckboxNavView.SlidingBtnText = "";
			this.mCheckboxNavView.StyleEx = ((long)(0));
			this.mCheckboxNavView.TabStyleButtons = false;
			this.mCheckboxNavView.ToolbarProp = "";
			this.mCheckboxNavView.TopSeparator = false;
            this.mCheckboxNavView.TreeFilter = ((VpxClientCommon.TreeFilters)(((((((VpxClientCommon.TreeFilters.None | VpxClientCommon.TreeFilters.Hosts) 
            | VpxClientCommon.TreeFilters.VirtualMachineFolders) 
            | VpxClientCommon.TreeFilters.ComputeResources) 
            | VpxClientCommon.TreeFilters.None) 
            | VpxClientCommon.TreeFilters.None))));
			this.mCheckboxNavView.TreeStyle = ((VpxClientCommon.TreeStyles)(((VpxClientCommon.TreeStyles.Unspecified | VpxClientCommon.TreeStyles.Unspecified) 
            | VpxClientCommon.TreeStyles.Unspecified)));
			this.mCheckboxNavView.ViewID = EvteTo.CustomControls.ViewID.NavigationView;
			this.mCheckboxNavView.ViewType = EvteTo.CustomControls.ViewType.PermanentPopupView;
			// 
			// buttonEx1
			// 
			this.buttonEx1.AcceptButton = true;
			this.buttonEx1.AntiAliasedText = false;
			this.buttonEx1.AutoArrange = true;
			this.buttonEx1.BackgroundImageEx = null;
			this.buttonEx1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.buttonEx1.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Auto;
			this.buttonEx1.DownArrowImage = null;
			this.buttonEx1.DownStateColor = System.Drawing.Color.White;
			this.buttonEx1.DropDownHitTestAll = false;
			this.buttonEx1.DXRgn = 0;
			this.buttonEx1.GapBorder = 4;
			this.buttonEx1.GapEx = 0;
			this.buttonEx1.GapParent = 0;
			this.buttonEx1.GroupID = 0;
			this.buttonEx1.HasBorder = false;
			this.buttonEx1.HasRaisedBorder = false;
			this.buttonEx1.HasSeparator = false;
			this.buttonEx1.HasText = true;
			this.buttonEx1.ID = "";
			this.buttonEx1.ImageCount = 0;
			this.buttonEx1.ImageResid = null;
			resources.ApplyResources(this.buttonEx1, "buttonEx1");
			this.buttonEx1.Name = "buttonEx1";
			this.buttonEx1.NormalStateColor = System.Drawing.SystemColors.ControlDark;
			this.buttonEx1.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.None;
			this.buttonEx1.State = EvteTo.CustomControls.ButtonState.Normal;
			this.buttonEx1.Style = EvteTo.CustomControls.ButtonStyle.Normal;
			this.buttonEx1.StyleEx = ((long)(0));
			this.buttonEx1.TabStyleButton = false;
			this.buttonEx1.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
			this.buttonEx1.TextDownStateColor = System.Drawing.SystemColors.ControlText;
			this.buttonEx1.TextOnRight = false;
			this.buttonEx1.TextOverStateColor = System.Drawing.SystemColors.ControlText;
			this.buttonEx1.Tooltip = "";
			this.buttonEx1.TransparentColor = System.Drawing.Color.Empty;
			this.buttonEx1.UseAlphaOnMouseOver = false;
			// 
			// mContainerPanel
			// 
			resources.ApplyResources(this.mContainerPanel, "mContainerPanel");
			this.mContainerPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.mContainerPanel.Controls.Add(this.outputLocationGroupBox);
			this.mContainerPanel.Controls.Add(this.mDataSelectGroupBox);
			this.mContainerPanel.Name = "mContainerPanel";
			this.mContainerPanel.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mHelpButton
			// 
			resources.ApplyResources(this.mHelpButton, "mHelpButton");
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
			// 
			// SaveDiagnosticDataForm
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.mHelpButton);
			this.Controls.Add(this.mContainerPanel);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveDiagnosticDataForm";
			this.outputLocationGroupBox.ResumeLayout(false);
			this.outputLocationGroupBox.PerformLayout();
			this.mDataSelectGroupBox.ResumeLayout(false);
			this.mDataSelectGroupBox.PerformLayout();
			this.mCheckboxNavView.ResumeLayout(false);
			this.mContainerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods
		protected override void OnLoad(EventArgs e)
		{
			// The base load runs first so that Load handlers fire before the path and tree are set
			// up.
			base.OnLoad(e);

			// hack to avoid modifying resources
			this.Text = Common.Localization.Resource.GetString("Toolbars.AdminLogsToolbar.ExportLog");

			// The next assignment replaces this with sLastGoodPath, which is static and shared by
			// every instance. It is empty until some OK passes all checks.
			mTextBoxSelectedPath.Text = mSelectedPath;
			// This resets on every load, so IncludeVcLog reads false until OK is clicked.
			mIncludeVcLog =  false;
			// This fixes Bug 202615 - Cancel -> re-export needs to remember last used path
			mTextBoxSelectedPath.Text = mSelectedPath = sLastGoodPath;

			// The tree is initialized before any inventory is added to it.
			mCheckboxNavView.Initialize();

			var serviceGroup = VmomiSupport.ServiceManager.MultiServiceGroupFor(mService);
			// Each participating service adds its inventory, so the tree can show hosts from
			// several servers at once.
			foreach (VmomiSupport.Service serviceEntry in serviceGroup.ParticipatingServices)
			{
				mCheckboxNavView.AddInventory(serviceEntry.Inventory);
			}
		}

		/// <summary>
		/// A failed check leaves DialogResult unset, so the modal dialog stays open and the user
		/// can correct the input and retry.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// These are stored even when validation below fails. GetSelectedHosts returns the last
			// OK attempt.
			mSelectedHosts = EnumerateHosts();
			mIncludeVcLog  = mCheckBoxIncludeVcServer.Checked;
			mSelectedPath  = mTextBoxSelectedPath.Text;
			
			int count = 0;
			foreach (VmomiSupport.Service serviceEntry in mSelectedHosts.Keys)
			{
				// This sums hosts across services. For example, two hosts on one service and three
				// on another give a count of 5.
				count += mSelectedHosts[serviceEntry].Count;
			}

			// Zero hosts is accepted when the server's own log is included. The checks run in
			// order: selection, then empty path, then folder existence. Only the first failure is
			// reported.
			if(!mIncludeVcLog && count == 0)
			{
				VpxClientCommon.Util.Dialogs.ShowWarning(Common.Localization.Resource.GetString("Admin.SaveDiagnosticDataForm.NoSelections"), this.Text, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
			}
			else
				if (mSelectedPath == String.Empty)
				{
					VpxClientCommon.Util.Dialogs.ShowWarning(Common.Localization.Resource.GetString("Admin.SaveDiagnosticDataForm.EmptyString"), this.Text, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
				}
				else
					if(!System.IO.Directory.Exists(mSelectedPath))
					{
						VpxClientCommon.Util.Dialogs.ShowWarning(Common.Localization.Resource.GetString("Admin.SaveDiagnosticDataForm.IncorrectPath"), this.Text, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
					}
					else
					{
						// This fixes Bug 202615 - Cancel -> re-export needs to remember last used path
						sLastGoodPath = mSelectedPath;
						// Setting DialogResult to OK closes the modal dialog and ends ShowDialog.
						DialogResult = DialogResult.OK;
					}
		}

		/// <summary>
		/// Enumerates the hosts.
		/// </summary>
		protected IDictionary<VmomiSupport.Service, Vmomi.HostSystemArray> EnumerateHosts()
		{
			// The work has two passes: it first collects checked entities grouped by service, then
			// resolves each connected service's entities into its host array.
			var serviceEntities = new Dictionary<VmomiSupport.Service, List<Vmomi.ManagedEntity>>();
			var serviceGroup = VmomiSupport.ServiceManager.MultiServiceGroupFor(mService);
			foreach (VmomiSupport.Service serviceEntry in serviceGroup.ParticipatingServices)
			{
				// Every participating service gets an entry before the tree walk, so
				// FindCheckedEntities can index by entity.Service without a missing key.
				serviceEntities.Add(serviceEntry, new List<Vmomi.ManagedEntity>());
			}

			FindCheckedEntities(mCheckboxNavView.NavTree.Nodes, serviceEntities);

			var hosts = new Dictionary<VmomiSupport.Service, Vmomi.HostSystemArray>();
            // Disconnected services are left out, so the result can have fewer keys than there are
            // participating services.
            foreach (VmomiSupport.Service serviceEntry in serviceEntities.Keys)
            {
                if (serviceEntry.Connected)
                {
                    // RetrieveHosts receives the service's own inventory together with only the
                    // entities found under that service.
                    hosts.Add(serviceEntry, VmomiSupport.Inventory.Utils.RetrieveHosts(serviceEntry.Inventory, serviceEntities[serviceEntry].ToArray()));
                }
            }
			return hosts;
		}

		/// <summary>
		/// Finds the checked entities.
		/// </summary>
		/// <param name="treeNodes">The tree nodes.</param>
		/// <param name="serviceEntities">The service entities.</param>
		private void FindCheckedEntities(TreeNodeCollection treeNodes, IDictionary<VmomiSupport.Service, List<Vmomi.ManagedEntity>> serviceEntities)
		{
			// The walk is depth-first over the tree. Recursion stops at the first fully checked
			// node on each branch.
			foreach (TreeNode node in treeNodes)
			{
				// A fully checked node is taken whole and its children are not visited. Any other
				// state, including partial checks, recurses into the children.
				bool includeNode = mCheckboxNavView.NavTree.GetCheckBoxStateEx(node) == EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.Checked;
				if (includeNode)
				{
					QuabeVia.ManagedObject entity = VpxClientCommon.NavViewUtils.ToManagedObject(node);
					// A checked node that is not a ManagedEntity is skipped, and its subtree is
					// not searched.
					if (entity is Vmomi.ManagedEntity)
					{
						// This is a debug assertion only; in other builds a missing service key
						// would make the indexer below throw.
						VpxDebug.Assert(serviceEntities.ContainsKey(entity.Service));
						serviceEntities[entity.Service].Add((Vmomi.ManagedEntity)entity);
					}
				}
				else
				{
					FindCheckedEntities(node.Nodes, serviceEntities);
				}
			}
		}

		/// <summary>
		/// This returns the stored dictionary itself, so the caller holds the same instance the
		/// next OK click would replace.
		/// </summary>
		public IDictionary<VmomiSupport.Service, Vmomi.HostSystemArray> GetSelectedHosts()
		{
			return mSelectedHosts;
		}

		private void mButtonBrowse_Click(object sender, EventArgs e)
		{
			// The using block disposes the folder dialog even when ShowDialog throws.
			using (FolderBrowserDialog fbd = new FolderBrowserDialog())
			{
				fbd.Description = Common.Localization.Resource.GetString("Admin.SaveDiagnosticDataForm.BrowseInstructions");
				// The dialog starts from the last committed path, not the text box. A cancelled
				// browse leaves the text box unchanged.
				fbd.SelectedPath = SelectedPath;
				fbd.ShowNewFolderButton = true;
				DialogResult result = fbd.ShowDialog(this);
				if (DialogResult.OK == result)
				{
					mTextBoxSelectedPath.Text = fbd.SelectedPath;
				}
			}
		}

		private void mHelpButton_Click(object sender, EventArgs e)
		{
			// The topic ID is passed straight to the help viewer.
			VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_DIAGNOSTIC_SAVE");
		}

		private void mTextBoxSelectedPath_Leave(object sender, EventArgs e)
		{
			// Surrounding spaces are trimmed, so a path of only spaces becomes empty and hits the
			// empty-path check.
			mTextBoxSelectedPath.Text = mTextBoxSelectedPath.Text.Trim();
		}
		#endregion

		#region Data members
		/// <summary>
		/// Replaced on every OK click, including attempts that fail validation.
		/// </summary>
		private IDictionary<VmomiSupport.Service, Vmomi.HostSystemArray> mSelectedHosts;
		private bool							  mIncludeVcLog;
		/// <summary>
		/// This is empty until set by a caller, by OnLoad, or by an OK click.
		/// </summary>
		private string							  mSelectedPath = String.Empty;
		#endregion

		#region Data members - re case 243270
		// Store the last good path in a static
		private static string					  sLastGoodPath = String.Empty;
		#endregion

		#region Designer fields
		private System.Windows.Forms.GroupBox outputLocationGroupBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.CheckBox mCheckBoxIncludeVcServer;
		private System.Windows.Forms.Button mButtonBrowse;
		private System.Windows.Forms.TextBox mTextBoxSelectedPath;
		private System.Windows.Forms.GroupBox mDataSelectGroupBox;
		private System.Windows.Forms.Label mDiagnosticDataLabel;
		private System.Windows.Forms.Label mSaveInstructionsLabel;
		private VpxClient.Maps.CheckboxNavView mCheckboxNavView;
		private EvteTo.CustomControls.ButtonEx buttonEx1;
		private EvteTo.CustomControls.PanelEx mContainerPanel;
		private System.Windows.Forms.Button mHelpButton;

		/// <summary>
		/// Readonly, so the dialog stays bound to the one service given at construction.
		/// </summary>
		private readonly VmomiSupport.Service mService;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
	}
}
