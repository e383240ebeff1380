/*
 * Builds one category section of an adapter-picking table: a radio-button header row with speed
 * and observed-network captions, then one row per adapter (check box, icon, name, speed text,
 * network hints) or per subcategory caption, with a dotted separator kept as the section's last
 * row. Rows are not laid out inside this control. The internal constructor moves the header and
 * separator into a TableLayoutPanel supplied by the caller, and AddItem and AddSubcategory place
 * clones of hidden template controls there. Selecting the category radio button raises
 * MethodSelected and either enables the adapter check boxes (NewSwitch) or checks them all
 * (ExistingSwitch). Check box changes update the item's Selected flag and raise AdapterSelected.
 */
namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using VpxClient.Common;
    using VpxClient.Common.Localization;

    public class AccessMethodSelector : UserControl
    {
        /// <summary>
        /// Carries the item whose check box changed; it is delivered through AdapterSelected.
        /// </summary>
        public class AdapterSelectedEventArgs : EventArgs
        {
            private AccessMethodItem mAdapter;

            public AccessMethodItem Adapter
            {
                get { return mAdapter; }
            }

            public AdapterSelectedEventArgs(AccessMethodItem adapter)
            {
                this.mAdapter = adapter;
            }
        }

        public enum SelectorType
        {
            NewSwitch,
            ExistingSwitch
        }   

        /// <summary>
        /// Column indexes in the shared table; ColumnCount is the span used for the separator and
        /// the subcategory captions.
        /// </summary>
        private const int MethodColumn = 0;
        private const int SpeedColumn = 1;
        private const int ObservedColumn = 2;
        private const int ColumnCount = 3;

        private System.ComponentModel.Container components = null;
        private System.Drawing.Image mNetworkAdapterImage;
        private System.Windows.Forms.Label mNetworksLabel;
        private System.Windows.Forms.Label mSpeedLabel;
        private System.Windows.Forms.RadioButton mCategoryRadioButton;

        private System.Windows.Forms.TableLayoutPanel mSelectorTableLayoutPanel;
        private HeaderLabel mSeparator;
        private SelectorType mSelectorType;
        /// <summary>
        /// mItems and mCheckBoxList grow together in AddItem, in insertion order, and each check
        /// box's Tag points at its item.
        /// </summary>
        private AccessMethodItemCollection mItems;
        private System.Collections.ArrayList mCheckBoxList;
        
        /// <summary>
        /// The mTemplate* controls stay hidden inside this control and serve only as sources of
        /// layout settings for the Clone* helpers.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel mTemplateNicNameFlowLayoutPanel;
        private System.Windows.Forms.CheckBox mTemplateCheckBox;
        private System.Windows.Forms.Label mTemplateNicImageLabel;
        private System.Windows.Forms.Label mTemplateNicNameLabel;
        private System.Windows.Forms.Label mTemplateSpeedLabel;
        private NetworkHintsControl mTemplateNetworkHintsControl;
        private string mCategory;
        private System.Windows.Forms.Label mTemplateSubcategory;
        /// <summary>
        /// Passed to every NetworkHintsControl this selector creates.
        /// </summary>
        private Util.NetworkAddressType mAddressType;

        public delegate void AdapterSelectedEventHandler(object sender, AdapterSelectedEventArgs e);
        public delegate void MethodSelectedEventHandler(object sender, EventArgs e);

        public event AdapterSelectedEventHandler AdapterSelected;
        public event MethodSelectedEventHandler MethodSelected;

        public string Category
        {
            get
            {
                return mCategory;
            }
            set
            {
                this.mCategory = value;
                mCategoryRadioButton.Text = mCategory;
            }
        }

        public SelectorType Type
        {
            get
            {
                return mSelectorType;
            }
            set
            {
                mSelectorType = value;
            }
        }

        public int ItemCount
        {
            get { return mItems.Count; }
        }

        /// <summary>
        /// Returns the live list, not a copy; its entries are the CheckBox instances created by
        /// AddItem.
        /// </summary>
        public System.Collections.ArrayList AdapterCheckboxes
        {
            get { return mCheckBoxList; }
        }


        /// <summary>
        /// Only builds the designer controls. mItems, mCheckBoxList and the shared table are set up
        /// by the internal constructor, and AddItem, AddSubcategory and ItemCount depend on them.
        /// </summary>
        public AccessMethodSelector()
        {
            InitializeComponent();
        }
        internal AccessMethodSelector(
            System.Windows.Forms.TableLayoutPanel selectorTableLayoutPanel,
            Util.NetworkAddressType addressType)
        {
            InitializeComponent();

            mSelectorTableLayoutPanel = selectorTableLayoutPanel;
            mAddressType = addressType;
            // Both calls need mSelectorTableLayoutPanel, which is assigned above.
            MoveHeaderAndSeparatorControlsToTablePanel();
            HideTemplateControls();

            // New selectors start as NewSwitch, so their check boxes stay disabled until the
            // category is chosen.
            Type = SelectorType.NewSwitch;
            mCategoryRadioButton.CheckedChanged += 
                new System.EventHandler(this.CategoryRadioButton_CheckedChanged);

            mItems = new AccessMethodItemCollection();
            mCheckBoxList = new System.Collections.ArrayList();

            mNetworkAdapterImage = Resource.GetImage("hostConfig/vSwitch/iconNetworkAdapter");
        }

        // Add our controls to the same table panel that our template uses, so that 
        // when new adapter rows are added, the separator and header move down as needed.
        // Afterwards, our template controls in other table panel are hidden.
        private void MoveHeaderAndSeparatorControlsToTablePanel()
        {
            // A table with a single row gets only one new row, and its previous
            // row style is dropped before the new styles are added.
            if (mSelectorTableLayoutPanel.RowCount == 1)
            {
                // Going from 1 to 2 rows removes the style at index 0, so the two AutoSize styles
                // added below describe rows 0 and 1.
                mSelectorTableLayoutPanel.RowCount++;
                mSelectorTableLayoutPanel.RowStyles.Remove(
                    mSelectorTableLayoutPanel.RowStyles[mSelectorTableLayoutPanel.RowCount - 2]);
            }
            else
            {
                // For example, RowCount 3 becomes 5, which leaves the header in row 3 and the
                // separator in row 4.
                mSelectorTableLayoutPanel.RowCount += 2;
            }

            mSelectorTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.AutoSize));
            mSelectorTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.AutoSize));

            // The header goes in the second-to-last row; the separator takes the last row and
            // spans all three columns.
            mSelectorTableLayoutPanel.Controls.Add(
                mCategoryRadioButton,
                MethodColumn,
                mSelectorTableLayoutPanel.RowCount - 2);
            mSelectorTableLayoutPanel.Controls.Add(
                mSpeedLabel,
                SpeedColumn,
                mSelectorTableLayoutPanel.RowCount - 2);
            mSelectorTableLayoutPanel.Controls.Add(
                mNetworksLabel,
                ObservedColumn,
                mSelectorTableLayoutPanel.RowCount - 2);

            mSelectorTableLayoutPanel.Controls.Add(
                mSeparator,
                MethodColumn,
                mSelectorTableLayoutPanel.RowCount - 1);
            mSelectorTableLayoutPanel.SetColumnSpan(
                mSeparator,
                ColumnCount);
        }

        /// <summary>
        /// Only the clones placed in the shared table are shown; a newly created control is visible
        /// by default, so the clones need no Visible change.
        /// </summary>
        private void HideTemplateControls()
        {
            mTemplateSubcategory.Visible = false;
            mTemplateNicNameFlowLayoutPanel.Visible = false;
            mTemplateCheckBox.Visible = false;
            mTemplateNicImageLabel.Visible = false;
            mTemplateNicNameLabel.Visible = false;
            mTemplateSpeedLabel.Visible = false;
            mTemplateNetworkHintsControl.Visible = false;
        }

        public void AddSubcategory(string subcategoryName)
        {
            // The caption goes into the row freed just above the separator.
            int iRow = InsertRow();

            Label label1 = CloneLabel(mTemplateSubcategory);
            label1.Text = subcategoryName;
            mSelectorTableLayoutPanel.Controls.Add(
                label1,
                MethodColumn,
                iRow);
            mSelectorTableLayoutPanel.SetColumnSpan(
                label1,
                ColumnCount);
        }

        public void AddItem(AccessMethodItem item, bool bCheckEvent)
        {
            mItems.Add(item);

            int iRow = InsertRow();            
            
            // Create a set of labels for each access method item
            FlowLayoutPanel panel1 = ClonePanel(mTemplateNicNameFlowLayoutPanel);
            
            // Layout is suspended while the three children are added and resumed once, before the
            // panel goes into the table.
            panel1.SuspendLayout();

            CheckBox checkBox = CloneCheckBox(mTemplateCheckBox);
            checkBox.Tag = item;
            // The name uses the list count before this box is added, so boxes are named
            // chkAdapter0, chkAdapter1 and so on, in add order.
            checkBox.Name = "chkAdapter" + mCheckBoxList.Count;
            checkBox.Text = "";
            // Boxes start disabled. HandleCheckedChanged enables them for a NewSwitch selector
            // once the category radio button is checked. For ExistingSwitch they stay disabled and
            // only mirror the radio button's state.
            checkBox.Enabled = false;
            EvteTo.CustomControls.Tranformation.FocusBox.Apply(checkBox);
            // Without bCheckEvent the box's Checked state can still change, but item.Selected is
            // never updated and AdapterSelected is never raised for it.
            if (bCheckEvent)
            {
                checkBox.CheckedChanged += 
                    new System.EventHandler(this.AdapterCheckBox_CheckedChanged);
            }
            mCheckBoxList.Add(checkBox);
            panel1.Controls.Add(checkBox);

            Label label1 = CloneLabel(mTemplateNicImageLabel);
            label1.Image = mNetworkAdapterImage;
            panel1.Controls.Add(label1);
            
            Label label2 = CloneLabel(mTemplateNicNameLabel);
            label2.Text = item.Name;
            panel1.Controls.Add(label2);

            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            mSelectorTableLayoutPanel.Controls.Add(
                panel1,
                MethodColumn,
                iRow);
            Label label3 = CloneLabel(mTemplateSpeedLabel);
            // An empty Bandwidth shows the localized 'Down' text; otherwise the text is bandwidth
            // and usage separated by a space. A null Bandwidth is not equal to "", so it takes the
            // first branch, and null is formatted as empty text.
            if (item.Bandwidth != "")
            {
                label3.Text = string.Format("{0} {1}", item.Bandwidth, item.Usage);
            }
            else
            {
                label3.Text =
                    Resource.GetString("AddNetworkingWizard.AccessMethodSelector.Down");
            }
            mSelectorTableLayoutPanel.Controls.Add(
                label3,
                SpeedColumn,
                iRow);

            NetworkHintsControl networkHintControl = CloneNetworkHints(
                mTemplateNetworkHintsControl);
            networkHintControl.SetNetworkHints(item.Name, item.NetworkHints, mAddressType);
            mSelectorTableLayoutPanel.Controls.Add(
                networkHintControl,
                ObservedColumn,
                iRow);
        }

        /// <summary>
        /// Grows the shared table by one row while keeping the separator last. The style of the old
        /// last row is pulled out, an AutoSize style is appended for the new row, and the old style
        /// is appended again so it stays with the final row. Re-adding mSeparator at the new last
        /// row moves it there. Example: with the header in row 3 and the separator in row 4
        /// (RowCount 5), the table becomes RowCount 6 with the separator in row 5, and 4 is
        /// returned for the caller's content.
        /// </summary>
        private int InsertRow()
        {
            mSelectorTableLayoutPanel.RowCount = mSelectorTableLayoutPanel.RowCount + 1;
            RowStyle style = mSelectorTableLayoutPanel.RowStyles[
                mSelectorTableLayoutPanel.RowCount - 2];
            mSelectorTableLayoutPanel.RowStyles.Remove(style);
            mSelectorTableLayoutPanel.RowStyles.Add(
                new RowStyle(SizeType.AutoSize));
            mSelectorTableLayoutPanel.RowStyles.Add(style);

            mSelectorTableLayoutPanel.Controls.Add(
                mSeparator,
                MethodColumn,
                mSelectorTableLayoutPanel.RowCount - 1);
            mSelectorTableLayoutPanel.SetColumnSpan(
                mSeparator,
                ColumnCount);

            int iRow = mSelectorTableLayoutPanel.RowCount - 2;
            return iRow;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(AccessMethodSelector));
            this.mNetworksLabel = new System.Windows.Forms.Label();
            this.mSpeedLabel = new System.Windows.Forms.Label();
            this.mCategoryRadioButton = new System.Windows.Forms.RadioButton();
            this.mTemplateNicNameFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.mTemplateCheckBox = new System.Windows.Forms.CheckBox();
            this.mTemplateNicImageLabel = new System.Windows.Forms.Label();
            this.mTemplateNicNameLabel = new System.Windows.Forms.Label();
            this.mTemplateSpeedLabel = new System.Windows.Forms.Label();
            this.mTemplateSubcategory = new System.Windows.Forms.Label();
            this.mSeparator = new VpxClient.HeaderLabel();
            this.mTemplateNetworkHintsControl = new VpxClient.HostConfig.EthernetVSwitches.NetworkHintsControl();
            this.mTemplateNicNameFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNetworksLabel
            // 
            resources.ApplyResources(this.mNetworksLabel, "mNetworksLabel");
            this.mNetworksLabel.BackColor = System.Drawing.Color.White;
            this.mNetworksLabel.MinimumSize = new System.Drawing.Size(0, 17);
            this.mNetworksLabel.Name = "mNetworksLabel";
            // 
            // mSpeedLabel
            // 
            resources.ApplyResources(this.mSpeedLabel, "mSpeedLabel");
            this.mSpeedLabel.BackColor = System.Drawing.Color.White;
            this.mSpeedLabel.MinimumSize = new System.Drawing.Size(0, 17);
            this.mSpeedLabel.Name = "mSpeedLabel";

            // 
            // mCategoryRadioButton
            // 
            resources.ApplyResources(this.mCategoryRadioButton, "mCategoryRadioButton");
            this.mCategoryRadioButton.BackColor = System.Drawing.Color.White;
            this.mCategoryRadioButton.Name = "mCategoryRadioButton";
            this.mCategoryRadioButton.UseVisualStyleBackColor = false;
            // 
            // mTemplateNicNameFlowLayoutPanel
            // 
            resources.ApplyResources(this.mTemplateNicNameFlowLayoutPanel, "mTemplateNicNameFlowLayoutPanel");
            this.mTemplateNicNameFlowLayoutPanel.Controls.Add(this.mTemplateCheckBox);
            this.mTemplateNicNameFlowLayoutPanel.Controls.Add(this.mTemplateNicImageLabel);
            this.mTemplateNicNameFlowLayoutPanel.Controls.Add(this.mTemplateNicNameLabel);
            this.mTemplateNicNameFlowLayoutPanel.Name = "mTemplateNicNameFlowLayoutPanel";

            
            // 
            // mTemplateCheckBox
            // 
            resources.ApplyResources(this.mTemplateCheckBox, "mTemplateCheckBox");
            this.mTemplateCheckBox.Name = "mTemplateCheckBox";
            this.mTemplateCheckBox.UseVisualStyleBackColor = true;
            // 
            // mTemplateNicImageLabel
            // 
            resources.ApplyResources(this.mTemplateNicImageLabel, "mTemplateNicImageLabel");
            this.mTemplateNicImageLabel.MinimumSize = new System.Drawing.Size(18, 18);
            this.mTemplateNicImageLabel.Name = "mTemplateNicImageLabel";
            // 
            // mTemplateNicNameLabel
            // 
            resources.ApplyResources(this.mTemplateNicNameLabel, "mTemplateNicNameLabel");
            this.mTemplateNicNameLabel.MinimumSize = new System.Drawing.Size(0, 18);
            this.mTemplateNicNameLabel.Name = "mTemplateNicNameLabel";
            // 
            // mTemplateSpeedLabel
            // 
            resources.ApplyResources(this.mTemplateSpeedLabel, "mTemplateSpeedLabel");
            this.mTemplateSpeedLabel.MinimumSize = new System.Drawing.Size(0, 18);
            this.mTemplateSpeedLabel.Name = "mTemplateSpeedLabel";
            // 
            // mTemplateSubcategory
            // 
            resources.ApplyResources(this.mTemplateSubcategory, "mTemplateSubcategory");
            this.mTemplateSubcategory.Name = "mTemplateSubcategory";
            // 
            // mSeparator
            // 
            this.mSeparator.BackColor = System.Drawing.Color.White;
            this.mSeparator.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
            this.mSeparator.Caption = null;
            this.mSeparator.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
            this.mSeparator.Closed = false;
            resources.ApplyResources(this.mSeparator, "mSeparator");
            this.mSeparator.Name = "mSeparator";
            this.mSeparator.TabStop = false;
            //
            // mTemplateNetworkHintsControl
            //
            resources.ApplyResources(this.mTemplateNetworkHintsControl, "mTemplateNetworkHintsControl");
            this.mTemplateNetworkHintsControl.Name = "mTemplateNetworkHintsControl";
            //
            // AccessMethodSelector
            //
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mTemplateSubcategory);
            this.Controls.Add(this.mSeparator);
            this.Controls.Add(this.mTemplateNetworkHintsControl);
            this.Controls.Add(this.mTemplateSpeedLabel);
            this.Controls.Add(this.mTemplateNicNameFlowLayoutPanel);
            this.Controls.Add(this.mNetworksLabel);
            this.Controls.Add(this.mSpeedLabel);
            this.Controls.Add(this.mCategoryRadioButton);
            resources.ApplyResources(this, "$this");
            this.Name = "AccessMethodSelector";
            this.mTemplateNicNameFlowLayoutPanel.ResumeLayout(false);
            this.mTemplateNicNameFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The Clone* helpers copy only layout settings such as margins, padding, sizing,
        /// alignment, flow direction or font; text, images, Tag and event handlers are set by the
        /// caller.
        /// </summary>
        private FlowLayoutPanel ClonePanel(FlowLayoutPanel templatePanel)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Margin = templatePanel.Margin;
            panel.Padding = templatePanel.Padding;
            panel.AutoSize = templatePanel.AutoSize;
            panel.AutoSizeMode = templatePanel.AutoSizeMode;
            panel.FlowDirection = templatePanel.FlowDirection;
            return panel;
        }
        private Label CloneLabel(Label templateLabel)
        {
            Label label = new Label();
            label.Font = templateLabel.Font;
            label.Margin = templateLabel.Margin;
            label.Padding = templateLabel.Padding;
            label.AutoSize = templateLabel.AutoSize;
            label.MinimumSize = templateLabel.MinimumSize;
            label.MaximumSize = templateLabel.MaximumSize;
            label.ImageAlign = templateLabel.ImageAlign;
            label.TextAlign = templateLabel.TextAlign;
        
            return label;
        }

        private NetworkHintsControl CloneNetworkHints(NetworkHintsControl templateNetworkHintsControl)
        {
            NetworkHintsControl control = new NetworkHintsControl();
            control.Margin = templateNetworkHintsControl.Margin;
            control.Padding = templateNetworkHintsControl.Padding;
            return control;
        }

        private EvteTo.CustomControls.NetworkAddressList CloneNetworkAddressList(EvteTo.CustomControls.NetworkAddressList templateList)
        {
            EvteTo.CustomControls.NetworkAddressList list = new EvteTo.CustomControls.NetworkAddressList((List<string>)null);
            
            list.Margin = templateList.Margin;
            list.Padding = templateList.Padding;

            return list;
        }

        private CheckBox CloneCheckBox(CheckBox templateCheckBox)
        {
            CheckBox checkBox = new System.Windows.Forms.CheckBox();
            checkBox.Margin = templateCheckBox.Margin;
            checkBox.Padding = templateCheckBox.Padding;
            checkBox.AutoSize = templateCheckBox.AutoSize;
            checkBox.CheckAlign = templateCheckBox.CheckAlign;
        
            return checkBox;           
        }

        private void CategoryRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            HandleCheckedChanged();
        }

        /// <summary>
        /// Sets the radio button, then runs the same update as a click. The explicit call also
        /// covers the case where Checked already equals select, when no CheckedChanged event fires.
        /// </summary>
        public void DoSelected(bool select)
        {
            mCategoryRadioButton.Checked = select;
            HandleCheckedChanged();
        }

        /// <summary>
        /// MethodSelected is raised only when the button is checked, never when it is unchecked,
        /// and always with null EventArgs. Each adapter check box is then either enabled to match
        /// (NewSwitch) or set to match (ExistingSwitch). In the ExistingSwitch case, boxes whose
        /// state changes fire AdapterCheckBox_CheckedChanged if they were wired with bCheckEvent,
        /// so those items' Selected flags follow the radio button.
        /// </summary>
        private void HandleCheckedChanged()
        {
            bool bChecked = mCategoryRadioButton.Checked;
            
            if (bChecked && MethodSelected != null)
            {
                MethodSelected(this, null);
            }

            foreach (CheckBox checkbox in mCheckBoxList)
            {
                if (Type == SelectorType.NewSwitch)
                {
                    checkbox.Enabled = bChecked;
                }
                else
                {
                    checkbox.Checked = bChecked;
                }
            }
        }

        /// <summary>
        /// AdapterSelected is raised with the check box, not this selector, as sender. It still
        /// fires when the box's item is null, and then the args carry a null Adapter.
        /// </summary>
        private void AdapterCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckBox mAdapterCheckBox = (CheckBox)sender;
            if (mAdapterCheckBox != null)
            {
                AccessMethodItem accessItem = 
                    (AccessMethodItem)mAdapterCheckBox.Tag;
                if(accessItem != null)
                {
                    accessItem.Selected = mAdapterCheckBox.Checked;
                }
            
                if (AdapterSelected != null)
                {
                    AdapterSelected(mAdapterCheckBox, 
                        new AdapterSelectedEventArgs(accessItem));
                }
            }
        }
    }
}
