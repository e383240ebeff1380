/*
 * Hosts a two-column list of virtual machines and their automation levels, and hands that list to
 * callers to fill. The constructor first runs the designer setup, then swaps in localized header
 * texts, adds three images to the machine column and attaches a filter control to the list.
 * GetListViewData returns the list itself, so callers change the displayed rows directly. Dispose
 * frees the designer's component container.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VpxClientCommon;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   internal class DrsPerVmVewData : ViewData
   {
      //
      // Constructors
      //
      public DrsPerVmVewData()
      {
         // Must run first: it creates the list and both headers that the lines below use.
         InitializeComponent();

         // set text on required ColumnHeaderEx items
         this.mColumnHeaderExLevel.Text = Common.Localization.Resource.GetString("DRS.DrsPerVmVewData.AutomationLevel");
         // These localized texts replace the header texts that InitializeComponent loaded from
         // resources.
         this.mColumnHeaderExVm.Text = Common.Localization.Resource.GetString("DRS.DrsPerVmVewData.VirtualMachine");

         this.mColumnHeaderExVm.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine"));
         // Images for FT primary/secondary virtual machines
         this.mColumnHeaderExVm.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         this.mColumnHeaderExVm.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         // Matches the three images just added; the designer code sets this to 1.
         this.mColumnHeaderExVm.ColumnImageCount =3;

         // Built after the list exists, because the filter control is attached to it.
         this.CreateFilterControl(this.mListViewEx);
         this.FilterControl.CanHide = false;
      }

      //
      // Methods
      //

      public ListViewExDrs GetListViewData()
      {
         return mListViewEx;
      }
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (null != components)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }


      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
      	this.components = new System.ComponentModel.Container();
      	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.DrsPerVmVewData));
      	this.mListViewEx = new VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ListViewExDrs();
      	this.mColumnHeaderExVm = new EvteTo.CustomControls.ColumnHeaderEx();
      	this.mColumnHeaderExLevel = new EvteTo.CustomControls.ColumnHeaderEx();
      	this.SuspendLayout();
      	// 
      	// mListViewEx
      	// 
      	resources.ApplyResources(this.mListViewEx, "mListViewEx");
      	this.mListViewEx.AntiAliasedText = false;
      	this.mListViewEx.ApplyMultiSelectionChanges = false;
      	this.mListViewEx.AutoResizeVertical = false;
      	this.mListViewEx.AutoSizeLastCol = false;
      	this.mListViewEx.BackColor = System.Drawing.Color.White;
      	this.mListViewEx.CacheFilteredItems = true;
      	this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      	this.mListViewEx.CenterDraw = true;
      	this.mListViewEx.ChangeSelectionOnRightClick = true;
      	this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
      	        	this.mColumnHeaderExVm,
      	        	this.mColumnHeaderExLevel});
      	this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExVm);
      	this.mListViewEx.ColumnsEx.Add(this.mColumnHeaderExLevel);
      	this.mListViewEx.DefaultFilterColumns = null;
      	this.mListViewEx.DefaultImageColumn = 0;
      	this.mListViewEx.DefaultImageColumnIndex = -1;
      	this.mListViewEx.DefaultInlineEditColumnIndex = -1;
      	this.mListViewEx.DefaultShowFiltering = true;
      	this.mListViewEx.DesignProp = true;
      	this.mListViewEx.DisplayMessage = "";
      	this.mListViewEx.DoubleBuffer = true;
      	this.mListViewEx.DrawGrid = false;
      	this.mListViewEx.EnableContextMenu = true;
      	this.mListViewEx.EnableDelete = false;
      	this.mListViewEx.EnableDrag = true;
      	this.mListViewEx.EnableRename = true;
      	this.mListViewEx.EnableSetRedraw = true;
      	this.mListViewEx.EnableShowInView = false;
      	this.mListViewEx.EnableShowInViewColor = false;
      	this.mListViewEx.EnableSubitemSelection = true;
      	this.mListViewEx.EndDrag = false;
      	this.mListViewEx.EndTrack = false;
      	this.mListViewEx.EscapeEdit = false;
      	this.mListViewEx.Filtered = true;
      	this.mListViewEx.FullRowSelect = true;
      	this.mListViewEx.HasEmbeddedControls = false;
      	this.mListViewEx.HeaderColumnsWidthProp = "";
      	this.mListViewEx.HeaderControlHeight = 17;
      	this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NoDraw;
      	this.mListViewEx.InitialExpandState = true;
      	this.mListViewEx.InsertItems = false;
      	this.mListViewEx.IntegralHeight = false;
      	this.mListViewEx.ItemHeight = 17;
      	this.mListViewEx.Loading = false;
      	this.mListViewEx.MaxLengthInlineEditing = 80;
      	this.mListViewEx.Name = "mListViewEx";
      	this.mListViewEx.Owner = null;
      	this.mListViewEx.Path = "";
      	this.mListViewEx.RawUpdatesListeners = null;
      	this.mListViewEx.RemovingItems = false;
      	this.mListViewEx.SavePropWhenDestroyed = false;
      	this.mListViewEx.SavePropWhenModified = true;
      	this.mListViewEx.ShowLines = false;
      	this.mListViewEx.SortedColumnProp = "";
      	this.mListViewEx.SubitemSelectionIndex = -1;
      	this.mListViewEx.UseCompatibleStateImageBehavior = false;
      	this.mListViewEx.UseHeaderFont = true;
      	this.mListViewEx.UseInitialExpandState = true;
      	this.mListViewEx.View = System.Windows.Forms.View.Details;
      	this.mListViewEx.VimContext = null;
      	// 
      	// mColumnHeaderExVm
      	// 
      	this.mColumnHeaderExVm.AllowDuplicateText = true;
      	this.mColumnHeaderExVm.AntiAliasedText = false;
      	this.mColumnHeaderExVm.CanCollapseExpand = false;
      	this.mColumnHeaderExVm.CanDrag = true;
      	this.mColumnHeaderExVm.CanEdit = false;
      	this.mColumnHeaderExVm.CanResize = true;
      	this.mColumnHeaderExVm.CanSort = true;
      	this.mColumnHeaderExVm.CheckBoxImage = null;
      	this.mColumnHeaderExVm.CheckBoxImageCount = ((byte)(5));
      	this.mColumnHeaderExVm.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
      	this.mColumnHeaderExVm.CheckBoxTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExVm.CollapseExpandImage = null;
      	this.mColumnHeaderExVm.CollapseExpandImageCount = ((byte)(2));
      	this.mColumnHeaderExVm.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExVm.ColumnImage = null;
      	this.mColumnHeaderExVm.ColumnImageCount = ((byte)(1));
      	this.mColumnHeaderExVm.ColumnImageCountEx = 1;
      	this.mColumnHeaderExVm.ColumnImageEx = null;
      	this.mColumnHeaderExVm.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
      	this.mColumnHeaderExVm.Custom = false;
      	this.mColumnHeaderExVm.Disabled = false;
      	this.mColumnHeaderExVm.HasCheckBox = false;
      	this.mColumnHeaderExVm.HasMultiLineText = false;
      	this.mColumnHeaderExVm.HasRadioButton = false;
      	this.mColumnHeaderExVm.HdrColumnImageCount = ((byte)(1));
      	this.mColumnHeaderExVm.HdrImageIndex = ((byte)(0));
      	this.mColumnHeaderExVm.HeaderImage = null;
      	this.mColumnHeaderExVm.Hidden = false;
      	this.mColumnHeaderExVm.ImageOffset = ((byte)(4));
      	this.mColumnHeaderExVm.IntegralHeight = false;
      	this.mColumnHeaderExVm.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
      	this.mColumnHeaderExVm.LinkColor = System.Drawing.Color.Blue;
      	this.mColumnHeaderExVm.LinkLabel = false;
      	this.mColumnHeaderExVm.RadioButtonImage = null;
      	this.mColumnHeaderExVm.RadioButtonImageCount = ((byte)(4));
      	this.mColumnHeaderExVm.RadioButtonTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExVm.SortOrder = System.Windows.Forms.SortOrder.None;
      	resources.ApplyResources(this.mColumnHeaderExVm, "mColumnHeaderExVm");
      	this.mColumnHeaderExVm.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
      	this.mColumnHeaderExVm.TransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExVm.ValidateValue = false;
      	this.mColumnHeaderExVm.WidthEx = 190;
      	// 
      	// mColumnHeaderExLevel
      	// 
      	this.mColumnHeaderExLevel.AllowDuplicateText = true;
      	this.mColumnHeaderExLevel.AntiAliasedText = false;
      	this.mColumnHeaderExLevel.CanCollapseExpand = false;
      	this.mColumnHeaderExLevel.CanDrag = true;
      	this.mColumnHeaderExLevel.CanEdit = true;
      	this.mColumnHeaderExLevel.CanResize = true;
      	this.mColumnHeaderExLevel.CanSort = true;
      	this.mColumnHeaderExLevel.CheckBoxImage = null;
      	this.mColumnHeaderExLevel.CheckBoxImageCount = ((byte)(5));
      	this.mColumnHeaderExLevel.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
      	this.mColumnHeaderExLevel.CheckBoxTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExLevel.CollapseExpandImage = null;
      	this.mColumnHeaderExLevel.CollapseExpandImageCount = ((byte)(2));
      	this.mColumnHeaderExLevel.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExLevel.ColumnImage = null;
      	this.mColumnHeaderExLevel.ColumnImageCount = ((byte)(1));
      	this.mColumnHeaderExLevel.ColumnImageCountEx = 1;
      	this.mColumnHeaderExLevel.ColumnImageEx = null;
      	this.mColumnHeaderExLevel.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
      	this.mColumnHeaderExLevel.Custom = false;
      	this.mColumnHeaderExLevel.Disabled = false;
      	this.mColumnHeaderExLevel.HasCheckBox = false;
      	this.mColumnHeaderExLevel.HasMultiLineText = false;
      	this.mColumnHeaderExLevel.HasRadioButton = false;
      	this.mColumnHeaderExLevel.HdrColumnImageCount = ((byte)(1));
      	this.mColumnHeaderExLevel.HdrImageIndex = ((byte)(0));
      	this.mColumnHeaderExLevel.HeaderImage = null;
      	this.mColumnHeaderExLevel.Hidden = false;
      	this.mColumnHeaderExLevel.ImageOffset = ((byte)(4));
      	this.mColumnHeaderExLevel.IntegralHeight = false;
      	this.mColumnHeaderExLevel.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
      	this.mColumnHeaderExLevel.LinkColor = System.Drawing.Color.Blue;
      	this.mColumnHeaderExLevel.LinkLabel = false;
      	this.mColumnHeaderExLevel.RadioButtonImage = null;
      	this.mColumnHeaderExLevel.RadioButtonImageCount = ((byte)(4));
      	this.mColumnHeaderExLevel.RadioButtonTransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExLevel.SortOrder = System.Windows.Forms.SortOrder.None;
      	resources.ApplyResources(this.mColumnHeaderExLevel, "mColumnHeaderExLevel");
      	this.mColumnHeaderExLevel.TextBoxType = EvteTo.CustomControls.TextBoxType.MultiLine;
      	this.mColumnHeaderExLevel.TransparentColor = System.Drawing.Color.Empty;
      	this.mColumnHeaderExLevel.ValidateValue = false;
      	this.mColumnHeaderExLevel.WidthEx = 142;
      	// 
      	// DrsPerVmVewData
      	// 
      	this.Controls.Add(this.mListViewEx);
      	resources.ApplyResources(this, "$this");
      	this.Name = "DrsPerVmVewData";
      	this.ResumeLayout(false);
      }
      #endregion

      private ListViewExDrs mListViewEx;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExVm;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExLevel;
      private System.ComponentModel.IContainer components;
   }
}
