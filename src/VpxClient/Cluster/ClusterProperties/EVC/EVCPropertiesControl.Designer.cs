using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   public class EVCPropertiesControl : System.Windows.Forms.UserControl
   {
      private VpxClient.Common.ControlBinding.ControlBinder
                 mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

      #region private members
      // Windows Forms Controls and containers
      private System.ComponentModel.IContainer
                 components;
      private System.Windows.Forms.Label
                 staticLabelDescription;
      private VpxClientCommon.CopyToClipboardList
                 mListViewExStatus;
      private EvteTo.CustomControls.ColumnHeaderEx
                 mColumnHeaderExDetailsStatus;
      private System.Windows.Forms.Button
                 mBtnAdvanced;
      private System.Windows.Forms.Label
                 staticLabelEVCMode;
      private System.Windows.Forms.Label
                 mLabelEVCMode;
      private System.Windows.Forms.Button
                 mButtonEdit;

      IClusterEVCEditor mEditor = null;
      #endregion

      #region public methods
      public EVCPropertiesControl()
      {
         InitializeComponent();
      }

      public void Attach(IClusterEVCEditor editor)
      {
         this.mEditor = editor;
      }

      #region Overrides
      override protected void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (null != mEditor)
         {
            mEditor.Initialize();
         }
         InitializeControls();
      }
      #endregion

      #region UI Control Initialziation
      private void InitializeControls()
      {
         // Initialize all the Display Controls in the
         // Template Host Detail
         if (!DesignMode)
         {
            VpxDebug.Assert(!(null == this.mEditor));

            if (null != mEditor)
            {
               mButtonEdit.Enabled = true;
               mBtnAdvanced.Enabled = mEditor.ConfiguredEVCMode.ConfiguredMode != EVCMode.Mode.disabled;

               mLabelEVCMode.Text = mEditor.ConfiguredEVCMode.ToString();

               SetModeDescription();
            }
         }
      }

      private void SetModeDescription()
      {
         this.mListViewExStatus.Items.Clear();

         string description = ((EVCMode)mEditor.ConfigToEVCMode.SelectedItem).Description;
         if (!string.IsNullOrEmpty(description))
         {
            ListViewItem item = this.mListViewExStatus.AddItem(description, -1);
            this.mListViewExStatus.SetItemTag(item, null);
            this.mListViewExStatus.Items.Add(item);
         }
      }
      #endregion

      #region UI Control Event Handlers
      private void mBtnAdvanced_Click(object sender, EventArgs e)
      {
         EVCAdvancedForm advDlg = new EVCAdvancedForm();
         advDlg.Attach(mEditor);
         advDlg.ShowDialog(this);
      }

      private void mButtonEdit_Click(object sender, EventArgs e)
      {
         EVCMode currentMode = mEditor.ConfigToEVCMode.SelectedItem as EVCMode;
         using (EditEVCForm form = new EditEVCForm())
         {
            form.Initialize(mEditor);

            if (DialogResult.OK == form.ShowDialog(this))
            {
               SetModeDescription();
               mLabelEVCMode.Text = ((EVCMode)mEditor.ConfigToEVCMode.SelectedItem).ToString();
            }
            else
            {
               mEditor.ConfigToEVCMode.SelectedItem = currentMode;
            }
         }
      }
      #endregion

      #endregion methods

      #region Dispose methods
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Windows Designer generated code

      private void InitializeComponent()
{
   this.components = new System.ComponentModel.Container();
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCPropertiesControl));
   this.mListViewExStatus = new VpxClientCommon.CopyToClipboardList();
   this.mColumnHeaderExDetailsStatus = new EvteTo.CustomControls.ColumnHeaderEx();
   this.staticLabelDescription = new System.Windows.Forms.Label();
   this.mBtnAdvanced = new System.Windows.Forms.Button();
   this.staticLabelEVCMode = new System.Windows.Forms.Label();
   this.mLabelEVCMode = new System.Windows.Forms.Label();
   this.mButtonEdit = new System.Windows.Forms.Button();

   this.SuspendLayout();

   resources.ApplyResources(this.mListViewExStatus, "mListViewExStatus");
   this.mListViewExStatus.AllowColumnReorder = true;
   this.mListViewExStatus.AlwaysFireBeforeAfterSelectEvent = false;
   this.mListViewExStatus.AntiAliasedText = false;
   this.mListViewExStatus.ApplyMultiSelectionChanges = false;
   this.mListViewExStatus.AutoResizeVertical = false;
   this.mListViewExStatus.AutoSizeColumn = false;
   this.mListViewExStatus.AutoSizeLastCol = false;
   this.mListViewExStatus.CacheFilteredItems = false;
   this.mListViewExStatus.CanSelectColumn = true;
   this.mListViewExStatus.CanSelectSubItem = true;
   this.mListViewExStatus.CanShowHeaderContextMenu = false;
   this.mListViewExStatus.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.mListViewExStatus.CenterDraw = true;
   this.mListViewExStatus.ChangeSelectionOnRightClick = true;
   this.mListViewExStatus.CollapseExpandColumn = null;
   this.mListViewExStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.mColumnHeaderExDetailsStatus });
   this.mListViewExStatus.ColumnsEx.Add(this.mColumnHeaderExDetailsStatus);
   this.mListViewExStatus.ComboBoxAutoSuggest = false;
   this.mListViewExStatus.DefaultFilterColumns = null;
   this.mListViewExStatus.DefaultImageColumn = 0;
   this.mListViewExStatus.DefaultImageColumnIndex = -1;
   this.mListViewExStatus.DefaultInlineEditColumnIndex = -1;
   this.mListViewExStatus.DefaultShowFiltering = false;
   this.mListViewExStatus.DesignProp = true;
   this.mListViewExStatus.DisplayMessage = "";
   this.mListViewExStatus.DoubleBuffer = true;
   this.mListViewExStatus.DrawGrid = false;
   this.mListViewExStatus.EnableClipboardCopying = true;
   this.mListViewExStatus.EnableContextMenu = true;
   this.mListViewExStatus.EnableDelete = false;
   this.mListViewExStatus.EnableDrag = false;
   this.mListViewExStatus.EnableRename = false;
   this.mListViewExStatus.EnableSetRedraw = true;
   this.mListViewExStatus.EnableShowInView = false;
   this.mListViewExStatus.EnableShowInViewColor = false;
   this.mListViewExStatus.EnableSubitemSelection = false;
   this.mListViewExStatus.EndDrag = false;
   this.mListViewExStatus.EndTrack = false;
   this.mListViewExStatus.EscapeEdit = false;
   this.mListViewExStatus.FullRowSelect = true;
   this.mListViewExStatus.HasEmbeddedControls = false;
   this.mListViewExStatus.HasFilterControl = false;
   this.mListViewExStatus.HeaderColumnsWidthProp = "";
   this.mListViewExStatus.HeaderControlHeight = 17;
   this.mListViewExStatus.HeaderControlIntegral = 1;
   this.mListViewExStatus.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LongString;
   this.mListViewExStatus.InitialExpandState = true;
   this.mListViewExStatus.InsertItems = false;
   this.mListViewExStatus.IntegralHeight = false;
   this.mListViewExStatus.ItemHeight = 17;
   this.mListViewExStatus.Loading = false;
   this.mListViewExStatus.MatrixView = false;
   this.mListViewExStatus.MaxLengthInlineEditing = 80;
   this.mListViewExStatus.Name = "mListViewExStatus";
   this.mListViewExStatus.PropagateCheckboxStates = true;
   this.mListViewExStatus.RemoveSelectionOnClick = true;
   this.mListViewExStatus.RemovingItems = false;
   this.mListViewExStatus.SavePropWhenDestroyed = false;
   this.mListViewExStatus.SavePropWhenModified = true;
   this.mListViewExStatus.ShowLines = false;
   this.mListViewExStatus.SortedColumnProp = "";
   this.mListViewExStatus.SubitemSelectionIndex = -1;
   this.mListViewExStatus.TabStop = false;
   this.mListViewExStatus.TopLevelContextMenu = true;
   this.mListViewExStatus.UseCompatibleStateImageBehavior = false;
   this.mListViewExStatus.UseDefaultLinkColor = true;
   this.mListViewExStatus.UseHeaderFont = true;
   this.mListViewExStatus.UseInitialExpandState = true;
   this.mListViewExStatus.View = System.Windows.Forms.View.Details;
   
   this.mColumnHeaderExDetailsStatus.AllowDuplicateText = true;
   this.mColumnHeaderExDetailsStatus.AntiAliasedText = false;
   this.mColumnHeaderExDetailsStatus.CanCollapseExpand = false;
   this.mColumnHeaderExDetailsStatus.CanDisposeFont = true;
   this.mColumnHeaderExDetailsStatus.CanDrag = false;
   this.mColumnHeaderExDetailsStatus.CanEdit = false;
   this.mColumnHeaderExDetailsStatus.CanEditMultiSelect = false;
   this.mColumnHeaderExDetailsStatus.CanResize = false;
   this.mColumnHeaderExDetailsStatus.CanShowHide = false;
   this.mColumnHeaderExDetailsStatus.CanSort = false;
   this.mColumnHeaderExDetailsStatus.CheckBoxImage = null;
   this.mColumnHeaderExDetailsStatus.CheckBoxImageCount = 5;
   this.mColumnHeaderExDetailsStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnSelected;
   this.mColumnHeaderExDetailsStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
   this.mColumnHeaderExDetailsStatus.CollapseExpandImage = null;
   this.mColumnHeaderExDetailsStatus.CollapseExpandImageCount = 2;
   this.mColumnHeaderExDetailsStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
   this.mColumnHeaderExDetailsStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.LongString;
   this.mColumnHeaderExDetailsStatus.ColumnImage = null;
   this.mColumnHeaderExDetailsStatus.ColumnImageCount = 1;
   this.mColumnHeaderExDetailsStatus.ColumnImageCountEx = 1;
   this.mColumnHeaderExDetailsStatus.ColumnImageEx = null;
   this.mColumnHeaderExDetailsStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
   this.mColumnHeaderExDetailsStatus.Custom = false;
   this.mColumnHeaderExDetailsStatus.Disabled = false;
   this.mColumnHeaderExDetailsStatus.HasCheckBox = false;
   this.mColumnHeaderExDetailsStatus.HasMultiLineText = false;
   this.mColumnHeaderExDetailsStatus.HasRadioButton = false;
   this.mColumnHeaderExDetailsStatus.HdrColumnImageCount = 1;
   this.mColumnHeaderExDetailsStatus.HdrImageIndex = 0;
   this.mColumnHeaderExDetailsStatus.HeaderImage = null;
   this.mColumnHeaderExDetailsStatus.Hidden = false;
   this.mColumnHeaderExDetailsStatus.ImageOffset = 4;
   this.mColumnHeaderExDetailsStatus.IntegralHeight = false;
   this.mColumnHeaderExDetailsStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
   this.mColumnHeaderExDetailsStatus.LinkColor = System.Drawing.Color.Blue;
   this.mColumnHeaderExDetailsStatus.LinkLabel = false;
   this.mColumnHeaderExDetailsStatus.RadioButtonImage = null;
   this.mColumnHeaderExDetailsStatus.RadioButtonImageCount = 4;
   this.mColumnHeaderExDetailsStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
   this.mColumnHeaderExDetailsStatus.Selected = false;
   this.mColumnHeaderExDetailsStatus.SortOrder = System.Windows.Forms.SortOrder.None;
   this.mColumnHeaderExDetailsStatus.TagEx = null;
   resources.ApplyResources(this.mColumnHeaderExDetailsStatus, "mColumnHeaderExDetailsStatus");
   this.mColumnHeaderExDetailsStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
   this.mColumnHeaderExDetailsStatus.TextEx = "";
   this.mColumnHeaderExDetailsStatus.TextWrap = true;
   this.mColumnHeaderExDetailsStatus.ToolTip = null;
   this.mColumnHeaderExDetailsStatus.TransparentColor = System.Drawing.Color.Empty;
   this.mColumnHeaderExDetailsStatus.ValidateValue = false;
   this.mColumnHeaderExDetailsStatus.WidthEx = 456;
 
   resources.ApplyResources(this.staticLabelDescription, "staticLabelDescription");
   this.staticLabelDescription.Name = "staticLabelDescription";
 
   resources.ApplyResources(this.mBtnAdvanced, "mBtnAdvanced");
   this.mBtnAdvanced.Name = "mBtnAdvanced";
   this.mBtnAdvanced.UseVisualStyleBackColor = true;
   this.mBtnAdvanced.Click += new System.EventHandler(this.mBtnAdvanced_Click);
 
   resources.ApplyResources(this.staticLabelEVCMode, "staticLabelEVCMode");
   this.staticLabelEVCMode.Name = "staticLabelEVCMode";
 
   resources.ApplyResources(this.mLabelEVCMode, "mLabelEVCMode");
   this.mLabelEVCMode.Name = "mLabelEVCMode";
 
   resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
   this.mButtonEdit.Name = "mButtonEdit";
   this.mButtonEdit.UseVisualStyleBackColor = true;
   this.mButtonEdit.Click += new System.EventHandler(this.mButtonEdit_Click);
 
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
   this.Controls.Add(this.mButtonEdit);
   this.Controls.Add(this.mLabelEVCMode);
   this.Controls.Add(this.staticLabelEVCMode);
   this.Controls.Add(this.mListViewExStatus);
   this.Controls.Add(this.mBtnAdvanced);
   this.Controls.Add(this.staticLabelDescription);
   resources.ApplyResources(this, "$this");
   this.MinimumSize = new System.Drawing.Size(470, 356);
   this.Name = "EVCPropertiesControl";
   this.ResumeLayout(false);
   this.PerformLayout();
}
      #endregion
   }
}
