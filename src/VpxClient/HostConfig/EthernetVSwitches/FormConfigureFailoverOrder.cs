/*
 * Lays out a properties dialog with a four-column adapter list, up and down buttons, and an
 * adapter details group holding bus and driver labels. Each control's text and placement come from
 * the form's resources by key. The constructor builds the controls and applies the shared dialog
 * display parameters. Init then calls the RefreshForm override, and Dispose releases the
 * components container before the base form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClientCommon;
using Vmomi.Host;
using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Shows the adapters with order, adapter, speed and networks columns, up and down buttons, and
   /// bus and driver details.
   /// </summary>
   public class FormConfigureFailoverOrder : FormPropertiesBase
   {
      #region Constructor/Dispose/Listeners
      public FormConfigureFailoverOrder()
      {
         InitializeComponent();

         // Runs after InitializeComponent, so any form setting it changes is not overwritten by
         // the resource values applied there.
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );
      }

      /// <summary>
      /// Created in InitializeComponent and released in Dispose along with the form.
      /// </summary>
      private System.ComponentModel.IContainer components;
   
      /// <summary>
      /// Call once constructed; the constructor itself loads no data.
      /// </summary>
      public void Init()
      {
         RefreshForm();
      }
      #endregion

      #region Private Variables
      private EvteTo.CustomControls.PanelEx mBackgroundPanel;
      private System.Windows.Forms.Label staticInfo;
      /// <summary>
      /// Shown in Details view, with Order, Network Adapter, Speed and Networks columns, in the
      /// order they were added.
      /// </summary>
      private VpxClientCommon.ListViewData mAdapterList;
      private System.Windows.Forms.GroupBox mAdapterDetailsGroupBox;
      private System.Windows.Forms.Label mBusLabel;
      private System.Windows.Forms.Label staticBus;
      private System.Windows.Forms.Label mDriverNameLabel;
      private System.Windows.Forms.Label mStaticDriver;
      private System.Windows.Forms.Label mAdapterNameLabel;
      private System.Windows.Forms.Button mMoveUpButton;
      private System.Windows.Forms.Button mMoveDownButton;
      private EvteTo.CustomControls.ColumnHeaderEx mOrderColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mNetworkAdapterColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mSpeedColumnHeader;
      private EvteTo.CustomControls.ColumnHeaderEx mNetworksColumnHeader;
      #endregion

      #region Public Methods
      protected override void RefreshForm()
      {
      }

      protected override void ApplyChanges()
      {
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {  
         // The null check covers a constructor that failed before InitializeComponent created
         // components.
         if(disposing && (components != null))
         {
            components.Dispose();
         }
         // Runs whether or not disposing is true, so the base form releases its own resources on
         // both paths.
         base.Dispose(disposing);
      }
      #endregion

      /// <summary>
      /// The four column headers go into both Columns and ColumnsEx in the same order; change the
      /// two together.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigureFailoverOrder));
         this.mBackgroundPanel = new EvteTo.CustomControls.PanelEx();
         this.mMoveDownButton = new System.Windows.Forms.Button();
         this.mMoveUpButton = new System.Windows.Forms.Button();
         this.mAdapterDetailsGroupBox = new System.Windows.Forms.GroupBox();
         this.mBusLabel = new System.Windows.Forms.Label();
         this.staticBus = new System.Windows.Forms.Label();
         this.mDriverNameLabel = new System.Windows.Forms.Label();
         this.mStaticDriver = new System.Windows.Forms.Label();
         this.mAdapterNameLabel = new System.Windows.Forms.Label();
         this.mAdapterList = new VpxClientCommon.ListViewData();
         this.mOrderColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNetworkAdapterColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpeedColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNetworksColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticInfo = new System.Windows.Forms.Label();
         this.mBackgroundPanel.SuspendLayout();
         this.mAdapterDetailsGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBackgroundPanel
         // 
         this.mBackgroundPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mBackgroundPanel.Controls.Add(this.mMoveDownButton);
         this.mBackgroundPanel.Controls.Add(this.mMoveUpButton);
         this.mBackgroundPanel.Controls.Add(this.mAdapterDetailsGroupBox);
         this.mBackgroundPanel.Controls.Add(this.mAdapterList);
         this.mBackgroundPanel.Controls.Add(this.staticInfo);
         resources.ApplyResources(this.mBackgroundPanel, "mBackgroundPanel");
         this.mBackgroundPanel.Name = "mBackgroundPanel";
         this.mBackgroundPanel.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mMoveDownButton
         // 
         resources.ApplyResources(this.mMoveDownButton, "mMoveDownButton");
         this.mMoveDownButton.Name = "mMoveDownButton";
         // 
         // mMoveUpButton
         // 
         resources.ApplyResources(this.mMoveUpButton, "mMoveUpButton");
         this.mMoveUpButton.Name = "mMoveUpButton";
         // 
         // mAdapterDetailsGroupBox
         // 
         this.mAdapterDetailsGroupBox.Controls.Add(this.mBusLabel);
         this.mAdapterDetailsGroupBox.Controls.Add(this.staticBus);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mDriverNameLabel);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mStaticDriver);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterNameLabel);
         resources.ApplyResources(this.mAdapterDetailsGroupBox, "mAdapterDetailsGroupBox");
         this.mAdapterDetailsGroupBox.Name = "mAdapterDetailsGroupBox";
         this.mAdapterDetailsGroupBox.TabStop = false;
         // 
         // mBusLabel
         // 
         resources.ApplyResources(this.mBusLabel, "mBusLabel");
         this.mBusLabel.Name = "mBusLabel";
         // 
         // staticBus
         // 
         resources.ApplyResources(this.staticBus, "staticBus");
         this.staticBus.Name = "staticBus";
         // 
         // mDriverNameLabel
         // 
         resources.ApplyResources(this.mDriverNameLabel, "mDriverNameLabel");
         this.mDriverNameLabel.Name = "mDriverNameLabel";
         // 
         // mStaticDriver
         // 
         resources.ApplyResources(this.mStaticDriver, "mStaticDriver");
         this.mStaticDriver.Name = "mStaticDriver";
         // 
         // mAdapterNameLabel
         // 
         resources.ApplyResources(this.mAdapterNameLabel, "mAdapterNameLabel");
         this.mAdapterNameLabel.Name = "mAdapterNameLabel";
         // 
         // mAdapterList
         // 
         this.mAdapterList.AntiAliasedText = false;
         this.mAdapterList.AutoResizeVertical = false;
         this.mAdapterList.AutoSizeLastCol = false;
         this.mAdapterList.BackColor = System.Drawing.Color.White;
         this.mAdapterList.CacheFilteredItems = false;
         this.mAdapterList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mAdapterList.CenterDraw = true;
         this.mAdapterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOrderColumnHeader,
            this.mNetworkAdapterColumnHeader,
            this.mSpeedColumnHeader,
            this.mNetworksColumnHeader});
         this.mAdapterList.ColumnsEx.Add(this.mOrderColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mNetworkAdapterColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mSpeedColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mNetworksColumnHeader);
         this.mAdapterList.DefaultFilterColumns = null;
         this.mAdapterList.DefaultImageColumn = 0;
         this.mAdapterList.DefaultShowFiltering = false;
         this.mAdapterList.DesignProp = true;
         this.mAdapterList.DisplayMessage = "";
         this.mAdapterList.DoubleBuffer = true;
         this.mAdapterList.DrawGrid = false;
         this.mAdapterList.EnableContextMenu = true;
         this.mAdapterList.EnableDelete = false;
         this.mAdapterList.EnableDrag = true;
         this.mAdapterList.EnableRename = true;
         this.mAdapterList.EnableSetRedraw = true;
         this.mAdapterList.EnableShowInView = false;
         this.mAdapterList.EnableShowInViewColor = false;
         this.mAdapterList.EnableSubitemSelection = false;
         this.mAdapterList.EndDrag = false;
         this.mAdapterList.EndTrack = false;
         this.mAdapterList.EscapeEdit = false;
         this.mAdapterList.Filtered = false;
         this.mAdapterList.FullRowSelect = true;
         this.mAdapterList.HeaderColumnsWidthProp = "";
         this.mAdapterList.HeaderControlHeight = 17;
         this.mAdapterList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mAdapterList.InitialExpandState = true;
         this.mAdapterList.InsertItems = false;
         this.mAdapterList.IntegralHeight = false;
         this.mAdapterList.ItemHeight = 17;
         this.mAdapterList.Loading = false;
         resources.ApplyResources(this.mAdapterList, "mAdapterList");
         this.mAdapterList.MaxLengthInlineEditing = 80;
         this.mAdapterList.Name = "mAdapterList";
         this.mAdapterList.Path = "";
         this.mAdapterList.RawUpdatesListeners = null;
         this.mAdapterList.RemovingItems = false;
         this.mAdapterList.SavePropWhenDestroyed = false;
         this.mAdapterList.SavePropWhenModified = true;
         this.mAdapterList.SortedColumnProp = "";
         this.mAdapterList.SubitemSelectionIndex = -1;
         this.mAdapterList.UseCompatibleStateImageBehavior = false;
         this.mAdapterList.UseHeaderFont = true;
         this.mAdapterList.View = System.Windows.Forms.View.Details;
         // 
         // mOrderColumnHeader
         // 
         resources.ApplyResources(this.mOrderColumnHeader, "mOrderColumnHeader");
         this.mOrderColumnHeader.CheckBoxImage = null;
         this.mOrderColumnHeader.CollapseExpandImage = null;
         this.mOrderColumnHeader.ColumnImage = null;
         this.mOrderColumnHeader.ColumnImageEx = null;
         this.mOrderColumnHeader.HeaderImage = null;
         this.mOrderColumnHeader.RadioButtonImage = null;
         // 
         // mNetworkAdapterColumnHeader
         // 
         resources.ApplyResources(this.mNetworkAdapterColumnHeader, "mNetworkAdapterColumnHeader");
         this.mNetworkAdapterColumnHeader.CheckBoxImage = null;
         this.mNetworkAdapterColumnHeader.CollapseExpandImage = null;
         this.mNetworkAdapterColumnHeader.ColumnImage = null;
         this.mNetworkAdapterColumnHeader.ColumnImageEx = null;
         this.mNetworkAdapterColumnHeader.HeaderImage = null;
         this.mNetworkAdapterColumnHeader.RadioButtonImage = null;
         // 
         // mSpeedColumnHeader
         // 
         resources.ApplyResources(this.mSpeedColumnHeader, "mSpeedColumnHeader");
         this.mSpeedColumnHeader.CheckBoxImage = null;
         this.mSpeedColumnHeader.CollapseExpandImage = null;
         this.mSpeedColumnHeader.ColumnImage = null;
         this.mSpeedColumnHeader.ColumnImageEx = null;
         this.mSpeedColumnHeader.HeaderImage = null;
         this.mSpeedColumnHeader.RadioButtonImage = null;
         // 
         // mNetworksColumnHeader
         // 
         resources.ApplyResources(this.mNetworksColumnHeader, "mNetworksColumnHeader");
         this.mNetworksColumnHeader.CheckBoxImage = null;
         this.mNetworksColumnHeader.CollapseExpandImage = null;
         this.mNetworksColumnHeader.ColumnImage = null;
         this.mNetworksColumnHeader.ColumnImageEx = null;
         this.mNetworksColumnHeader.HeaderImage = null;
         this.mNetworksColumnHeader.RadioButtonImage = null;
         // 
         // staticInfo
         // 
         resources.ApplyResources(this.staticInfo, "staticInfo");
         this.staticInfo.Name = "staticInfo";
         // 
         // FormConfigureFailoverOrder
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mBackgroundPanel);
         this.Name = "FormConfigureFailoverOrder";
         this.Controls.SetChildIndex(this.mBackgroundPanel, 0);
         this.mBackgroundPanel.ResumeLayout(false);
         this.mAdapterDetailsGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
