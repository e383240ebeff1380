/*
 * Two clone-wizard pages for a vApp. One pairs each source network with the target network it maps
 * to. The other edits the vApp's user-configurable properties and IP settings. Both pages read
 * their inputs from the owning CloneVAppWizard and write their results back to it in ValidateData,
 * so the wizard carries state from page to page. The network page recomputes its suggested mapping
 * on every activation. The properties page seeds itself from values a previous visit saved, or
 * from the source vApp's defaults. ShowNetworkMapping lets the wizard skip the network page when
 * the mapping needs no choice, storing that mapping itself.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vim = Vmomi;
using VimEx = QuabeVia;
using Resource = VpxClient.Common.Localization.Resource;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using WF = VpxClientCommon.WizardFramework;
using System.Diagnostics;
using VpxClient.Voe.EditVApp;
using VpxClientCommon.WizardFramework;
using System.Text;
using VpxClient.Ovf;
using EvteTo.CustomControls;

namespace VpxClient.Voe.CloneVApp
{
    /// <summary>
    /// Shows one row per source network, with a combo box of target network names in the second
    /// column; the combo index the user leaves selected is what ValidateData turns into a mapping
    /// pair.
    /// </summary>
    public class NetworkMappingPg : WF.TocWzPage
    {
        /// <summary>
        /// Column positions used both when Populate builds rows and when ValidateData reads the
        /// choice back; they must match the column order set in InitializeComponent.
        /// </summary>
        private const int SOURCE_NETWORK_COLUMN_INDEX = 0;
        private const int DESTINATION_NETWORK_COLUMN_INDEX = 1;
        /// <summary>
        /// Owning wizard, which supplies SourceNetworks, TargetNetworks and TargetNetworkNames and
        /// receives TargetNetworkMapping; it stays null when the parameterless constructor is used.
        /// </summary>
        private CloneVAppWizard mParentWizard;
        private System.ComponentModel.IContainer components;
        private ListViewEx mNetworkList;
        private ColumnHeaderEx colSourceNetwork;
        private ColumnHeaderEx colDestinationNetworks;
        private System.Windows.Forms.Label staticDescriptionLabel;

        public NetworkMappingPg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The boss must be a CloneVAppWizard, since any other TocWizard makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public NetworkMappingPg(WF.TocWizard myBoss)
            : base(myBoss)
        {
            mParentWizard = (CloneVAppWizard)myBoss;

            InitializeComponent();

            mTitle = Resource.GetString("CSW.NetworkMappingPg.Title");
            mSubtitle = Resource.GetString("CSW.NetworkMappingPg.SubTitle");
            mTocEntry = Resource.GetString("CSW.NetworkMappingPg.TOCentry");
            mPageContextID = "IDH_VSERVICE_CLONE_NETWORK";
        }

        /// <summary>
        /// The list is rebuilt on each activation, so a selection made earlier is replaced by a
        /// fresh suggestion when the user comes back to this page.
        /// </summary>
        public override void OnActivate()
        {
            mParentWizard.NextEnabled = true;
            mParentWizard.FocusNext();

            Populate();
        }

        /// <summary>
        /// Builds one pair per list row: the source comes from the row's ItemInfo tag, and the
        /// destination is looked up by combo box index in TargetNetworks. This relies on
        /// TargetNetworkNames and TargetNetworks listing networks in the same order.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            Vmomi.VApp.CloneSpec.NetworkMappingPairArray pairs =
                new Vmomi.VApp.CloneSpec.NetworkMappingPairArray();

            foreach (ListViewItem item in mNetworkList.Items)
            {
                Vmomi.VApp.CloneSpec.NetworkMappingPair pair =
                    new Vmomi.VApp.CloneSpec.NetworkMappingPair();

                pair.Source = ((ItemInfo)item.Tag).Tag as Vim.Network;

                int destinationNetworkIndex =
                    (item.SubItems[DESTINATION_NETWORK_COLUMN_INDEX].Tag as TextObject).MultiLineIndex;

                pair.Destination = mParentWizard.TargetNetworks[destinationNetworkIndex];
                pairs.Append(pair);
            }

            // Replaces any earlier mapping, including one stored by ShowNetworkMapping.
            mParentWizard.TargetNetworkMapping = pairs;

            return PageValidationResult.Success;
        }

        /// <summary>
        /// Computes if the network mapping page should be shown, i.e. when it adds value.
        /// </summary>
        /// <returns>A boolean value indicating that the network mapping page should be shown.</returns>
        public bool ShowNetworkMapping()
        {
            // With no networks on either side there is nothing to choose, so an empty mapping is
            // stored and the page is skipped.
            if(mParentWizard.TargetNetworks.Count == 0 || mParentWizard.SourceNetworks.Count == 0)
            {
                mParentWizard.TargetNetworkMapping = new Vmomi.VApp.CloneSpec.NetworkMappingPairArray();
                return false;
            }

            // One source and one target leave a single possible pairing, so it is stored here and
            // the page is skipped; for example, source A and target X give the one pair A to X.
            if(mParentWizard.TargetNetworks.Count == 1 && mParentWizard.SourceNetworks.Count == 1)
            {
                Vmomi.VApp.CloneSpec.NetworkMappingPairArray pairs =
                    new Vmomi.VApp.CloneSpec.NetworkMappingPairArray();

                Vmomi.VApp.CloneSpec.NetworkMappingPair pair = new Vmomi.VApp.CloneSpec.NetworkMappingPair();
                Vim.Network sourceNetwork = mParentWizard.SourceNetworks[0];
                pair.Source = sourceNetwork;
                pair.Destination = mParentWizard.TargetNetworks[0];
                pairs.Append(pair);

                mParentWizard.TargetNetworkMapping = pairs;

                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds one summary row per stored pair, showing the source and destination names through
        /// the localized from/to format. It reads TargetNetworkMapping, so it reflects whichever of
        /// ShowNetworkMapping or ValidateData set it last.
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            foreach(Vmomi.VApp.CloneSpec.NetworkMappingPair mapping in mParentWizard.TargetNetworkMapping)
            {
                string category = Resource.GetString("CSW.Summary.Network");
                Vim.Network sourceNetwork = mapping.Source;
                Vim.Network destinationNetwork = mapping.Destination;

                string value = string.Format(Resource.GetString("CSW.Summary.NetworkFromTo"),
                    sourceNetwork.Service.Inventory.GetName(sourceNetwork),
                    destinationNetwork.Service.Inventory.GetName(destinationNetwork));

                ListViewItem item = new ListViewItem(category);
                item.SubItems.Add(value);
                list.Items.Add(item);
            }
        }

        /// <summary>
        /// Suggests an initial destination for each source in two passes. First, sources whose Suid
        /// also appears among the targets map to that target. Then each remaining source takes an
        /// unused target, falling back to index 0 once targets run out. For example, sources A, B,
        /// C and targets B (index 0) and D (index 1) first give B to 0. The first of A and C
        /// enumerated then takes D (1), and the other gets 0.
        /// </summary>
        private void Populate()
        {
            try
            {
                // Keep a dictionary of the destination networks for generating an initial mapping.
                // We prefer to map networks with the same suid directly to make a smarter initial guess.
                Dictionary<string, int> destinationNetworks = new Dictionary<string, int>();
                for(int i = 0; i < mParentWizard.TargetNetworks.Count; i++)
                {
                    // Maps each Suid to its index in TargetNetworks; if two targets share a Suid,
                    // the later index wins.
                    destinationNetworks[mParentWizard.TargetNetworks[i].Suid] = i;
                }

                Dictionary<string, int> sourceNetworks = new Dictionary<string, int>();

                for(int i = 0; i < mParentWizard.SourceNetworks.Count; i++)
                {
                    // Same lookup for sources; a repeated Suid keeps one entry, which is enough
                    // because rows later look up mapping by Suid.
                    sourceNetworks[mParentWizard.SourceNetworks[i].Suid] = i;
                }

                // Compute the mapping

                Dictionary<string, int> mapping = new Dictionary<string, int>();

                // First, map all common networks to themselves.
                foreach(string key in sourceNetworks.Keys)
                {
                    if(destinationNetworks.ContainsKey(key))
                    {
                        mapping[key] = destinationNetworks[key];
                    }
                }
                // Cleanup maps
                foreach(string key in mapping.Keys)
                {
                    // Cleanup map
                    sourceNetworks.Remove(key);
                    // Dropping matched keys leaves only unmatched sources and targets for the next
                    // pass, so a target matched by Suid is not handed out again.
                    destinationNetworks.Remove(key);
                }

                // Map all remaining networks at random (we do not know any better).
                foreach(string key in sourceNetworks.Keys)
                {
                    if(destinationNetworks.Keys.Count > 0)
                    {
                        // Takes whichever key the dictionary enumerates first and removes it
                        // afterwards, so each unmatched target goes to at most one source.
                        Dictionary<string, int>.KeyCollection.Enumerator enumerator = destinationNetworks.Keys.GetEnumerator();
                        enumerator.MoveNext();
                        string destinationSuid = enumerator.Current;
                        int destinationIndex = destinationNetworks[destinationSuid];
                        mapping[key] = destinationIndex;
                        destinationNetworks.Remove(destinationSuid);
                    }
                    else
                    {
                        // There are no more networks left to map to, we will default to the first one.
                        // This will probably never happen...
                        mapping[key] = 0;
                    }
                }

                // Finally, populate the user interface.

                mNetworkList.Items.Clear();

                // Rows follow SourceNetworks order rather than the dictionary order used above;
                // every source Suid has an entry in mapping, so the lookup below finds one.
                foreach(Vim.Network sourceNetwork in mParentWizard.SourceNetworks)
                {
                    ListViewItem sourceNetworkListViewItem = new ListViewItem();
                    ItemInfo sourceNetworkInfo = new ItemInfo(sourceNetwork);
                    sourceNetworkListViewItem.Tag = sourceNetworkInfo;

                    string value = Service.Inventory.GetName(sourceNetwork);
                    mNetworkList.AddSimpleTextSubItem(sourceNetworkListViewItem, string.Empty,
                        SOURCE_NETWORK_COLUMN_INDEX, value);

                    int destinationIndex = mapping[sourceNetwork.Suid];

                    // The combo box lists every target name and starts at the suggested index;
                    // ValidateData reads the user's final choice back from this subitem.
                    mNetworkList.AddTextSubItem(sourceNetworkListViewItem,
                        mParentWizard.TargetNetworkNames,
                        destinationIndex, string.Empty, DESTINATION_NETWORK_COLUMN_INDEX);

                    mNetworkList.Items.Add(sourceNetworkListViewItem);
                }

                // Select first item, so that up/down arrows work if element in table is focused.
                mNetworkList.Focus();
                if(mNetworkList.Items.Count > 0)
                {
                    mNetworkList.Items[0].Focused = true;
                    mNetworkList.Items[0].Selected = true;
                }
            }
            catch(Exception ex)
            {
                // A failure while building the list is shown in a dialog instead of propagating
                // out of OnActivate.
                Dialogs.ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 is read-only text and column 1 an editable combo box, matching
        /// SOURCE_NETWORK_COLUMN_INDEX and DESTINATION_NETWORK_COLUMN_INDEX.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(NetworkMappingPg));
            mNetworkList = new ListViewEx();
            colSourceNetwork = new ColumnHeaderEx();
            colDestinationNetworks = new ColumnHeaderEx();
            staticDescriptionLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            //
            // mNetworkList
            //
            resources.ApplyResources(mNetworkList, "mNetworkList");
            mNetworkList.AntiAliasedText = false;
            mNetworkList.ApplyMultiSelectionChanges = false;
            mNetworkList.AutoResizeVertical = false;
            mNetworkList.AutoSizeLastCol = false;
            mNetworkList.BackColor = System.Drawing.Color.White;
            mNetworkList.CacheFilteredItems = false;
            mNetworkList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mNetworkList.CenterDraw = true;
            mNetworkList.ChangeSelectionOnRightClick = true;
            mNetworkList.Columns.AddRange(new ColumnHeader[] {
                colSourceNetwork,
                colDestinationNetworks});
            mNetworkList.ColumnsEx.Add(colSourceNetwork);
            mNetworkList.ColumnsEx.Add(colDestinationNetworks);
            mNetworkList.DefaultFilterColumns = null;
            mNetworkList.DefaultImageColumn = 0;
            mNetworkList.DefaultImageColumnIndex = -1;
            mNetworkList.DefaultInlineEditColumnIndex = -1;
            mNetworkList.DefaultShowFiltering = false;
            mNetworkList.DesignProp = true;
            mNetworkList.DisplayMessage = "";
            mNetworkList.DoubleBuffer = true;
            mNetworkList.DrawGrid = false;
            mNetworkList.EnableContextMenu = true;
            mNetworkList.EnableDelete = false;
            mNetworkList.EnableDrag = false;
            mNetworkList.EnableRename = true;
            mNetworkList.EnableSetRedraw = true;
            mNetworkList.EnableShowInView = false;
            mNetworkList.EnableShowInViewColor = false;
            mNetworkList.EnableSubitemSelection = true;
            mNetworkList.EndDrag = false;
            mNetworkList.EndTrack = false;
            mNetworkList.EscapeEdit = false;
            mNetworkList.FullRowSelect = true;
            mNetworkList.HasEmbeddedControls = false;
            mNetworkList.HeaderColumnsWidthProp = "";
            mNetworkList.HeaderControlHeight = 17;
            mNetworkList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            mNetworkList.InitialExpandState = true;
            mNetworkList.InsertItems = false;
            mNetworkList.IntegralHeight = false;
            mNetworkList.ItemHeight = 17;
            mNetworkList.Loading = false;
            mNetworkList.MaxLengthInlineEditing = 80;
            mNetworkList.MultiSelect = false;
            mNetworkList.Name = "mNetworkList";
            mNetworkList.PropagateCheckboxStates = true;
            mNetworkList.RemovingItems = false;
            mNetworkList.SavePropWhenDestroyed = false;
            mNetworkList.SavePropWhenModified = true;
            mNetworkList.ShowLines = false;
            mNetworkList.SortedColumnProp = "";
            mNetworkList.SubitemSelectionIndex = -1;
            mNetworkList.UseCompatibleStateImageBehavior = false;
            mNetworkList.UseHeaderFont = true;
            mNetworkList.UseInitialExpandState = true;
            mNetworkList.View = System.Windows.Forms.View.Details;
            //
            // colSourceNetwork
            //
            colSourceNetwork.AllowDuplicateText = true;
            colSourceNetwork.AntiAliasedText = false;
            colSourceNetwork.CanCollapseExpand = false;
            colSourceNetwork.CanDrag = false;
            colSourceNetwork.CanEdit = false;
            colSourceNetwork.CanResize = true;
            colSourceNetwork.CanSort = true;
            colSourceNetwork.CheckBoxImage = null;
            colSourceNetwork.CheckBoxImageCount = 5;
            colSourceNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            colSourceNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            colSourceNetwork.CollapseExpandImage = null;
            colSourceNetwork.CollapseExpandImageCount = 2;
            colSourceNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            colSourceNetwork.ColumnImage = null;
            colSourceNetwork.ColumnImageCount = 1;
            colSourceNetwork.ColumnImageCountEx = 1;
            colSourceNetwork.ColumnImageEx = null;
            colSourceNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            colSourceNetwork.Custom = false;
            colSourceNetwork.Disabled = false;
            colSourceNetwork.HasCheckBox = false;
            colSourceNetwork.HasMultiLineText = false;
            colSourceNetwork.HasRadioButton = false;
            colSourceNetwork.HdrColumnImageCount = 1;
            colSourceNetwork.HdrImageIndex = 0;
            colSourceNetwork.HeaderImage = null;
            colSourceNetwork.Hidden = false;
            colSourceNetwork.ImageOffset = 4;
            colSourceNetwork.IntegralHeight = false;
            colSourceNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            colSourceNetwork.LinkColor = System.Drawing.Color.Blue;
            colSourceNetwork.LinkLabel = false;
            colSourceNetwork.RadioButtonImage = null;
            colSourceNetwork.RadioButtonImageCount = 4;
            colSourceNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            colSourceNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(colSourceNetwork, "colSourceNetwork");
            colSourceNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            colSourceNetwork.TransparentColor = System.Drawing.Color.Empty;
            colSourceNetwork.ValidateValue = false;
            colSourceNetwork.WidthEx = 80;
            //
            // colDestinationNetworks
            //
            colDestinationNetworks.AllowDuplicateText = true;
            colDestinationNetworks.AntiAliasedText = false;
            colDestinationNetworks.CanCollapseExpand = false;
            colDestinationNetworks.CanDrag = false;
            colDestinationNetworks.CanEdit = true;
            colDestinationNetworks.CanResize = true;
            colDestinationNetworks.CanSort = true;
            colDestinationNetworks.CheckBoxImage = null;
            colDestinationNetworks.CheckBoxImageCount = 5;
            colDestinationNetworks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            colDestinationNetworks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            colDestinationNetworks.CollapseExpandImage = null;
            colDestinationNetworks.CollapseExpandImageCount = 2;
            colDestinationNetworks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            colDestinationNetworks.ColumnImage = null;
            colDestinationNetworks.ColumnImageCount = 1;
            colDestinationNetworks.ColumnImageCountEx = 1;
            colDestinationNetworks.ColumnImageEx = null;
            colDestinationNetworks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ComboBox;
            colDestinationNetworks.Custom = false;
            colDestinationNetworks.Disabled = false;
            colDestinationNetworks.HasCheckBox = false;
            colDestinationNetworks.HasMultiLineText = false;
            colDestinationNetworks.HasRadioButton = false;
            colDestinationNetworks.HdrColumnImageCount = 1;
            colDestinationNetworks.HdrImageIndex = 0;
            colDestinationNetworks.HeaderImage = null;
            colDestinationNetworks.Hidden = false;
            colDestinationNetworks.ImageOffset = 4;
            colDestinationNetworks.IntegralHeight = false;
            colDestinationNetworks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            colDestinationNetworks.LinkColor = System.Drawing.Color.Blue;
            colDestinationNetworks.LinkLabel = false;
            colDestinationNetworks.RadioButtonImage = null;
            colDestinationNetworks.RadioButtonImageCount = 4;
            colDestinationNetworks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            colDestinationNetworks.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(colDestinationNetworks, "colDestinationNetworks");
            colDestinationNetworks.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
            colDestinationNetworks.TransparentColor = System.Drawing.Color.Empty;
            colDestinationNetworks.ValidateValue = false;
            colDestinationNetworks.WidthEx = 80;
            //
            // staticDescriptionLabel
            //
            resources.ApplyResources(staticDescriptionLabel, "staticDescriptionLabel");
            staticDescriptionLabel.Name = "staticDescriptionLabel";
            //
            // NetworkMappingPg
            //
            Controls.Add(staticDescriptionLabel);
            Controls.Add(mNetworkList);
            Name = "NetworkMappingPg";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Shows the source vApp's user-configurable properties and IP allocation settings in an
    /// editable list. It passes the edited values to the wizard as key/value pairs keyed by each
    /// property's fully qualified id.
    /// </summary>
    public class PropertiesPg : WF.TocWzPage
    {
        private CloneVAppWizard mParentWizard;
        /// <summary>
        /// Working map from fully qualified property id to value; OnActivate rebuilds it and
        /// GetPropertyValue reads it while the list is built.
        /// </summary>
        private Dictionary<string, string> mValues;
        private System.ComponentModel.IContainer components;
        private EditPropertyListControl mPropertyList;

        public PropertiesPg()
        {
            InitializeComponent();
        }

        public PropertiesPg(WF.TocWizard myBoss)
            : base(myBoss)
        {
            mParentWizard = (CloneVAppWizard)myBoss;

            InitializeComponent();

            mTitle = Resource.GetString("CSW.PropertiesPg.Title");
            mSubtitle = Resource.GetString("CSW.PropertiesPg.SubTitle");
            mTocEntry = Resource.GetString("CSW.PropertiesPg.TOCentry");
            mPageContextID = "IDH_VSERVICE_CLONE_PROPERTIES";
        }

        public override void OnActivate()
        {
            // Initialize mValues to a dictionary of defaults.
            mValues = new Dictionary<string, string>();
            // With no saved values yet, only user-configurable source properties seed the map; a
            // null UserConfigurable counts as false.
            if(mParentWizard.TargetPropertyValues == null)
            {
                foreach(Vim.VApp.PropertyInfo p in mParentWizard.SourceVAppConfig.Property)
                {
                    if(p.UserConfigurable ?? false)
                    {
                        string key = UiProperty.GetFullyQualifiedId(p.ClassId, p.Id, p.InstanceId);
                        mValues[key] = p.Value;
                    }
                }
            }
            else
            {
                foreach(Vim.KeyValue i in mParentWizard.TargetPropertyValues)
                {
                    mValues[i.Key] = i.Value;
                }
            }

            // Values currently shown in the property list take precedence.
            if(mPropertyList.Properties != null)
            {
                // Overwrites the seeded values with edits still held by the control, so they
                // survive a return to this page.
                foreach(Vim.VApp.PropertyInfo p in mPropertyList.Properties)
                {
                    string key = UiProperty.GetFullyQualifiedId(p.ClassId, p.Id, p.InstanceId);
                    mValues[key] = p.Value;
                }
            }

            {
                Vim.VApp.PropertyInfoArray props = new Vim.VApp.PropertyInfoArray();

                // Process standard properties, by grabbing values from mValues
                // (by UiProperty.FullyQualifiedId).
                foreach(Vim.VApp.PropertyInfo sourceInfo in mParentWizard.SourceVAppConfig.Property)
                {
                    if(sourceInfo.UserConfigurable ?? false)
                    {
                        Vim.VApp.PropertyInfo targetInfo = new Vim.VApp.PropertyInfo();

                        {
                            targetInfo.Category = sourceInfo.Category;
                            targetInfo.ClassId = sourceInfo.ClassId;
                            targetInfo.DefaultValue = sourceInfo.DefaultValue;
                            targetInfo.Description = sourceInfo.Description;
                            targetInfo.Id = sourceInfo.Id;
                            targetInfo.InstanceId = sourceInfo.InstanceId;
                            targetInfo.Key = sourceInfo.Key;
                            targetInfo.Label = sourceInfo.Label;
                            targetInfo.Type = sourceInfo.Type;
                            targetInfo.UserConfigurable = sourceInfo.UserConfigurable;
                            // The value comes from the layered map rather than sourceInfo.Value,
                            // and is empty when the map has no entry.
                            targetInfo.Value = GetPropertyValue(sourceInfo);
                        }

                        props.Append(targetInfo);
                    }
                }

                // Process IP Options.

                {
                    Vim.VApp.IPAssignmentInfo ipAssignment = mParentWizard.SourceVAppConfig.IpAssignment;

                    string ipAllocationPolicy = ipAssignment.IpAllocationPolicy_;
                    {
                        // We need to create a map from the networks from the vApp to target networks
                        // which can be offered to the user.
                        IpPoolMap ipPoolMap = new IpPoolMap(mParentWizard.TargetNetworks);
                        OvfUtils.Protocol protocol = OvfUtils.ProtocolFromString(ipAssignment.IpProtocol);

                        mPropertyList.SetProperties(ipPoolMap, props, ipAllocationPolicy,
                            protocol, false, false);

                        // Focus moves to Next first and then to the list, so the list ends up
                        // focused.
                        mParentWizard.FocusNext();
                        mPropertyList.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Adds one summary row per shown property as label = value, using the fully qualified id
        /// when the label is empty; it adds nothing if the list was never filled.
        /// </summary>
        public override void AddSummaryItems(ListView list)
        {
            ListViewItem propertyItemView = null;

            if(mPropertyList.Properties == null)
            {
                return;
            }

            string ipAllocationPolicy =
                mParentWizard.SourceVAppConfig.IpAssignment.IpAllocationPolicy_;

            foreach(Vim.VApp.PropertyInfo prop in mPropertyList.Properties)
            {
                string propertyValue = prop.Value;

                UiProperty uiProperty = UiProperty.FromProperty(prop);
                bool showProperty = true;

                // Don't show dynamic properties.
                if(uiProperty is DynamicUiProperty)
                {
                    showProperty = false;
                }

                // Don't show IP information if using DHCP.
                if(showProperty && uiProperty is UiPropertyIpNetwork &&
                    ipAllocationPolicy != "fixedPolicy")
                {
                    showProperty = false;
                }

                // Only show user configurable properties that are not passwords.
                if(showProperty && !(prop.UserConfigurable ?? false)
                    || (uiProperty is UiPropertyPassword))
                {
                    // Password properties are hidden whatever the earlier checks decided, so their
                    // values never reach the summary.
                    showProperty = false;
                }

                if(showProperty)
                {
                    string categoryTitle = Resource.GetString("CSW.Summary.Properties");
                    propertyItemView = new ListViewItem(categoryTitle);

                    string key;
                    if(string.IsNullOrEmpty(prop.Label))
                    {
                        key = UiProperty.GetFullyQualifiedId(
                            prop.ClassId,
                            prop.Id,
                            prop.InstanceId);
                    }
                    else
                    {
                        key = prop.Label;
                    }

                    propertyItemView.SubItems.Add(key + " = " + propertyValue);

                    list.Items.Add(propertyItemView);
                }
            }
        }

        /// <summary>
        /// Saves every property in the list, not only the changed ones, so a later OnActivate can
        /// restore the whole set by fully qualified id.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            Vim.KeyValueArray targetPropertyValues = new Vim.KeyValueArray();
            foreach(Vim.VApp.PropertyInfo prop in mPropertyList.Properties)
            {
                Vim.KeyValue keyValue = new Vim.KeyValue();
                keyValue.Key = UiProperty.GetFullyQualifiedId(prop.ClassId, prop.Id, prop.InstanceId);
                keyValue.Value = prop.Value;
                targetPropertyValues.Append(keyValue);
            }

            mParentWizard.TargetPropertyValues = targetPropertyValues;

            return PageValidationResult.Success;
        }

        /// <summary>
        /// Returns the layered value for a property, or an empty string when mValues has no entry
        /// for its id.
        /// </summary>
        private string GetPropertyValue(Vim.VApp.PropertyInfo p)
        {
            string key = UiProperty.GetFullyQualifiedId(p.ClassId, p.Id,
                p.InstanceId);

            if(!mValues.ContainsKey(key))
            {
                return string.Empty;
            }

             return mValues[key];
        }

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPg));
            mPropertyList = new EditPropertyListControl();
            SuspendLayout();
            //
            // mPropertyList
            //
            resources.ApplyResources(mPropertyList, "mPropertyList");
            mPropertyList.Name = "mPropertyList";
            //
            // PropertiesPg
            //
            Controls.Add(mPropertyList);
            Name = "PropertiesPg";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
    }
}
