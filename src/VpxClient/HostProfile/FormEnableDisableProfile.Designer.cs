namespace VpxClient.HostProfile
{
   partial class FormEnableDisableProfile
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEnableDisableProfile));
         this.listProfiles = new EvteTo.CustomControls.ListViewEx();
         this.columnProfile = new EvteTo.CustomControls.ColumnHeaderEx();
         this.btnOk = new System.Windows.Forms.Button();
         this.btnCancel = new System.Windows.Forms.Button();
         this.btnHelp = new System.Windows.Forms.Button();
         this.pnlContents = new EvteTo.CustomControls.PanelEx();
         this.lblExplanation = new System.Windows.Forms.Label();
         this.pnlContents.SuspendLayout();
         this.SuspendLayout();
         // 
         // listProfiles
         // 
         this.listProfiles.AllowColumnReorder = true;
         this.listProfiles.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.listProfiles, "listProfiles");
         this.listProfiles.AntiAliasedText = false;
         this.listProfiles.ApplyMultiSelectionChanges = false;
         this.listProfiles.AutoResizeVertical = false;
         this.listProfiles.AutoSizeColumn = false;
         this.listProfiles.AutoSizeLastCol = true;
         this.listProfiles.CacheFilteredItems = false;
         this.listProfiles.CanSelectColumn = true;
         this.listProfiles.CanSelectSubItem = true;
         this.listProfiles.CanShowHeaderContextMenu = true;
         this.listProfiles.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.listProfiles.CenterDraw = true;
         this.listProfiles.ChangeSelectionOnRightClick = false;
         this.listProfiles.CollapseExpandColumn = this.columnProfile;
         this.listProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnProfile});
         this.listProfiles.ColumnsEx.Add(this.columnProfile);
         this.listProfiles.ComboBoxAutoSuggest = false;
         this.listProfiles.DefaultFilterColumns = null;
         this.listProfiles.DefaultImageColumn = 0;
         this.listProfiles.DefaultImageColumnIndex = -1;
         this.listProfiles.DefaultInlineEditColumnIndex = -1;
         this.listProfiles.DefaultShowFiltering = false;
         this.listProfiles.DesignProp = true;
         this.listProfiles.DisplayMessage = "";
         this.listProfiles.DoubleBuffer = true;
         this.listProfiles.DrawGrid = false;
         this.listProfiles.EnableClipboardCopying = true;
         this.listProfiles.EnableContextMenu = true;
         this.listProfiles.EnableDelete = false;
         this.listProfiles.EnableDrag = true;
         this.listProfiles.EnableRename = false;
         this.listProfiles.EnableSetRedraw = true;
         this.listProfiles.EnableShowInView = false;
         this.listProfiles.EnableShowInViewColor = false;
         this.listProfiles.EnableSubitemSelection = false;
         this.listProfiles.EndDrag = false;
         this.listProfiles.EndTrack = true;
         this.listProfiles.EscapeEdit = false;
         this.listProfiles.FullRowSelect = true;
         this.listProfiles.HasEmbeddedControls = false;
         this.listProfiles.HasFilterControl = false;
         this.listProfiles.HeaderColumnsWidthProp = "";
         this.listProfiles.HeaderControlHeight = 17;
         this.listProfiles.HeaderControlIntegral = 1;
         this.listProfiles.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.listProfiles.InitialExpandState = false;
         this.listProfiles.InsertItems = false;
         this.listProfiles.IntegralHeight = false;
         this.listProfiles.ItemHeight = 17;
         this.listProfiles.Loading = false;
         this.listProfiles.MatrixView = false;
         this.listProfiles.MaxLengthInlineEditing = 80;
         this.listProfiles.Name = "listProfiles";
         this.listProfiles.PropagateCheckboxStates = true;
         this.listProfiles.RemoveSelectionOnClick = true;
         this.listProfiles.RemovingItems = false;
         this.listProfiles.SavePropWhenDestroyed = false;
         this.listProfiles.SavePropWhenModified = true;
         this.listProfiles.ShowLines = false;
         this.listProfiles.SortedColumnProp = "";
         this.listProfiles.SubitemSelectionIndex = -1;
         this.listProfiles.TopLevelContextMenu = false;
         this.listProfiles.UseCompatibleStateImageBehavior = false;
         this.listProfiles.UseDefaultLinkColor = true;
         this.listProfiles.UseHeaderFont = true;
         this.listProfiles.UseInitialExpandState = true;
         this.listProfiles.View = System.Windows.Forms.View.Details;
         this.listProfiles.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listProfiles_KeyUp);
         // 
         // columnProfile
         // 
         this.columnProfile.AllowDuplicateText = true;
         this.columnProfile.AntiAliasedText = false;
         this.columnProfile.CanCollapseExpand = true;
         this.columnProfile.CanDisposeFont = true;
         this.columnProfile.CanDrag = false;
         this.columnProfile.CanEdit = false;
         this.columnProfile.CanEditMultiSelect = false;
         this.columnProfile.CanResize = true;
         this.columnProfile.CanShowHide = true;
         this.columnProfile.CanSort = false;
         this.columnProfile.CheckBoxImage = null;
         this.columnProfile.CheckBoxImageCount = 5;
         this.columnProfile.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnProfile.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnProfile.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnProfile.CollapseExpandImage")));
         this.columnProfile.CollapseExpandImageCount = 2;
         this.columnProfile.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnProfile.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.columnProfile.ColumnImage = null;
         this.columnProfile.ColumnImageCount = 1;
         this.columnProfile.ColumnImageCountEx = 1;
         this.columnProfile.ColumnImageEx = null;
         this.columnProfile.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnProfile.Custom = false;
         this.columnProfile.Disabled = false;
         this.columnProfile.HasCheckBox = false;
         this.columnProfile.HasMultiLineText = false;
         this.columnProfile.HasRadioButton = false;
         this.columnProfile.HdrColumnImageCount = 1;
         this.columnProfile.HdrImageIndex = 0;
         this.columnProfile.HeaderImage = null;
         this.columnProfile.Hidden = false;
         this.columnProfile.ImageOffset = 4;
         this.columnProfile.IntegralHeight = false;
         this.columnProfile.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnProfile.LinkColor = System.Drawing.Color.Blue;
         this.columnProfile.LinkLabel = false;
         this.columnProfile.RadioButtonImage = null;
         this.columnProfile.RadioButtonImageCount = 4;
         this.columnProfile.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnProfile.Selected = false;
         this.columnProfile.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnProfile.TagEx = null;
         resources.ApplyResources(this.columnProfile, "columnProfile");
         this.columnProfile.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnProfile.TextEx = "";
         this.columnProfile.TextWrap = false;
         this.columnProfile.ToolTip = null;
         this.columnProfile.TransparentColor = System.Drawing.Color.Empty;
         this.columnProfile.ValidateValue = false;
         this.columnProfile.WidthEx = 297;
         // 
         // btnOk
         // 
         resources.ApplyResources(this.btnOk, "btnOk");
         this.btnOk.Name = "btnOk";
         this.btnOk.UseVisualStyleBackColor = true;
         this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
         // 
         // btnCancel
         // 
         resources.ApplyResources(this.btnCancel, "btnCancel");
         this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.UseVisualStyleBackColor = true;
         // 
         // btnHelp
         // 
         resources.ApplyResources(this.btnHelp, "btnHelp");
         this.btnHelp.Name = "btnHelp";
         this.btnHelp.UseVisualStyleBackColor = true;
         this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
         // 
         // pnlContents
         // 
         resources.ApplyResources(this.pnlContents, "pnlContents");
         this.pnlContents.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.pnlContents.Controls.Add(this.lblExplanation);
         this.pnlContents.Controls.Add(this.listProfiles);
         this.pnlContents.Name = "pnlContents";
         this.pnlContents.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // lblExplanation
         // 
         resources.ApplyResources(this.lblExplanation, "lblExplanation");
         this.lblExplanation.AutoEllipsis = true;
         this.lblExplanation.Name = "lblExplanation";
         // 
         // FormEnableDisableProfile
         // 
         this.AcceptButton = this.btnOk;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.CancelButton = this.btnCancel;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.pnlContents);
         this.Controls.Add(this.btnHelp);
         this.Controls.Add(this.btnCancel);
         this.Controls.Add(this.btnOk);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormEnableDisableProfile";
         this.pnlContents.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private EvteTo.CustomControls.ListViewEx listProfiles;
      private EvteTo.CustomControls.ColumnHeaderEx columnProfile;
      private System.Windows.Forms.Button btnOk;
      private System.Windows.Forms.Button btnCancel;
      private System.Windows.Forms.Button btnHelp;
      private EvteTo.CustomControls.PanelEx pnlContents;
      private System.Windows.Forms.Label lblExplanation;
   }
}
