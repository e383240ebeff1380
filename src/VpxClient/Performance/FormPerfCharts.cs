/*
 * Hosts a PerformanceView in a popup form that charts one set of performance counters, and closes
 * the form when the charted object is a managed entity that leaves the inventory. The data-taking
 * constructor sets up the view from the counter data and from the metric category of the
 * navigation view's selected node. It then subscribes to that entity's inventory node's removal
 * event. ShowCharts arranges the buttons and shows the popup, and Dispose detaches the removal
 * handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;


using VpxClientCommon;
using VpxClient.Common.Util;
using VpxClientCommon.Util;



// For Perf
using VpxClient.Common;


using VpxClient.Performance;



namespace VpxClient.Performance 
{
   /// <summary>
   /// This class implements the popup form performance chatrs.
   /// </summary>
   public class FormPerfCharts : System.Windows.Forms.Form
   {
      #region Private Fields

      private System.ComponentModel.Container components;

      private PerformanceView mPerformanceView;

      private VmomiSupport.InventoryTreeNode mNode;

      #endregion


      public FormPerfCharts() : base() {
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public FormPerfCharts(PerfCounterData counterData, string myName, VimContext vimContext) : base()
      {
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         // Appends to the caption that InitializeComponent loaded from resources, so it must run
         // after InitializeComponent.
         this.Text += myName;
         mPerformanceView.VimContext = vimContext;
         // Requires the navigation view's selected node to carry a Util.PerfViewInfo, because
         // viewInfo is dereferenced with no null check.
         Util.PerfViewInfo viewInfo = (VpxClient.Common.Globals.TheNavView.InfoForSelectedNode.PerfViewInfo as Util.PerfViewInfo);
         mPerformanceView.InitPopUp(counterData, viewInfo.mMetricCategory);
         // When the managed object is deleted, the window should be closed. The reason is
         // that in case of FormPerfMap, there is no way for the user to select another 
         // managed object and so, potentially repopulating the grid.
         if (mPerformanceView.ManagedObject is Vmomi.ManagedEntity) {
            // The node is kept in a field so Dispose can unsubscribe from the same node later.
            mNode = vimContext.Service.Inventory.GetNode( mPerformanceView.ManagedObject );
            mNode.NodeRemovalListeners += new VmomiSupport.InventoryNodeChangeHandler( this.mNode_NodeRemovalListeners );
         }
      }

      //This function shows the popup if data is found
      public void ShowCharts()
      {
         mPerformanceView.DoAutoArrangeButtons(0, 12);
         mPerformanceView.ShowPopUp();
      }
      protected override void OnLoad(EventArgs e)
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         base.OnLoad (e);
      }


      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
               components.Dispose();
            if( mNode != null ) {
               // A new delegate instance still removes the handler, because delegates compare
               // equal by target and method.
               mNode.NodeRemovalListeners -= new VmomiSupport.InventoryNodeChangeHandler( this.mNode_NodeRemovalListeners );
               mNode = null;
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPerfCharts));
         this.mPerformanceView = new VpxClient.Performance.PerformanceView();
         this.SuspendLayout();
         // 
         // mPerformanceView
         // 
         this.mPerformanceView.Active = false;
         this.mPerformanceView.AutoArrangeButtons = true;
         resources.ApplyResources(this.mPerformanceView, "mPerformanceView");
         this.mPerformanceView.BackColor = System.Drawing.Color.White;
         this.mPerformanceView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mPerformanceView.BottomSeparator = false;
         this.mPerformanceView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mPerformanceView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.mPerformanceView.CanHideToolbar = true;
         this.mPerformanceView.CanShowButtonsTextOptions = true;
         this.mPerformanceView.ChartType = VpxClient.Performance.PerformanceView.PerfChartTypes.Line;
         this.mPerformanceView.Content = this.mPerformanceView;
         this.mPerformanceView.ControlIndex = 0;
         this.mPerformanceView.CustomizeForm = null;
         this.mPerformanceView.DockPaddingExtend = 6;
         this.mPerformanceView.FilterableDataList = null;
         this.mPerformanceView.FilterControl = null;
         this.mPerformanceView.GapBetweenButtons = 4;
         this.mPerformanceView.HasBorder = false;
         this.mPerformanceView.InsertControl = false;
         this.mPerformanceView.LeftSeparator = false;
         this.mPerformanceView.Name = "mPerformanceView";
         this.mPerformanceView.Owner = null;
         this.mPerformanceView.RightSeparator = false;
         this.mPerformanceView.Serializable = false;
         this.mPerformanceView.SlidingBtnText = "";
         this.mPerformanceView.StyleEx = ((long)(0));
         this.mPerformanceView.TabStyleButtons = false;
         this.mPerformanceView.ToolbarProp = "";
         this.mPerformanceView.TopSeparator = false;
         this.mPerformanceView.ViewID = EvteTo.CustomControls.ViewID.Invalid;
         this.mPerformanceView.ViewType = EvteTo.CustomControls.ViewType.Normal;
         this.mPerformanceView.VimContext = null;
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mPerformanceView);
         this.Name = "FormPerfCharts";
         this.ResumeLayout(false);
      }

      /// <summary>
      /// The node argument is ignored, since mNode is the only node this form subscribes to.
      /// </summary>
      private void mNode_NodeRemovalListeners(VmomiSupport.InventoryTreeNode node) {
         Close();
      }

      #endregion
   }
}
