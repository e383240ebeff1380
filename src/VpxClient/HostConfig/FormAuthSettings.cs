/*
 * Shows and changes how a host authenticates users: local only, or joined to an Active Directory
 * domain. Loading is an asynchronous chain. RefreshForm requests the authentication manager's
 * info, OnAuthInfoReceived then requests the supported stores, and UpdateControlInfo combines both
 * to refill the combo and set every control by whether a domain is joined. The domain button
 * either joins (with a credentials dialog or through a CAM server, followed by a task) or leaves
 * the current domain. Each path ends in another refresh so the form follows the host's reported
 * state.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using QuabeVia.Utils;
using EvteTo.CustomControls.Util;

namespace VpxClient.HostConfig
{
   public class FormAuthSettings : FormPropertiesBase
   {
      private Vmomi.HostSystem mHost;
      
      private Vmomi.Host.AuthenticationManager mAuthMgr;
      private Vmomi.Host.AuthenticationManagerInfo mAuthMgrInfo;

      /// <summary>
      /// Domain info from the last load and the AD store object used for join and leave calls. Each
      /// is set only when the host reports it and is never cleared by a refresh.
      /// </summary>
      private Vmomi.Host.ActiveDirectoryInfo mCurrStoreInfo;
      private Vmomi.Host.ActiveDirectoryAuthentication mCurrStoreObj;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mAutomaticDNSGroupBox;
      private System.Windows.Forms.Label mConsoleVnicLabel;
      private System.Windows.Forms.ComboBox mAuthType;
      private System.Windows.Forms.GroupBox mHostIdentificationGroupBox;
      private System.Windows.Forms.TextBox mHostDomainTextBox;
      private System.Windows.Forms.Label mHostDomainLabel;
      private System.Windows.Forms.CheckBox mCAMChkBox;
      private System.Windows.Forms.Label mCAMServerLabel;
      private EvteTo.CustomControls.NetworkAddressInput mCAMServerInput;
      private System.Windows.Forms.Button btnDomainOp;
      private System.Windows.Forms.GroupBox groupBox2;
      private System.Windows.Forms.TextBox mTrustedDomains;
      private System.Windows.Forms.Label mInfoLabel;
      private System.Windows.Forms.PictureBox mInfoPictureBox;
      private System.Windows.Forms.Panel mWarningPanel;

      /// <summary>
      /// Rebuilt from the host's auth config on every load; the combo is filled from this list.
      /// </summary>
      private List<AuthStoreItem> mStores = new List<AuthStoreItem>();
	   /// <summary>
	   /// Stays true until a load finds an enabled AD store with a joined domain. The domain button
	   /// sets it back to true before refreshing so the next load works it out again.
	   /// </summary>
	   private bool mLocalAuth = true;

		/// <summary>
		/// Combo entry that pairs a localized display name with the store info it stands for.
		/// ToString supplies the text the combo shows.
		/// </summary>
		internal class AuthStoreItem
		{
			private Vmomi.Host.AuthenticationStoreInfo mAStore;
			private string mName;

			public AuthStoreItem(string name, Vmomi.Host.AuthenticationStoreInfo astore)
			{
				mName = name;
				mAStore = astore;
			}

			public Vmomi.Host.AuthenticationStoreInfo AStore
			{
				get
				{
					return mAStore;
				}
			}

			public override string ToString()
			{
				return mName;
			}
		}

      public FormAuthSettings():base()
      {
         InitializeComponent();
         mHelpID = "IDH_DIRSERV_CONFIG";
      }

      /// <summary>
      /// Controls start disabled and stay that way until the asynchronous load reaches
      /// UpdateControlInfo, which enables them.
      /// </summary>
      public void Init(Vmomi.HostSystem host,
         Vmomi.Host.AuthenticationManager authMgr)
      {
         mHost = host;
         mAuthMgr = authMgr;
         SetControlState(false);

         RefreshForm();

         SetInfoMessageState(host);
      }


      protected override void RefreshForm()
      {
         // Detaches the selection handler while the combo is reloaded so the selections made in
         // code by UpdateControlInfo do not run it. UpdateControlInfo attaches it again at the
         // end, and removing it first keeps it from being attached twice.
         mAuthType.SelectedIndexChanged -= new EventHandler(mAuthType_SelectedIndexChanged);

			QuabeVia.PropertyInvocationReturnHandler gAuthInfoCB =
				new QuabeVia.PropertyInvocationReturnHandler(
				OnAuthInfoReceived);

			if (mAuthMgr != null)
			{
				mAuthMgr.GetInfo(gAuthInfoCB);
			}
      }

      private void OnAuthInfoReceived(QuabeVia.PropertyInvocation handle)
      {
         // Kept in a field because UpdateControlInfo needs this info together with the store list
         // fetched next.
         mAuthMgrInfo = ((QuabeVia.Invocation)handle).ReturnValue as Vmomi.Host.AuthenticationManagerInfo;

			if (mAuthMgr != null)
			{
				QuabeVia.PropertyInvocationReturnHandler storesArrayCB =
					new QuabeVia.PropertyInvocationReturnHandler(
					OnAuthStoresReceived);

				mAuthMgr.GetSupportedStore(storesArrayCB);
			}
 
      }

      private void OnAuthStoresReceived(QuabeVia.PropertyInvocation handle)
      {
         UpdateControlInfo(((QuabeVia.Invocation)handle).ReturnValue as Vmomi.Host.AuthenticationStoreArray);
         
      }

      private void UpdateControlInfo(Vmomi.Host.AuthenticationStoreArray stoarray)
      {
         AuthStoreItem adAStore = null, localAStore = null;
         mStores.Clear();

			// If the host reports several AD stores, the last one found is used.
			foreach (Vmomi.Host.AuthenticationStore store in stoarray)
			{
				if (store is Vmomi.Host.ActiveDirectoryAuthentication)
				{
					mCurrStoreObj = (Vmomi.Host.ActiveDirectoryAuthentication)store;
				}
			}

			// Each AD entry is listed whether or not it is joined. Only one that is enabled and
			// has a non-empty joined domain switches the form to domain mode.
			foreach (Vmomi.Host.AuthenticationStoreInfo authStore in mAuthMgrInfo.AuthConfig)
			{
				if (authStore is Vmomi.Host.ActiveDirectoryInfo)
				{
					Vmomi.Host.ActiveDirectoryInfo adInfo = (Vmomi.Host.ActiveDirectoryInfo)authStore;

					adAStore = new AuthStoreItem(Common.Localization.Resource.GetString("HostConfig.AuthSettings.ADAuth"), authStore);
					mStores.Add(adAStore);

					if (adInfo.Enabled && !String.IsNullOrEmpty(adInfo.JoinedDomain))
					{
						mLocalAuth = false;
						mCurrStoreInfo = adInfo;
					}
				}
				else if (authStore is Vmomi.Host.LocalAuthenticationInfo)
				{
					localAStore = new AuthStoreItem(Common.Localization.Resource.GetString("HostConfig.AuthSettings.LocalAuth"), authStore);
					mStores.Add(localAStore);
				}
			}

			// The combo is refilled on each load, so it holds the current store items without
			// duplicate entries.
			mAuthType.Items.Clear();
			mAuthType.Items.AddRange(mStores.ToArray());

         // Enables the domain controls first; the branches below then disable the ones that do not
         // apply.
         SetControlState(true);
	      if (mLocalAuth)
         {
            // The store choice is enabled only when more than one store is listed. With a single
            // store, the combo keeps its earlier enabled state.
            if (mAuthType.Items.Count > 1)
               mAuthType.Enabled = true;

            btnDomainOp.Text = Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.JoinDomain");

            mHostDomainTextBox.Clear();
            mHostDomainTextBox.Enabled = false;
            mTrustedDomains.Clear();
            mCAMChkBox.Checked = false;
            mCAMChkBox.Enabled = false;
            mCAMServerInput.NetworkAddress = "";
            mCAMServerInput.Enabled = false;
            btnDomainOp.Enabled = false;
            // The selection handler is detached at this point, so selecting in code leaves the
            // field states set above unchanged.
            mAuthType.SelectedIndex = 0;
            mAuthType.Select();

		   }
		   else
         {
            // While a domain is joined, every setting is read-only and the only action left is
            // leaving the domain.
            mAuthType.Enabled = false;
            mCAMChkBox.Enabled = false;
            mCAMServerInput.Enabled = false;

            btnDomainOp.Text = Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.LeaveDomain");

            mHostDomainTextBox.Enabled = false;
            mHostDomainTextBox.Text = mCurrStoreInfo.JoinedDomain;
				mTrustedDomains.Text = AuthSettings.ParseTrustedDCs(mCurrStoreInfo.TrustedDomain);

				mAuthType.SelectedItem = adAStore;
         }

         mAuthType.SelectedIndexChanged += new EventHandler(mAuthType_SelectedIndexChanged);
      }


      private void SetControlState(bool state)
      {
         mCAMChkBox.Enabled = state;
         // The CAM address field follows its checkbox, so enabling the form still leaves it
         // disabled while CAM is unchecked.
         mCAMServerInput.Enabled = state && mCAMChkBox.Checked;
         btnDomainOp.Enabled = state;
         mHostDomainTextBox.Enabled = state;
         OkEnabled = state;
      }

      protected override void ApplyChanges()
      {
         try
         {
            // Applying only closes the dialog with OK. Joins and leaves take effect at once
            // through the domain button.
            DialogResult = DialogResult.OK;
         }
         catch (Vmomi.Fault.InvalidArgument ex)
         {
            VpxClientCommon.Util.DialogBox.ShowError(ex.ToString(), Common.Localization.Resource.GetString("Common.Util.Error"));
            DialogResult = DialogResult.None;
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            DialogResult = DialogResult.None;
         }

      }

      private void mAuthType_SelectedIndexChanged(object sender, EventArgs e)
      {
         AuthStoreItem selectedItem = (AuthStoreItem)((ComboBox)sender).SelectedItem;
			// Changing the store resets the button to Join and clears the trusted domains.
			// Choosing AD opens the domain and CAM fields; any other store clears and disables
			// them.
			btnDomainOp.Text = Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.JoinDomain");
         mTrustedDomains.Clear();
			if (selectedItem.AStore is Vmomi.Host.ActiveDirectoryInfo)
         {
            mHostDomainTextBox.Enabled = true;
            mCAMChkBox.Enabled = true;
            mCAMServerInput.Enabled = mCAMChkBox.Checked;
            btnDomainOp.Enabled = true;
         }
         else
         {
            mHostDomainTextBox.Enabled = false;
            mHostDomainTextBox.Clear();
            mCAMChkBox.Enabled = false;
            mCAMChkBox.Checked = false;
            mCAMServerInput.Enabled = false;
            mCAMServerInput.NetworkAddress = "";
            btnDomainOp.Enabled = false;
         }
	   }

      private void mCAMChkBox_CheckedChanged(object sender, EventArgs e)
      {
         mCAMServerInput.Enabled = mCAMChkBox.Checked;
      }

      private void btnDomainOp_Click(object sender, EventArgs e)
      {
         try
         {
            string msg, inputDomainName;

            // The trimmed name is checked before anything else. On failure the method returns
            // early and skips the final refresh.
            inputDomainName = mHostDomainTextBox.Text.Trim();
            if (!NetworkAddress.ValidateDomainName(inputDomainName, out msg))
            {
               VpxClientCommon.Util.Dialogs.ShowError(msg,
                  Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.DomainNameValidation"));
               mHostDomainTextBox.Focus();
               return;
            }


            if (mLocalAuth)
            {
               // Fetches the AD store synchronously when the last load found none, so the join can
               // go ahead without waiting for another load.
               if (mCurrStoreObj == null)
               {
                  foreach (Vmomi.Host.AuthenticationStore store in mAuthMgr.GetSupportedStore())
                  {
                     if (store is Vmomi.Host.ActiveDirectoryAuthentication)
                     {
                        mCurrStoreObj = (Vmomi.Host.ActiveDirectoryAuthentication)store;
                     }
                  }
               }
               string CAMServerAddress;
					QuabeVia.MethodInvocationReturnHandler joinDomainCB;

		         // With CAM, the join goes through the given server address, checked against the
		         // input's address type (IPv4 in the designer). Without CAM, a dialog asks for
		         // account credentials.
		         if (mCAMChkBox.Checked)
               {
                  CAMServerAddress = mCAMServerInput.NetworkAddress.Trim();
                  if (string.IsNullOrEmpty(CAMServerAddress) ||
                     !NetworkAddress.ValidateNetworkAddress(CAMServerAddress,
                     mCAMServerInput.Type))
                  {
                     VpxClientCommon.Util.Dialogs.ShowError(Common.Localization.Resource.GetString("IpError"));
                     mCAMServerInput.Focus();
                     mLocalAuth = true;
                  }
                  else
                  {
							// The join returns a task. The callback hands that task to TaskMonitor
							// together with JoinDomainTaskHandler, which reloads the form when the
							// monitor invokes it.
							joinDomainCB = new QuabeVia.MethodInvocationReturnHandler((mi) => VpxClientCommon.TaskMonitor.Watch((Vmomi.Task)((QuabeVia.Invocation) mi).ReturnValue, mi, JoinDomainTaskHandler));
                     mCurrStoreObj.JoinDomainWithCAM(inputDomainName, CAMServerAddress, joinDomainCB);
                  }
               }
               else
               {
                  // The using block disposes the credentials dialog after its name and password
                  // have been read.
                  using (VpxClientCommon.FormJoinDomain fmJoinDomain = new VpxClientCommon.FormJoinDomain())
                  {
                     fmJoinDomain.SetDomainName(inputDomainName);
                     DialogResult dialogRes = fmJoinDomain.ShowDialog();
                     if (dialogRes == DialogResult.OK)
                     {
                        string user = fmJoinDomain.Username;
                        string pass = fmJoinDomain.Password;

								joinDomainCB = new QuabeVia.MethodInvocationReturnHandler((mi) => VpxClientCommon.TaskMonitor.Watch((Vmomi.Task)((QuabeVia.Invocation) mi).ReturnValue, mi, JoinDomainTaskHandler));
								mCurrStoreObj.JoinDomain(inputDomainName, user, pass, joinDomainCB);
                     }
							else if (dialogRes == DialogResult.Cancel)
							{
								mLocalAuth = true;
							}
                  }
               }
            }
            else
            {
					// Set before the confirmation so the refresh decides the mode again. If the
					// user cancels, the next load still finds the domain joined and sets this back
					// to false.
					mLocalAuth = true;
               DialogResult result = VpxClientCommon.Util.Dialogs.ShowWarning(this,
                  Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.LeaveDomainWarning"),
						Common.Localization.Resource.GetString("HostConfig.FormAuthSettings.LeaveDomainWarningCaption"), MessageBoxButtons.OKCancel,
                  MessageBoxDefaultButton.Button1);
               if (result == DialogResult.OK)
               {
                  // Unlike a join, leaving is called without a task callback; the refresh below
                  // picks up the resulting state.
                  mCurrStoreObj.LeaveCurrentDomain(true);
               }
            }

         }
         catch (Vmomi.Fault.ActiveDirectoryFault ex)
         {
            Log.Trace("Active Directory fault occurred: ", ex);
         }

			// Runs on every path except a failed domain-name check. After a join,
			// JoinDomainTaskHandler triggers one more reload.
			RefreshForm();
         
      }

      private void JoinDomainTaskHandler(VpxClientCommon.TaskMonitor tm)
      {
         // Reloads whatever the task's outcome, as long as the monitor carries task info; success
         // or failure then shows in the refreshed state.
         if (tm == null || tm.TaskInfo == null)
            return;

         RefreshForm();
      }

      /// <summary>
      /// Sets the information icon and hides the information message
      /// for embedded ESX hosts.
      /// </summary>
      /// <param name="host"></param>
      private void SetInfoMessageState(Vmomi.HostSystem host)
      {
         mInfoPictureBox.Image = Common.Localization.Resource.GetImage("icons/info");
         // The info panel is hidden only for embedded hosts; otherwise it keeps its designer
         // visibility.
         if (Common.Util.Helper.IsEmbeddedESXHost(host))
            mWarningPanel.Visible = false;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAuthSettings));
         this.mAutomaticDNSGroupBox = new System.Windows.Forms.GroupBox();
         this.mConsoleVnicLabel = new System.Windows.Forms.Label();
         this.mAuthType = new System.Windows.Forms.ComboBox();
         this.mHostIdentificationGroupBox = new System.Windows.Forms.GroupBox();
         this.mCAMChkBox = new System.Windows.Forms.CheckBox();
         this.mCAMServerLabel = new System.Windows.Forms.Label();
         this.mCAMServerInput = new EvteTo.CustomControls.NetworkAddressInput();
         this.btnDomainOp = new System.Windows.Forms.Button();
         this.mHostDomainTextBox = new System.Windows.Forms.TextBox();
         this.mHostDomainLabel = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.mTrustedDomains = new System.Windows.Forms.TextBox();
         this.mInfoLabel = new System.Windows.Forms.Label();
         this.mInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.mWarningPanel = new System.Windows.Forms.Panel();
         this.mAutomaticDNSGroupBox.SuspendLayout();
         this.mHostIdentificationGroupBox.SuspendLayout();
         this.groupBox2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).BeginInit();
         this.mWarningPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mAutomaticDNSGroupBox
         // 
         this.mAutomaticDNSGroupBox.Controls.Add(this.mConsoleVnicLabel);
         this.mAutomaticDNSGroupBox.Controls.Add(this.mAuthType);
         resources.ApplyResources(this.mAutomaticDNSGroupBox, "mAutomaticDNSGroupBox");
         this.mAutomaticDNSGroupBox.Name = "mAutomaticDNSGroupBox";
         this.mAutomaticDNSGroupBox.TabStop = false;
         // 
         // mConsoleVnicLabel
         // 
         resources.ApplyResources(this.mConsoleVnicLabel, "mConsoleVnicLabel");
         this.mConsoleVnicLabel.Name = "mConsoleVnicLabel";
         // 
         // mAuthType
         // 
         this.mAuthType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mAuthType, "mAuthType");
         this.mAuthType.Name = "mAuthType";
         // 
         // mHostIdentificationGroupBox
         // 
         this.mHostIdentificationGroupBox.Controls.Add(this.mCAMChkBox);
         this.mHostIdentificationGroupBox.Controls.Add(this.mCAMServerLabel);
         this.mHostIdentificationGroupBox.Controls.Add(this.mCAMServerInput);
         this.mHostIdentificationGroupBox.Controls.Add(this.btnDomainOp);
         this.mHostIdentificationGroupBox.Controls.Add(this.mHostDomainTextBox);
         this.mHostIdentificationGroupBox.Controls.Add(this.mHostDomainLabel);
         resources.ApplyResources(this.mHostIdentificationGroupBox, "mHostIdentificationGroupBox");
         this.mHostIdentificationGroupBox.Name = "mHostIdentificationGroupBox";
         this.mHostIdentificationGroupBox.TabStop = false;
         // 
         // mCAMChkBox
         // 
         resources.ApplyResources(this.mCAMChkBox, "mCAMChkBox");
         this.mCAMChkBox.Name = "mCAMChkBox";
         this.mCAMChkBox.UseVisualStyleBackColor = true;
         this.mCAMChkBox.CheckedChanged += new System.EventHandler(this.mCAMChkBox_CheckedChanged);
         // 
         // mCAMServerLabel
         // 
         resources.ApplyResources(this.mCAMServerLabel, "mCAMServerLabel");
         this.mCAMServerLabel.Name = "mCAMServerLabel";
         // 
         // mCAMServerInput
         // 
         resources.ApplyResources(this.mCAMServerInput, "mCAMServerInput");
         this.mCAMServerInput.Name = "mCAMServerInput";
         this.mCAMServerInput.NetworkAddress = "";
         this.mCAMServerInput.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
         // 
         // btnDomainOp
         // 
         resources.ApplyResources(this.btnDomainOp, "btnDomainOp");
         this.btnDomainOp.Name = "btnDomainOp";
         this.btnDomainOp.UseVisualStyleBackColor = true;
         this.btnDomainOp.Click += new System.EventHandler(this.btnDomainOp_Click);
         // 
         // mHostDomainTextBox
         // 
         resources.ApplyResources(this.mHostDomainTextBox, "mHostDomainTextBox");
         this.mHostDomainTextBox.Name = "mHostDomainTextBox";
         // 
         // mHostDomainLabel
         // 
         resources.ApplyResources(this.mHostDomainLabel, "mHostDomainLabel");
         this.mHostDomainLabel.Name = "mHostDomainLabel";
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.mTrustedDomains);
         resources.ApplyResources(this.groupBox2, "groupBox2");
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.TabStop = false;
         // 
         // mTrustedDomains
         // 
         resources.ApplyResources(this.mTrustedDomains, "mTrustedDomains");
         this.mTrustedDomains.Name = "mTrustedDomains";
         // 
         // mInfoLabel
         // 
         resources.ApplyResources(this.mInfoLabel, "mInfoLabel");
         this.mInfoLabel.Name = "mInfoLabel";
         // 
         // mInfoPictureBox
         // 
         resources.ApplyResources(this.mInfoPictureBox, "mInfoPictureBox");
         this.mInfoPictureBox.Name = "mInfoPictureBox";
         this.mInfoPictureBox.TabStop = false;
         // 
         // mWarningPanel
         // 
         this.mWarningPanel.Controls.Add(this.mInfoPictureBox);
         this.mWarningPanel.Controls.Add(this.mInfoLabel);
         resources.ApplyResources(this.mWarningPanel, "mWarningPanel");
         this.mWarningPanel.Name = "mWarningPanel";
         // 
         // FormAuthSettings
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mWarningPanel);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.mAutomaticDNSGroupBox);
         this.Controls.Add(this.mHostIdentificationGroupBox);
         this.Name = "FormAuthSettings";
         this.Controls.SetChildIndex(this.mHostIdentificationGroupBox, 0);
         this.Controls.SetChildIndex(this.mAutomaticDNSGroupBox, 0);
         this.Controls.SetChildIndex(this.groupBox2, 0);
         this.Controls.SetChildIndex(this.mWarningPanel, 0);
         this.mAutomaticDNSGroupBox.ResumeLayout(false);
         this.mAutomaticDNSGroupBox.PerformLayout();
         this.mHostIdentificationGroupBox.ResumeLayout(false);
         this.mHostIdentificationGroupBox.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).EndInit();
         this.mWarningPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

   }

}
