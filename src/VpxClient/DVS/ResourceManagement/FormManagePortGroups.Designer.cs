namespace VpxClient.DVS.ResourceManagement
{
   partial class FormManagePortGroups
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormManagePortGroups));
         this.mListViewPortgroups = new EvteTo.CustomControls.ListViewEx();
         this.mColumnNetwork = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnResourcePool = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnModified = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLabelAssociatePortgroupsInfo = new System.Windows.Forms.Label();
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mButtonAssignMultiple = new System.Windows.Forms.Button();
         this.mPanelAssignMultipleInfo = new System.Windows.Forms.TableLayoutPanel();
         this.mPictureBoxInfo = new System.Windows.Forms.PictureBox();
         this.mLabelAssignMultipleInfo = new System.Windows.Forms.Label();
         this.mPanelAssignMultipleInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).BeginInit();
         this.SuspendLayout();
         // 
         // mListViewPortgroups
         // 
         this.mListViewPortgroups.AllowColumnReorder = true;
         this.mListViewPortgroups.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mListViewPortgroups, "mListViewPortgroups");
         this.mListViewPortgroups.AntiAliasedText = false;
         this.mListViewPortgroups.ApplyMultiSelectionChanges = false;
         this.mListViewPortgroups.AutoResizeVertical = false;
         this.mListViewPortgroups.AutoSizeColumn = false;
         this.mListViewPortgroups.AutoSizeLastCol = false;
         this.mListViewPortgroups.CacheFilteredItems = false;
         this.mListViewPortgroups.CanSelectColumn = true;
         this.mListViewPortgroups.CanSelectSubItem = true;
         this.mListViewPortgroups.CanShowHeaderContextMenu = true;
         this.mListViewPortgroups.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewPortgroups.CenterDraw = true;
         this.mListViewPortgroups.ChangeSelectionOnRightClick = true;
         this.mListViewPortgroups.CollapseExpandColumn = null;
         this.mListViewPortgroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnNetwork,
            this.mColumnResourcePool,
            this.mColumnModified});
         this.mListViewPortgroups.ColumnsEx.Add(this.mColumnNetwork);
         this.mListViewPortgroups.ColumnsEx.Add(this.mColumnResourcePool);
         this.mListViewPortgroups.ColumnsEx.Add(this.mColumnModified);
         this.mListViewPortgroups.ComboBoxAutoSuggest = false;
         this.mListViewPortgroups.DefaultFilterColumns = null;
         this.mListViewPortgroups.DefaultImageColumn = 0;
         this.mListViewPortgroups.DefaultImageColumnIndex = -1;
         this.mListViewPortgroups.DefaultInlineEditColumnIndex = -1;
         this.mListViewPortgroups.DefaultShowFiltering = false;
         this.mListViewPortgroups.DesignProp = true;
         this.mListViewPortgroups.DisplayMessage = "";
         this.mListViewPortgroups.DoubleBuffer = true;
         this.mListViewPortgroups.DrawGrid = false;
         this.mListViewPortgroups.EnableClipboardCopying = true;
         this.mListViewPortgroups.EnableContextMenu = true;
         this.mListViewPortgroups.EnableDelete = false;
         this.mListViewPortgroups.EnableDrag = true;
         this.mListViewPortgroups.EnableRename = true;
         this.mListViewPortgroups.EnableSetRedraw = true;
         this.mListViewPortgroups.EnableShowInView = false;
         this.mListViewPortgroups.EnableShowInViewColor = false;
         this.mListViewPortgroups.EnableSubitemSelection = true;
         this.mListViewPortgroups.EndDrag = false;
         this.mListViewPortgroups.EndTrack = true;
         this.mListViewPortgroups.EscapeEdit = false;
         this.mListViewPortgroups.FullRowSelect = true;
         this.mListViewPortgroups.HasEmbeddedControls = false;
         this.mListViewPortgroups.HasFilterControl = false;
         this.mListViewPortgroups.HeaderColumnsWidthProp = "";
         this.mListViewPortgroups.HeaderControlHeight = 17;
         this.mListViewPortgroups.HeaderControlIntegral = 1;
         this.mListViewPortgroups.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.IE7;
         this.mListViewPortgroups.InitialExpandState = true;
         this.mListViewPortgroups.InsertItems = false;
         this.mListViewPortgroups.IntegralHeight = false;
         this.mListViewPortgroups.ItemHeight = 17;
         this.mListViewPortgroups.Loading = false;
         this.mListViewPortgroups.MatrixView = false;
         this.mListViewPortgroups.MaxLengthInlineEditing = 80;
         this.mListViewPortgroups.Name = "mListViewPortgroups";
         this.mListViewPortgroups.PropagateCheckboxStates = true;
         this.mListViewPortgroups.RemoveSelectionOnClick = true;
         this.mListViewPortgroups.RemovingItems = false;
         this.mListViewPortgroups.SavePropWhenDestroyed = false;
         this.mListViewPortgroups.SavePropWhenModified = true;
         this.mListViewPortgroups.ShowLines = false;
         this.mListViewPortgroups.SortedColumnProp = "";
         this.mListViewPortgroups.SubitemSelectionIndex = -1;
         this.mListViewPortgroups.TopLevelContextMenu = true;
         this.mListViewPortgroups.UseCompatibleStateImageBehavior = false;
         this.mListViewPortgroups.UseDefaultLinkColor = true;
         this.mListViewPortgroups.UseHeaderFont = true;
         this.mListViewPortgroups.UseInitialExpandState = true;
         this.mListViewPortgroups.View = System.Windows.Forms.View.Details;
         this.mListViewPortgroups.ItemSelectionChangedEx += new EvteTo.CustomControls.ItemSelectionChangedExEventHandler(this.mListViewPortgroups_ItemSelectionChangedEx);
         this.mListViewPortgroups.EndEdit += new EvteTo.CustomControls.ListViewEditEventHandler(this.mListViewPortgroups_EndEdit);
         // 
         // mColumnNetwork
         // 
         this.mColumnNetwork.AllowDuplicateText = true;
         this.mColumnNetwork.AntiAliasedText = false;
         this.mColumnNetwork.CanCollapseExpand = false;
         this.mColumnNetwork.CanDisposeFont = true;
         this.mColumnNetwork.CanDrag = true;
         this.mColumnNetwork.CanEdit = false;
         this.mColumnNetwork.CanEditMultiSelect = false;
         this.mColumnNetwork.CanResize = true;
         this.mColumnNetwork.CanShowHide = true;
         this.mColumnNetwork.CanSort = true;
         this.mColumnNetwork.CheckBoxImage = null;
         this.mColumnNetwork.CheckBoxImageCount = 5;
         this.mColumnNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.CollapseExpandImage = null;
         this.mColumnNetwork.CollapseExpandImageCount = 2;
         this.mColumnNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.IE7;
         this.mColumnNetwork.ColumnImage = null;
         this.mColumnNetwork.ColumnImageCount = 1;
         this.mColumnNetwork.ColumnImageCountEx = 1;
         this.mColumnNetwork.ColumnImageEx = null;
         this.mColumnNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnNetwork.Custom = false;
         this.mColumnNetwork.Disabled = false;
         this.mColumnNetwork.HasCheckBox = false;
         this.mColumnNetwork.HasMultiLineText = false;
         this.mColumnNetwork.HasRadioButton = false;
         this.mColumnNetwork.HdrColumnImageCount = 1;
         this.mColumnNetwork.HdrImageIndex = 0;
         this.mColumnNetwork.HeaderImage = null;
         this.mColumnNetwork.Hidden = false;
         this.mColumnNetwork.ImageOffset = 4;
         this.mColumnNetwork.IntegralHeight = false;
         this.mColumnNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnNetwork.LinkColor = System.Drawing.Color.Blue;
         this.mColumnNetwork.LinkLabel = false;
         this.mColumnNetwork.RadioButtonImage = null;
         this.mColumnNetwork.RadioButtonImageCount = 6;
         this.mColumnNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.Selected = false;
         this.mColumnNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnNetwork.TagEx = null;
         resources.ApplyResources(this.mColumnNetwork, "mColumnNetwork");
         this.mColumnNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mColumnNetwork.TextEx = "";
         this.mColumnNetwork.TextWrap = false;
         this.mColumnNetwork.ToolTip = null;
         this.mColumnNetwork.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnNetwork.ValidateValue = false;
         this.mColumnNetwork.WidthEx = 290;
         // 
         // mColumnResourcePool
         // 
         this.mColumnResourcePool.AllowDuplicateText = true;
         this.mColumnResourcePool.AntiAliasedText = false;
         this.mColumnResourcePool.CanCollapseExpand = false;
         this.mColumnResourcePool.CanDisposeFont = true;
         this.mColumnResourcePool.CanDrag = true;
         this.mColumnResourcePool.CanEdit = true;
         this.mColumnResourcePool.CanEditMultiSelect = false;
         this.mColumnResourcePool.CanResize = true;
         this.mColumnResourcePool.CanShowHide = true;
         this.mColumnResourcePool.CanSort = true;
         this.mColumnResourcePool.CheckBoxImage = null;
         this.mColumnResourcePool.CheckBoxImageCount = 5;
         this.mColumnResourcePool.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnResourcePool.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.CollapseExpandImage = null;
         this.mColumnResourcePool.CollapseExpandImageCount = 2;
         this.mColumnResourcePool.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.IE7;
         this.mColumnResourcePool.ColumnImage = null;
         this.mColumnResourcePool.ColumnImageCount = 1;
         this.mColumnResourcePool.ColumnImageCountEx = 1;
         this.mColumnResourcePool.ColumnImageEx = null;
         this.mColumnResourcePool.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnResourcePool.Custom = false;
         this.mColumnResourcePool.Disabled = false;
         this.mColumnResourcePool.HasCheckBox = false;
         this.mColumnResourcePool.HasMultiLineText = false;
         this.mColumnResourcePool.HasRadioButton = false;
         this.mColumnResourcePool.HdrColumnImageCount = 1;
         this.mColumnResourcePool.HdrImageIndex = 0;
         this.mColumnResourcePool.HeaderImage = null;
         this.mColumnResourcePool.Hidden = false;
         this.mColumnResourcePool.ImageOffset = 4;
         this.mColumnResourcePool.IntegralHeight = false;
         this.mColumnResourcePool.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnResourcePool.LinkColor = System.Drawing.Color.Blue;
         this.mColumnResourcePool.LinkLabel = false;
         this.mColumnResourcePool.RadioButtonImage = null;
         this.mColumnResourcePool.RadioButtonImageCount = 6;
         this.mColumnResourcePool.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.Selected = false;
         this.mColumnResourcePool.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnResourcePool.TagEx = null;
         resources.ApplyResources(this.mColumnResourcePool, "mColumnResourcePool");
         this.mColumnResourcePool.TextBoxType = EvteTo.CustomControls.TextBoxType.TextWithCombo;
         this.mColumnResourcePool.TextEx = "";
         this.mColumnResourcePool.TextWrap = false;
         this.mColumnResourcePool.ToolTip = null;
         this.mColumnResourcePool.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnResourcePool.ValidateValue = false;
         this.mColumnResourcePool.WidthEx = 215;
         // 
         // mColumnModified
         // 
         this.mColumnModified.AllowDuplicateText = true;
         this.mColumnModified.AntiAliasedText = false;
         this.mColumnModified.CanCollapseExpand = false;
         this.mColumnModified.CanDisposeFont = true;
         this.mColumnModified.CanDrag = true;
         this.mColumnModified.CanEdit = false;
         this.mColumnModified.CanEditMultiSelect = false;
         this.mColumnModified.CanResize = true;
         this.mColumnModified.CanShowHide = true;
         this.mColumnModified.CanSort = true;
         this.mColumnModified.CheckBoxImage = null;
         this.mColumnModified.CheckBoxImageCount = 5;
         this.mColumnModified.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnModified.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnModified.CollapseExpandImage = null;
         this.mColumnModified.CollapseExpandImageCount = 2;
         this.mColumnModified.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnModified.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.IE7;
         this.mColumnModified.ColumnImage = null;
         this.mColumnModified.ColumnImageCount = 1;
         this.mColumnModified.ColumnImageCountEx = 1;
         this.mColumnModified.ColumnImageEx = null;
         this.mColumnModified.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnModified.Custom = false;
         this.mColumnModified.Disabled = false;
         this.mColumnModified.HasCheckBox = false;
         this.mColumnModified.HasMultiLineText = false;
         this.mColumnModified.HasRadioButton = false;
         this.mColumnModified.HdrColumnImageCount = 1;
         this.mColumnModified.HdrImageIndex = 0;
         this.mColumnModified.HeaderImage = null;
         this.mColumnModified.Hidden = false;
         this.mColumnModified.ImageOffset = 4;
         this.mColumnModified.IntegralHeight = false;
         this.mColumnModified.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnModified.LinkColor = System.Drawing.Color.Blue;
         this.mColumnModified.LinkLabel = false;
         this.mColumnModified.RadioButtonImage = null;
         this.mColumnModified.RadioButtonImageCount = 6;
         this.mColumnModified.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnModified.Selected = false;
         this.mColumnModified.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnModified.TagEx = null;
         resources.ApplyResources(this.mColumnModified, "mColumnModified");
         this.mColumnModified.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.mColumnModified.TextEx = "";
         this.mColumnModified.TextWrap = false;
         this.mColumnModified.ToolTip = null;
         this.mColumnModified.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnModified.ValidateValue = false;
         this.mColumnModified.WidthEx = 70;
         // 
         // mLabelAssociatePortgroupsInfo
         // 
         resources.ApplyResources(this.mLabelAssociatePortgroupsInfo, "mLabelAssociatePortgroupsInfo");
         this.mLabelAssociatePortgroupsInfo.Name = "mLabelAssociatePortgroupsInfo";
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         this.mBtnOK.Click += new System.EventHandler(this.mBtnOK_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mButtonAssignMultiple
         // 
         resources.ApplyResources(this.mButtonAssignMultiple, "mButtonAssignMultiple");
         this.mButtonAssignMultiple.Name = "mButtonAssignMultiple";
         this.mButtonAssignMultiple.UseVisualStyleBackColor = true;
         this.mButtonAssignMultiple.Click += new System.EventHandler(this.mButtonAssignMultiple_Click);
         // 
         // mPanelAssignMultipleInfo
         // 
         resources.ApplyResources(this.mPanelAssignMultipleInfo, "mPanelAssignMultipleInfo");
         this.mPanelAssignMultipleInfo.Controls.Add(this.mPictureBoxInfo, 0, 0);
         this.mPanelAssignMultipleInfo.Controls.Add(this.mLabelAssignMultipleInfo, 1, 0);
         this.mPanelAssignMultipleInfo.Name = "mPanelAssignMultipleInfo";
         // 
         // mPictureBoxInfo
         // 
         resources.ApplyResources(this.mPictureBoxInfo, "mPictureBoxInfo");
         this.mPictureBoxInfo.Name = "mPictureBoxInfo";
         this.mPictureBoxInfo.TabStop = false;
         // 
         // mLabelAssignMultipleInfo
         // 
         resources.ApplyResources(this.mLabelAssignMultipleInfo, "mLabelAssignMultipleInfo");
         this.mLabelAssignMultipleInfo.Name = "mLabelAssignMultipleInfo";
         // 
         // FormManagePortGroups
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mPanelAssignMultipleInfo);
         this.Controls.Add(this.mButtonAssignMultiple);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnOK);
         this.Controls.Add(this.mBtnHelp);
         this.Controls.Add(this.mLabelAssociatePortgroupsInfo);
         this.Controls.Add(this.mListViewPortgroups);
         this.Name = "FormManagePortGroups";
         this.mPanelAssignMultipleInfo.ResumeLayout(false);
         this.mPanelAssignMultipleInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private EvteTo.CustomControls.ListViewEx mListViewPortgroups;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnNetwork;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnResourcePool;
      private System.Windows.Forms.Label mLabelAssociatePortgroupsInfo;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.Button mBtnOK;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mButtonAssignMultiple;
      private System.Windows.Forms.TableLayoutPanel mPanelAssignMultipleInfo;
      private System.Windows.Forms.PictureBox mPictureBoxInfo;
      private System.Windows.Forms.Label mLabelAssignMultipleInfo;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnModified;
   }
}
