/*
 * Shows either host firewall rule sets or host services in one list, depending on the mode given
 * to the constructor, and collects the user's edits for the caller to read back through
 * EnabledServices, DisabledServices and UpdateServices. Init stores the service and rule set
 * tables, rebuilds the rows with PopulateLists and then starts fresh change lists. Clicking a
 * check image goes through OnCheckBoxClicked to ApplyCheck, which records the rule set as pending
 * enable or disable. The Options button opens a service dialog and applies its policy and NTP
 * changes at once; the firewall button edits a rule set's allowed hosts and queues it for update.
 * PopulateLists selects the first data row, and the selection handler reads mHostCapability, so
 * Capability must be set before Init is called.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using Vmomi.Host;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
	public partial class FormSecurityProfile : FormPropertiesBase
	{
		#region Constants
		/// <summary>
		/// Image indices for the check column. AddImageSubItem gets one of these, and
		/// OnCheckBoxClicked treats image 1 as checked and any other index as unchecked.
		/// </summary>
		private const int CHECKED = 1;
		private const int NOT_CHECKED = 0;

		/// <summary>
		/// Resource keys for the text of column 0, so each row's text follows its check image.
		/// </summary>
		private const string CHECKED_STRING = "HostConfig.FormSecurityProfile.Checked";
		private const string UNCHECKED_STRING = "HostConfig.FormSecurityProfile.Unchecked";
		#endregion

		#region Member Variables -- Local
		/// <summary>
		/// Rule sets the user checked that were not already pending disable. These lists are null
		/// until Init runs, and ApplyCheck ignores clicks while they are null.
		/// </summary>
		private ArrayList arrEnabledServices;
		private ArrayList arrDisabledServices;
		/// <summary>
		/// Rule sets whose allowed host list was edited, each held once, with the latest edit
		/// placed at the end.
		/// </summary>
		private ArrayList mArrUpdateServices;

		/// <summary>
		/// Services keyed by service key; Ruleset.Service values are looked up here to find a rule
		/// set's daemon.
		/// </summary>
		private Hashtable mHashServices;
		/// <summary>
		/// Its values are enumerated as Ruleset objects, one row per value.
		/// </summary>
		private Hashtable mHashFirewall;

		/// <summary>
		/// Category header rows, created only in FirewallSettings mode; AddServicePorts hangs each
		/// rule set row under one of them.
		/// </summary>
		private ListViewItem mRequiredCat;
		private ListViewItem mSSHCat;
		private ListViewItem mSNMPCat;
		private ListViewItem mUngroupedCat;
		#endregion

		/// <summary>
		/// Raised when F5 is pressed in the list and someone has subscribed.
		/// </summary>
		public event EventHandler OnRefreshRequest;

		public enum Mode
		{
			ServiceSettings,	// List without checkboxes.
			FirewallSettings,	// List with checkboxes.
		};

		/// <summary>
		/// The parameterless constructor leaves this at FirewallSettings; only the Mode constructor
		/// assigns it.
		/// </summary>
		readonly Mode mEditMode = Mode.FirewallSettings;
		public Mode EditMode
		{
			get
			{
				return mEditMode;
			}
		}

		public FormSecurityProfile()
		{
			InitializeComponent();

			// Event Handlers
			this.listServices.SelectedIndexChanged += new EventHandler(this.listServices_SelectedIndexChanged);
			this.listServices.KeyDown += new KeyEventHandler(this.listServices_KeyDown);
			this.mOptionsButton.Click += new EventHandler(this.mOptionsButton_Click);
			this.mFirewallButton.Click += new EventHandler(this.mFirewallButton_Click);

			// Checkbox column images.
			this.colCheckBox.ColumnImage = (Bitmap)Resource.GetImage("buttons/checkboxes");
			// The check image strip has two frames: 0 unchecked and 1 checked.
			this.colCheckBox.ColumnImageCount = 2;

			mHelpID = "IDH_HOST_SECURITY_NET";
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the handlers and check images are already
		/// in place before columns are hidden.
		/// </summary>
		public FormSecurityProfile(FormSecurityProfile.Mode mode)
			: this()
		{
			mEditMode = mode;

			if (mEditMode == FormSecurityProfile.Mode.FirewallSettings)
			{
				this.Text = Resource.GetString("HostConfig.FormSecurityProfile.Firewall.Title");
			}
			else
			{
				// In ServiceSettings mode only the label and daemon columns stay visible.
				listServices.HideColumn(colCheckBox.Index, true);
				listServices.HideColumn(colInPorts.Index, true);
				listServices.HideColumn(colOutPorts.Index, true);
				listServices.HideColumn(colProtocols.Index, true);
				this.staticExplanation2.Text = Resource.GetString("FormSecurityProfile.NoFirewallHeader");
				this.Text = Resource.GetString("HostConfig.FormSecurityProfile.Services.Title");
			}

			// The firewall button, its labels and the IP list appear only in FirewallSettings
			// mode.
			mFirewallButton.Visible = mFirewallLabel.Visible = mAllowedIPLabel.Visible = mIpListLabel.Visible = mEditMode == Mode.FirewallSettings;
		}

		#region Event Handlers -- UI
		/// <summary>
		/// Space toggles the check image of every selected row across the two frames; nothing
		/// happens when the check column is hidden, as in ServiceSettings mode.
		/// </summary>
		private void listServices_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				if (colCheckBox.Hidden) return;

				ImageObject o;
				foreach (ListViewItem item in listServices.SelectedItems)
				{
					o = listServices.GetObject(item.SubItems[0]) as ImageObject;

					if (o != null)
					{
						o.ToggleImage(2);
					}
				}
			}
			else if (e.KeyCode == Keys.F5)
			{
				if (this.OnRefreshRequest != null)
				{
					// Make the request.
					this.OnRefreshRequest(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Ensures the list gets focus on the first activation only, not each time the form is
		/// reactivated.
		/// </summary>
		bool mInitialFocusSet;

		/// <summary>
		/// A null service table becomes an empty one. If a service options dialog is open (mForm is
		/// set only while it is shown), it is re-initialised with the new Service under the same
		/// key and left unchanged if that key is gone.
		/// </summary>
		public void Init(Hashtable hashAllServices, Hashtable hashFirewall)
		{
			if (hashAllServices != null)
			{
				mHashServices = hashAllServices;
			}
			else
			{
				mHashServices = new Hashtable();
			}

			if (mForm != null)
			{
				Service curSvc = mForm.ServiceInfo;
				Service newSvc = null;

				// Update open service dialog on refresh
				if (curSvc != null)
				{
					newSvc = mHashServices[curSvc.Key] as Service;

					if (newSvc != null)
					{
						mForm.Init(newSvc, newSvc.Label, this.mFirewallSystem);
					}
				}
			}

			mHashFirewall = hashFirewall;

			// Rebuilding the rows comes before the change lists are replaced, so any choices
			// recorded before a refresh are dropped.
			PopulateLists();

			this.arrEnabledServices = new ArrayList();
			this.arrDisabledServices = new ArrayList();
			mArrUpdateServices = new ArrayList();
		}

		protected override void OnActivated(EventArgs e)
		{
			if (!mInitialFocusSet)
			{
				mInitialFocusSet = true;
				this.listServices.Focus();
			}

			base.OnActivated(e);
		}

		/// <summary>
		/// Null until Init has run.
		/// </summary>
		public ArrayList EnabledServices
		{
			get
			{
				return this.arrEnabledServices;
			}
		}

		public ArrayList DisabledServices
		{
			get
			{
				return this.arrDisabledServices;
			}
		}

		public ArrayList UpdateServices
		{
			get
			{
				return mArrUpdateServices;
			}
		}

		/// <summary>
		/// Set by the caller; ServiceSystem applies policies and NTP restarts, and DateTimeSystem
		/// must be set for the NTP panel to be offered.
		/// </summary>
		ServiceSystem mServiceSystem;
		DateTimeSystem mDateTimeSystem;

		public ServiceSystem ServiceSystem
		{
			set
			{
				mServiceSystem = value;
			}
		}

		public DateTimeSystem DateTimeSystem
		{
			set
			{
				mDateTimeSystem = value;
			}
		}

		/// <summary>
		/// Read on each selection change to decide whether package info and IP rule controls are
		/// shown.
		/// </summary>
		Capability mHostCapability;

		public Capability Capability
		{
			set
			{
				mHostCapability = value;
			}
		}

		FirewallSystem mFirewallSystem;

		public FirewallSystem FirewallSystem
		{
			set
			{
				mFirewallSystem = value;
			}
		}
		#endregion Event Handlers

		#region Helpers
		/// <summary>
		/// Invoked when one of the check boxes has been clicked.
		/// </summary>
		/// <param name="sender">ObjectEx, ImageObject, or CheckBoxObject.</param>
		private void OnCheckBoxClicked(object sender)
		{
			// o.Row indexes listServices.Items, and image index 1 means the box is now checked.
			ObjectEx o = (ObjectEx)sender;

			ApplyCheck(listServices.Items[o.Row], (o.ImageIndex == 1 ? true : false));

			// Update text.
			listServices.Items[o.Row].Text = (o.ImageIndex == 1 ? Resource.GetString(CHECKED_STRING) : Resource.GetString(UNCHECKED_STRING));
		}

		DateTimeInfo mDateTimeInfo;

		public void SetDateTimeInfo(DateTimeInfo dateTimeInfo)
		{
			mDateTimeInfo = dateTimeInfo;
		}

		/// <summary>
		/// Builds one rule set row with six columns: check, label, inbound ports, outbound ports,
		/// protocols from both directions, and daemon state. The daemon column shows N/A when the
		/// rule set names no service or the key is not in mHashServices. An exception is shown in a
		/// dialog and stops the row part way.
		/// </summary>
		private void AddServicePorts(Ruleset fwInfo)
		{
			try
			{
				ArrayList arrInPorts = SecurityProfile.GetPorts(fwInfo, true);
				ArrayList arrOutPorts = SecurityProfile.GetPorts(fwInfo, false);
				Service svcInfo = null;
				int nChecked = (fwInfo.Enabled ? CHECKED : NOT_CHECKED);

				ListViewItem item = new ListViewItem();
				item.Text = (fwInfo.Enabled ? Resource.GetString(CHECKED_STRING) : Resource.GetString(UNCHECKED_STRING));
				// An enabled rule set starts on image 1 (checked).
				ImageObject imageObj = listServices.AddImageSubItem(item, "", 0, nChecked);
				imageObj.CanToggle = true;
				imageObj.ImageClicked += new ImageClickedEventHandler(OnCheckBoxClicked);

				// For Protocols column.
				ArrayList arrAllPorts = new ArrayList();
				arrAllPorts.AddRange(arrInPorts);
				arrAllPorts.AddRange(arrOutPorts);

				item.SubItems.Add(fwInfo.Label);
				item.SubItems.Add(SecurityProfile.MakePortString(arrInPorts));
				item.SubItems.Add(SecurityProfile.MakePortString(arrOutPorts));
				item.SubItems.Add(SecurityProfile.MakeProtocolString(arrAllPorts));

				// Does firewall entry have corresponding service?
				if (fwInfo.Service != null)
				{
					svcInfo = mHashServices[fwInfo.Service] as Service;
				}

				// Add running state column.
				if (svcInfo != null)
				{
					if (svcInfo.Running)
					{
						item.SubItems.Add(Resource.GetString("HostConfig.FormSecurityProfile.Running"));
					}
					else
					{
						item.SubItems.Add(Resource.GetString("HostConfig.FormSecurityProfile.Stopped"));
					}
				}
				else
				{
					item.SubItems.Add(Resource.GetString("vpxClient.NA"));
				}

				// Rows default to the Ungrouped category unless one of the tests below matches.
				ListViewItem parentItem = this.mUngroupedCat;

				listServices.Items.Add(item);
				listServices.SetItemTag(item, fwInfo);

				// Use the statically allocated security icon for now.
				item.ImageIndex = 0;
				// Key tests come before the Required test, so an SSH or snmpd rule set whose
				// service is required still goes under its own category.
				if ("sshServer" == fwInfo.Key || "sshClient" == fwInfo.Key)
					parentItem = this.mSSHCat;
				else if ("snmpd" == fwInfo.Key)
					parentItem = this.mSNMPCat;
				else if (svcInfo != null && svcInfo.Required)
					parentItem = this.mRequiredCat;

				listServices.SetParentItem(item, parentItem, true);
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}
		}

		/// <summary>
		/// Pads a category row with five empty subitems so it has the same six columns as data
		/// rows, and stores a null tag.
		/// </summary>
		private void InitCategoryColumns(ListViewItem itemCat)
		{
			itemCat.SubItems.Add("");
			itemCat.SubItems.Add("");
			itemCat.SubItems.Add("");
			itemCat.SubItems.Add("");
			itemCat.SubItems.Add("");
			listServices.SetItemTag(itemCat, null);
		}

		/// <summary>
		/// Adds service listings to services tab.
		/// </summary>
		private void PopulateLists()
		{
			// Clears all rows first. In FirewallSettings mode an empty or null rule set table
			// leaves the list empty, and the categories are created before any row because
			// AddServicePorts parents each row under one. ServiceSettings mode adds a flat row per
			// service with no categories.
			try
			{
				listServices.RemoveItems(false);

				if (mEditMode == Mode.FirewallSettings)
				{
					VpxDebug.Assert(mHashFirewall != null && 0 < mHashFirewall.Count, "Dialog mode is Mode.FirewallSettings, but no firewall info in mHashFirewall.");

					if (mHashFirewall == null || 0 >= mHashFirewall.Count)
					{
						return;
					}

					mRequiredCat = listServices.AddCategory(Resource.GetString("HostConfig.FormSecurityProfile.RequiredServices"));
					mSSHCat = listServices.AddCategory(Resource.GetString("HostConfig.FormSecurityProfile.SecureShell"));
					mSNMPCat = listServices.AddCategory(Resource.GetString("HostConfig.FormSecurityProfile.SimpleNetwork"));
					mUngroupedCat = listServices.AddCategory(Resource.GetString("HostConfig.FormSecurityProfile.Ungrouped"));

					InitCategoryColumns(mRequiredCat);
					InitCategoryColumns(mSSHCat);
					InitCategoryColumns(mSNMPCat);
					InitCategoryColumns(mUngroupedCat);

					foreach (Ruleset fwInfo in mHashFirewall.Values)
					{
						AddServicePorts(fwInfo);
					}
				}
				else if (mEditMode == Mode.ServiceSettings)
				{
					VpxDebug.Assert(mHashServices != null && 0 < mHashServices.Count, "Dialog mode is Mode.ServiceSettings, but no service info in mHashServices.");

					if (mHashServices == null || 0 >= mHashServices.Count)
					{
						return;
					}

					foreach (Service svcInfo in mHashServices.Values)
					{
						AddServiceListing(svcInfo);
					}
				}

				// Selects the first non-category row, which fires the selection handler and fills
				// the detail labels.
				foreach (ListViewItem item in listServices.Items)
				{
					if (!listServices.IsCategoryItem(item))
					{
						item.Selected = true;
						break;
					}
				}
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}
		}

		/// <summary>
		/// The check column reflects whether the service is running, the three port and protocol
		/// columns stay empty, and the running state goes in column 5, as in rule set rows.
		/// </summary>
		private void AddServiceListing(Service service)
		{
			try
			{
				int nChecked = (service.Running ? CHECKED : NOT_CHECKED);

				ListViewItem item = new ListViewItem();
				item.Text = (service.Running ? Resource.GetString(CHECKED_STRING) : Resource.GetString(UNCHECKED_STRING));

				ImageObject imageObj = listServices.AddImageSubItem(item, "", 0, nChecked);
				imageObj.CanToggle = true;
				imageObj.ImageClicked += new ImageClickedEventHandler(OnCheckBoxClicked);

				item.SubItems.Add(service.Label);
				item.SubItems.Add("");
				item.SubItems.Add("");
				item.SubItems.Add("");

				if (service.Running)
				{
					item.SubItems.Add(Resource.GetString("HostConfig.FormSecurityProfile.Running"));
				}
				else
				{
					item.SubItems.Add(Resource.GetString("HostConfig.FormSecurityProfile.Stopped"));
				}

				listServices.Items.Add(item);
				listServices.SetItemTag(item, service);

				// Use the statically allocated security icon for now.
				item.ImageIndex = 0;
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e);
			}
		}
		#endregion Helpers

		#region Event Handlers
		/// <summary>
		/// Records the new checked state of the given item in the lists of
		/// rule sets to enable or disable.
		/// </summary>
		/// <param name="item">The list item whose check box changed.</param>
		/// <param name="bChecked">The new checked state.</param>
		private void ApplyCheck(ListViewItem item, bool bChecked)
		{
			if (arrDisabledServices == null || arrEnabledServices == null)
			{
				return;
			}

			// The Ruleset is read from the ItemInfo that SetItemTag stored on the row.
			ItemInfo itemInfo = item.Tag as ItemInfo;
			Ruleset fwInfo = itemInfo.Tag as Ruleset;

			// Box was checked
			if (bChecked)
			{
				// If the item is already in the disabled state; remove it.
				if (arrDisabledServices.Contains(fwInfo))
				{
					arrDisabledServices.Remove(fwInfo);
				}
				else
				{
					arrEnabledServices.Add(fwInfo);
				}
			}
			// Box was unchecked
			else
			{
				// If the item is already in the enabled state; remove it.
				if (arrEnabledServices.Contains(fwInfo))
				{
					arrEnabledServices.Remove(fwInfo);
				}
				else
				{
					arrDisabledServices.Add(fwInfo);
				}
			}
		}

		/// <summary>
		/// Finds the service key from the selected row: Ruleset.Service for a rule set row, or
		/// Service.Key for a service row. A capability that is not set counts as unsupported.
		/// </summary>
		private void listServices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (0 < listServices.SelectedItems.Count)
			{
				ItemInfo o = listServices.SelectedItems[0].Tag as ItemInfo;

				string svcKey = string.Empty;
				Ruleset fwInfo = null;

				if (o.Tag is Ruleset)
				{
					fwInfo = (Ruleset)o.Tag;
					svcKey = fwInfo.Service;
				}
				else if (o.Tag is Service)
				{
					svcKey = ((Service)o.Tag).Key;
				}

				bool bShowPackage = false;
				bool bShowFW = false;

				if (mHostCapability.FirewallIpRulesSupported != null)
				{
					bShowFW = mHostCapability.FirewallIpRulesSupported.Value;
				}

				if (mHostCapability.ServicePackageInfoSupported != null)
				{
					bShowPackage = mHostCapability.ServicePackageInfoSupported.Value;
				}

				// Subitem 1 is the label column in both modes.
				serviceNamelabel.Text = this.listServices.SelectedItems[0].SubItems[1].Text;
				packageInfoLabel.Text = string.Empty;

				// Options is enabled only when the key names a known service; package text appears
				// only if the host supports it and the service has a source package.
				if (!string.IsNullOrEmpty(svcKey) && mHashServices.ContainsKey(svcKey))
				{
					this.mOptionsButton.Enabled = true;

					if (bShowPackage)
					{
						Service svcInfo = mHashServices[svcKey] as Service;

						if (svcInfo.SourcePackage_ != null)
						{
							packageInfoLabel.Text = svcInfo.SourcePackage_.SourcePackageName + "\n" + svcInfo.SourcePackage_.Description;
						}
					}
				}
				else
				{
					this.mOptionsButton.Enabled = false;
				}

				// The IP list and firewall button are active only for rule set rows on hosts that
				// support IP rules. A null AllowedHosts or an AllIp list is shown as "allowed
				// all".
				if (this.EditMode == Mode.FirewallSettings)
				{
					mIpListLabel.Text = string.Empty;

					if (bShowFW && fwInfo != null)
					{
						mIpListLabel.Visible = true;
						mFirewallButton.Enabled = true;

						if (fwInfo.AllowedHosts != null && !fwInfo.AllowedHosts.AllIp)
						{
							mIpListLabel.Text = SecurityProfile.BuildNetworkListDisplayString(fwInfo.AllowedHosts);
						}
						else
						{
							mIpListLabel.Text = Resource.GetString("HostConfig.FormSecurityProfile.AllowedAll");
						}
					}
					else
					{
						mIpListLabel.Visible = false;
						mFirewallButton.Enabled = false;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Subitem 5 is the daemon column. The cached service is also replaced, so later lookups by
		/// key see the new state.
		/// </summary>
		void UpdateItem(ListViewItem item, Service svcInfo)
		{
			if (svcInfo.Running)
			{
				item.SubItems[5].Text = Resource.GetString("HostConfig.FormSecurityProfile.Running");
			}
			else
			{
                item.SubItems[5].Text = Resource.GetString("HostConfig.FormSecurityProfile.Stopped");
			}

			mHashServices[svcInfo.Key] = svcInfo;
		}
		 
		/// <summary>
		/// Updates only the first rule set row whose Service equals the key. Rows tagged with a
		/// Service are never matched, so in ServiceSettings mode neither the row nor mHashServices
		/// changes.
		/// </summary>
		void UpdateServiceInfo(Service svcInfo)
		{
			if (svcInfo != null)
			{
				foreach (ListViewItem item in listServices.Items)
				{
					ItemInfo itemInfo = item.Tag as ItemInfo;
					Ruleset fwInfo = itemInfo.Tag as Ruleset;

					if (fwInfo != null && fwInfo.Service != null && fwInfo.Service == svcInfo.Key)
					{
						UpdateItem(item, svcInfo);
						break;
					}
				}
			}
		}

		private string mSelectedServiceKey;

		/// <summary>
		/// Non-null only while the service options dialog is shown, which lets Init refresh it.
		/// </summary>
		FormServiceOptionsHost mForm;

		/// <summary>
		/// Resolves the selected row's Service, through the rule set's service key or directly from
		/// the tag. The ntpd service gets an extra NTP page when a DateTimeSystem is set.
		/// </summary>
		private void mOptionsButton_Click(object sender, EventArgs e)
		{
			if (0 < listServices.SelectedItems.Count)
			{
				ItemInfo itemInfo = listServices.SelectedItems[0].Tag as ItemInfo;
				Ruleset fwInfo = itemInfo.Tag as Ruleset;

				Service svcInfo = null;

				if (fwInfo != null)
				{
					if (fwInfo.Service != null)
					{
						svcInfo = mHashServices[fwInfo.Service] as Service;
					}
				}
				else
				{
					svcInfo = itemInfo.Tag as Service;
				}

				mSelectedServiceKey = svcInfo.Key;

				if (svcInfo != null)
				{
					mForm = new FormServiceOptionsHost();
					NTPServicePanel panelNtp = null;

					try
					{
						// If NTP service and the dateTimeSystem has valid instance, add a front end for
						// the time configuration.
						if (svcInfo.Key == "ntpd" && mDateTimeSystem != null)
						{
							panelNtp = new NTPServicePanel(mDateTimeInfo);
							mForm.AddOptionToTOC(Resource.GetString("HostConfig.SecurityProfile.NtpSettings"), panelNtp);
						}

						mForm.Init(svcInfo, svcInfo.Label, this.mFirewallSystem);
						mForm.ServiceSystem = mServiceSystem;

						// On OK the NTP changes are applied first, then the service policy, then
						// the local row.
						DialogResult dr = mForm.ShowDialog(this);

						if (dr == DialogResult.OK)
						{
							Cursor = Cursors.WaitCursor;

							// Perform and NTP setting configuration that needs to occur.
							PerformNtpOperations(panelNtp, svcInfo.Key);

							this.mServiceSystem.UpdatePolicy(svcInfo.Key, mForm.Policy);

							// Update local information.
							UpdateServiceInfo(mForm.ChangedServiceInfo);

							Cursor = Cursors.Default;
						}
					}
					catch (Exception ex)
					{
						Dialogs.ShowException(ex);
					}
					finally
					{
						// Runs on both success and failure: it restores the cursor and disposes
						// the dialog; clearing mForm keeps Init from touching a disposed form.
						Cursor = Cursors.Default;
						mForm.Dispose();
						mForm = null;
					}
				}
			}
		}

		/// <summary>
		/// Performs any neccessary operations based on the changes specified.
		/// </summary>
		/// <param name="panelNTP">The NTP options panel.</param>
		/// <param name="sServiceID">The service id for the ntp service.</param>
		private void PerformNtpOperations(NTPServicePanel panelNTP, string sServiceID)
		{
			// If no panel or not valid time system, exit method.
			if (panelNTP == null || this.mDateTimeSystem == null)
			{
				return;
			}

			// If no changes to panel, exit method.
			if (panelNTP.ServersToAdd.Count == 0 &&
					panelNTP.ServersToRemove.Count == 0)
			{
				return;
			}

			// Perform the update by getting the added / deleted server info from the panel.
			DateTimeConfig dtConfig = panelNTP.GetNewDateTimeConfig();
			// The DateTimeSystem is updated only when the panel lists servers to add or remove.
			this.mDateTimeSystem.UpdateConfig(dtConfig);

			// ntpd is restarted only when the panel asks for it, after the new configuration has
			// been sent.
			if (panelNTP.RestartNeeded == true)
			{
				this.mServiceSystem.Restart(sServiceID);
			}
		}

		/// <summary>
		/// Replaces AllowedHosts on the rule set object shared with the row tag, so the selection
		/// handler and later reads see the new list. Removing then re-adding keeps one entry per
		/// rule set in mArrUpdateServices; a null list changes nothing.
		/// </summary>
		void UpdateIpRuleInfo(string id, Ruleset.IpList iplist)
		{
			if (iplist != null)
			{
				foreach (ListViewItem item in listServices.Items)
				{
					ItemInfo itemInfo = item.Tag as ItemInfo;
					Ruleset fwInfo = itemInfo.Tag as Ruleset;

					if (fwInfo != null && fwInfo.Key == id)
					{
						fwInfo.AllowedHosts = iplist; // Set the iplist so GetPortsPolicy will create the right data structure.

						if (mArrUpdateServices.Contains(fwInfo))
						{
							mArrUpdateServices.Remove(fwInfo);
						}

						mArrUpdateServices.Add(fwInfo); // Update new setting.
						break;
					}
				}
			}
		}

		FormFirewallSetting mFirewallForm;

		/// <summary>
		/// The setting dialog receives the current host list only when one exists. On OK with a
		/// changed rule, the rule set is updated through UpdateIpRuleInfo before the label is
		/// refreshed from its new AllowedHosts.
		/// </summary>
		private void mFirewallButton_Click(object sender, EventArgs e)
		{
			if (0 < listServices.SelectedItems.Count)
			{
				ItemInfo itemInfo = listServices.SelectedItems[0].Tag as ItemInfo;
				Ruleset fwInfo = itemInfo.Tag as Ruleset;

				Ruleset.IpList iplist = null;

				if (fwInfo != null)
				{
					try
					{
						iplist = fwInfo.AllowedHosts;
						mFirewallForm = new FormFirewallSetting();

						if (iplist != null)
						{
							mFirewallForm.Init(iplist);
						}

						DialogResult dr = mFirewallForm.ShowDialog(this);

						if (dr == DialogResult.OK && mFirewallForm.IsIpRuleChanged)
						{
							UpdateIpRuleInfo(fwInfo.Key, mFirewallForm.IpList);

							if (fwInfo.AllowedHosts.AllIp)
							{
								mIpListLabel.Text = Resource.GetString("HostConfig.FormSecurityProfile.AllowedAll");
							}
							else
							{
								mIpListLabel.Text = SecurityProfile.BuildNetworkListDisplayString(fwInfo.AllowedHosts);
							}
						}
					}
					catch (Exception ex)
					{
						Dialogs.ShowException(ex);
					}
					finally
					{
						// Disposes the dialog whether or not the update succeeded.
						mFirewallForm.Dispose();
						mFirewallForm = null;
					}
				}
			}
		}
	}
}
