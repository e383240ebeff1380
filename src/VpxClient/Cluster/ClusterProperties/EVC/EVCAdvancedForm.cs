/*
 * Shows a cluster's guaranteed CPUID feature registers and its configured mode in a dialog. The
 * owner hands over an editor through Attach, and OnLoad then fills the list and the mode label
 * from it. For each CPUID level, the list gets a category heading followed by one row for each of
 * eax, ebx, ecx and edx. SetRegValues is public, so callers can also fill the list directly from
 * an array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   /// <summary>
   /// Read-only dialog. Attach must be called before the form loads, or the register list and mode
   /// label stay empty.
   /// </summary>
   public class EVCAdvancedForm : Form
   {
      /// <summary>
      /// Set only by Attach and read only in OnLoad, so calling Attach after the form has loaded
      /// does not refresh what is shown.
      /// </summary>
      private IClusterEVCEditor mEditor;

      private IContainer components;

      private Label staticLabelDesc;

      private VpxClientCommon.CopyToClipboardList mListViewExMask;

      private ColumnHeaderEx mColumnHeaderExReg;

      private ColumnHeaderEx mColumnHeaderExValue;

      private Button mButtonOK;

      private Label staticLabelCurrentMode;

      private Label mLabelCurrentMode;

      public EVCAdvancedForm()
      {
         this.InitializeComponent();
         // Runs after InitializeComponent, so the display settings act on controls that already
         // exist.
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public void Attach(IClusterEVCEditor editor)
      {
         this.mEditor = editor;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Without an editor the debug build asserts, and the release build shows the dialog blank
         // instead of failing.
         VpxDebug.Assert(this.mEditor != null);
         if (this.mEditor != null)
         {
            this.SetRegValues(this.mEditor.GuaranteedCPUFeatures);
            this.mLabelCurrentMode.Text = this.mEditor.ConfiguredEVCMode.ToString();
         }
      }

      /// <summary>
      /// Each CpuIdInfo adds one category and four register items, so an array with two levels
      /// gives two categories and eight items.
      /// </summary>
      public void SetRegValues(Vmomi.Host.CpuIdInfoArray cpuidInfoArr)
      {
         // Clearing first lets repeated calls replace the rows rather than append duplicates.
         this.mListViewExMask.Items.Clear();

         foreach (Vmomi.Host.CpuIdInfo cpuidInfo in cpuidInfoArr)
         {
            // Level is shown as lowercase hex with no prefix, so level 13 appears as "d".
            string catagoryValueStr = string.Format(Resource.GetString("ClusterProperties.EVC.LevelVar"), cpuidInfo.Level.ToString("x")); 
            this.mListViewExMask.AddCategory(catagoryValueStr);
            this.AddRegItem("eax", cpuidInfo.Eax);
            this.AddRegItem("ebx", cpuidInfo.Ebx);
            this.AddRegItem("ecx", cpuidInfo.Ecx);
            this.AddRegItem("edx", cpuidInfo.Edx);
         }
      }

      private void AddRegItem(string regType, string regValue)
      {
         // A null register value becomes an empty cell, so the row still appears.
         regValue = regValue == null ? string.Empty : regValue;

         // The register name becomes the item text, and its value fills the second column as a
         // subitem.
         ListViewItem item = this.mListViewExMask.AddItem(regType, 0);
         this.mListViewExMask.AddSubItem(item, regValue, 0);
         this.mListViewExMask.Items.Add(item);
      }

      /// <summary>
      /// Only the designer container is disposed here; base.Dispose disposes the child controls in
      /// Controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Text, sizes and positions come from resources keyed by each control's name, so localized
      /// resources can change the layout.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCAdvancedForm));
         this.staticLabelDesc = new System.Windows.Forms.Label();
         this.mListViewExMask = new VpxClientCommon.CopyToClipboardList();
         this.mColumnHeaderExReg = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderExValue = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.staticLabelCurrentMode = new System.Windows.Forms.Label();
         this.mLabelCurrentMode = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // staticLabelDesc
         // 
         resources.ApplyResources(this.staticLabelDesc, "staticLabelDesc");
         this.staticLabelDesc.Name = "staticLabelDesc";
         // 
         // mListViewExMask
         // 
         resources.ApplyResources(this.mListViewExMask, "mListViewExMask");
         this.mListViewExMask.AntiAliasedText = false;
         this.mListViewExMask.ApplyMultiSelectionChanges = false;
         this.mListViewExMask.AutoResizeVertical = false;
         this.mListViewExMask.AutoSizeColumn = false;
         this.mListViewExMask.AutoSizeLastCol = false;
         this.mListViewExMask.CacheFilteredItems = false;
         this.mListViewExMask.CanShowHeaderContextMenu = true;
         this.mListViewExMask.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewExMask.CenterDraw = true;
         this.mListViewExMask.ChangeSelectionOnRightClick = true;
         this.mListViewExMask.CollapseExpandColumn = null;
         this.mListViewExMask.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExReg,
            this.mColumnHeaderExValue});
         this.mListViewExMask.ColumnsEx.Add(this.mColumnHeaderExReg);
         this.mListViewExMask.ColumnsEx.Add(this.mColumnHeaderExValue);
         this.mListViewExMask.ComboBoxAutoSuggest = false;
         this.mListViewExMask.DefaultFilterColumns = null;
         this.mListViewExMask.DefaultImageColumn = 0;
         this.mListViewExMask.DefaultImageColumnIndex = -1;
         this.mListViewExMask.DefaultInlineEditColumnIndex = -1;
         this.mListViewExMask.DefaultShowFiltering = false;
         this.mListViewExMask.DesignProp = true;
         this.mListViewExMask.DisplayMessage = "";
         this.mListViewExMask.DoubleBuffer = true;
         this.mListViewExMask.DrawGrid = false;
         this.mListViewExMask.EnableContextMenu = true;
         this.mListViewExMask.EnableDelete = false;
         this.mListViewExMask.EnableDrag = true;
         this.mListViewExMask.EnableRename = true;
         this.mListViewExMask.EnableSetRedraw = true;
         this.mListViewExMask.EnableShowInView = false;
         this.mListViewExMask.EnableShowInViewColor = false;
         this.mListViewExMask.EnableSubitemSelection = false;
         this.mListViewExMask.EndDrag = false;
         this.mListViewExMask.EndTrack = false;
         this.mListViewExMask.EscapeEdit = false;
         this.mListViewExMask.FullRowSelect = true;
         this.mListViewExMask.HasEmbeddedControls = false;
         this.mListViewExMask.HasFilterControl = false;
         this.mListViewExMask.HeaderColumnsWidthProp = "";
         this.mListViewExMask.HeaderControlHeight = 17;
         this.mListViewExMask.HeaderControlIntegral = 1;
         this.mListViewExMask.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextOnly;
         this.mListViewExMask.InitialExpandState = true;
         this.mListViewExMask.InsertItems = false;
         this.mListViewExMask.IntegralHeight = false;
         this.mListViewExMask.ItemHeight = 17;
         this.mListViewExMask.Loading = false;
         this.mListViewExMask.MatrixView = false;
         this.mListViewExMask.MaxLengthInlineEditing = 80;
         this.mListViewExMask.Name = "mListViewExMask";
         this.mListViewExMask.PropagateCheckboxStates = true;
         this.mListViewExMask.RemoveSelectionOnClick = true;
         this.mListViewExMask.RemovingItems = false;
         this.mListViewExMask.SavePropWhenDestroyed = false;
         this.mListViewExMask.SavePropWhenModified = true;
         this.mListViewExMask.ShowLines = false;
         this.mListViewExMask.SortedColumnProp = "";
         this.mListViewExMask.SubitemSelectionIndex = -1;
         this.mListViewExMask.UseCompatibleStateImageBehavior = false;
         this.mListViewExMask.UseHeaderFont = true;
         this.mListViewExMask.UseInitialExpandState = true;
         this.mListViewExMask.View = System.Windows.Forms.View.Details;
         // 
         // mColumnHeaderExReg
         // 
         this.mColumnHeaderExReg.AllowDuplicateText = true;
         this.mColumnHeaderExReg.AntiAliasedText = false;
         this.mColumnHeaderExReg.CanCollapseExpand = false;
         this.mColumnHeaderExReg.CanDrag = false;
         this.mColumnHeaderExReg.CanEdit = false;
         this.mColumnHeaderExReg.CanEditMultiSelect = false;
         this.mColumnHeaderExReg.CanResize = true;
         this.mColumnHeaderExReg.CanSort = false;
         this.mColumnHeaderExReg.CheckBoxImage = null;
         this.mColumnHeaderExReg.CheckBoxImageCount = 5;
         this.mColumnHeaderExReg.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UncheckedNormal;
         this.mColumnHeaderExReg.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExReg.CollapseExpandImage = null;
         this.mColumnHeaderExReg.CollapseExpandImageCount = 2;
         this.mColumnHeaderExReg.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExReg.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextOnly;
         this.mColumnHeaderExReg.ColumnImage = null;
         this.mColumnHeaderExReg.ColumnImageCount = 1;
         this.mColumnHeaderExReg.ColumnImageCountEx = 1;
         this.mColumnHeaderExReg.ColumnImageEx = null;
         this.mColumnHeaderExReg.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnHeaderExReg.Custom = false;
         this.mColumnHeaderExReg.Disabled = false;
         this.mColumnHeaderExReg.HasCheckBox = false;
         this.mColumnHeaderExReg.HasMultiLineText = false;
         this.mColumnHeaderExReg.HasRadioButton = false;
         this.mColumnHeaderExReg.HdrColumnImageCount = 1;
         this.mColumnHeaderExReg.HdrImageIndex = 0;
         this.mColumnHeaderExReg.HeaderImage = null;
         this.mColumnHeaderExReg.Hidden = false;
         this.mColumnHeaderExReg.ImageOffset = 4;
         this.mColumnHeaderExReg.IntegralHeight = false;
         this.mColumnHeaderExReg.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderExReg.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExReg.LinkLabel = false;
         this.mColumnHeaderExReg.RadioButtonImage = null;
         this.mColumnHeaderExReg.RadioButtonImageCount = 4;
         this.mColumnHeaderExReg.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExReg.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExReg.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExReg, "mColumnHeaderExReg");
         this.mColumnHeaderExReg.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnHeaderExReg.TextEx = "";
         this.mColumnHeaderExReg.TextWrap = false;
         this.mColumnHeaderExReg.ToolTip = null;
         this.mColumnHeaderExReg.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExReg.ValidateValue = false;
         this.mColumnHeaderExReg.WidthEx = 97;
         // 
         // mColumnHeaderExValue
         // 
         this.mColumnHeaderExValue.AllowDuplicateText = true;
         this.mColumnHeaderExValue.AntiAliasedText = false;
         this.mColumnHeaderExValue.CanCollapseExpand = false;
         this.mColumnHeaderExValue.CanDrag = false;
         this.mColumnHeaderExValue.CanEdit = false;
         this.mColumnHeaderExValue.CanEditMultiSelect = false;
         this.mColumnHeaderExValue.CanResize = true;
         this.mColumnHeaderExValue.CanSort = false;
         this.mColumnHeaderExValue.CheckBoxImage = null;
         this.mColumnHeaderExValue.CheckBoxImageCount = 5;
         this.mColumnHeaderExValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UncheckedNormal;
         this.mColumnHeaderExValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExValue.CollapseExpandImage = null;
         this.mColumnHeaderExValue.CollapseExpandImageCount = 2;
         this.mColumnHeaderExValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExValue.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.TextOnly;
         this.mColumnHeaderExValue.ColumnImage = null;
         this.mColumnHeaderExValue.ColumnImageCount = 1;
         this.mColumnHeaderExValue.ColumnImageCountEx = 1;
         this.mColumnHeaderExValue.ColumnImageEx = null;
         this.mColumnHeaderExValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnHeaderExValue.Custom = false;
         this.mColumnHeaderExValue.Disabled = false;
         this.mColumnHeaderExValue.HasCheckBox = false;
         this.mColumnHeaderExValue.HasMultiLineText = false;
         this.mColumnHeaderExValue.HasRadioButton = false;
         this.mColumnHeaderExValue.HdrColumnImageCount = 1;
         this.mColumnHeaderExValue.HdrImageIndex = 0;
         this.mColumnHeaderExValue.HeaderImage = null;
         this.mColumnHeaderExValue.Hidden = false;
         this.mColumnHeaderExValue.ImageOffset = 4;
         this.mColumnHeaderExValue.IntegralHeight = false;
         this.mColumnHeaderExValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderExValue.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderExValue.LinkLabel = false;
         this.mColumnHeaderExValue.RadioButtonImage = null;
         this.mColumnHeaderExValue.RadioButtonImageCount = 4;
         this.mColumnHeaderExValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExValue.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderExValue.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderExValue, "mColumnHeaderExValue");
         this.mColumnHeaderExValue.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnHeaderExValue.TextEx = "";
         this.mColumnHeaderExValue.TextWrap = false;
         this.mColumnHeaderExValue.ToolTip = null;
         this.mColumnHeaderExValue.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderExValue.ValidateValue = false;
         this.mColumnHeaderExValue.WidthEx = 358;
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         // 
         // staticLabelCurrentMode
         // 
         resources.ApplyResources(this.staticLabelCurrentMode, "staticLabelCurrentMode");
         this.staticLabelCurrentMode.Name = "staticLabelCurrentMode";
         // 
         // mLabelCurrentMode
         // 
         resources.ApplyResources(this.mLabelCurrentMode, "mLabelCurrentMode");
         this.mLabelCurrentMode.Name = "mLabelCurrentMode";
         // 
         // EVCAdvancedForm
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLabelCurrentMode);
         this.Controls.Add(this.staticLabelCurrentMode);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mListViewExMask);
         this.Controls.Add(this.staticLabelDesc);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EVCAdvancedForm";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
