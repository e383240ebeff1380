#pragma warning disable 1591

namespace VpxClient.StorageView {
    
    
    /// <summary>
    ///Represents a StorageView.
    ///</summary>
    public partial class StorageViewData : VpxClientCommon.ViewData {
        
        private StorageListViewEx mStorageVMList;

        /// <summary>
        ///Method for designer
        ///</summary>
        private void InitializeComponent() {
        	System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StorageViewData));
        	this.mStorageVMList = new VpxClient.StorageView.StorageListViewEx();
        	this.SuspendLayout();
        	// 
        	// mStorageVMList
        	// 
        	this.mStorageVMList.AccessibleDescription = resources.GetString("mStorageList.AccessibleDescription");
        	this.mStorageVMList.AccessibleName = resources.GetString("mStorageList.AccessibleName");
        	this.mStorageVMList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mStorageList.Alignment")));
        	this.mStorageVMList.AllowColumnReorder = true;
        	this.mStorageVMList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mStorageList.Anchor")));
        	this.mStorageVMList.AntiAliasedText = false;
        	this.mStorageVMList.AutoResizeVertical = false;
        	this.mStorageVMList.AutoSize = false;
        	this.mStorageVMList.BackColor = System.Drawing.Color.White;
        	this.mStorageVMList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mStorageList.BackgroundImage")));
        	this.mStorageVMList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        	this.mStorageVMList.CacheFilteredItems = false;
        	this.mStorageVMList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.mStorageVMList.CenterDraw = true;
        	this.mStorageVMList.DefaultFilterColumns = null;
        	this.mStorageVMList.DefaultShowFiltering = false;
        	this.mStorageVMList.DesignProp = true;
        	this.mStorageVMList.DisplayMessage = "";
        	this.mStorageVMList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mStorageList.Dock")));
        	this.mStorageVMList.DoubleBuffer = true;
        	this.mStorageVMList.DrawGrid = false;
        	this.mStorageVMList.EnableContextMenu = true;
        	this.mStorageVMList.Enabled = ((bool)(resources.GetObject("mStorageList.Enabled")));
        	this.mStorageVMList.EnableDelete = false;
        	this.mStorageVMList.EnableDrag = true;
        	this.mStorageVMList.EnableRename = true;
        	this.mStorageVMList.EnableSetRedraw = true;
        	this.mStorageVMList.EnableSubitemSelection = true;
        	this.mStorageVMList.EndDrag = false;
        	this.mStorageVMList.EndTrack = false;
        	this.mStorageVMList.EscapeEdit = false;
        	this.mStorageVMList.Font = ((System.Drawing.Font)(resources.GetObject("mStorageList.Font")));
        	this.mStorageVMList.FullRowSelect = true;
        	this.mStorageVMList.HeaderColumnsWidthProp = "";
        	this.mStorageVMList.HeaderControlHeight = 17;
        	this.mStorageVMList.HeaderDrawStyle = ((EvteTo.CustomControls.HeaderDrawStyle)(0));
        	this.mStorageVMList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mStorageList.ImeMode")));
        	this.mStorageVMList.InsertItems = false;
        	this.mStorageVMList.IntegralHeight = false;
        	this.mStorageVMList.ItemHeight = 17;
        	this.mStorageVMList.LabelWrap = ((bool)(resources.GetObject("mStorageList.LabelWrap")));
        	this.mStorageVMList.Loading = false;
        	this.mStorageVMList.Location = ((System.Drawing.Point)(resources.GetObject("mStorageList.Location")));
        	this.mStorageVMList.Name = "mStorageList";
        	this.mStorageVMList.OwnerDraw = false;
        	this.mStorageVMList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mStorageList.RightToLeft")));
        	this.mStorageVMList.SavePropWhenDestroyed = false;
        	this.mStorageVMList.SavePropWhenModified = true;
        	this.mStorageVMList.Size = ((System.Drawing.Size)(resources.GetObject("mStorageList.Size")));
        	this.mStorageVMList.SortedColumnProp = "";
        	this.mStorageVMList.SubitemSelectionIndex = -1;
        	this.mStorageVMList.TabIndex = ((int)(resources.GetObject("mStorageList.TabIndex")));
        	this.mStorageVMList.Text = resources.GetString("mStorageList.Text");
        	this.mStorageVMList.UseHeaderFont = true;
        	this.mStorageVMList.View = System.Windows.Forms.View.Details;
        	this.mStorageVMList.Visible = ((bool)(resources.GetObject("mStorageList.Visible")));
        	// 
        	// StorageView
        	// 
        	this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
        	this.AccessibleName = resources.GetString("$this.AccessibleName");
        	this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        	this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        	this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        	this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        	this.Controls.Add(this.mStorageVMList);
        	this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        	this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        	this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        	this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        	this.Name = "StorageView";
        	this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        	this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        	this.ViewID = ((EvteTo.CustomControls.ViewID)(79));
        	this.ViewType = ((EvteTo.CustomControls.ViewType)(0));
        	this.ResumeLayout(false);
        }
    }
}

#pragma warning restore 1591
