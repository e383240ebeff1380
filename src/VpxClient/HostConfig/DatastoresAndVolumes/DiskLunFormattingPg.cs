/*
 * Holds two pieces of the add-datastore wizard: DiskLunList, a list view that shows one row per
 * SCSI device, and DiskLunFormattingPg, the page where the user picks the datastore's capacity
 * and, for formats other than VMFS-5, a maximum file size tied to a block size. OnActivate loads
 * the available size from the parent wizard's VmfsDatastoreOption and resets the capacity box when
 * the disk changes. ValidateData checks the capacity, trims the option's extents and partition
 * layout in place for a custom size, and writes the chosen block size into a create spec. Checking
 * the maximum-size radio button points the parent back at VmfsDatastoreOptionOrig, which is also
 * the source of the size limits used in validation.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using VpxClientCommon.WizardFramework;
using Vmomi.Host;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;
using QuabeVia;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{

    /// <summary>
    /// Signature of the callback that DiskLunList raises from ResetItems so its owner can refill
    /// the rows.
    /// </summary>
    public delegate void PopulateDatastoresList();

    /// <summary>
    /// Rows are built from ScsiDevice objects by AddSubItems. The list never reloads itself:
    /// ResetItems hands that job to whoever subscribed to PopulateList.
    /// </summary>
    public class DiskLunList : VpxClientCommon.ListViewData {
        /// <summary>
        /// IsExpandable reads sub-item 6 directly, which is Expandable's position in this order, so
        /// reordering these values changes which column it reads.
        /// </summary>
        public enum ColumnIndex : int {
            Name,
            Identifier,
            PathID,
            LunNumber,
            DriveType,
            Capacity,
            Expandable,
            VMFSLabel,
            HardwareAcceleration,
        }
        /// <summary>
        /// Backing delegate for PopulateList; it stays null until a handler subscribes, which is
        /// why ResetItems checks it.
        /// </summary>
        private PopulateDatastoresList mPopulateList;
        /// <summary>
        /// Localized Yes and No are looked up once in the constructor. The same string is written
        /// into the Expandable column and later compared in IsExpandable, so both must come from
        /// here.
        /// </summary>
        private string mYes;
        private string mNo;
        /// <summary>
        /// When false, AddSubItems writes an empty VMFS label cell instead of the device's label.
        /// </summary>
        private bool mSupportResignature = true;

        public event PopulateDatastoresList PopulateList {
            add {
                mPopulateList += value;
            }
            remove {
                mPopulateList -= value;
            }
        }

        public DiskLunList() : base() { 
            mYes = VpxClient.Common.Localization.Resource.GetString("Common.Label.Yes");
            mNo = VpxClient.Common.Localization.Resource.GetString("Common.Label.No");
        }

        //--------------------------------------------------------------------
        //
        // BEGIN: Override Functions
        //
        public bool SupportResignature {
            // Write-only. AddSubItems reads it per row, so it affects only rows added after it is
            // set.
            set {
                mSupportResignature = value;
            }
        }

        /// <summary>
        /// obj must be a ScsiDevice, otherwise the cast throws InvalidCastException. Every column
        /// is written in ColumnIndex order and the method always returns true.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj) {
            ScsiDevice device = (ScsiDevice)obj;

            // Name
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.Name, device.Device);

            // Identifier
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.Identifier, device.ID);

            // device.Bus holds a ':' which cause the ListView to draw the
            // wrong number.  We have to add the number manually...
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.PathID, 
                device.PathID);
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.LunNumber, device.Lun);
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.DriveType,
                         Util.GetDriveTypeString(device.Disk));
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.Capacity, device.Capacity);
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.Expandable, 
                device.Expandable ? mYes : mNo);
            // With resignature support off, the label cell is still added but left blank, so the
            // column count stays the same.
            if (mSupportResignature) {
                AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.VMFSLabel, device.VMFSLabel);
            } else {
                AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.VMFSLabel, "");
            }
            AddTextSubItem(item, "", (int)DiskLunList.ColumnIndex.HardwareAcceleration, Helper.GetHardwareAccelerationStatus(device.Disk));
            return true;
        }

        /// <summary>
        /// row indexes Items directly, so an out-of-range row throws instead of returning false.
        /// </summary>
        public bool IsExpandable(int row) {
            ListViewItem item = Items[row];

            return IsExpandable(item);
        }

        /// <summary>
        /// Reads the displayed text rather than the device, so the answer comes from the Yes or No
        /// text that AddSubItems put in column 6.
        /// </summary>
        public bool IsExpandable(ListViewItem item) {
            bool isExpandable = false;

            ListViewItem.ListViewSubItem subItem;

            // Expandable
            subItem = (ListViewItem.ListViewSubItem)item.SubItems[6];
            if(subItem.Text == mYes) {
                isExpandable = true;

            }
            return isExpandable;
        }

        /// <summary>
        /// Ignores tag and returns the current item count as text. For example, an item added while
        /// the list holds 3 items gets the ID "3".
        /// </summary>
        public override Object GetItemID(Object tag) {
            return this.Items.Count.ToString();
        }
        
        /// <summary>
        /// Painting is suspended while subscribers refill the list, and the filter flag is cleared
        /// first. With no subscriber, the list is left as it is.
        /// </summary>
        public override void ResetItems() {
            DisablePaint();
            this.Filtered = false;

            if(mPopulateList != null)
                mPopulateList();

            EnablePaint();
        }

        /// <summary>
        /// A new menu strip is built for every right-click, holding only the default entries.
        /// </summary>
        public override void DoDefaultContextMenu(System.Drawing.Point pt) {
            ContextMenuStrip popup = new ContextMenuStripEx();

            AddDefaultContextMenu(popup);
            popup.Show(this, pt);
        }

        /// <summary>
        /// Returns false for every edit, whatever text is entered.
        /// </summary>
        public override bool OnEndEdit(ListViewItem item, string text, object tag) {
            return false;
        }
    }

    public class DiskLunFormattingPg : VpxClientCommon.WizardFramework.TocWzPage {
         private const int VMFS_5_DEFAULT_BLOCK_SIZE_MB = 1;
         /// <summary>
         /// The maximum file size grows linearly with block size. InitializeHash multiplies by each
         /// entry of BLOCK_SIZES_MB: 1 MB gives 256, 2 gives 512, 4 gives 1024 and 8 gives 2048.
         /// </summary>
         public static int MAX_FILESIZE_FOR_1MB_BLOCKSIZE = 256; // 256G= Max Vmfs File Size for 1 MB block size
         /// <summary>
         /// Sets the order of the combo entries. Index 0, the 1 MB size, is the default selection.
         /// </summary>
         private static int[] BLOCK_SIZES_MB = { 1, 2, 4, 8};

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ComboBox mComboBoxMaxFileSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown mUpDownCapacity;
        private System.Windows.Forms.Label mLblUsedSpace;
        private AddDatastoreWizard mParent;
        private long mNoBlocks;
        /// <summary>
        /// Flat list of start and end block pairs appended by CustomLayout. It is cleared only in
        /// OnActivate, so each ValidateData in custom mode adds more pairs.
        /// </summary>
        private ArrayList mBlockRanges;
        /// <summary>
        /// Maps block size in MB to the localized combo text. GetKey maps the text back to the
        /// size.
        /// </summary>
        private Hashtable mFileBlockSize;
        private System.Windows.Forms.GroupBox MaxFileGB;
        private System.Windows.Forms.GroupBox CapGB;
        private RadioButton mRadBtnMaxSpace;
        private RadioButton mRadBtnCustomSpace;
        private TableLayoutPanel mTableLayoutPanel;
        /// <summary>
        /// Disk seen at the last activation. When it differs, OnActivate switches the page back to
        /// maximum-capacity mode.
        /// </summary>
        private ScsiDisk mLastDevice;

        public DiskLunFormattingPg() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// parent must be an AddDatastoreWizard or the cast throws. InitializeHash has to run
        /// before InitializeMaxFileSizeCombo because the combo is filled from the hash table.
        /// </summary>
        public DiskLunFormattingPg(TocWizard parent) : base(parent) {
            //
            // Required for Windows Form Designer support
            //
            
                InitializeComponent();

                mParent = (AddDatastoreWizard)parent;

                // An extent page hides the max-file-size group and, further down, disables the
                // combo and uses the extent titles.
                if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUNExtent) {
                   ToggleMaxFileGroupBox(false);
                }

                mBlockRanges = new ArrayList();
                mUpDownCapacity.Leave += new EventHandler(mUpDownCapacity_Leave);
                if( mParent.Type != AddDatastoreWizard.DatastoreType.DiskOrLUNExtent ) {
                    mGroupDepth = 1;
                    mTitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.Title");
                    mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.SubTitle");
                    mTocEntry = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.TOCentry");
                } else {   
                    //Extent and Expand Datastore
                    mGroupDepth = 0;
                    mComboBoxMaxFileSize.Enabled = false;
                    mTitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.ExtentTitle");
                    mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.ExtentSubTitle");
                    mTocEntry = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.ExtentTOCentry");
                }

                // Next starts disabled on this page.
                mParent.NextEnabled = false;
                
                mFileBlockSize = new Hashtable();
                InitializeHash();
                InitializeMaxFileSizeCombo();                                
                // A value of 0 marks the box as not yet filled, so the first OnActivate loads the
                // full available size.
                mUpDownCapacity.Value = 0;
        }

        private void ToggleMaxFileGroupBox(bool show) {
            MaxFileGB.Visible = show;
        }

        /// <summary>
        /// When the wizard is expanding, the expand subtitle replaces the one picked in the
        /// constructor.
        /// </summary>
        public override string Subtitle {
            get {
                string subtitle = mSubtitle;
                if (mParent.IsExpanding) {
                    subtitle = VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.ExpandSubTitle");
                }
                return subtitle;
            }
        }

        /// <summary>
        /// Each block size becomes one display string built from three format arguments: the
        /// maximum file size, the separator and the block size. For example, x = 4 gives 1024, " ,
        /// " and 4.
        /// </summary>
        private void InitializeHash() {
            mFileBlockSize.Clear();
            string sep = " , ";
            foreach (int x in BLOCK_SIZES_MB) {
                int max = MAX_FILESIZE_FOR_1MB_BLOCKSIZE * x;
                string val = String.Format(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.BlockSize"), max, sep ,x);
                mFileBlockSize.Add(x, val);
            }
        }

        /// <summary>
        /// Note the hash map insertion order is not guaranteed,so for some unknown collections it
        /// might be important to iterate of an array.
        /// </summary>
        private void InitializeMaxFileSizeCombo() {
            // Entries are added in BLOCK_SIZES_MB order, so combo index i matches array index i,
            // and index 0 selects 1 MB.
            mComboBoxMaxFileSize.Items.Clear();
            foreach (int x in BLOCK_SIZES_MB) {
                VpxDebug.Assert(mFileBlockSize.Contains(x));
                mComboBoxMaxFileSize.Items.Add(mFileBlockSize[x]);
            }
            mComboBoxMaxFileSize.SelectedIndex = 0;
        }

        /// <summary>
        /// Set the block size Combo box enabled only if the user makes a change.
        /// </summary>
        private void SetMaxFileSizeComboEnableProp() {
            // The combo is enabled only for a create spec whose BlockSizeMb has a nonzero value.
            // An expand spec or an unset size leaves it disabled, and ValidateData then leaves the
            // spec's block size untouched.
            mComboBoxMaxFileSize.Enabled = false;            
            int blockSizeMB = 0;
            VmfsDatastoreCreateSpec vmfsSpec = mParent.VmfsDatastoreOption.Spec as VmfsDatastoreCreateSpec;
            if (vmfsSpec != null) {
                if (vmfsSpec.Vmfs.BlockSizeMb.HasValue) {
                    mComboBoxMaxFileSize.Enabled = true;
                    blockSizeMB = vmfsSpec.Vmfs.BlockSizeMb.Value;
                }              
            }
            if (blockSizeMB == 0) {
                mComboBoxMaxFileSize.Enabled = false;
            }
        }


        /// <summary>
        /// Linear reverse lookup over the hash table. Returns 0 for null or for text that matches
        /// no entry.
        /// </summary>
        private int GetKey(string val) {
            if (val == null) return 0;
            foreach (int x in mFileBlockSize.Keys) {
                if (val == (string)mFileBlockSize[x]) {
                    return x;
                }
            }
            return 0;
        }

        /// <summary>
        /// mBlockRanges is cleared first so pairs from an earlier visit are dropped. The size is
        /// reloaded only in maximum mode (box disabled) or when no value is set yet, so a custom
        /// value survives moving back and forth through the wizard.
        /// </summary>
        public override void OnActivate() {
            mBlockRanges.Clear();
            decimal maxSizeInGB = GetOptionSizeInGB(mParent.VmfsDatastoreOption);
            if (mUpDownCapacity.Enabled == false || mUpDownCapacity.Value == 0) {
                // Maximum is raised before Value is assigned because NumericUpDown throws when
                // Value falls outside Minimum and Maximum.
                mUpDownCapacity.Maximum = Decimal.MaxValue;
                mUpDownCapacity.Value = maxSizeInGB;
            }

            // If the disk has changed, disable max capacity button
            if (mLastDevice != mParent.ScsiDevice.Disk) {
                mLastDevice = mParent.ScsiDevice.Disk;
                mUpDownCapacity.Enabled = false;
                mRadBtnMaxSpace.Checked = true;
            }

            mLblUsedSpace.Text = string.Format(VpxClient.Common.Localization.Resource.GetString("AddDatastoreWizard.DiskLunFormatting.CapacityHint"), maxSizeInGB);
            SetMaxFileSizeComboEnableProp();
            // VMFS-5 uses a fixed block size (see GetMaxBlockSizeMb), so the max-file-size group
            // is hidden for it.
            if (mParent.VMFSVersion.Equals(eVMFSVer.VMFS_5)) {
                ToggleMaxFileGroupBox(false);
            } else {
                ToggleMaxFileGroupBox(true);
            }
            base.OnActivate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Returns the live list. It is emptied at the next activation.
        /// </summary>
        public ArrayList BlockRanges { get { return mBlockRanges; } }

        /// <summary>
        /// For an expand spec the primary partition is subtracted, so the result is the space that
        /// would be added. For example, an option of 100 GB with a primary partition of 40 GB gives
        /// 60.
        /// </summary>
        private decimal GetOptionSizeInGB(VmfsDatastoreOption option) {
            decimal val = GetSizeInGB(option);
            VmfsDatastoreExpandSpec expandSpec = option.Spec as VmfsDatastoreExpandSpec;
            if (expandSpec != null) {
                val -= GetSizeInGB(mParent.PrimaryPart);
            }
            return val;
        }

        /// <summary>
        /// Inverse of GetOptionSizeInGB. For an expand spec the primary partition is added back to
        /// give the total size, so 60 entered plus 40 existing gives 100.
        /// </summary>
        private decimal GetCapacity() {
            decimal val = mUpDownCapacity.Value;
            if (mParent.VmfsDatastoreOption.Spec is VmfsDatastoreExpandSpec) {
                val += GetSizeInGB(mParent.PrimaryPart);
            }
            return val;
        }

        /// <summary>
        /// Converts bytes to GB by dividing by Util.GB_CONSTANT.
        /// </summary>
        private static decimal GetSizeInGB(Vmomi.Host.VmfsDatastoreOption option) {
            decimal byteSize = Util.GetSizeInBytes(option);
            decimal returnVal = byteSize / Util.GB_CONSTANT;
            return returnVal;
        }

        /// <summary>
        /// Expects a number followed by three characters. The unit is taken from the two characters
        /// before the last one and trimmed. For example, "1.50 TB" gives 1.50 × 1024 = 1536, and
        /// "2048.00 MB" gives 2. G, or any unmatched unit, leaves the number as it is (already GB).
        /// A string shorter than three characters makes Substring throw, and an empty number gives
        /// 0.
        /// </summary>
        private static decimal SizeStringToDecimal(String size) {
            String val = size.Substring(0, size.Length - 3);
            decimal retVal = 0.0m;
            //size.Length-2 represents decimal places.No truncation would be necessary.
            if (val != String.Empty) {
                retVal = Convert.ToDecimal(val);
            }            
            string unit = size.Substring(size.Length - 3 , 2).Trim();
            switch (unit) {
                case "B":
                    retVal = Convert.ToDecimal(retVal / (1024 * 1024 * 1024));
                    break;
                case "K":
                    retVal = Convert.ToDecimal((retVal) / (1024 * 1024));
                    break;
                case "M":
                    retVal = Convert.ToDecimal(retVal / 1024);
                    break;
                case "T":
                    retVal = Convert.ToDecimal(retVal * 1024);
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// A null range counts as 0 GB, so when there is no primary partition, the size sums above
        /// are not changed.
        /// </summary>
        private static decimal GetSizeInGB(DiskPartitionInfo.BlockRange blockRange) {
            decimal retVal = 0;
            if (blockRange != null) {
                String size = Util.GetSize(blockRange);
                retVal = SizeStringToDecimal(size);
            }
            return retVal;
        }

        public long GetBlocks {
            get { return mNoBlocks; }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskLunFormattingPg));
            this.MaxFileGB = new System.Windows.Forms.GroupBox();
            this.mComboBoxMaxFileSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CapGB = new System.Windows.Forms.GroupBox();
            this.mRadBtnCustomSpace = new System.Windows.Forms.RadioButton();
            this.mRadBtnMaxSpace = new System.Windows.Forms.RadioButton();
            this.mLblUsedSpace = new System.Windows.Forms.Label();
            this.mUpDownCapacity = new System.Windows.Forms.NumericUpDown();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MaxFileGB.SuspendLayout();
            this.CapGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUpDownCapacity)).BeginInit();
            this.mTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MaxFileGB
            // 
            resources.ApplyResources(this.MaxFileGB, "MaxFileGB");
            this.MaxFileGB.Controls.Add(this.mComboBoxMaxFileSize);
            this.MaxFileGB.Controls.Add(this.label2);
            this.MaxFileGB.Name = "MaxFileGB";
            this.MaxFileGB.TabStop = false;
            // 
            // mComboBoxMaxFileSize
            // 
            resources.ApplyResources(this.mComboBoxMaxFileSize, "mComboBoxMaxFileSize");
            this.mComboBoxMaxFileSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxMaxFileSize.Name = "mComboBoxMaxFileSize";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // CapGB
            // 
            resources.ApplyResources(this.CapGB, "CapGB");
            this.CapGB.Controls.Add(this.mRadBtnCustomSpace);
            this.CapGB.Controls.Add(this.mRadBtnMaxSpace);
            this.CapGB.Controls.Add(this.mLblUsedSpace);
            this.CapGB.Controls.Add(this.mUpDownCapacity);
            this.CapGB.Name = "CapGB";
            this.CapGB.TabStop = false;
            // 
            // mRadBtnCustomSpace
            // 
            resources.ApplyResources(this.mRadBtnCustomSpace, "mRadBtnCustomSpace");
            this.mRadBtnCustomSpace.Name = "mRadBtnCustomSpace";
            this.mRadBtnCustomSpace.TabStop = true;
            this.mRadBtnCustomSpace.UseVisualStyleBackColor = true;
            // 
            // mRadBtnMaxSpace
            // 
            resources.ApplyResources(this.mRadBtnMaxSpace, "mRadBtnMaxSpace");
            this.mRadBtnMaxSpace.Name = "mRadBtnMaxSpace";
            this.mRadBtnMaxSpace.TabStop = true;
            this.mRadBtnMaxSpace.UseVisualStyleBackColor = true;
            this.mRadBtnMaxSpace.CheckedChanged += new System.EventHandler(this.mRadBtnMaxSpace_CheckedChanged);
            // 
            // mLblUsedSpace
            // 
            resources.ApplyResources(this.mLblUsedSpace, "mLblUsedSpace");
            this.mLblUsedSpace.Name = "mLblUsedSpace";
            // 
            // mUpDownCapacity
            // 
            this.mUpDownCapacity.DecimalPlaces = 2;
            resources.ApplyResources(this.mUpDownCapacity, "mUpDownCapacity");
            this.mUpDownCapacity.Name = "mUpDownCapacity";
            // 
            // mTableLayoutPanel
            // 
            resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
            this.mTableLayoutPanel.Controls.Add(this.CapGB, 0, 1);
            this.mTableLayoutPanel.Controls.Add(this.MaxFileGB, 0, 0);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            // 
            // DiskLunFormattingPg
            // 
            this.Controls.Add(this.mTableLayoutPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "DiskLunFormattingPg";
            this.MaxFileGB.ResumeLayout(false);
            this.CapGB.ResumeLayout(false);
            this.CapGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUpDownCapacity)).EndInit();
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Overrides
        /// <summary>
        /// Capacity is checked first, then the custom layout is applied only when the custom radio
        /// button is checked. The block size is written into the spec only after both pass, so a
        /// failure leaves the spec's block size as it was.
        /// </summary>
        public override PageValidationResult ValidateData() {
            if (!ValidateUpDownCapacity()) {
                return InValidateData();
            }
            if (!mRadBtnMaxSpace.Checked) {
                if (!CustomLayout()) {
                    return InValidateData();
                }
            }
            if (mParent.VmfsDatastoreOption.Spec is VmfsDatastoreCreateSpec && mComboBoxMaxFileSize.Enabled) {
                ((VmfsDatastoreCreateSpec)mParent.VmfsDatastoreOption.Spec).Vmfs.BlockSizeMb = GetMaxBlockSizeMb();
            } 
            return base.ValidateData();
        }

        /// <summary>
        ///  Gets the Max block size in MB from combo selection.For VMFS5 the size is always 1MB
        /// </summary>
        private int GetMaxBlockSizeMb() {
            if (mParent.VMFSVersion.Equals(eVMFSVer.VMFS_5)) {
                return VMFS_5_DEFAULT_BLOCK_SIZE_MB;
            }
            return GetKey(mComboBoxMaxFileSize.SelectedItem.ToString());
        }

        /// <summary>
        /// Single extent: the requested total (GetCapacity, which adds the primary partition when
        /// expanding) is turned into blocks using the extent's block size. The request is rejected
        /// if it exceeds the extent. Otherwise the matching layout partition's end is moved.
        /// Multiple extents: the request is spread over the extents in order. The extent where it
        /// runs out is trimmed and all extents after it are removed. Both branches change the
        /// option's objects in place.
        /// </summary>
        private bool CustomLayout() {
            if (mParent.VmfsDatastoreOption != null) {
                VmfsDatastoreOption option = mParent.VmfsDatastoreOption;
                if (option.Info_ is VmfsDatastoreOption.SingleExtentInfo) {
                    VmfsDatastoreOption.SingleExtentInfo sInfo = (VmfsDatastoreOption.SingleExtentInfo)option.Info_;
                    long requestSize = Util.ConvertGbToBytes(GetCapacity());
                    long requestNumBlocks = Util.GetNumberOfBlocks(requestSize, sInfo.VmfsExtent.Start.BlockSize);
                    long numBlocks = Util.GetNumberOfBlocks(sInfo.VmfsExtent);
                    
                    if (requestNumBlocks > numBlocks) {
                        Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.ChangeTheCapacity"),
                                           VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.CapacityError"));
                        return false;
                    }

                    // A negative or missing partition number skips the layout update entirely, so
                    // nothing is added to mBlockRanges.
                    if (sInfo.VmfsExtent.Partition != null && sInfo.VmfsExtent.Partition >= 0) {

                        // find the right block range and update it
                        DiskPartitionInfo.BlockRange match = null, partialMatch = null;
                        // An exact partition-number match stops the search. Otherwise the last
                        // range lying fully inside the extent is kept as the fallback.
                        foreach (DiskPartitionInfo.BlockRange block in option.Info_.Layout.Partition) {
                            if (block.Partition == sInfo.VmfsExtent.Partition) {
                                match = block;
                                break;
                            } else if (sInfo.VmfsExtent.Start.Block <= block.Start.Block && block.End.Block <= sInfo.VmfsExtent.End.Block) {
                                partialMatch = block;
                            }
                        }

                        DiskPartitionInfo.BlockRange p = (match != null) ? match : partialMatch;

                        long endValue = Util.GetEndBlockAddress(p.Start.Block, requestNumBlocks);

                        // Expand records the new end, while create records the original end, read
                        // before the next statement overwrites it.
                        if (option.Spec is VmfsDatastoreExpandSpec) {
                            mBlockRanges.Add(p.Start.Block);
                            mBlockRanges.Add(endValue);
                        } else {
                            mBlockRanges.Add(p.Start.Block);
                            mBlockRanges.Add(p.End.Block);
                        }

                        // This writes into the option's own layout, so the parent wizard's option
                        // carries the trimmed range.
                        p.End.Block = endValue;
                    }

                } else if (option.Info_ is VmfsDatastoreOption.MultipleExtentInfo) {
                    // Datastore can either be a datastore that can expand 
                    // onto another datastore or be a an anchor datastore that
                    // is a multi-extent datastore
                    
                    VmfsDatastoreOption.MultipleExtentInfo mInfo = (VmfsDatastoreOption.MultipleExtentInfo)option.Info_;
                    // Original start and end pairs of every extent are recorded before any
                    // trimming below.
                    for (int i = 0 ; i < mInfo.VmfsExtent.Count ; ++i) {
                        mBlockRanges.Add(mInfo.VmfsExtent[i].Start.Block);
                        mBlockRanges.Add(mInfo.VmfsExtent[i].End.Block);
                    }

                    // Uses the box value directly, without adding a primary partition as
                    // GetCapacity does.
                    long requestSize = Util.ConvertGbToBytes(mUpDownCapacity.Value);
                    long numBlocks = 0;
                    foreach (DiskPartitionInfo.BlockRange partitionBlock in mInfo.VmfsExtent) {
                        numBlocks += Util.GetNumberOfBlocks(partitionBlock);
                    }

                    // With no extents, the size check and trimming are skipped and the method
                    // returns true.
                    if (mInfo.VmfsExtent.Count != 0) {
                        // All block ranges have the same block size, assume the first
                        // takes away blocks from the end of the LUN
                        long requestNumBlocks = Util.GetNumberOfBlocks(requestSize, mInfo.VmfsExtent[0].Start.BlockSize);
                        if (requestNumBlocks > numBlocks) {
                            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.ChangeTheCapacity"),
                                               VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.CapacityError"));
                            return false;
                        }

                        int i;
                        long tempNumBlocks;
                        // Example: extents of 100, 200 and 300 blocks with a request of 250.
                        // Extent 0 is too small, so the request drops to 150. Extent 1 holds 200 ≥
                        // 150 and is cut to 150 blocks, and extent 2 is removed.
                        for (i = 0 ; i < mInfo.VmfsExtent.Count ; ++i) {
                            tempNumBlocks = Util.GetNumberOfBlocks(mInfo.VmfsExtent[i]);
                            // Greater or equal, so a request that exactly fills this range ends
                            // here and the ranges after it are removed.
                            if (tempNumBlocks >= requestNumBlocks) { // fits in this block range
                                // remove all block ranges after this one
                                mInfo.VmfsExtent[i].End.Block = Util.GetEndBlockAddress(mInfo.VmfsExtent[i].Start.Block, requestNumBlocks);
                                for (int j = 0 ; j < option.Info_.Layout.Partition.Count ; ++j) {
                                    if (option.Info_.Layout.Partition[j].Partition == mInfo.VmfsExtent[i].Partition) {
                                        // Matching layout partitions get an end computed from
                                        // their own start and the leftover request, not the
                                        // original request.
                                        option.Info_.Layout.Partition[j].End.Block = Util.GetEndBlockAddress(option.Info_.Layout.Partition[j].Start.Block, requestNumBlocks);
                                    }
                                }

                                // Moves i past the trimmed extent so the removal loop keeps it.
                                i++;
                                break;
                            }
                            // Change the request so only the leftovers are asked
                            // for
                            requestNumBlocks -= tempNumBlocks;
                        }

                        // RemoveAt shifts later items down, so removing at the same index drops
                        // every trailing extent.
                        while (i < mInfo.VmfsExtent.Count) {
                            mInfo.VmfsExtent.RemoveAt(i);
                        }
                    }

                }
            }
            return true;
        }
        
        

       /// <summary>
       /// This method provides the Minimum size of datastore to be expanded/created.
       /// This is dependent on the partition present in parent's VmfsDatastoreOption
       ///  (could be of expanding or new datastore) 
       /// </summary>
        private decimal GetOptionMin(VmfsDatastoreOption option) {
            decimal minVal = new decimal(1.3);
            if (option.Spec is VmfsDatastoreExpandSpec) {
                minVal = new decimal(0.3);
            }
            return minVal;
        }



       /// <summary>
       /// The Method checks whether the value in the updowncapacity is valid one.
       /// Checks.
       /// a) It should be having valid data.
       /// b) It should be within the range.
       /// c) At any point of time , it should allow the user to go ahead with minimum value
       /// The Max value will be same as the selected Scsi LUN.The minimum is set to 1.3GB .
       /// </summary>
        private bool ValidateUpDownCapacity() {
            
                // Limits come from the original option, not from the working option that
                // CustomLayout may have trimmed.
                decimal maxSizeInGB = GetOptionSizeInGB(mParent.VmfsDatastoreOptionOrig);
                decimal minSizeInGB = (decimal)GetOptionMin(mParent.VmfsDatastoreOptionOrig);
                bool rtnVal = true;
                String testVal = mUpDownCapacity.Text.Trim();
                if (testVal == String.Empty) {
                    Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.NoValue"),
                                      VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
                    rtnVal = false;
                } else if (mUpDownCapacity.Value > maxSizeInGB) {
                    decimal maxRoundedOffToTwo = decimal.Round(maxSizeInGB, 2);
                    if (mUpDownCapacity.Value > maxRoundedOffToTwo) {
                        Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.ValueIsGreater"),
                                          VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
                        rtnVal = false;
                    }
                    mUpDownCapacity.Value = maxSizeInGB;
                } else if (mUpDownCapacity.Value < minSizeInGB) {
                    // A value below the minimum is reset to the maximum, not raised to the
                    // minimum.
                    String msg = String.Format(VpxClient.Common.Localization.Resource.GetString("DatastoresAndVolumes.DiskLunFormattingPg.PleaseChange"), minSizeInGB);

                    Dialogs.ShowError(msg, VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
                    mUpDownCapacity.Value = maxSizeInGB;
                    rtnVal = false;
                }
                return rtnVal;
           
        }

        /// <summary>
        /// The result is discarded; only the error dialog and the clamp or reset take effect when
        /// the box loses focus.
        /// </summary>
        private void mUpDownCapacity_Leave(object sender, EventArgs e) {
            ValidateUpDownCapacity();
        }

        /// <summary>
        /// Checking the button loads the full size from the original option, sets it only if it
        /// lies within the box's range, locks the box and points the parent back at the original
        /// option. Unchecking only unlocks the box.
        /// </summary>
        private void mRadBtnMaxSpace_CheckedChanged(object sender, EventArgs e) {
            if (mRadBtnMaxSpace.Checked) {
                decimal size = GetOptionSizeInGB(mParent.VmfsDatastoreOptionOrig);
                bool val = ((size >= mUpDownCapacity.Minimum) && (size <= mUpDownCapacity.Maximum));
                VpxDebug.Assert(val, "The value must be between minimum and maximum!");
                if (val) {
                    mUpDownCapacity.Value = size;
                }
                mUpDownCapacity.Enabled = false;
                mParent.VmfsDatastoreOption = mParent.VmfsDatastoreOptionOrig;
            } else {
                mUpDownCapacity.Enabled = true;
            }
        }
        #endregion
    }
}
