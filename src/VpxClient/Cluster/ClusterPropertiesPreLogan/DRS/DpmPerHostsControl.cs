/*
 * Lists the hosts of a cluster in a three-column list (name, per-host power-management choice, and
 * last standby exit) and turns the edited choices into a change array for reconfiguring the
 * cluster. Attach stores the editor and the cluster configuration. OnLoad then fills the rows,
 * tagging each with its host object and writing its choice text from four localized entries.
 * BuildReconfigureSpec later matches rows to the configuration's host overrides through that tag
 * and compares the chosen text with the same resource strings, updating the shared configuration
 * object while it lists changes. NeedWarning reads the same rows and the editor's standby records.
 */
#region Using Directives

using QuabeVia;
using VmomiSupport.Inventory;
using VpxClient.Common;
using VpxClient.Common.Localization;

using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
	/// <summary>
	/// Lists each host from the attached editor with its per-host power-management choice and
	/// standby history, and turns the user's edits into a change list against the cluster
	/// configuration.
	/// </summary>
	public class DpmPerHostsControl : UserControl
	{
		/// <summary>
		/// Supplies the hosts and their standby records; set only through Attach.
		/// </summary>
		private IClusterDpmHostsEditor mEditor = null;

		/// <summary>
		/// Shared with the caller: BuildReconfigureSpec adds, removes and changes entries of its
		/// host override array in place.
		/// </summary>
		private Vmomi.Cluster.ConfigInfoEx mCfgInfo = null;

		#region Designer_Components
		/// <summary>
		/// Holds designer components so that Dispose can release them.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Each row carries its host object in Tag and the chosen power-management text in
		/// SubItems[1].
		/// </summary>
		private EvteTo.CustomControls.ListViewEx mHostList;
		private EvteTo.CustomControls.ColumnHeaderEx mHostColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mPowerManagementColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mStandbyColumn;
		private Label label4;
		#endregion

		public DpmPerHostsControl() {
			InitializeComponent();
		}

		/// <summary>
		/// Call this before the control loads. OnLoad fills the list only when an editor with hosts
		/// is attached, and BuildReconfigureSpec and NeedWarning read both arguments.
		/// </summary>
		public void Attach(IClusterDpmHostsEditor editor, Vmomi.Cluster.ConfigInfoEx cfgInfo) {
			mEditor = editor;
			mCfgInfo = cfgInfo;
		}

		/// <summary>
		/// The list is filled before base.OnLoad raises the Load event, so Load handlers already
		/// see the rows.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			InitializeList();
			base.OnLoad(e);
		}

		private void InitializeList() {
			if(mEditor != null && mEditor.Hosts != null) {
				// The order of the four entries matters, because AssignHostBehavior selects them
				// by index: 0 default, 1 off, 2 manual, 3 automatic.
				StringCollection automationColl = new StringCollection();

				// find the cluster level DPM behavior
				string resDefault = Resource.GetString("Cluster.DPM.Default");
				// With no configuration or no cluster-level settings, entry 0 keeps the plain
				// default text.
				if(mCfgInfo != null && mCfgInfo.DpmConfigInfo != null) {
					DpmAutomation.Level defaultItem = DpmAutomation.Level.Default;
					// For example, a cluster setting that maps to Manual makes entry 0 the
					// DefaultParam text formatted with the enum name "Manual". A setting that maps
					// to Default keeps the plain text.
					defaultItem = DpmAutomation.EnumFromDpmBehavior(mCfgInfo.DpmConfigInfo.DefaultDpmBehavior, mCfgInfo.DpmConfigInfo.Enabled);
					// When the cluster setting maps to a concrete level, the default entry names
					// that level through the parameterized resource; otherwise it keeps the plain
					// default text.
					if(defaultItem != DpmAutomation.Level.Default) {
						resDefault = string.Format(Resource.GetString("Cluster.DPM.DefaultParam"), defaultItem.ToString());
					}
				}
				automationColl.Add(resDefault);
				automationColl.Add(Resource.GetString("Cluster.DPM.Off"));
				automationColl.Add(Resource.GetString("Cluster.DPM.Manual"));
				automationColl.Add(Resource.GetString("Cluster.DPM.Automatic"));				

				foreach(DPMHostInfo dpm in mEditor.Hosts) {
					// Falls back to the host's own name when the inventory gives none.
					string name = dpm.Host.Service.Inventory.GetName(dpm.Host);
					if(String.IsNullOrEmpty(name)) {
						name = dpm.Host.GetName();					
					}
					ListViewItem item = mHostList.AddItem(name, 0);
					// BuildReconfigureSpec and NeedWarning use the host in the tag to match each
					// row to its override and standby record.
					item.Tag = dpm.Host;

					AssignHostBehavior(dpm, item, automationColl);

					// Without this flag the standby column gets no subitem for the row.
					if(ReleaseFeatures.Drs) {
						SetStandbyColumn(dpm.LastTimeExitedStandby, item);
					}
					mHostList.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Any level other than disabled, manual or automated, including default, shows entry 0.
		/// </summary>
		private void AssignHostBehavior(DPMHostInfo hInfo, ListViewItem item, StringCollection strColl) {
			switch(hInfo.AutomationLevel) {
				case DpmAutomation.Level.Disabled:
					mHostList.AddTextSubItem(item, strColl, 1, item.Tag, 1);
					break;
				case DpmAutomation.Level.Manual:
					mHostList.AddTextSubItem(item, strColl, 2, item.Tag, 1);
					break;
				case DpmAutomation.Level.Automated:
					mHostList.AddTextSubItem(item, strColl, 3, item.Tag, 1);
					break;
				default:
					mHostList.AddTextSubItem(item, strColl, 0, item.Tag, 1);
					break;
			}
		}

		/// <summary>
		/// Writes the last-exit column. Both outcomes format the date with DateTime.ToString(),
		/// which uses the current culture's default format, and they differ only in the resource
		/// message.
		/// </summary>
		private void SetStandbyColumn(DPMHostInfo.StandbyHostInfo info, ListViewItem item) {
			if (info == null) {
				// A missing record means the host has never left standby.
				mHostList.AddTextSubItem(item, "", 2, Resource.GetString("Cluster.DPM.StandbyNever"));
				return;
			}

			DateTime time = info.Date;
			VpxDebug.Assert(true, "StandbyHostInfo object with no Date set");

			if(info.Succeeded) {
				mHostList.AddTextSubItem(item, "", 2, String.Format(Resource.GetString("Cluster.DPM.StandbySucceeded"), info.Date.ToString()));
			} else {
				mHostList.AddTextSubItem(item, "", 2, String.Format(Resource.GetString("Cluster.DPM.StandbyFailed"), info.Date.ToString()));
			}
		}

		private Vmomi.Cluster.DpmHostConfigInfo FindHostInConfigArray(Vmomi.HostSystem host) {
			VpxDebug.Assert(host != null, "Error occured in host override settings, host is null.");

			// Matches by comparing with the host from the row tag. Returns null when the host has
			// no override.
			foreach (Vmomi.Cluster.DpmHostConfigInfo cfgInfo in mCfgInfo.DpmHostConfig) {
				// Compared with ==, so a match follows that type's equality. Only the first
				// matching override is returned.
				if(cfgInfo.Key == host) {
					return cfgInfo;
				}
			}
			return null;
		}

		/// <summary>
		/// Compares each row's chosen text with the host's stored override and emits only the
		/// needed add, remove or edit entries. Edits change the found override objects directly as
		/// well as listing them.
		/// </summary>
		public Vmomi.Cluster.DpmHostConfigSpecArray BuildReconfigureSpec() {
			// try to minimize the changes needed for reconfiguration
			Vmomi.Cluster.DpmHostConfigSpecArray changes = new Vmomi.Cluster.DpmHostConfigSpecArray();

			// Example: a host whose stored override is enabled and manual, with its row set to
			// Automatic, fails the Off and Manual tests. The behavior differs from automated, so
			// the override is set to automated and one edit entry is appended.
			foreach(ListViewItem item in mHostList.Items) {
				// check if hosts are in the overriden settings
				Vmomi.Cluster.DpmHostConfigInfo cfgInfo = FindHostInConfigArray(item.Tag as Vmomi.HostSystem);

				// case where we have to add the host to override setting
				if(cfgInfo == null) {
					// Contains rather than equality, because the default entry may also carry the
					// cluster level in its text.
					if(!item.SubItems[1].Text.Contains(Resource.GetString("Cluster.DPM.Default"))) {
						Vmomi.Cluster.DpmHostConfigInfo newCfgInfo = new Vmomi.Cluster.DpmHostConfigInfo();
						newCfgInfo.Key = item.Tag as Vmomi.HostSystem;
						// Exact equality with the localized strings, so the texts in the combo and
						// these resources must stay identical.
						if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Off")) {
							newCfgInfo.Enabled = false;
						} else if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Manual")) {
							newCfgInfo.Enabled = true;
							newCfgInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual;
						} else if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Automatic")) {
							newCfgInfo.Enabled = true;
							newCfgInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
						}
						// Appending to the stored array as well lets a later lookup for this host
						// find the new override.
						mCfgInfo.DpmHostConfig.Append(newCfgInfo);
						Vmomi.Cluster.DpmHostConfigSpec newCfgSpec = new Vmomi.Cluster.DpmHostConfigSpec();
						newCfgSpec.Info = newCfgInfo;
						newCfgSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
						changes.Append(newCfgSpec);
					}
				} else {
					// case where we have to set it back to default
					if (item.SubItems[1].Text.Contains(Resource.GetString("Cluster.DPM.Default"))) {
						mCfgInfo.DpmHostConfig.Remove(cfgInfo);

						Vmomi.Cluster.DpmHostConfigSpec rmCSpec = new Vmomi.Cluster.DpmHostConfigSpec();
						rmCSpec.Info = cfgInfo;
						rmCSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
						// The remove entry names the host through RemoveKey as well as carrying
						// the old override.
						rmCSpec.RemoveKey = cfgInfo.Key;
						changes.Append(rmCSpec);
					} else { //case where we have to edit an exisiting override
						
						if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Off")) {
							// An edit is emitted only when the stored value differs, which keeps
							// unchanged hosts out of the list.
							if(cfgInfo.Enabled.Value == true) {
								cfgInfo.Enabled = false;
								Vmomi.Cluster.DpmHostConfigSpec editCSpec = new Vmomi.Cluster.DpmHostConfigSpec();
								editCSpec.Info = cfgInfo; 
								editCSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
								changes.Append(editCSpec);
							}
							// Skips the later text comparisons once the row is handled.
							continue;
						}

						if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Manual")) {
							// Either a disabled override or a different behavior needs an edit. An
							// override that is already enabled and manual produces nothing.
							if((cfgInfo.Enabled.Value == false) || (cfgInfo.Behavior != Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual)) {
								cfgInfo.Enabled = true;
								cfgInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual;
								Vmomi.Cluster.DpmHostConfigSpec editCSpec = new Vmomi.Cluster.DpmHostConfigSpec();
								editCSpec.Info = cfgInfo;
								editCSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
								changes.Append(editCSpec);
							}
							continue;
						}

						// This is the last branch, so no continue follows it.
						if(item.SubItems[1].Text == Resource.GetString("Cluster.DPM.Automatic")) {
							if((cfgInfo.Enabled.Value == false) || (cfgInfo.Behavior != Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated)) {
								cfgInfo.Enabled = true;
								cfgInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
								Vmomi.Cluster.DpmHostConfigSpec editCSpec = new Vmomi.Cluster.DpmHostConfigSpec();
								editCSpec.Info = cfgInfo;
								editCSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
								changes.Append(editCSpec);
							}
						}
					}
					
				}
			}
			return changes;
		}

		/// <summary>
		/// With the feature flag set, a host triggers the warning only if its row is not off and it
		/// has no standby record or its last exit failed. Without the flag, any host triggers it.
		/// </summary>
		public bool NeedWarning() {
			// True when the cluster-level DPM setting maps to disabled.
			bool clusterDrsDisabled = DpmAutomation.EnumFromDpmBehavior(mCfgInfo.DpmConfigInfo.DefaultDpmBehavior, mCfgInfo.DpmConfigInfo.Enabled) == DpmAutomation.Level.Disabled;

			// Example: the cluster is disabled, the flag is set, and there are two rows, one Off
			// and one Manual whose last standby exit failed. The Off row is skipped and the Manual
			// row returns true. With the flag set and no rows, the loop ends with false.
			if(clusterDrsDisabled && mEditor.Hosts.Length > 0) {
				if(ReleaseFeatures.Drs) {
					foreach(ListViewItem item in mHostList.Items) {
						// Exact text match: a row showing any other entry, including the default,
						// is checked.
						if(!item.SubItems[1].Text.Equals(Resource.GetString("Cluster.DPM.Off"))) {
							DPMHostInfo.StandbyHostInfo info = mEditor.GetStandbyInfoForHost(item.Tag as Vmomi.HostSystem);
							if(info == null || info.Succeeded == false) {
								return true;
							}
						}
					}
					return false;
				}
				return true;
			} 

			return false;
		}

		/// <summary>
		/// Releases the designer container only on explicit disposal, then lets the base control
		/// free the rest.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer_Code
		/// <summary>
		/// Builds the list with columns in the order host, power management, standby. That order
		/// places the choice in SubItems[1], which the rest of the class reads. Only the
		/// power-management column is editable, through a combo box.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DpmPerHostsControl));
			this.mHostList = new EvteTo.CustomControls.ListViewEx();
			this.mHostColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mPowerManagementColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mStandbyColumn = new EvteTo.CustomControls.ColumnHeaderEx();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mHostList
			// 
			resources.ApplyResources(this.mHostList, "mHostList");
			this.mHostList.AntiAliasedText = false;
			this.mHostList.ApplyMultiSelectionChanges = false;
			this.mHostList.AutoResizeVertical = false;
			this.mHostList.AutoSizeLastCol = false;
			this.mHostList.CacheFilteredItems = false;
			this.mHostList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mHostList.CenterDraw = true;
			this.mHostList.ChangeSelectionOnRightClick = true;
			this.mHostList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHostColumn,
            this.mPowerManagementColumn,
            this.mStandbyColumn});
			this.mHostList.ColumnsEx.Add(this.mHostColumn);
			this.mHostList.ColumnsEx.Add(this.mPowerManagementColumn);
			this.mHostList.ColumnsEx.Add(this.mStandbyColumn);
			this.mHostList.DefaultFilterColumns = null;
			this.mHostList.DefaultImageColumn = 0;
			this.mHostList.DefaultImageColumnIndex = -1;
			this.mHostList.DefaultInlineEditColumnIndex = -1;
			this.mHostList.DefaultShowFiltering = false;
			this.mHostList.DesignProp = true;
			this.mHostList.DisplayMessage = "";
			this.mHostList.DoubleBuffer = true;
			this.mHostList.DrawGrid = false;
			this.mHostList.EnableContextMenu = true;
			this.mHostList.EnableDelete = false;
			this.mHostList.EnableDrag = true;
			this.mHostList.EnableRename = true;
			this.mHostList.EnableSetRedraw = true;
			this.mHostList.EnableShowInView = false;
			this.mHostList.EnableShowInViewColor = false;
			this.mHostList.EnableSubitemSelection = false;
			this.mHostList.EndDrag = false;
			this.mHostList.EndTrack = false;
			this.mHostList.EscapeEdit = false;
			this.mHostList.FullRowSelect = true;
			this.mHostList.HasEmbeddedControls = false;
			this.mHostList.HeaderColumnsWidthProp = "";
			this.mHostList.HeaderControlHeight = 17;
			this.mHostList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Downlevel;
			this.mHostList.InitialExpandState = true;
			this.mHostList.InsertItems = false;
			this.mHostList.IntegralHeight = false;
			this.mHostList.ItemHeight = 17;
			this.mHostList.Loading = false;
			this.mHostList.MaxLengthInlineEditing = 80;
			this.mHostList.Name = "mHostList";
			this.mHostList.PropagateCheckboxStates = true;
			this.mHostList.RemovingItems = false;
			this.mHostList.SavePropWhenDestroyed = false;
			this.mHostList.SavePropWhenModified = true;
			this.mHostList.ShowLines = false;
			this.mHostList.SortedColumnProp = "";
			this.mHostList.SubitemSelectionIndex = -1;
			this.mHostList.UseCompatibleStateImageBehavior = false;
			this.mHostList.UseHeaderFont = true;
			this.mHostList.UseInitialExpandState = true;
			this.mHostList.View = System.Windows.Forms.View.Details;
			// 
			// mHostColumn
			// 
			this.mHostColumn.AllowDuplicateText = true;
			this.mHostColumn.AntiAliasedText = false;
			this.mHostColumn.CanCollapseExpand = false;
			this.mHostColumn.CanDrag = true;
			this.mHostColumn.CanEdit = false;
			this.mHostColumn.CanResize = true;
			this.mHostColumn.CanSort = true;
			this.mHostColumn.CheckBoxImage = null;
			this.mHostColumn.CheckBoxImageCount = 5;
			this.mHostColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mHostColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mHostColumn.CollapseExpandImage = null;
			this.mHostColumn.CollapseExpandImageCount = 2;
			this.mHostColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mHostColumn.ColumnImage = null;
			this.mHostColumn.ColumnImageCount = 1;
			this.mHostColumn.ColumnImageCountEx = 1;
			this.mHostColumn.ColumnImageEx = null;
			this.mHostColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mHostColumn.Custom = false;
			this.mHostColumn.Disabled = false;
			this.mHostColumn.HasCheckBox = false;
			this.mHostColumn.HasMultiLineText = false;
			this.mHostColumn.HasRadioButton = false;
			this.mHostColumn.HdrColumnImageCount = 1;
			this.mHostColumn.HdrImageIndex = 0;
			this.mHostColumn.HeaderImage = null;
			this.mHostColumn.Hidden = false;
			this.mHostColumn.ImageOffset = 4;
			this.mHostColumn.IntegralHeight = false;
			this.mHostColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.UseAnchorStyle;
			this.mHostColumn.LinkColor = System.Drawing.Color.Blue;
			this.mHostColumn.LinkLabel = false;
			this.mHostColumn.RadioButtonImage = null;
			this.mHostColumn.RadioButtonImageCount = 4;
			this.mHostColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mHostColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources(this.mHostColumn, "mHostColumn");
			this.mHostColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
			this.mHostColumn.ToolTip = null;
			this.mHostColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mHostColumn.ValidateValue = false;
			this.mHostColumn.WidthEx = 250;
			// 
			// mPowerManagementColumn
			// 
			this.mPowerManagementColumn.AllowDuplicateText = true;
			this.mPowerManagementColumn.AntiAliasedText = false;
			this.mPowerManagementColumn.CanCollapseExpand = false;
			this.mPowerManagementColumn.CanDrag = true;
			this.mPowerManagementColumn.CanEdit = true;
			this.mPowerManagementColumn.CanResize = true;
			this.mPowerManagementColumn.CanSort = true;
			this.mPowerManagementColumn.CheckBoxImage = null;
			this.mPowerManagementColumn.CheckBoxImageCount = 5;
			this.mPowerManagementColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mPowerManagementColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mPowerManagementColumn.CollapseExpandImage = null;
			this.mPowerManagementColumn.CollapseExpandImageCount = 2;
			this.mPowerManagementColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mPowerManagementColumn.ColumnImage = null;
			this.mPowerManagementColumn.ColumnImageCount = 1;
			this.mPowerManagementColumn.ColumnImageCountEx = 1;
			this.mPowerManagementColumn.ColumnImageEx = null;
			this.mPowerManagementColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mPowerManagementColumn.Custom = false;
			this.mPowerManagementColumn.Disabled = false;
			this.mPowerManagementColumn.HasCheckBox = false;
			this.mPowerManagementColumn.HasMultiLineText = false;
			this.mPowerManagementColumn.HasRadioButton = false;
			this.mPowerManagementColumn.HdrColumnImageCount = 1;
			this.mPowerManagementColumn.HdrImageIndex = 0;
			this.mPowerManagementColumn.HeaderImage = null;
			this.mPowerManagementColumn.Hidden = false;
			this.mPowerManagementColumn.ImageOffset = 4;
			this.mPowerManagementColumn.IntegralHeight = false;
			this.mPowerManagementColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.UseAnchorStyle;
			this.mPowerManagementColumn.LinkColor = System.Drawing.Color.Blue;
			this.mPowerManagementColumn.LinkLabel = false;
			this.mPowerManagementColumn.RadioButtonImage = null;
			this.mPowerManagementColumn.RadioButtonImageCount = 4;
			this.mPowerManagementColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mPowerManagementColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources(this.mPowerManagementColumn, "mPowerManagementColumn");
			this.mPowerManagementColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
			this.mPowerManagementColumn.ToolTip = null;
			this.mPowerManagementColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mPowerManagementColumn.ValidateValue = false;
			this.mPowerManagementColumn.WidthEx = 125;
			// 
			// mStandbyColumn
			// 
			this.mStandbyColumn.AllowDuplicateText = true;
			this.mStandbyColumn.AntiAliasedText = false;
			this.mStandbyColumn.CanCollapseExpand = false;
			this.mStandbyColumn.CanDrag = true;
			this.mStandbyColumn.CanEdit = false;
			this.mStandbyColumn.CanResize = true;
			this.mStandbyColumn.CanSort = true;
			this.mStandbyColumn.CheckBoxImage = null;
			this.mStandbyColumn.CheckBoxImageCount = 5;
			this.mStandbyColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
			this.mStandbyColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mStandbyColumn.CollapseExpandImage = null;
			this.mStandbyColumn.CollapseExpandImageCount = 2;
			this.mStandbyColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mStandbyColumn.ColumnImage = null;
			this.mStandbyColumn.ColumnImageCount = 1;
			this.mStandbyColumn.ColumnImageCountEx = 1;
			this.mStandbyColumn.ColumnImageEx = null;
			this.mStandbyColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
			this.mStandbyColumn.Custom = false;
			this.mStandbyColumn.Disabled = false;
			this.mStandbyColumn.HasCheckBox = false;
			this.mStandbyColumn.HasMultiLineText = false;
			this.mStandbyColumn.HasRadioButton = false;
			this.mStandbyColumn.HdrColumnImageCount = 1;
			this.mStandbyColumn.HdrImageIndex = 0;
			this.mStandbyColumn.HeaderImage = null;
			this.mStandbyColumn.Hidden = false;
			this.mStandbyColumn.ImageOffset = 4;
			this.mStandbyColumn.IntegralHeight = false;
			this.mStandbyColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.UseAnchorStyle;
			this.mStandbyColumn.LinkColor = System.Drawing.Color.Blue;
			this.mStandbyColumn.LinkLabel = false;
			this.mStandbyColumn.RadioButtonImage = null;
			this.mStandbyColumn.RadioButtonImageCount = 4;
			this.mStandbyColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mStandbyColumn.SortOrder = System.Windows.Forms.SortOrder.None;
			resources.ApplyResources(this.mStandbyColumn, "mStandbyColumn");
			this.mStandbyColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
			this.mStandbyColumn.ToolTip = null;
			this.mStandbyColumn.TransparentColor = System.Drawing.Color.Empty;
			this.mStandbyColumn.ValidateValue = false;
			this.mStandbyColumn.WidthEx = 200;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// DpmPerHostsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mHostList);
			this.Controls.Add(this.label4);
			this.Name = "DpmPerHostsControl";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
