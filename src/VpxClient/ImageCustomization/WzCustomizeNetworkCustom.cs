/*
 * Presents a wizard page that lists up to 16 guest network adapters, lets the user add, delete and
 * edit each one, and writes the result back into the customization spec held by the parent wizard.
 * On activation the spec's adapter mappings become WzCustomizeIPAdapterData entries in
 * mAdapterData, and each entry gets a list row and a small "..." button. On validation those
 * entries are turned back into a new mapping array. The browse buttons are separate child controls
 * laid over the list, so resizing, column-width changes and matching window messages all re-run
 * their positioning. DNS suffixes are kept as one global list for every adapter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi.Option;
using Vmomi.Vm.Customization;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using StringArray = QuabeVia.StringArray;

namespace VpxClient.ImageCustomization
{
	/// <summary>
	/// Holds one adapter's editable settings while the page is open, with strings defaulting to
	/// empty so the Length checks in CreateAdapterFromWizardData never see null.
	/// </summary>
	public class WzCustomizeIPAdapterData
	{
		/// <summary>
		/// Its runtime type picks the mode: DhcpIpGenerator, FixedIp, UnknownIpGenerator or
		/// CustomIpGenerator, matched by exact type elsewhere.
		/// </summary>
		public IpGenerator ipAddress;
		public string subnetMask = String.Empty;
		public string gateway1 = String.Empty;
		public string gateway2 = String.Empty;
		public string dns1 = String.Empty;
		public string dns2 = String.Empty;
		public string wins1 = String.Empty;
		public string wins2 = String.Empty;
		/// <summary>
		/// Mirrors the spec's global suffix list; CustomizeNetwork assigns the same edited
		/// collection to every adapter.
		/// </summary>
		public StringCollection dnsSuffixes = new StringCollection();
	}

	public class WzCustomizeNetworkCustom : TocWzPage
	{
		// Button is smaller to fit within the next column width, when no chars required.
		private const int BROWSE_BUTTON_WIDTH = 17;
		/// <summary>
		/// Point size of the "..." text, so it fits in the narrow button.
		/// </summary>
		private const float BROWSE_FONT_SIZE = 5;
		/// <summary>
		/// Capacity of mAdapterData; EnableNewButton disables adding once mNumNICs reaches it.
		/// </summary>
		public const int ADAPTERS_MAX_NUM = 16;

		private System.Windows.Forms.Label label1;
		private EvteTo.CustomControls.ListViewEx mList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button mButtonNew;
		private System.Windows.Forms.Button mDeleteBtn;
		private EvteTo.CustomControls.ColumnHeaderEx mDescription;
		private EvteTo.CustomControls.ColumnHeaderEx mIpv4;

		/// <summary>
		/// Only slots 0 to mNumNICs-1 are meaningful; slot i backs list row i.
		/// </summary>
		private WzCustomizeIPAdapterData[] mAdapterData;
		private AdapterMappingArray mNicSettings;
		public AdapterMappingArray NicSettings
		{
			set { mNicSettings = value; }
		}

		/// <summary>
		/// Number of live adapters, kept equal to the list's row count by the add, delete and load
		/// paths.
		/// </summary>
		private int mNumNICs;
		private OptionManager mOptionManager;
		public OptionManager OptionManager
		{
			set { mOptionManager = value; }
		}

		/// <summary>
		/// Set in the constructor; the cast throws InvalidCastException unless the wizard is a
		/// WzCustomize.
		/// </summary>
		private WzCustomize parent;
		/// <summary>
		/// One button per list row, in row order; SyncListViewButton positions them only while the
		/// count matches the row count.
		/// </summary>
		List<Button> mIPv4ButtonList = new List<Button>();
		/// <summary>
		/// Stays -1 until InitializeListData records the list's handle, so WndProc triggers no
		/// repositioning before then.
		/// </summary>
		int ListViewHwnd = -1;

		public WzCustomizeNetworkCustom( TocWizard wizard ) : base ( wizard )
		{
			mGroupDepth = 1;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			mAdapterData = new WzCustomizeIPAdapterData[ADAPTERS_MAX_NUM];

			mTitle = Resource.GetString( "ImageCustomization.WzCustomizeNetworkCustom.Title" );
			mSubtitle = Resource.GetString( "ImageCustomization.WzCustomizeNetworkCustom.SubTitle" );
			mTocEntry = Resource.GetString( "ImageCustomization.WzCustomizeNetworkCustom.Toc" );
			mPageContextID = "IDH_GUEST_CUSTOMNET";

			parent = (WzCustomize)wizard;
			mList.SelectedIndexChanged += new EventHandler(mList_SelectedIndexChanged);
		}

		public override void OnActivate()
		{
			// Order matters: the spec is read first, adapter data is built from it, and only then
			// are the rows and buttons built from that data.
			NicSettings = parent.SpecData.NicSettingMap;

			InitializeWizardAdapterData();
			InitializeListData();
			// When the wizard forbids changing the adapter count, both buttons are hidden, but
			// their enabled state is still updated below.
			if ( !parent.CanAddDeleteNIC )
			{
				mButtonNew.Hide();
				mDeleteBtn.Hide();
			}

			EnableNewButton();
			EnableDeleteButton();
			mList.Focus();
		}

		public override PageValidationResult ValidateData()
		{
			// Write the adapters back out to the NIC settings
			parent.SpecData.NicSettingMap = new AdapterMappingArray();
			// Only the first mNumNICs slots are written, so deleted or never-filled slots are
			// dropped; each call rebuilds the global DNS suffix list as well.
			for (int counter = 0; counter < mNumNICs; counter++)
			{
				WzCustomizeIPAdapterData adapterData = mAdapterData[counter];
				AdapterMapping adapterMap = CreateAdapterFromWizardData(adapterData);
				parent.SpecData.NicSettingMap.Append(adapterMap);
			}
			mNicSettings = parent.SpecData.NicSettingMap;

			return PageValidationResult.Success;
		}

		public override void AddSummaryItems(ListView list)
		{

			for (int i = 0; i < mNumNICs; i++)
			{
				// One summary row per adapter, numbered from 1, with the same text shown in the
				// page's own list.
				ListViewItem newItem = new ListViewItem(
					String.Format(
						Resource.GetString( "ImageCustomization.WzCustomizeNetworkCustom.NicLabel" ),
						i + 1));
				newItem.SubItems.Add(PrettyPrintIPv4(mAdapterData[i]));
				list.Items.Add(newItem);
			}
		}

		private void CustomizeNetwork( ListViewItem item )
		{
			// The row's Tag wraps the adapter entry, so the edits below change mAdapterData in
			// place.
			WzCustomizeIPAdapterData ipData = (WzCustomizeIPAdapterData )((ItemInfo)item.Tag).Tag;

			using (WzCustomizeNetworkAdapter nicSettings = new WzCustomizeNetworkAdapter(ipData))
			{
				nicSettings.OptionManager = mOptionManager;
				// Prompting the user for an address is offered only when the wizard is not
				// scheduling.
				nicSettings.AllowPrompt =
					!((SchedulableTocWizard)mWizard).IsScheduling;
				nicSettings.SetGuestOS(
					((WzCustomize)ParentForm).GuestOS);
				if (nicSettings.ShowDialog(this) == DialogResult.OK)
				{
					ipData.ipAddress = nicSettings.IPv4Address;

					ipData.subnetMask = nicSettings.SubnetMask;
					ipData.gateway1 = nicSettings.Gateway1;
					ipData.gateway2 = nicSettings.Gateway2;
					ipData.dns1 = nicSettings.DNSServer1;
					ipData.dns2 = nicSettings.DNSServer2;
					ipData.wins1 = nicSettings.WINSServer1;
					ipData.wins2 = nicSettings.WINSServer2;

					// write the DNS suffixes to all of the IP configurations; they are now global
					for ( int counter = 0; counter < mList.Items.Count; counter++ )
					{
						ListViewItem nicItem = mList.Items[counter] as ListViewItem;
						WzCustomizeIPAdapterData adapter =
							(WzCustomizeIPAdapterData)((ItemInfo)nicItem.Tag).Tag;

						adapter.dnsSuffixes = nicSettings.DNSSuffixes;
					}

					// Only the edited row's text is refreshed; other rows show address mode, which
					// suffix edits do not change.
					item.SubItems[1].Text = PrettyPrintIPv4(ipData);
				}
            }
		}

		private string PrettyPrintIPv4(WzCustomizeIPAdapterData data)
		{
			// Checks compare exact runtime types, so a subclass of any of these generators falls
			// through to "--".
			if( data.ipAddress.GetType() == typeof(FixedIp))
			{
				// this is now a read only field (we no longer collect from the UI), we just print it out
				return ((FixedIp)data.ipAddress).IpAddress;
			}
			if( data.ipAddress.GetType() == typeof( DhcpIpGenerator))
			{
				return Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.UseDHCP");
			}
			if( data.ipAddress.GetType() == typeof( UnknownIpGenerator))
			{
				return Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.PromptUser");
			}
			if( data.ipAddress.GetType() == typeof( CustomIpGenerator))
			{
				return Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.Custom");
			}
			return "--";

		}

		private WzCustomizeIPAdapterData CreateWizardAdapterDataEntry(AdapterMapping adapter)
		{
			WzCustomizeIPAdapterData data = new WzCustomizeIPAdapterData();

			data.ipAddress = adapter.Adapter.Ip;

			// A DHCP adapter leaves mask and gateways empty; otherwise up to two gateways are
			// read, skipping nulls and a missing list.
			if( data.ipAddress.GetType() != typeof( DhcpIpGenerator))
			{
				data.subnetMask = adapter.Adapter.SubnetMask;

				if (adapter.Adapter.Gateway != null
					&& adapter.Adapter.Gateway.Count > 0
					&& adapter.Adapter.Gateway[0] != null)
				{
					data.gateway1 = adapter.Adapter.Gateway[0];
					if (adapter.Adapter.Gateway.Count > 1
						&& adapter.Adapter.Gateway[1] != null)
					{
						data.gateway2 = adapter.Adapter.Gateway[1];
					}
				}
			}
			/*
			 * Kind of hacky, linux sometimes has DNS specified as follows:
			 	dns = 10.18.1.173
				dns = 10.18.1.3
				But it's a global setting so we lose the win/linux distinction, so we
				just detect the guest OS and don't look in this case
			 */
			StringArray dnsList = (StringArray) adapter.Adapter.DnsServerList;
			// DNS servers are read only for Windows guests; for others dns1 and dns2 stay empty
			// and are not written back.
			if(parent.IsWindows()
				&& dnsList != null
				&& dnsList.Count > 0
				&& dnsList[0] != null)
			{
				data.dns1 = dnsList[0];
				if (dnsList.Count > 1 && dnsList[1] != null)
				{
					data.dns2 = dnsList[1];
				}
			}

			// Null WINS values become empty strings, so later code can rely on non-null text.
			if (null == adapter.Adapter.PrimaryWINS)
			{
				data.wins1 = string.Empty;
			}
			else
			{
				data.wins1 = adapter.Adapter.PrimaryWINS;
			}

			if (null == adapter.Adapter.SecondaryWINS)
			{
				data.wins2 = string.Empty;
			}
			else
			{
				data.wins2 = adapter.Adapter.SecondaryWINS;
			}

			data.dnsSuffixes.Clear();
			// Every entry gets its own copy of the spec's global suffixes, replacing anything from
			// earlier.
			foreach (String value in (StringArray)parent.SpecData.GlobalIPSettings.DnsSuffixList)
			{
				data.dnsSuffixes.Add(value);
			}

			return data;
		}

		private AdapterMapping CreateAdapterFromWizardData( WzCustomizeIPAdapterData ipData )
		{
			AdapterMapping adapter = new AdapterMapping();
			adapter.Adapter = new IPSettings();

			if( ipData.ipAddress.GetType() == typeof( DhcpIpGenerator))
			{
				adapter.Adapter.Ip = new DhcpIpGenerator();
			}
			else
			{
				adapter.Adapter.Ip = ipData.ipAddress;
				adapter.Adapter.SubnetMask = ipData.subnetMask;
				adapter.Adapter.Gateway = new StringArray();
				adapter.Adapter.Gateway.Append(ipData.gateway1);
				adapter.Adapter.Gateway.Append(ipData.gateway2);
			}

			adapter.Adapter.DnsServerList = new StringArray();
			// Empty DNS entries are skipped, so dns1 "" and dns2 set yields a one-element list.
			if(ipData.dns1.Length > 0)
			{
				adapter.Adapter.DnsServerList.Append(ipData.dns1);
			}
			if(ipData.dns2.Length > 0)
			{
				adapter.Adapter.DnsServerList.Append(ipData.dns2);
			}
			adapter.Adapter.PrimaryWINS = ipData.wins1;
			adapter.Adapter.SecondaryWINS = ipData.wins2;

			// DNS suffixes are global.
			parent.SpecData.GlobalIPSettings.DnsSuffixList = new StringArray();
			for ( int index = 0; index < ipData.dnsSuffixes.Count; index++ )
			{
				parent.SpecData.GlobalIPSettings.DnsSuffixList.Append(ipData.dnsSuffixes[index]);
			}

			return adapter;
		}

		private void AddNewListViewItem(int index)
		{
			string defaultLabel = String.Format(
				Resource.GetString( "ImageCustomization.WzCustomizeNetworkCustom.NicLabel" ),
				index + 1);
			ListViewItem newItem = new ListViewItem(defaultLabel);
			// The DHCP text is a placeholder that is replaced on the next line by the text for the
			// entry's actual mode.
			newItem.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.UseDHCP"));
			newItem.Tag = new ItemInfo(mAdapterData[index]);
			newItem.SubItems[1].Text = PrettyPrintIPv4(mAdapterData[index]);
			mList.Items.Add(newItem);

			// Add a Browse button to select the specialized attributes.
			mIPv4ButtonList.Add(DrawBrowseButton(index, 2));
		}

		private void InitializeListData()
		{
			mList.Items.Clear();

			// Old buttons must leave the list's controls before rows are rebuilt, or stale buttons
			// would stay on screen with wrong row numbers.
			ClearBrowseButtonsList(mIPv4ButtonList);

			for (int counter = 0; counter < mNumNICs; counter++)
			{
				AddNewListViewItem(counter);
			}

			ListViewHwnd = mList.Handle.ToInt32();
		}

		private void InitializeWizardAdapterData()
		{
			try
			{
				// Any exception, for example from a null mapping array, is consumed and reported
				// in a dialog; mNumNICs is then left at its previous value.
				AdapterMappingArray nicSettings = mNicSettings;

				for (int i = 0; i < nicSettings.Count; i++)
				{
					AdapterMapping adapter = nicSettings[i];
					mAdapterData[i] = CreateWizardAdapterDataEntry(adapter);
				}

				mNumNICs = nicSettings.Count;
			}
			catch(Exception e)
			{
				VpxClient.Common.Util.Helper.ConsumeException(e);
				Dialogs.ShowError(Resource.GetString( "ImageCustomization.WzCustomize.ErrorReadingSpec" ), mTitle );
			}
		}


		private void EnableDeleteButton()
		{
			mDeleteBtn.Enabled = mList.SelectedItems.Count > 0;
		}

		private void EnableNewButton()
		{
			if( mNumNICs >= ADAPTERS_MAX_NUM )
			{
				mButtonNew.Enabled = false;
			}
			else
			{
				mButtonNew.Enabled = true;
			}
		}

		private void mButtonNew_Click(object sender, EventArgs e)
		{
			WzCustomizeIPAdapterData adapterData = new WzCustomizeIPAdapterData();
			// The new entry goes in the slot just past the last row, e.g. with 3 rows it fills
			// slot 3 and becomes row 4, with DHCP as its mode.
			int listItems = mList.Items.Count;
			mAdapterData[listItems] = adapterData;
			adapterData.ipAddress = new DhcpIpGenerator();
			mNumNICs++;

			AddNewListViewItem(listItems);
			SyncListViewButton();

			EnableNewButton();
		}

		private void mDeleteBtn_Click(object sender, EventArgs e)
		{
			int curIndex;
			int newIndex;

			// Example: with 3 adapters and row 1 selected, slots 0 and 2 are copied into a new
			// array as 0 and 1, and mNumNICs becomes 2.
			int newLength = mNumNICs - mList.SelectedIndices.Count;
			WzCustomizeIPAdapterData[] temp = new WzCustomizeIPAdapterData[ADAPTERS_MAX_NUM];

			newIndex = 0;
			for (curIndex = 0; curIndex < mNumNICs; curIndex++)
			{
				if (!mList.SelectedIndices.Contains(curIndex))
				{
					temp[newIndex] = mAdapterData[curIndex];
					newIndex++;
				}
			}
			mAdapterData = temp;
			mNumNICs = newLength;

			// The list and buttons are rebuilt from scratch so row numbers in the button tags
			// match the compacted array.
			InitializeListData();
			SyncListViewButton();

			EnableNewButton();
			EnableDeleteButton();
		}

		private Button DrawBrowseButton(int row, int column)
		{
			Button newButton = new Button();
			newButton.Parent = mList;
			// Uses the font family of this page's parent control, at the small browse size.
			newButton.Font = new Font(Parent.Font.FontFamily, BROWSE_FONT_SIZE);
			newButton.Text = "...";
			newButton.Width = BROWSE_BUTTON_WIDTH;
			newButton.BackColor = SystemColors.ButtonFace;

			if (column == 2)	// this will need to be modified when we add more columns
			{
				newButton.Click +=new EventHandler(IPV4Browse_Click);
			}
			//Keep Row and column for future operation
			newButton.Tag = new int []{ row, column};
			return newButton;
		}

		protected override void WndProc(ref Message m)
		{
			// Any message whose WParam equals the list's handle triggers a button resync before
			// normal processing.
			if(m.WParam.ToInt32() == ListViewHwnd)
			{
				SyncListViewButton();
			}
			base.WndProc (ref m);
		}

		private void IPV4Browse_Click(object sender, EventArgs e)
		{
			Button btnClicked = sender as Button;
			int row = ((int[])btnClicked.Tag)[0];

			// The row index from the tag selects the list item whose adapter is edited.
			CustomizeNetwork(mList.Items[row]);
		}

		private void SyncListViewButton()
		{
			if (mList.Visible)
			{
				for (int i = 0; i < mList.Items.Count; i++)
				{
					// If the button list and rows differ in count, no button moves, which avoids
					// indexing past either list.
					if (mIPv4ButtonList.Count == mList.Items.Count)
					{
						ButtonReposition(mIPv4ButtonList[i]);
					}
				}
			}
		}

		private void ButtonReposition(Button button)
		{
			Rectangle rect = new Rectangle(0, 0, 0, 0);
			int row = ((int[])button.Tag)[0];
			int column = ((int[])button.Tag)[1];

			// Skips positioning when the list is empty or the row at that index no longer reports
			// the same index.
			if (mList == null || mList.Items.Count == 0 || mList.Items[row] == null
				|| mList.Items[row].Index != row)
			{
				return;
			}

            if (row < mNumNICs)
            {
                rect = mList.GetItemRect(row);
            }
            else
            {
                // Beyond the valid range, hide it
                button.Visible = false;
                return;
            }

			// A row whose top is above one row height from the list's top, e.g. Top 10 with Height
			// 17, would overlap the header area, so its button is hidden.
			if (rect.Top < rect.Height)
			{
				// Lesser than the threshold (Height in practice), hide it.
				button.Visible = false;
				return;
			}

			// Left is the row's left minus the button width plus the widths of columns before the
			// target, e.g. with widths 151 and 240 and column 2 it is rect.Left - 17 + 391, ending
			// flush with the second column's right edge.
			button.Left = rect.Left - BROWSE_BUTTON_WIDTH;
			for (int counter = 0; counter <= (column - 1); counter++)
			{
				button.Left = button.Left + mList.Columns[counter].Width;
			}
			button.Top = rect.Top;
			button.Height = rect.Height;
			button.Visible = true;
		}

		private void ClearBrowseButtonsList(List<Button>list)
		{
			foreach (Button button in list)
			{
				// Buttons were parented to mList, so they are removed from its controls.
				mList.Controls.Remove(button);
			}
			list.Clear();
		}

		private void mList_SelectedIndexChanged(object sender, EventArgs e)
		{
			EnableDeleteButton();
		}

		private void mList_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Moves the buttons during the drag and again after the width settles.
			SyncListViewButton();
		}

		private void mList_Resize(object sender, EventArgs e)
		{
			SyncListViewButton();
		}

		private void mList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			SyncListViewButton();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeNetworkCustom));
			this.mList = new EvteTo.CustomControls.ListViewEx();
			this.mDescription = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mIpv4 = new EvteTo.CustomControls.ColumnHeaderEx();
			this.label1 = new System.Windows.Forms.Label();
			this.mButtonNew = new System.Windows.Forms.Button();
			this.mDeleteBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mList
			// 
			this.mList.AllowColumnReorder = true;
			this.mList.AlwaysFireBeforeAfterSelectEvent = false;
			resources.ApplyResources(this.mList, "mList");
			this.mList.AntiAliasedText = false;
			this.mList.ApplyMultiSelectionChanges = false;
			this.mList.AutoResizeVertical = false;
			this.mList.AutoSizeColumn = false;
			this.mList.AutoSizeLastCol = false;
			this.mList.BackColor = System.Drawing.Color.White;
			this.mList.CacheFilteredItems = false;
			this.mList.CanSelectColumn = true;
			this.mList.CanSelectSubItem = true;
			this.mList.CanShowHeaderContextMenu = true;
			this.mList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mList.CenterDraw = true;
			this.mList.ChangeSelectionOnRightClick = true;
			this.mList.CollapseExpandColumn = null;
			this.mList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mDescription,
            this.mIpv4});
			this.mList.ColumnsEx.Add(this.mDescription);
			this.mList.ColumnsEx.Add(this.mIpv4);
			this.mList.ComboBoxAutoSuggest = false;
			this.mList.DefaultFilterColumns = null;
			this.mList.DefaultImageColumn = 0;
			this.mList.DefaultImageColumnIndex = -1;
			this.mList.DefaultInlineEditColumnIndex = -1;
			this.mList.DefaultShowFiltering = false;
			this.mList.DesignProp = true;
			this.mList.DisplayMessage = "";
			this.mList.DoubleBuffer = true;
			this.mList.DrawGrid = false;
			this.mList.EnableClipboardCopying = true;
			this.mList.EnableContextMenu = true;
			this.mList.EnableDelete = false;
			this.mList.EnableDrag = true;
			this.mList.EnableRename = true;
			this.mList.EnableSetRedraw = true;
			this.mList.EnableShowInView = false;
			this.mList.EnableShowInViewColor = false;
			this.mList.EnableSubitemSelection = false;
			this.mList.EndDrag = false;
			this.mList.EndTrack = true;
			this.mList.EscapeEdit = false;
			this.mList.FullRowSelect = true;
			this.mList.HasEmbeddedControls = false;
			this.mList.HasFilterControl = false;
			this.mList.HeaderColumnsWidthProp = "";
			this.mList.HeaderControlHeight = 17;
			this.mList.HeaderControlIntegral = 1;
			this.mList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
			this.mList.InitialExpandState = true;
			this.mList.InsertItems = false;
			this.mList.IntegralHeight = false;
			this.mList.ItemHeight = 17;
			this.mList.Loading = false;
			this.mList.MatrixView = false;
			this.mList.MaxLengthInlineEditing = 80;
			this.mList.Name = "mList";
			this.mList.PropagateCheckboxStates = true;
			this.mList.RemoveSelectionOnClick = true;
			this.mList.RemovingItems = false;
			this.mList.SavePropWhenDestroyed = false;
			this.mList.SavePropWhenModified = true;
			this.mList.ShowLines = false;
			this.mList.SortedColumnProp = "";
			this.mList.SubitemSelectionIndex = -1;
			this.mList.TopLevelContextMenu = true;
			this.mList.UseCompatibleStateImageBehavior = false;
			this.mList.UseHeaderFont = true;
			this.mList.UseInitialExpandState = true;
			this.mList.View = System.Windows.Forms.View.Details;
			this.mList.Resize += new System.EventHandler(this.mList_Resize);
			this.mList.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.mList_ColumnWidthChanging);
			this.mList.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.mList_ColumnWidthChanged);
			// 
			// mDescription
			// 
			this.mDescription.AllowDuplicateText = true;
			this.mDescription.AntiAliasedText = false;
			this.mDescription.CanCollapseExpand = false;
			this.mDescription.CanDrag = true;
			this.mDescription.CanEdit = false;
			this.mDescription.CanEditMultiSelect = false;
			this.mDescription.CanResize = true;
			this.mDescription.CanShowHide = true;
			this.mDescription.CanSort = true;
			this.mDescription.CheckBoxImage = null;
			this.mDescription.CheckBoxImageCount = 5;
			this.mDescription.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
			this.mDescription.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mDescription.CollapseExpandImage = null;
			this.mDescription.CollapseExpandImageCount = 2;
			this.mDescription.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mDescription.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
			this.mDescription.ColumnImage = null;
			this.mDescription.ColumnImageCount = 1;
			this.mDescription.ColumnImageCountEx = 1;
			this.mDescription.ColumnImageEx = null;
			this.mDescription.ColumnStyle = EvteTo.CustomControls.ColumnStyle.GrowMax;
			this.mDescription.Custom = false;
			this.mDescription.Disabled = false;
			this.mDescription.HasCheckBox = false;
			this.mDescription.HasMultiLineText = false;
			this.mDescription.HasRadioButton = false;
			this.mDescription.HdrColumnImageCount = 1;
			this.mDescription.HdrImageIndex = 0;
			this.mDescription.HeaderImage = null;
			this.mDescription.Hidden = false;
			this.mDescription.ImageOffset = 4;
			this.mDescription.IntegralHeight = false;
			this.mDescription.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mDescription.LinkColor = System.Drawing.Color.Blue;
			this.mDescription.LinkLabel = false;
			this.mDescription.RadioButtonImage = null;
			this.mDescription.RadioButtonImageCount = 4;
			this.mDescription.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mDescription.Selected = false;
			this.mDescription.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mDescription.TagEx = null;
			resources.ApplyResources(this.mDescription, "mDescription");
			this.mDescription.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mDescription.TextEx = "";
			this.mDescription.TextWrap = false;
			this.mDescription.ToolTip = null;
			this.mDescription.TransparentColor = System.Drawing.Color.Empty;
			this.mDescription.ValidateValue = false;
			this.mDescription.WidthEx = 151;
			// 
			// mIpv4
			// 
			this.mIpv4.AllowDuplicateText = true;
			this.mIpv4.AntiAliasedText = false;
			this.mIpv4.CanCollapseExpand = false;
			this.mIpv4.CanDrag = true;
			this.mIpv4.CanEdit = false;
			this.mIpv4.CanEditMultiSelect = false;
			this.mIpv4.CanResize = true;
			this.mIpv4.CanShowHide = true;
			this.mIpv4.CanSort = true;
			this.mIpv4.CheckBoxImage = null;
			this.mIpv4.CheckBoxImageCount = 5;
			this.mIpv4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Off;
			this.mIpv4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mIpv4.CollapseExpandImage = null;
			this.mIpv4.CollapseExpandImageCount = 2;
			this.mIpv4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mIpv4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
			this.mIpv4.ColumnImage = null;
			this.mIpv4.ColumnImageCount = 1;
			this.mIpv4.ColumnImageCountEx = 1;
			this.mIpv4.ColumnImageEx = null;
			this.mIpv4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.GrowMax;
			this.mIpv4.Custom = false;
			this.mIpv4.Disabled = false;
			this.mIpv4.HasCheckBox = false;
			this.mIpv4.HasMultiLineText = false;
			this.mIpv4.HasRadioButton = false;
			this.mIpv4.HdrColumnImageCount = 1;
			this.mIpv4.HdrImageIndex = 0;
			this.mIpv4.HeaderImage = null;
			this.mIpv4.Hidden = false;
			this.mIpv4.ImageOffset = 4;
			this.mIpv4.IntegralHeight = false;
			this.mIpv4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mIpv4.LinkColor = System.Drawing.Color.Blue;
			this.mIpv4.LinkLabel = false;
			this.mIpv4.RadioButtonImage = null;
			this.mIpv4.RadioButtonImageCount = 4;
			this.mIpv4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mIpv4.Selected = false;
			this.mIpv4.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mIpv4.TagEx = null;
			resources.ApplyResources(this.mIpv4, "mIpv4");
			this.mIpv4.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
			this.mIpv4.TextEx = "";
			this.mIpv4.TextWrap = false;
			this.mIpv4.ToolTip = null;
			this.mIpv4.TransparentColor = System.Drawing.Color.Empty;
			this.mIpv4.ValidateValue = false;
			this.mIpv4.WidthEx = 240;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// mButtonNew
			// 
			resources.ApplyResources(this.mButtonNew, "mButtonNew");
			this.mButtonNew.Name = "mButtonNew";
			this.mButtonNew.Click += new System.EventHandler(this.mButtonNew_Click);
			// 
			// mDeleteBtn
			// 
			resources.ApplyResources(this.mDeleteBtn, "mDeleteBtn");
			this.mDeleteBtn.Name = "mDeleteBtn";
			this.mDeleteBtn.Click += new System.EventHandler(this.mDeleteBtn_Click);
			// 
			// WzCustomizeNetworkCustom
			// 
			this.Controls.Add(this.mDeleteBtn);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mList);
			this.Controls.Add(this.mButtonNew);
			resources.ApplyResources(this, "$this");
			this.Name = "WzCustomizeNetworkCustom";
			this.ResumeLayout(false);
		}
	}
}
