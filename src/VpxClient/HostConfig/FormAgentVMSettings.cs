/*
 * Shows a modal dialog for choosing the datastore and network used by agent VMs on a host, and
 * saves the choice through the agent host manager. Init must run before the dialog is shown. It
 * stores the host services, reads the current config and fills each combo with display names. It
 * keeps a name-to-object map for each combo and the index of the current choice. The OK handler
 * reads the config again, writes only the fields whose combo index moved from that remembered
 * index, and sends an update only when one did.
 */
namespace VpxClient.HostConfig
{
   using System;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Windows.Forms;

   using QuabeVia;
	
	using VpxClient.Common.Localization;
   using VpxClientCommon.Util;

	/// <summary>
	/// Dialog box for diplaying and editing the agent VM datastore and network options.
	/// </summary>
   public class FormAgentVMSettings : System.Windows.Forms.Form
   {
      # region private members
      private Vmomi.Host.DatastoreSystem mDatastoreSystem;
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      private Vmomi.NetworkArray mNetworks;
      private Vmomi.Host.EsxAgentHostManager mEsxAgentHostMgr;
      private Dictionary<string, Vmomi.Datastore> mDatastoreMap;
      private Dictionary<string, Vmomi.Network> mNetworkMap;
      /// <summary>
      /// Index of the configured item in its combo, or -1 when nothing is configured or the item is
      /// not in the list; the OK handler compares against these.
      /// </summary>
      private int mCurrentDatastoreIndex;
      private int mCurrentNetworkIndex;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.ComboBox mDatastoreCombo;
      private System.Windows.Forms.ComboBox mNetworkCombo;
      private System.Windows.Forms.Label mLabelDatastore;
      private System.Windows.Forms.Label mLabelNetwork;
      #endregion
      
      public FormAgentVMSettings()
      {
         InitializeComponent();
         // Set after InitializeComponent, which creates the labels, so these texts replace any
         // that were applied from resources.
         mLabelDatastore.Text = Resource.GetString("HostConfig.FormAgentVMSettings.Datastore");
         mLabelNetwork.Text = Resource.GetString("HostConfig.FormAgentVMSettings.Network");

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public void Init(Vmomi.Host.DatastoreSystem datastoreSystem,
                       Vmomi.Host.NetworkSystem networkSystem,
							  Vmomi.Host.EsxAgentHostManager esxAgentConfigMgr,
							  Vmomi.NetworkArray networks)
      {
         mDatastoreSystem = datastoreSystem;
         mNetworkSystem = networkSystem;
         mNetworks = networks;
			mEsxAgentHostMgr = esxAgentConfigMgr;

         mDatastoreMap = new Dictionary<string, Vmomi.Datastore>();
         mNetworkMap = new Dictionary<string, Vmomi.Network>();

         mCurrentDatastoreIndex = -1;
         mCurrentNetworkIndex = -1;

			Vmomi.Host.EsxAgentHostManager.ConfigInfo configInfo;
         using(VpxClient.Common.Util.HourglassCursor c = new VpxClient.Common.Util.HourglassCursor())
         {
	         configInfo = mEsxAgentHostMgr.GetConfigInfo();
	         
	         // A null config leaves both current values null, so no item is preselected and both
	         // indices stay -1.
	         InitializeDatastoreOptions(configInfo != null ? configInfo.AgentVmDatastore : null);
	         InitializeNetworkOptions(configInfo != null ? configInfo.AgentVmNetwork : null);
	      }
      }

      private void InitializeDatastoreOptions(Vmomi.Datastore currentDatastore)
      {
	      Vmomi.DatastoreArray datastores = mDatastoreSystem.GetDatastore();
	      if(datastores != null && datastores.Count > 0)
	      {
		      for(int i = 0; i < datastores.Count; i++)
		      {
			      if(currentDatastore != null && datastores[i].Id == currentDatastore.Id)
				      mCurrentDatastoreIndex = i;

			      string displayName = datastores[i].GetSummary().Name;
			      mDatastoreCombo.Items.Add(displayName);
			      // Keyed by display name; if two datastores share a name, the later one wins and
			      // both entries map to it.
			      mDatastoreMap[displayName] = datastores[i];
		      }

	      }
	      if(mCurrentDatastoreIndex != -1)
		      mDatastoreCombo.SelectedIndex = mCurrentDatastoreIndex;
      }

      private void InitializeNetworkOptions(Vmomi.Network currentNetwork)
      {
	      if(mNetworks != null && mNetworks.Count > 0)
	      {
		      for(int i = 0; i < mNetworks.Count; i++)
		      {
			      if(currentNetwork != null && mNetworks[i].Id == currentNetwork.Id)
				      mCurrentNetworkIndex = i;

			      // Networks come from the array the caller passed, not from the network system,
			      // and are keyed by name the same way as datastores.
			      string displayName = mNetworks[i].GetSummary().Name;
			      mNetworkCombo.Items.Add(displayName);
			      mNetworkMap[displayName] = mNetworks[i];
		      }
	      }
	      if(mCurrentNetworkIndex != -1)
		      mNetworkCombo.SelectedIndex = mCurrentNetworkIndex;
      }

		#region Event handlers
		/// <summary>
		/// Submit the new datastore and network changes.
		/// </summary>
		private void mOkButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool changed = false;
				
				Vmomi.Host.EsxAgentHostManager.ConfigInfo configInfo = null;
				
				using(new VpxClient.Common.Util.HourglassCursor())
					configInfo = mEsxAgentHostMgr.GetConfigInfo();
				
				if(configInfo == null)
					configInfo = new Vmomi.Host.EsxAgentHostManager.ConfigInfo();

				// Compares indices, so picking another item and then the original again counts as
				// unchanged. When nothing was configured, any pick counts as a change, for example
				// 2 against -1.
				if(mDatastoreCombo.SelectedIndex != mCurrentDatastoreIndex)
				{
					configInfo.AgentVmDatastore = mDatastoreMap[mDatastoreCombo.SelectedItem.ToString()];
					changed = true;
				}

				if(mNetworkCombo.SelectedIndex != mCurrentNetworkIndex)
				{
					configInfo.AgentVmNetwork = mNetworkMap[mNetworkCombo.SelectedItem.ToString()];
					changed = true;
				}
				
				if(changed)
					mEsxAgentHostMgr.UpdateConfig(configInfo);
				
				// The OK button has no DialogResult of its own, so setting it here closes the
				// dialog.
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				Dialogs.ShowException(ex);
				// A failure while reading or updating the config is shown to the user, and the
				// dialog closes as cancelled.
				this.DialogResult = DialogResult.Cancel;
			}			
		}

		private void mHelpButton_Click(object sender, System.EventArgs e)
		{
			VmHelp.ShowHTMLHelp("IDH_HOST_AGENT_VM");
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAgentVMSettings));
			this.mCancelButton = new Button();
			this.mOkButton = new Button();
			this.mHelpButton = new Button();
			this.mDatastoreCombo = new ComboBox();
			this.mNetworkCombo = new ComboBox();
			this.mLabelDatastore = new Label();
			this.mLabelNetwork = new Label();
			this.SuspendLayout();
			// 
			// mCancelButton
			// 
			resources.ApplyResources(this.mCancelButton, "mCancelButton");
			this.mCancelButton.DialogResult = DialogResult.Cancel;
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.UseVisualStyleBackColor = true;
			// 
			// mOkButton
			// 
			resources.ApplyResources(this.mOkButton, "mOkButton");
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.UseVisualStyleBackColor = true;
			this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
			// 
			// mHelpButton
			// 
			resources.ApplyResources(this.mHelpButton, "mHelpButton");
			this.mHelpButton.Name = "mHelpButton";
			this.mHelpButton.UseVisualStyleBackColor = true;
			this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
			// 
			// mDatastoreCombo
			// 
			resources.ApplyResources(this.mDatastoreCombo, "mDatastoreCombo");
			this.mDatastoreCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mDatastoreCombo.FormattingEnabled = true;
			this.mDatastoreCombo.Name = "mDatastoreCombo";
			// 
			// mNetworkCombo
			// 
			resources.ApplyResources(this.mNetworkCombo, "mNetworkCombo");
			this.mNetworkCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mNetworkCombo.FormattingEnabled = true;
			this.mNetworkCombo.Name = "mNetworkCombo";
			// 
			// mLabelDatastore
			// 
			resources.ApplyResources(this.mLabelDatastore, "mLabelDatastore");
			this.mLabelDatastore.Name = "mLabelDatastore";
			// 
			// mLabelNetwork
			// 
			resources.ApplyResources(this.mLabelNetwork, "mLabelNetwork");
			this.mLabelNetwork.Name = "mLabelNetwork";
			// 
			// FormAgentVMSettings
			// 
			this.AcceptButton = this.mOkButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.mCancelButton;
			this.Controls.Add(this.mLabelNetwork);
			this.Controls.Add(this.mLabelDatastore);
			this.Controls.Add(this.mNetworkCombo);
			this.Controls.Add(this.mDatastoreCombo);
			this.Controls.Add(this.mHelpButton);
			this.Controls.Add(this.mOkButton);
			this.Controls.Add(this.mCancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "FormAgentVMSettings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

   }
}
