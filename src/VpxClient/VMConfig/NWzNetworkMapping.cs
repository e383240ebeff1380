/*
 * Lets the user map each network named in a parsed OVF to a host network they may assign, and
 * hands the result to the owning NWz wizard as ImportNetworkMapping. Initialize reads the wizard's
 * OvfParseInfo and Networks, builds a default mapping and fills a two-column list whose second
 * column is a combo box of host network names. Combo box changes recompute the duplicate and
 * missing-IP-pool warnings. GenerateNetworkMapping reads the rows back into mNetworkMapping and
 * turns names into Network objects. Initialize runs lazily, once, from OnActivate, AddSummaryItems
 * or ShowPageInWizard, and runs again only after InvalidateNetworkMapping clears mInitialized.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Voe;
using VpxClient.Voe.IpPoolConfig;
using VpxClientCommon.WizardFramework;
using QuabeVia;
using VmomiSupport;
using EvteTo.CustomControls;
using Vmomi;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.VMConfig
{
    /// <summary>
    /// Configure Network Mapping Page.
    /// </summary>
    public class NWzNetworkMapping : TocWzPage
    {
        #region Column indices

        /// <summary>
        /// Column positions in mNetworkList: OVF network names sit in column 0 and the combo box
        /// for the chosen host network in column 1.
        /// </summary>
        private const int SOURCE_NETWORK_COLUMN_INDEX = 0;
        private const int DESTINATION_NETWORK_COLUMN_INDEX = 1;

        #endregion

        #region Control Declaration
        /// <summary>
        /// The owning wizard, cast once in the constructor; it supplies the OVF parse data and host
        /// networks and receives the finished mapping.
        /// </summary>
        private NWz mNWz;
        private Label mTopDescriptionLabel;
        private Label mWarningLabel;
        /// <summary>
        /// Host network name to Network object, filled by Initialize; GenerateNetworkMapping uses
        /// it to turn the chosen names back into objects.
        /// </summary>
        private Dictionary<string, Vmomi.Network> mHostNetworks = null;
        /// <summary>
        /// Host network name to whether IpPoolUtils.GetIpPool returned a pool for it; read by the
        /// IP pool warning.
        /// </summary>
        private Dictionary<string, bool> mNetworkHasIpPoolMap = null;
        /// <summary>
        /// True when any OVF property satisfies VAppTools.DoesPropertyRequireIpPool; while false,
        /// the IP pool warning never shows.
        /// </summary>
        private bool mHasNetworkPropertiesInOvf = false;

        // The host network names are not read-only. The user can rename them in vCenter,
        // without us being aware of it. This is the reason we must store them in a member
        // variable and not get them every time when we need them, because that would lead
        // to inconstistent UI.
        private List<string> mHostNetworkNames = null;
        private Vmomi.OvfManager.NetworkInfoArray mImportNetworks = null;
        private ListViewEx mNetworkList;
        private ColumnHeaderEx colSourceNetwork;
        private ColumnHeaderEx colDestinationNetworks;
        private IContainer components;
        /// <summary>
        /// Set once Initialize has run; InvalidateNetworkMapping clears it so the next caller
        /// rebuilds the page.
        /// </summary>
        private bool mInitialized;
        private readonly string mMappingWarning;
        private readonly string mIpPoolWarning;
        private Label mDescriptionHeaderLabel;
        /// <summary>
        /// OVF network name to chosen host network name; GenerateNetworkMapping rebuilds it from
        /// the list rows.
        /// </summary>
        private Dictionary<string, string> mNetworkMapping;
        private TextBox mDescriptionTextBox;
        #endregion
        #region Constructors Used
        public NWzNetworkMapping(TocWizard myBoss) : base(myBoss)
        {
            InitializeComponent();
            // The cast throws InvalidCastException unless the page belongs to an NWz wizard.
            mNWz = (NWz)myBoss;
            mHostNetworks = null;
            mNetworkMapping = new Dictionary<string, string>();
            mHostNetworkNames = new List<string>();
            mImportNetworks = new Vmomi.OvfManager.NetworkInfoArray();
            mTitle = Resource.GetString("NWz.NetworkMappingPage.Title");
            mSubtitle = Resource.GetString("NWz.NetworkMappingPage.Subtitle");
            mTocEntry = Resource.GetString("NWz.NetworkMappingPage.TOCentry");
            mPageContextID = "IDH_IMPORTVM_NETWORKMAPPING";
            // The mapping warning is a format string whose {0} receives the duplicated host
            // network name.
            mMappingWarning = Resource.GetString("NWz.NetworkMappingPage.MappingWarning");
            mIpPoolWarning = Resource.GetString("NWz.NetworkMappingPage.IpPoolWarning");
        }

        #endregion
        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzNetworkMapping));
            this.mTopDescriptionLabel = new System.Windows.Forms.Label();
            this.mNetworkList = new EvteTo.CustomControls.ListViewEx();
            this.colSourceNetwork = new EvteTo.CustomControls.ColumnHeaderEx();
            this.colDestinationNetworks = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mWarningLabel = new System.Windows.Forms.Label();
            this.mDescriptionHeaderLabel = new System.Windows.Forms.Label();
            this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mTopDescriptionLabel
            // 
            resources.ApplyResources(this.mTopDescriptionLabel, "mTopDescriptionLabel");
            this.mTopDescriptionLabel.Name = "mTopDescriptionLabel";
            // 
            // mNetworkList
            // 
            this.mNetworkList.AllowColumnReorder = true;
            this.mNetworkList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mNetworkList, "mNetworkList");
            this.mNetworkList.AntiAliasedText = false;
            this.mNetworkList.ApplyMultiSelectionChanges = false;
            this.mNetworkList.AutoResizeVertical = false;
            this.mNetworkList.AutoSizeColumn = false;
            this.mNetworkList.AutoSizeLastCol = false;
            this.mNetworkList.BackColor = System.Drawing.Color.White;
            this.mNetworkList.CacheFilteredItems = false;
            this.mNetworkList.CanSelectColumn = true;
            this.mNetworkList.CanSelectSubItem = true;
            this.mNetworkList.CanShowHeaderContextMenu = true;
            this.mNetworkList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mNetworkList.CenterDraw = true;
            this.mNetworkList.ChangeSelectionOnRightClick = true;
            this.mNetworkList.CollapseExpandColumn = null;
            this.mNetworkList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSourceNetwork,
            this.colDestinationNetworks});
            this.mNetworkList.ColumnsEx.Add(this.colSourceNetwork);
            this.mNetworkList.ColumnsEx.Add(this.colDestinationNetworks);
            this.mNetworkList.ComboBoxAutoSuggest = false;
            this.mNetworkList.DefaultFilterColumns = null;
            this.mNetworkList.DefaultImageColumn = 0;
            this.mNetworkList.DefaultImageColumnIndex = -1;
            this.mNetworkList.DefaultInlineEditColumnIndex = -1;
            this.mNetworkList.DefaultShowFiltering = false;
            this.mNetworkList.DesignProp = true;
            this.mNetworkList.DisplayMessage = "";
            this.mNetworkList.DoubleBuffer = true;
            this.mNetworkList.DrawGrid = false;
            this.mNetworkList.EnableClipboardCopying = true;
            this.mNetworkList.EnableContextMenu = true;
            this.mNetworkList.EnableDelete = false;
            this.mNetworkList.EnableDrag = false;
            this.mNetworkList.EnableRename = true;
            this.mNetworkList.EnableSetRedraw = true;
            this.mNetworkList.EnableShowInView = false;
            this.mNetworkList.EnableShowInViewColor = false;
            this.mNetworkList.EnableSubitemSelection = true;
            this.mNetworkList.EndDrag = false;
            this.mNetworkList.EndTrack = false;
            this.mNetworkList.EscapeEdit = false;
            this.mNetworkList.FullRowSelect = true;
            this.mNetworkList.HasEmbeddedControls = false;
            this.mNetworkList.HasFilterControl = false;
            this.mNetworkList.HeaderColumnsWidthProp = "";
            this.mNetworkList.HeaderControlHeight = 17;
            this.mNetworkList.HeaderControlIntegral = 1;
            this.mNetworkList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mNetworkList.InitialExpandState = true;
            this.mNetworkList.InsertItems = false;
            this.mNetworkList.IntegralHeight = false;
            this.mNetworkList.ItemHeight = 17;
            this.mNetworkList.Loading = false;
            this.mNetworkList.MatrixView = false;
            this.mNetworkList.MaximumSize = new System.Drawing.Size(548, 174);
            this.mNetworkList.MaxLengthInlineEditing = 80;
            this.mNetworkList.MultiSelect = false;
            this.mNetworkList.Name = "mNetworkList";
            this.mNetworkList.PropagateCheckboxStates = true;
            this.mNetworkList.RemoveSelectionOnClick = true;
            this.mNetworkList.RemovingItems = false;
            this.mNetworkList.SavePropWhenDestroyed = false;
            this.mNetworkList.SavePropWhenModified = true;
            this.mNetworkList.ShowLines = false;
            this.mNetworkList.SortedColumnProp = "";
            this.mNetworkList.SubitemSelectionIndex = -1;
            this.mNetworkList.TopLevelContextMenu = true;
            this.mNetworkList.UseCompatibleStateImageBehavior = false;
            this.mNetworkList.UseDefaultLinkColor = true;
            this.mNetworkList.UseHeaderFont = true;
            this.mNetworkList.UseInitialExpandState = true;
            this.mNetworkList.View = System.Windows.Forms.View.Details;
            this.mNetworkList.SelectedIndexChanged += new System.EventHandler(this.mNetworkList_SelectedIndexChanged);
            // 
            // colSourceNetwork
            // 
            this.colSourceNetwork.AllowDuplicateText = true;
            this.colSourceNetwork.AntiAliasedText = false;
            this.colSourceNetwork.CanCollapseExpand = false;
            this.colSourceNetwork.CanDisposeFont = true;
            this.colSourceNetwork.CanDrag = false;
            this.colSourceNetwork.CanEdit = false;
            this.colSourceNetwork.CanEditMultiSelect = false;
            this.colSourceNetwork.CanResize = true;
            this.colSourceNetwork.CanShowHide = true;
            this.colSourceNetwork.CanSort = true;
            this.colSourceNetwork.CheckBoxImage = null;
            this.colSourceNetwork.CheckBoxImageCount = 5;
            this.colSourceNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colSourceNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colSourceNetwork.CollapseExpandImage = null;
            this.colSourceNetwork.CollapseExpandImageCount = 2;
            this.colSourceNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colSourceNetwork.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.colSourceNetwork.ColumnImage = null;
            this.colSourceNetwork.ColumnImageCount = 1;
            this.colSourceNetwork.ColumnImageCountEx = 1;
            this.colSourceNetwork.ColumnImageEx = null;
            this.colSourceNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Template;
            this.colSourceNetwork.Custom = false;
            this.colSourceNetwork.Disabled = false;
            this.colSourceNetwork.HasCheckBox = false;
            this.colSourceNetwork.HasMultiLineText = false;
            this.colSourceNetwork.HasRadioButton = false;
            this.colSourceNetwork.HdrColumnImageCount = 1;
            this.colSourceNetwork.HdrImageIndex = 0;
            this.colSourceNetwork.HeaderImage = null;
            this.colSourceNetwork.Hidden = false;
            this.colSourceNetwork.ImageOffset = 4;
            this.colSourceNetwork.IntegralHeight = false;
            this.colSourceNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.colSourceNetwork.LinkColor = System.Drawing.Color.Blue;
            this.colSourceNetwork.LinkLabel = false;
            this.colSourceNetwork.RadioButtonImage = null;
            this.colSourceNetwork.RadioButtonImageCount = 4;
            this.colSourceNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colSourceNetwork.Selected = false;
            this.colSourceNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colSourceNetwork.TagEx = null;
            resources.ApplyResources(this.colSourceNetwork, "colSourceNetwork");
            this.colSourceNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.colSourceNetwork.TextEx = "";
            this.colSourceNetwork.TextWrap = false;
            this.colSourceNetwork.ToolTip = null;
            this.colSourceNetwork.TransparentColor = System.Drawing.Color.Empty;
            this.colSourceNetwork.ValidateValue = false;
            this.colSourceNetwork.WidthEx = 80;
            // 
            // colDestinationNetworks
            // 
            this.colDestinationNetworks.AllowDuplicateText = true;
            this.colDestinationNetworks.AntiAliasedText = false;
            this.colDestinationNetworks.CanCollapseExpand = false;
            this.colDestinationNetworks.CanDisposeFont = true;
            this.colDestinationNetworks.CanDrag = false;
            this.colDestinationNetworks.CanEdit = true;
            this.colDestinationNetworks.CanEditMultiSelect = false;
            this.colDestinationNetworks.CanResize = true;
            this.colDestinationNetworks.CanShowHide = true;
            this.colDestinationNetworks.CanSort = true;
            this.colDestinationNetworks.CheckBoxImage = null;
            this.colDestinationNetworks.CheckBoxImageCount = 5;
            this.colDestinationNetworks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.colDestinationNetworks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.colDestinationNetworks.CollapseExpandImage = null;
            this.colDestinationNetworks.CollapseExpandImageCount = 2;
            this.colDestinationNetworks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.colDestinationNetworks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.colDestinationNetworks.ColumnImage = null;
            this.colDestinationNetworks.ColumnImageCount = 1;
            this.colDestinationNetworks.ColumnImageCountEx = 1;
            this.colDestinationNetworks.ColumnImageEx = null;
            this.colDestinationNetworks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Custom;
            this.colDestinationNetworks.Custom = false;
            this.colDestinationNetworks.Disabled = false;
            this.colDestinationNetworks.HasCheckBox = false;
            this.colDestinationNetworks.HasMultiLineText = false;
            this.colDestinationNetworks.HasRadioButton = false;
            this.colDestinationNetworks.HdrColumnImageCount = 1;
            this.colDestinationNetworks.HdrImageIndex = 0;
            this.colDestinationNetworks.HeaderImage = null;
            this.colDestinationNetworks.Hidden = false;
            this.colDestinationNetworks.ImageOffset = 4;
            this.colDestinationNetworks.IntegralHeight = false;
            this.colDestinationNetworks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.colDestinationNetworks.LinkColor = System.Drawing.Color.Blue;
            this.colDestinationNetworks.LinkLabel = false;
            this.colDestinationNetworks.RadioButtonImage = null;
            this.colDestinationNetworks.RadioButtonImageCount = 4;
            this.colDestinationNetworks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.colDestinationNetworks.Selected = false;
            this.colDestinationNetworks.SortOrder = System.Windows.Forms.SortOrder.None;
            this.colDestinationNetworks.TagEx = null;
            resources.ApplyResources(this.colDestinationNetworks, "colDestinationNetworks");
            this.colDestinationNetworks.TextBoxType = EvteTo.CustomControls.TextBoxType.ReadOnlyComboBox;
            this.colDestinationNetworks.TextEx = "";
            this.colDestinationNetworks.TextWrap = false;
            this.colDestinationNetworks.ToolTip = null;
            this.colDestinationNetworks.TransparentColor = System.Drawing.Color.Empty;
            this.colDestinationNetworks.ValidateValue = false;
            this.colDestinationNetworks.WidthEx = 80;
            // 
            // mWarningLabel
            // 
            resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
            this.mWarningLabel.AutoEllipsis = true;
            this.mWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.mWarningLabel.Name = "mWarningLabel";
            // 
            // mDescriptionHeaderLabel
            // 
            resources.ApplyResources(this.mDescriptionHeaderLabel, "mDescriptionHeaderLabel");
            this.mDescriptionHeaderLabel.Name = "mDescriptionHeaderLabel";
            // 
            // mDescriptionTextBox
            // 
            resources.ApplyResources(this.mDescriptionTextBox, "mDescriptionTextBox");
            this.mDescriptionTextBox.Name = "mDescriptionTextBox";
            this.mDescriptionTextBox.ReadOnly = true;
            // 
            // NWzNetworkMapping
            // 
            this.Controls.Add(this.mDescriptionTextBox);
            this.Controls.Add(this.mDescriptionHeaderLabel);
            this.Controls.Add(this.mWarningLabel);
            this.Controls.Add(this.mNetworkList);
            this.Controls.Add(this.mTopDescriptionLabel);
            resources.ApplyResources(this, "$this");
            this.Name = "NWzNetworkMapping";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Member Methods

        /// <summary>
        /// Precondition: the wizard's OVF parse is complete, so OvfParseInfo, its Network and
        /// Property arrays, and Networks are all set.
        /// </summary>
        private void Initialize()
        {
            VpxDebug.Assert(mNWz.OvfParseInfo != null);
            VpxDebug.Assert(mNWz.OvfParseInfo.Network != null);
            VpxDebug.Assert(mNWz.Networks != null);
            VpxDebug.Assert(mNWz.OvfParseInfo.Property != null);

            this.mHasNetworkPropertiesInOvf = false;

            // One property that needs an IP pool is enough to turn on the IP pool check for the
            // whole page.
            foreach (Vmomi.VApp.PropertyInfo property in mNWz.OvfParseInfo.Property)
            {
                if (VAppTools.DoesPropertyRequireIpPool(property))
                {
                    this.mHasNetworkPropertiesInOvf = true;
                }
            }
            
            mHostNetworks = new Dictionary<string, Vmomi.Network>();
            mNetworkHasIpPoolMap = new Dictionary<string, bool>();
            mHostNetworkNames = new List<string>();

            // Only networks the user holds Network.Assign on and that have an inventory node are
            // offered. If two networks share a name, they share one dictionary entry and the later
            // one wins, while the name list gets that name twice.
            foreach (Vmomi.Network hostNetwork in mNWz.Networks)
            {
                if (Helper.CheckPrivilegeOnEntity(hostNetwork, PrivilegeIds.Network.Assign))
                {
                    VmomiSupport.InventoryTreeNode node = hostNetwork.Service.Inventory.GetNode(hostNetwork);
                    if (node != null)
                    {
                        mHostNetworks[node.Name] = hostNetwork;
                        mNetworkHasIpPoolMap[node.Name] = (IpPoolUtils.GetIpPool(hostNetwork) != null);
                        mHostNetworkNames.Add(node.Name);
                    }
                }
            }

            // With no usable host network, the list and description are hidden and no mapping is
            // built; OnActivate then keeps Next disabled.
            if (mHostNetworkNames.Count == 0)
            {
                mTopDescriptionLabel.Text = Resource.GetString("NWz.NetworkMappingPage.NoNetworks");
                mNetworkList.Visible = false;
                mDescriptionHeaderLabel.Visible = false;
                mDescriptionTextBox.Visible = false;
                return;
            }

            // Reapplies the designer text to the top label, replacing any no-networks text that a
            // previous run left there.
            new ComponentResourceManager(typeof(NWzNetworkMapping)).ApplyResources(mTopDescriptionLabel, "mTopDescriptionLabel");
            mNetworkList.Visible = true;
            mDescriptionHeaderLabel.Visible = true;
            mDescriptionTextBox.Visible = true;

            mNetworkMapping = new Dictionary<string, string>();
            mImportNetworks = mNWz.OvfParseInfo.Network;
            foreach (OvfManager.NetworkInfo net in mImportNetworks)
            {
                // OVF network names must be distinct here, since Dictionary.Add throws
                // ArgumentException on a repeated key.
                mNetworkMapping.Add(net.Name, "");
            }

            // Create default network mapping so names of networks in OVF match,
            // or if the network counts are equal map them by position,
            // otherwise connect all networks to the first host network
            int index = 0;
            // The index advances for every OVF network, name matches included, so the positional
            // fallback pairs networks by OVF position. For OVF networks B and X with host networks
            // A and B, B maps to B by name and X to host index 1, which is also B; that later
            // raises the duplicate warning. With three host networks and two OVF networks, every
            // unmatched name goes to the first host network.
            foreach (OvfManager.NetworkInfo net in mImportNetworks)
            {
                string hostNetwork;

                if (mHostNetworkNames.Contains(net.Name))
                {
                    hostNetwork = net.Name;
                }
                else if (mImportNetworks.Count == mHostNetworkNames.Count)
                {
                    hostNetwork = mHostNetworkNames[index];
                }
                else
                {
                    hostNetwork = mHostNetworkNames[0];
                } 

                mNetworkMapping[net.Name] = hostNetwork;
                index++;
            }
            mNetworkList.CBSelectedIndexChanged +=
                new CBSelectedIndexChangedEventHandler(mNetworkList_CBSelectedIndexChanged);
            mNetworkList.Items.Clear();
            ListViewItem item;
            foreach (OvfManager.NetworkInfo net in mImportNetworks)
            {
                item = new ListViewItem();
                item.Tag = new ItemInfo(net);

                string networkName = net.Name;
                mNetworkList.AddSimpleTextSubItem(item, "", SOURCE_NETWORK_COLUMN_INDEX, networkName);

                string hostNetwork = mNetworkMapping[networkName];
                // The index of the default choice becomes the combo box's selected item. It is
                // never -1, because every default comes from mHostNetworkNames.
                int hostNetworkIndex = mHostNetworkNames.IndexOf(hostNetwork);

                // TextBox to display current mapping choice

                StringCollection networkNamesToFillComboBox = new StringCollection();
                // Each row gets its own collection holding the same host names.
                networkNamesToFillComboBox.AddRange(mHostNetworkNames.ToArray());

                mNetworkList.AddTextSubItem(item, networkNamesToFillComboBox,
                    hostNetworkIndex, "", DESTINATION_NETWORK_COLUMN_INDEX);

                // Add in host network list

                mNetworkList.Items.Add(item);
            }
            // Selecting the first row fires SelectedIndexChanged, which shows that OVF network's
            // description.
            mNetworkList.Focus();

            if (mNetworkList.Items.Count > 0)
            {
                mNetworkList.Items[0].Focused = true;
                mNetworkList.Items[0].Selected = true;
            }

            // Warnings for the default mapping show at once, and GenerateNetworkMapping hands the
            // wizard a mapping even if the user never changes a row.
            UpdateWarningMessages(mNetworkMapping.Values);
            GenerateNetworkMapping();
        }
        /// <summary>
        /// Fires when a destination combo box changes. The warnings are checked against the mapping
        /// as it will be, not as the rows currently read.
        /// </summary>
        private void mNetworkList_CBSelectedIndexChanged(object sender)
        {
            ComboBoxEx cb = sender as ComboBoxEx;
            if (cb == null)
            {
                return;
            }

            // The user has changed the selected network in one of the two combo boxes.
            // Calculate the warning message that has to be shown.
            string selectedNetwork = cb.SelectedItem.ToString();

            VpxDebug.Assert(mNetworkList.SelectedIndices.Count > 0);

            // Treats the edited combo box as belonging to the selected row, which the assertion
            // above requires to exist.
            int selectedRow = mNetworkList.SelectedIndices[0];
            int networksCount = mNetworkList.Items.Count;

            List<string> networkNamesAfterTheSelectionChange = new List<string>(networksCount);

            // The edited row takes the combo box's new value and every other row keeps its column
            // 1 text, giving one name per OVF network in row order.
            for (int i = 0; i < networksCount; i++)
            {
                string networkName;

                if (i == selectedRow)
                {
                    networkName = selectedNetwork;
                }
                else
                {
                    ListViewItem networkListItem = mNetworkList.Items[i];
                    networkName = networkListItem.SubItems[DESTINATION_NETWORK_COLUMN_INDEX].Text;
                }

                networkNamesAfterTheSelectionChange.Add(networkName);
            }

            UpdateWarningMessages(networkNamesAfterTheSelectionChange);
        }
        /// <summary>
        /// Rebuilds the warning label from scratch. It gets one line for the first duplicated host
        /// network and one for a missing IP pool, or empty text when neither applies.
        /// </summary>
        private void UpdateWarningMessages(ICollection<string> networkNames)
        {
            StringBuilder warningMessage = new StringBuilder();
            string mappedNetworkName;

            if (ShowDuplicateWarningMessage(networkNames, out mappedNetworkName))
            {
                warningMessage.AppendLine(string.Format(mMappingWarning, mappedNetworkName));
            }

            if (ShowMissingIpPoolWarningMessage(networkNames))
            {
                warningMessage.AppendLine(mIpPoolWarning);
            }

            mWarningLabel.Text = warningMessage.ToString();
        }
        /// <summary>
        /// Returns true as soon as any mapped host network lacks an IP pool, but only if the OVF
        /// has a property that needs one. Every name must be a key of mNetworkHasIpPoolMap, that
        /// is, one of the collected host networks.
        /// </summary>
        private bool ShowMissingIpPoolWarningMessage(ICollection<string> networkNames)
        {
            foreach (string networkName in networkNames)
            {
                VpxDebug.Assert(mNetworkHasIpPoolMap.ContainsKey(networkName));

                // If the OVF does not have network properties the IP pool check is irrelevant
                if (this.mHasNetworkPropertiesInOvf && !mNetworkHasIpPoolMap[networkName])
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Finds the first host network chosen for more than one OVF network; for A, B, A it
        /// returns true with A. Empty input gives false and a null name.
        /// </summary>
        private bool ShowDuplicateWarningMessage(ICollection<string> networkNames, out string duplicateNetworkName)
        {
            duplicateNetworkName = null;

            Dictionary<string, object> mappedNetworkNames = new Dictionary<string, object>();

            foreach (string networkName in networkNames)
            {
                if (mappedNetworkNames.ContainsKey(networkName))
                {
                    duplicateNetworkName = networkName;
                    return true;
                }

                mappedNetworkNames[networkName] = null;
            }

            return false;
        }
        /// <summary>
        /// Initialize runs only in OVF import mode. The Next button is then enabled or disabled
        /// from the host network count.
        /// </summary>
        public override void OnActivate()
        {
            if (mNWz.Mode == NWzModes.OvfImport)
            {
                VpxDebug.Assert(mNWz.OvfParseInfo != null);
                VpxDebug.Assert(mNWz.Networks != null);

                // Delay the initialization until OnActivate. The Initialize method requires 
                // that the OVF parse is done first.
                if (!mInitialized)
                {
                    Initialize();
                    mInitialized = true;
                }
            }

            // If there are no networks in the host, block the next button.
            // Otherwise, allow the user to continue.
            if (mHostNetworkNames.Count == 0)
            {
                mNWz.NextEnabled = false;
            }
            else
            {
                mNWz.NextEnabled = true;
                mNWz.FocusNext();
            }
        }

        /// <summary>
        /// Adds one summary row per OVF network, showing its name and mapped host network; runs
        /// Initialize first if no caller has run it yet.
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            if (!mInitialized)
            {
                Initialize();
                mInitialized = true;
            }

            foreach (string name in mNetworkMapping.Keys)
            {
                string category = Resource.GetString("NWz.NetworkMappingPage.NetworkSummary");
                string text = String.Format(Resource.GetString("NWz.NetworkMappingPage.NetworkSummaryFromTo"),
                    name, mNetworkMapping[name]);
                ListViewItem item = new ListViewItem(category);
                item.SubItems.Add(text);
                list.Items.Add(item);
            }
        }

        /// <summary>
        /// Always succeeds; it copies the current rows into the wizard before the page is left.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            GenerateNetworkMapping();
            return PageValidationResult.Success;
        }

        /// <summary>
        /// The row text (column 0) is the OVF network name and column 1 holds the chosen host name.
        /// Each chosen name must be a key of mHostNetworks, and the combo boxes are filled from
        /// those names. The Network objects are then sent to the wizard as ImportNetworkMapping.
        /// </summary>
        private void GenerateNetworkMapping()
        {
            mNetworkMapping = new Dictionary<string, string>();
            foreach (ListViewItem item in mNetworkList.Items)
            {
                string net = item.Text;

                // Get selected destination network
                string dnet = item.SubItems[DESTINATION_NETWORK_COLUMN_INDEX].Text;
                mNetworkMapping[net] = dnet;
            }

            Vmomi.OvfManager.NetworkMappingArray networks = new Vmomi.OvfManager.NetworkMappingArray();
            foreach (string net in mNetworkMapping.Keys)
            {
                Vmomi.OvfManager.NetworkMapping map = new Vmomi.OvfManager.NetworkMapping();
                map.Name = net;
                string hostNet = mNetworkMapping[net];
                map.Network = mHostNetworks[hostNet];
                networks.Append(map);
            }
            mNWz.ImportNetworkMapping = networks;
        }
        /// <summary>
        /// Decides whether the wizard shows this page, running Initialize if needed. The page is
        /// hidden outside OVF import, when data is missing, or when the OVF has no networks. It is
        /// shown when no host network is usable. It is hidden when exactly one usable host network
        /// exists, the wizard lists one network and no warning applies, and shown otherwise.
        /// </summary>
        public bool ShowPageInWizard()
        {
            if (mNWz.Mode != NWzModes.OvfImport)
                return false;

            if (mNWz.Networks == null || mNWz.OvfParseInfo == null || mNWz.OvfParseInfo.Network == null)
                return false;

            if (!mInitialized)
            {
                Initialize();
                mInitialized = true;
            }

            // No networks in OVF, skip
            if (mNWz.OvfParseInfo.Network.Count == 0)
                return false;

            // No networks in host, manual users to select a network, but allow them back in case they
            // got to this dialog not intentionally (if there were multiple OVFs selected)
            if (mHostNetworks.Count == 0)
                return true;

            // One to one mapping, skip
            string duplicateNetworkName;
            // The warning check uses the mapping left by Initialize or by the last
            // GenerateNetworkMapping.
            bool showWarning = (ShowMissingIpPoolWarningMessage(mNetworkMapping.Values) ||
                ShowDuplicateWarningMessage(mNetworkMapping.Values, out duplicateNetworkName));

            if ((mHostNetworks.Count == 1) &&
                (mNWz.Networks.Count == 1) &&
                !showWarning)
                return false;

            return true;
        }
        /// <summary>
        /// Makes the next OnActivate in import mode, AddSummaryItems or ShowPageInWizard call rerun
        /// Initialize, which discards the current mapping.
        /// </summary>
        public void InvalidateNetworkMapping()
        {
            mInitialized = false;
        }

        #endregion
        #region Event Handlers
        /// <summary>
        /// Rows were added in mImportNetworks order, so the row index picks the matching OVF
        /// network's description. With no selection, the description is hidden.
        /// </summary>
        private void mNetworkList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.mNetworkList.SelectedIndices.Count == 0)
            {
                this.mDescriptionHeaderLabel.Visible = false;
                this.mDescriptionTextBox.Visible = false;
                return;
            }

            int index = this.mNetworkList.SelectedIndices[0];
            this.mDescriptionHeaderLabel.Visible = true;
            this.mDescriptionTextBox.Visible = true;
            this.mDescriptionTextBox.Text = this.mImportNetworks[index].Description;
        }

        #endregion
    }
}
