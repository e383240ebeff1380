/*
 * Shows a host's agent VM datastore and network on a configuration page and opens a dialog to
 * change them. RefreshManagedObjectRelatedData caches the datastore, network and agent subsystems
 * from the host's config manager, creates a property filter for the agent VM datastore, the agent
 * VM network and the host's network list, and then renders the page. OnUpdates copies changed
 * values into fields and renders the page again through UpdatePage.
 * CleanupManagedObjectRelatedData clears those fields, resets both rows to the no-data text and
 * drops the filters tied to OnUpdates. The Properties link hands the cached subsystems and network
 * list to FormAgentVMSettings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Vmomi;
using Vmomi.Core;
using Vmomi.Host;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VmomiSupport;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig
{
	// <summary>
	// This configuration page focuses exclusively on AgentVM
	// features.
	// </summary>
	public class AgentVMConfig : HostConfigPage
	{	
		/// <summary>
		/// Last agent VM datastore and network received in OnUpdates; while null, UpdatePage shows
		/// sNoData in the matching row.
		/// </summary>
		private Datastore mDatastore;
		private Network mNetwork;
		private DatastoreSystem mDatastoreSystem;
		private NetworkSystem mNetworkSystem;
		/// <summary>
		/// Host network list taken from the Network property update; it is passed to the dialog as
		/// is, so it is null if no such update has arrived yet.
		/// </summary>
		private NetworkArray mNetworks;
		private EsxAgentHostManager mEsxAgentHostMgr;
		/// <summary>
		/// Static, so every instance shares it; each constructor call reloads it from the
		/// resources.
		/// </summary>
		private static string sNoData;
		private System.ComponentModel.IContainer components = null;
		private HeaderLabel mLabelAgentSettings;
		private ConfigSummaryRow mRowAgentDatastore;
		private ConfigSummaryRow mRowAgentNetwork;
		private HeaderLabel mLabelDeployment;
		private LinkButton mPropertiesLinkButton;
		
		#region Constructors
		public AgentVMConfig() : base()
		{
			InitializeComponent();
			
			mLabelAgentSettings.Caption = Resource.GetString("HostConfig.AgentVMConfig.AgentVMSettings");
			mLabelDeployment.Caption    = Resource.GetString("HostConfig.AgentVMConfig.Deployment");

			mRowAgentDatastore.RowName = Resource.GetString("HostConfig.AgentVMConfig.Datastore");
			mRowAgentNetwork.RowName = Resource.GetString("HostConfig.AgentVMConfig.Network");

			// Makes the clickable span cover the whole current text instead of the fixed 13
			// characters set in InitializeComponent.
			mPropertiesLinkButton.LinkArea = new LinkArea(0, mPropertiesLinkButton.Text.Length);
			// Records the designer size (360x150) as the minimum reported through MinSize.
			mMinSize = Size;
			// Until cleanup or an update runs, the rows keep the designer placeholder "--" rather
			// than this text.
			sNoData = Resource.GetString("vpxClient.NoData");
		}
		#endregion // Constructors	
		
		#region HostConfigPage implementation
		public override DynamicPropertySpec VimContextSpec
		{
			get 
			{ 
				DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
				// Asks the context only for HostSystem objects.
				spec.AddPropertyId(typeof(HostSystem));
				return spec;
			}
		}
				
		protected override void RefreshManagedObjectRelatedData()
		{
			base.RefreshManagedObjectRelatedData();
			try
			{
				ConfigManager configManager = HostConfigManager;
				// Without a config manager, no filter is created and the subsystem fields stay
				// null from the cleanup. SetLinkState still runs, so the link is disabled.
				if (configManager != null)
				{
					HostSystem host= (HostSystem)ManagedObject;
					mDatastoreSystem = configManager.DatastoreSystem;
					mNetworkSystem   = configManager.NetworkSystem;
					mEsxAgentHostMgr = configManager.EsxAgentHostManager;

					// Create the filter
					PropertyPathArray filterPathSet = new PropertyPathArray ();
					// Each of these three paths is matched by name in OnUpdates; changes to any
					// other property are not requested.
					filterPathSet.Append((PropertyContainer)MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.AgentVmDatastore);
					filterPathSet.Append((PropertyContainer)MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.AgentVmNetwork);
					filterPathSet.Append((PropertyContainer)MetaTypes.Vmomi.HostSystem.PropertyPath.Network);

					// Create the filter and execute the update.
					CreateFilter (ManagedObject, filterPathSet);
					// Renders whatever the fields hold right now; if no update has set them, both
					// rows show sNoData.
					UpdatePage();
				}
				
				// Runs with or without a config manager; with none, at least one subsystem field
				// is still null, so the link stays disabled.
				SetLinkState(); // Determine enable/disable for properties links
			}
			
			catch (Exception e)
			{
				// If an exception is thrown before SetLinkState, the link keeps its previous
				// enabled state.
				Dialogs.ShowException(e);
			}
		}

		protected override void CleanupManagedObjectRelatedData()
		{			
			// Set these to null.
			mDatastore = null;
			mNetwork = null;
			mNetworks = null;
			mDatastoreSystem = null;
			mNetworkSystem = null;
			mEsxAgentHostMgr = null;
			// Resetting the rows keeps values from a previous host from staying on screen.
			mRowAgentDatastore.RowValue = sNoData;
			mRowAgentNetwork.RowValue = sNoData;

			// Drop the association with the updates handler.
			UpdatesManager updatesMgr = mVimContext.Service.UpdatesManager;
			// Filters are matched by a delegate for OnUpdates, so updates stop arriving before
			// base cleanup runs.
			updatesMgr.RemoveAssociatedFilters(new UpdatesHandler(OnUpdates));
			base.CleanupManagedObjectRelatedData();
		}
		
		private bool HasModifyPrivilege {
			get {
				// Without a managed object there is nothing to check privileges on, so the link is
				// disabled.
				if (this.ManagedObject == null)
					return false;
				else 
				{
					ManagedEntity me = this.ManagedObject as ManagedEntity;
					return 	VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(me, VmomiSupport.PrivilegeIds.Host.Config.Network) &&
							VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(me, VmomiSupport.PrivilegeIds.Host.Config.Storage);
				}
			}
		}
		
		protected override void SetLinkState()
		{
			// The IsHostConnected setter first enables every LinkButton and then calls this, so
			// this check narrows that blanket enable.
			mPropertiesLinkButton.Enabled =	IsHostConnected &&
											mDatastoreSystem != null  &&
											mNetworkSystem != null &&
											mEsxAgentHostMgr != null &&
											HasModifyPrivilege;
		}
		#endregion // HostConfigPage implementation

		#region Event handlers
		protected override void OnUpdates(PropertyCollector.FilterUpdateArray fUpdates)
		{
			// Process the one object that we filtered for and sspecified
			// the properties we are interested with.			
			foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates)
			{
				// Process the single update.
				PropertyCollector.ObjectUpdateArray objectSet = fUpdate.ObjectSet;
				// Changes are applied in arrival order, so a later change to the same property in
				// one batch overwrites an earlier one.
				foreach (PropertyCollector.ObjectUpdate objectupdate in objectSet)
				{
					foreach (PropertyCollector.Change change in objectupdate.ChangeSet)
					{						
						// Capture AgentVm datastore and network.
						if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.AgentVmDatastore)
						{
							mDatastore = (Datastore)change.Val;
						}
						else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary.Config.AgentVmNetwork)
						{
							mNetwork = (Network)change.Val;
						}
						else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Network)
						{
							// Vmomi.Host.NetworkSystem has the GetNetworkInfo() method that we can
							// use to obtain the latest network list, but the updates to networkSystem.Network
							// property is batched separately.
							mNetworks = (NetworkArray)change.Val;
						}
					}
				}
			}
			
			// Runs once per batch, even when the batch holds no change to the datastore or
			// network.
			UpdatePage();
		}
		#endregion // Event handlers
		
		#region Private methods
		private void UpdatePage()
		{
			try
			{
				// Fetches each summary name on demand; if the datastore lookup throws, the network
				// row is not refreshed in this pass.
				mRowAgentDatastore.RowValue = (mDatastore != null) ? mDatastore.GetSummary().Name : sNoData;
				mRowAgentNetwork.RowValue   = (mNetwork != null) ? mNetwork.GetSummary().Name : sNoData; 
			}
			catch(Exception e)
			{
				Dialogs.ShowException(e);
			}
		}
		#endregion
		#region Handlers
		private void mPropertiesLinkButton_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog once the modal ShowDialog call returns.
			using (FormAgentVMSettings dlg = new FormAgentVMSettings())
			{
				dlg.Init(mDatastoreSystem, mNetworkSystem, mEsxAgentHostMgr, mNetworks);
				dlg.ShowDialog();
			}
		}
		#endregion
		
		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose (disposing);
		}
				
		// <summary>
		// This method is required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
			this.mLabelAgentSettings = new HeaderLabel();
			this.mRowAgentDatastore = new ConfigSummaryRow();
			this.mRowAgentNetwork = new ConfigSummaryRow();
			this.mLabelDeployment = new HeaderLabel();
			this.mPropertiesLinkButton = new LinkButton();
			this.SuspendLayout();
			// 
			// mLabelAgentSettings
			// 
			this.mLabelAgentSettings.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.mLabelAgentSettings.BorderStyle_ = HeaderLabel.Style.Line;
			this.mLabelAgentSettings.Caption = "Agent VM Settings";
			this.mLabelAgentSettings.CaptionTextAlign = HeaderLabel.TextAlign.Left;
			this.mLabelAgentSettings.Closed = false;
			this.mLabelAgentSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mLabelAgentSettings.Location = new System.Drawing.Point(3, 0);
			this.mLabelAgentSettings.Name = "mLabelAgentSettings";
			this.mLabelAgentSettings.Size = new System.Drawing.Size(352, 20);
			this.mLabelAgentSettings.TabIndex = 21;
			// 
			// mRowAgentDatastore
			// 
			this.mRowAgentDatastore.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.mRowAgentDatastore.Location = new System.Drawing.Point(3, 52);
			this.mRowAgentDatastore.Name = "mRowAgentDatastore";
			this.mRowAgentDatastore.NameLeft = 16;
			this.mRowAgentDatastore.NameWidth = 250;
			this.mRowAgentDatastore.RowName = "Datastore";
			this.mRowAgentDatastore.RowValue = "--";
			this.mRowAgentDatastore.Size = new System.Drawing.Size(352, 16);
			this.mRowAgentDatastore.TabIndex = 28;
			// 
			// mRowAgentNetwork
			// 
			this.mRowAgentNetwork.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.mRowAgentNetwork.Location = new System.Drawing.Point(3, 74);
			this.mRowAgentNetwork.Name = "mRowAgentNetwork";
			this.mRowAgentNetwork.NameLeft = 16;
			this.mRowAgentNetwork.NameWidth = 250;
			this.mRowAgentNetwork.RowName = "Network";
			this.mRowAgentNetwork.RowValue = "--";
			this.mRowAgentNetwork.Size = new System.Drawing.Size(352, 16);
			this.mRowAgentNetwork.TabIndex = 29;
			// 
			// mLabelDeployment
			// 
			this.mLabelDeployment.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.mLabelDeployment.BorderStyle_ = HeaderLabel.Style.DottedLine;
			this.mLabelDeployment.Caption = "Deployment";
			this.mLabelDeployment.CaptionTextAlign = HeaderLabel.TextAlign.Left;
			this.mLabelDeployment.Closed = false;
			this.mLabelDeployment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mLabelDeployment.Location = new System.Drawing.Point(3, 26);
			this.mLabelDeployment.Name = "mLabelDeployment";
			this.mLabelDeployment.Size = new System.Drawing.Size(352, 20);
			this.mLabelDeployment.TabIndex = 30;
			// 
			// mPropertiesLinkButton
			// 
			this.mPropertiesLinkButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.mPropertiesLinkButton.Enabled = false;
			this.mPropertiesLinkButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mPropertiesLinkButton.LinkArea = new System.Windows.Forms.LinkArea(0, 13);
			this.mPropertiesLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.mPropertiesLinkButton.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(102)), ((System.Byte)(255)));
			this.mPropertiesLinkButton.Location = new System.Drawing.Point(255, 0);
			this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
			this.mPropertiesLinkButton.Size = new System.Drawing.Size(100, 16);
			this.mPropertiesLinkButton.TabIndex = 31;
			this.mPropertiesLinkButton.TabStop = true;
			this.mPropertiesLinkButton.Text = "Properties...";
			this.mPropertiesLinkButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mPropertiesLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(102)), ((System.Byte)(255)));
			this.mPropertiesLinkButton.Click += new System.EventHandler(this.mPropertiesLinkButton_Click);
			// 
			// AgentVMConfig
			// 
			this.Controls.Add(this.mPropertiesLinkButton);
			this.Controls.Add(this.mLabelDeployment);
			this.Controls.Add(this.mRowAgentNetwork);
			this.Controls.Add(this.mRowAgentDatastore);
			this.Controls.Add(this.mLabelAgentSettings);
			this.Name = "AgentVMConfig";
			this.Size = new System.Drawing.Size(360, 150);
			this.ResumeLayout(false);

		}
		#endregion // Component Designer generated code
	}
}
