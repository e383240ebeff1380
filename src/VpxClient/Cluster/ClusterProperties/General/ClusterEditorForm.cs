/*
 * Hosts the cluster settings dialog: a tree of feature nodes on the left and, on the right, the
 * settings page of the selected node. Initialize shows a loading view and disables the tree and OK
 * while the cluster editor gathers data. When EditorDataReady fires, InitContent builds one page
 * control per node, each bound to a sub-editor of the shared mClusterEditor. It then swaps in the
 * page for the requested feature. The HA and DRS nodes appear only while those services are
 * enabled, and the tree is rebuilt when either service's state changes. OK validates the cluster
 * name and hands everything to the editor's Reconfigure.
 */
using System;
using QuabeVia;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using View = Vmomi.View;
using VmHelp = VpxClientCommon.Util.VmHelp;
using Dialogs = VpxClientCommon.Util.Dialogs;
using Helper = VpxClientCommon.Util.Helper;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Cluster.NewClusterWizard;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;

namespace VpxClient.Cluster.ClusterProperties.General
{
   public class ClusterEditorForm : System.Windows.Forms.Form
   {

      /// <summary>
      /// Names the section the dialog opens to. GetTreeNodeForFeaturePage falls back to General
      /// when the DRS or HA service is off.
      /// </summary>
      public enum FeaturePage
      {
         General,
         DRS,
         DAS,
         EVC
      };

      private Vmomi.ClusterComputeResource mCluster;
      /// <summary>
      /// Defaults to General when the parameterless constructor is used.
      /// </summary>
      private FeaturePage mOpenToPage;
      private System.Windows.Forms.Button mButtonHelp;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.ImageList mTreeImageList;
      private EvteTo.CustomControls.PanelEx panelEx1;
      private ClusterTreeViewEx mTreeViewCluster;
      private System.Windows.Forms.Panel mPanelContainer;
      private System.Windows.Forms.Splitter splitter2;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// False until the editor data has arrived and the pages exist. While it is false, the tree
      /// and OK stay disabled and AfterSelect ignores selections.
      /// </summary>
      private bool mFormReady;
      private TreeNode mNodeGeneral;
      private TreeNode mNodeClusterDasHostMonitoring;
      private TreeNode mNodeClusterDasVmMonitoringControl;
      private TreeNode mNodeClusterDasDsHeartbeatingControl;
      private TreeNode mNodeClusterDasVms;
      private TreeNode mNodeClusterDrs;
      private TreeNode mNodeClusterGroupsManager;
      private TreeNode mNodeClusterDrsRules;
      private TreeNode mNodeClusterDrsPowerManagement;
      private TreeNode mNodeClusterDpmPerHost;
      private TreeNode mNodeClusterDrsVms;
      private TreeNode mNodeClusterEVC;
      private TreeNode mNodeClusterSwapFile;
      /// <summary>
      /// The page currently hosted in mPanelContainer. Help IDs and key handling are chosen by its
      /// type.
      /// </summary>
      private UserControl mActivePage;
      /// <summary>
      /// The one editor shared by every page. Each page is attached to one of its sub-editors, and
      /// Reconfigure applies all of their changes together.
      /// </summary>
      private IClusterEditorImpl mClusterEditor = new IClusterEditorImpl();
      private ClusterGeneralPropertiesControl mGeneralControl = new ClusterGeneralPropertiesControl();
      private UserControlSwapFile mUserControlSwapFile = new UserControlSwapFile();
      /// <summary>
      /// Shown in mPanelContainer in place of a page until the editor data is ready.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mLoadingView = new EvteTo.CustomControls.ListViewEx();

      public ClusterEditorForm( )
      {
         InitializeComponent( );
         //Bug 266619: No matter what the colors look at this point the background should be of the loading screen 
         mLoadingView.HeaderControlHeight = 0; 
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );
         mTreeViewCluster.LabelEdit = false;
      }

      public ClusterEditorForm( FeaturePage openToPage )
      {
         InitializeComponent();
         //Bug 266619: No matter what the colors look at this point the background should be of the loading screen 
         mLoadingView.HeaderControlHeight = 0; 
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );
         mOpenToPage = openToPage;
         mTreeViewCluster.LabelEdit = false;
      }

      /// <summary>
      /// Call this once after construction. The form switches to the loading state before the
      /// editor starts, and the handler is attached before Initialize, so a ready event raised
      /// during that call is still caught. A null cluster is still passed to the editor; it only
      /// skips setting the title.
      /// </summary>
      public void Initialize( Vmomi.ClusterComputeResource cluster )
      {
         mFormReady = false;
         RefreshForm( );

         mCluster = cluster;
         mClusterEditor.EditorDataReady += new SimpleDelegate( OnClusterEditorReady );
         mClusterEditor.Initialize( mCluster );    
         if( null != mCluster )
         {
            this.Text = String.Format( Resource.GetString( "General.ClusterEditorForm.Settings" ), 
            mCluster.Service.Inventory.GetName( mCluster ) );
         }
      }
      /// <summary>
      /// Switches the panel between the loading view and page mode according to mFormReady. It also
      /// enables or disables the tree and OK to match.
      /// </summary>
      private void RefreshForm( )
      {
         if ( mFormReady )
         {
            mLoadingView.Loading = false;
            if ( mPanelContainer.Controls.Contains ( mLoadingView ) )
            {
               mPanelContainer.Controls.Remove( mLoadingView );
            }
         }
         else
         {
            mLoadingView.Loading = true;
            if ( ! mPanelContainer.Controls.Contains ( mLoadingView ) )
            {
               mPanelContainer.Controls.Add ( mLoadingView );
            }
            mLoadingView.Dock = DockStyle.Fill;
            mLoadingView.Show( );
         }
         mTreeViewCluster.Enabled = mFormReady;
         mButtonOK.Enabled = mFormReady;

         if ( mTreeViewCluster.Enabled )
         {
            // Clearing the selection first means the target node is a new selection, so
            // AfterSelect runs and hosts its page even if that node was already selected.
            mTreeViewCluster.SelectedNode = null;
            mTreeViewCluster.SelectedNode = GetTreeNodeForFeaturePage( mOpenToPage );
         }
         else
         {
            mTreeViewCluster.SelectedNode = null;
         }
      }
      /// <summary>
      /// Runs once the editor data is ready. The nodes must exist before mFormReady is set, because
      /// RefreshForm then selects one of them.
      /// </summary>
      private void InitContent()
      {
         PopulateContentTree();
         // Copies the editor's current swap placement into the swap-file page. mButtonOK_Click
         // copies it back.
         mUserControlSwapFile.SwapPlacementType = mClusterEditor.SwapPlacement;
         mFormReady = true;
         RefreshForm();
      }

      /// <summary>
      /// The editor may raise this from a worker thread. The work is queued onto the UI thread,
      /// because building controls must happen on the thread that owns the form.
      /// </summary>
      private void OnClusterEditorReady()
      {
         // Stops a late callback from building pages on a form that is closing or already closed.
         if ( Disposing || IsDisposed )
         {
            return;
         }

         if ( InvokeRequired )
         {
            BeginInvoke( (SimpleDelegate) delegate()
            {
               InitContent();
            } );
         }
         else
         {
            InitContent();
         }
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad(e);
         // Before the data is ready this selection is ignored by AfterSelect. RefreshForm later
         // makes the real one.
         mTreeViewCluster.SelectedNode = GetTreeNodeForFeaturePage( mOpenToPage );
      }

      /// <summary>
      /// Picks the node for the requested section. DRS and HA map to their nodes only while the
      /// service is enabled, because RepopulateTreeNodes shows those nodes only then; otherwise
      /// General is returned.
      /// </summary>
      private TreeNode GetTreeNodeForFeaturePage( FeaturePage page )
      {
         switch ( page )
         {
            case FeaturePage.DRS:
               if ( mClusterEditor.ClusterDrsEditor.EnableService.State )
               {
                  return mNodeClusterDrs;
               }
               break;

            case FeaturePage.DAS:
               if ( mClusterEditor.ClusterDasEditor.EnableService.State )
               {
                  return mNodeClusterDasHostMonitoring;
               }
               break;

            case FeaturePage.EVC:
               return mNodeClusterEVC;

            default:
               return mNodeGeneral;
         }
         return mNodeGeneral;
      }
      /// <summary>
      /// Builds every page control and its node once. Each node's Tag holds its page, which
      /// AfterSelect reads to host it. The nodes are kept in fields, so RepopulateTreeNodes can
      /// show or hide them without rebuilding the pages.
      /// </summary>
      private void PopulateContentTree()
      {     
         //General
         String strClusterGeneral = Resource.GetString( "Cluster.Properties.General" );        
         mGeneralControl.Attach(mClusterEditor);        
         mNodeGeneral = new TreeNode( strClusterGeneral );
         mNodeGeneral.Tag = mGeneralControl;
                 
         //DAS
         String strClusterDasSettings = Resource.GetString ( "Cluster.Properties.Das" );
         ClusterDasHostMonitoringControl clusterSettings = new ClusterDasHostMonitoringControl( );
         clusterSettings.Initialize( mClusterEditor.ClusterDasEditor );

         String strClusterDasVmSettings = Resource.GetString ( "Cluster.Properties.DasVMs" );
         ClusterDasPerVmControl clusterDasVmSettings = new ClusterDasPerVmControl(  );
         clusterDasVmSettings.Attach( mClusterEditor.VmAvailabilityEditor, mClusterEditor.ClusterDasEditor );

         string strClusterDasVmMonitoring = Resource.GetString( "Cluster.Properties.DasVmMonitoring" );
         ClusterDasVmMonitoringControl clusterDasVmMonitoringControl = new ClusterDasVmMonitoringControl( );
         clusterDasVmMonitoringControl.Initialize( mClusterEditor.ClusterDasEditor, mClusterEditor.VmAvailabilityEditor );

         mNodeClusterDasHostMonitoring = new TreeNode ( strClusterDasSettings );
         mNodeClusterDasHostMonitoring.Tag = clusterSettings;

         mNodeClusterDasVms = new TreeNode ( strClusterDasVmSettings );
         mNodeClusterDasVms.Tag = clusterDasVmSettings;     

         mNodeClusterDasVmMonitoringControl = new TreeNode( strClusterDasVmMonitoring );
         mNodeClusterDasVmMonitoringControl.Tag = clusterDasVmMonitoringControl;

         String strClusterDasDatastoreHeartbeating = Resource.GetString ( "Cluster.Properties.DasDatastoreHeartbeating" );
         ClusterDasDatastoreHeartbeatingControl clusterDasDatastoreHeartbeatingControl = new ClusterDasDatastoreHeartbeatingControl( );
         // The heartbeating page receives the cluster object itself, not just the HA editor.
         clusterDasDatastoreHeartbeatingControl.Initialize( mClusterEditor.ClusterDasEditor, mCluster );

         mNodeClusterDasDsHeartbeatingControl = new TreeNode( strClusterDasDatastoreHeartbeating );
         mNodeClusterDasDsHeartbeatingControl.Tag = clusterDasDatastoreHeartbeatingControl;


        
         //DRS
         String strClusterDrsSettings = Resource.GetString ( "Cluster.Properties.Drs" );
         ClusterDrsPropertiesControl clusterDrsSettings = new ClusterDrsPropertiesControl( );
         clusterDrsSettings.Attach( mClusterEditor.ClusterDrsEditor );
         mNodeClusterDrs = new TreeNode( strClusterDrsSettings );
         mNodeClusterDrs.Tag = clusterDrsSettings;
        
         String strClusterDrsRulesSettings = Resource.GetString ( "Cluster.Properties.DrsRules" );
         
         VpxClient.Cluster.ClusterProperties.DRS.Rules.ClusterDrsRulesControl clusterDrsRulesSettings = new VpxClient.Cluster.ClusterProperties.DRS.Rules.ClusterDrsRulesControl( );
         clusterDrsRulesSettings.Attach( mClusterEditor.ClusterRulesEditor, mClusterEditor.ClusterGroupsEditor );
         mNodeClusterDrsRules = new TreeNode ( strClusterDrsRulesSettings );
         mNodeClusterDrsRules.Tag = clusterDrsRulesSettings;

         String strClusterGroupsManager = Resource.GetString ( "ClusterProperties.DRS.GroupsManager" );
         ClusterDrsGroupsManagerControl clusterDrsGroupsControl = new ClusterDrsGroupsManagerControl();
         // The groups page gets the same rules and groups editors as the rules page above, so both
         // share one set of groups.
         clusterDrsGroupsControl.Attach( mClusterEditor.ClusterRulesEditor, mClusterEditor.ClusterGroupsEditor ); 
         mNodeClusterGroupsManager = new TreeNode ( strClusterGroupsManager );
         mNodeClusterGroupsManager.Tag = clusterDrsGroupsControl;
         
         //DRS VM Settings

         String strClusterDrsVmSettings = Resource.GetString ( "Cluster.Properties.DrsVMs" );
         mNodeClusterDrsVms = new TreeNode ( strClusterDrsVmSettings );
         
         ClusterDrsPerVmControl clusterDrsVmSettings = new ClusterDrsPerVmControl( );
         clusterDrsVmSettings.Attach( mClusterEditor.VmAutomationEditor );
         mNodeClusterDrsVms.Tag = clusterDrsVmSettings;

         //Power Management

         String strClusterPowerMgmtSettings = Resource.GetString( "Cluster.Properties.PowerMgmt" );            
         mNodeClusterDrsPowerManagement = new TreeNode ( strClusterPowerMgmtSettings );

         ClusterDrsPowerManagementControl clusterPowerMgmtSettings = new ClusterDrsPowerManagementControl( );
         clusterPowerMgmtSettings.Attach( mClusterEditor.ClusterDpmEditor );
         mNodeClusterDrsPowerManagement.Tag = clusterPowerMgmtSettings;

         //DPM per host settings

         String strClusterDpmSettings = Resource.GetString( "Cluster.Properties.DpmPerHost" );            
         mNodeClusterDpmPerHost = new TreeNode( strClusterDpmSettings );

         DpmPerHostsControl dpmPerHost = new DpmPerHostsControl ();
         // The per-host power page reads the DPM editor and the cluster config as well as its own
         // editor. The OK handler passes this control back to mClusterEditor.
         dpmPerHost.Attach( mClusterEditor.ClusterDpmHostsEditor, mClusterEditor.ClusterDpmEditor, mClusterEditor.ClusterConfigInfo );
            
         mNodeClusterDpmPerHost.Tag = dpmPerHost;

         //EVC Settings
         String strClusterEVCSettings = Resource.GetString ( "Cluster.Properties.EVC" );
         mNodeClusterEVC = new TreeNode ( strClusterEVCSettings );

         EVCPropertiesControl ClusterEVCSettings = new EVCPropertiesControl ( );
         ClusterEVCSettings.Attach( mClusterEditor.ClusterEVCEditor );         
         mNodeClusterEVC.Tag = ClusterEVCSettings;
         
         //Swap File location
         string strClusterSwapFileLoc = Resource.GetString("Cluster.Properties.SwapfileLocation");
         mNodeClusterSwapFile = new TreeNode(strClusterSwapFileLoc);
         // The swap-file page is the one long-lived field control. Its placement is synced with
         // the editor in InitContent and mButtonOK_Click.
         mNodeClusterSwapFile.Tag = mUserControlSwapFile;
         
         //Add the tree will all the nodes.
         RepopulateTreeNodes();
         
         // Both service toggles share one handler, so turning HA or DRS on or off rebuilds the
         // tree at once.
         mClusterEditor.ClusterDasEditor.EnableService.StateChanged += new EventHandler(EnableService_StateChanged);
         mClusterEditor.ClusterDrsEditor.EnableService.StateChanged += new EventHandler(EnableService_StateChanged);
      }

      private void EnableService_StateChanged( object sender, System.EventArgs e )
      {
         RepopulateTreeNodes();
      }

      /// <summary>
      /// Rebuilds the visible tree from the cached nodes. Child nodes must be detached from their
      /// parents first, because a TreeNode that already has a parent cannot be added again.
      /// Clearing only the top level would make the repeated Nodes.Add calls throw.
      /// </summary>
      private void RepopulateTreeNodes()
      {
         mTreeViewCluster.BeginUpdate();
         mTreeViewCluster.Nodes.Clear( );
         mNodeClusterDasHostMonitoring.Nodes.Clear();
         mNodeClusterDrs.Nodes.Clear( );
         mNodeClusterDrsPowerManagement.Nodes.Clear();
         mTreeViewCluster.Nodes.Add( mNodeGeneral );
         
         if ( mClusterEditor.ClusterDasEditor.EnableService.State )
         {         
            mTreeViewCluster.Nodes.Add( mNodeClusterDasHostMonitoring );
            mNodeClusterDasHostMonitoring.Nodes.Add ( mNodeClusterDasVms );
            mNodeClusterDasHostMonitoring.Nodes.Add( mNodeClusterDasVmMonitoringControl );
            mNodeClusterDasHostMonitoring.Nodes.Add( mNodeClusterDasDsHeartbeatingControl );
         }
         
         if ( mClusterEditor.ClusterDrsEditor.EnableService.State )
         {
            mTreeViewCluster.Nodes.Add ( mNodeClusterDrs );
            mNodeClusterDrs.Nodes.Add( mNodeClusterGroupsManager );
            mNodeClusterDrs.Nodes.Add ( mNodeClusterDrsRules );
            mNodeClusterDrs.Nodes.Add ( mNodeClusterDrsVms );
            mNodeClusterDrs.Nodes.Add ( mNodeClusterDrsPowerManagement );     
            mNodeClusterDrsPowerManagement.Nodes.Add( mNodeClusterDpmPerHost );
          
         }
         mTreeViewCluster.Nodes.Add( mNodeClusterEVC );
         
         mTreeViewCluster.Nodes.Add( mNodeClusterSwapFile );

         // Every rebuild moves the selection back to General. If a disabled service's page was
         // showing, it is replaced.
         mTreeViewCluster.SelectedNode = mNodeGeneral; 
         mTreeViewCluster.EndUpdate();
         // The tree is always shown fully expanded. mTreeViewCluster_BeforeCollapse keeps it that
         // way.
         mTreeViewCluster.ExpandAll();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if( disposing )
         {
            // A new delegate for the same target and method compares equal, so this removes the
            // earlier subscription. The editor then stops calling into the disposed form.
            mClusterEditor.EditorDataReady -= new SimpleDelegate( OnClusterEditorReady );
            if( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterEditorForm));
            this.mButtonHelp = new System.Windows.Forms.Button();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mTreeImageList = new System.Windows.Forms.ImageList(this.components);
            this.panelEx1 = new EvteTo.CustomControls.PanelEx();
            this.mPanelContainer = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.mTreeViewCluster = new VpxClient.Cluster.ClusterProperties.General.ClusterTreeViewEx();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonHelp
            // 
            resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
            this.mButtonHelp.Name = "mButtonHelp";
            this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            // 
            // mTreeImageList
            // 
            this.mTreeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.mTreeImageList, "mTreeImageList");
            this.mTreeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panelEx1
            // 
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.panelEx1.Controls.Add(this.mPanelContainer);
            this.panelEx1.Controls.Add(this.splitter2);
            this.panelEx1.Controls.Add(this.mTreeViewCluster);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
            // 
            // mPanelContainer
            // 
            resources.ApplyResources(this.mPanelContainer, "mPanelContainer");
            this.mPanelContainer.Name = "mPanelContainer";
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // mTreeViewCluster
            // 
            this.mTreeViewCluster.AntiAliasedText = false;
            this.mTreeViewCluster.BackColor = System.Drawing.Color.White;
            this.mTreeViewCluster.DisplayMessage = "";
            resources.ApplyResources(this.mTreeViewCluster, "mTreeViewCluster");
            this.mTreeViewCluster.EnableRedrawOptimizations = true;
            this.mTreeViewCluster.FireNodeAddedEvent = false;
            this.mTreeViewCluster.IsSelectionOnly = true;
            this.mTreeViewCluster.ItemHeight = 16;
            this.mTreeViewCluster.Loading = false;
            this.mTreeViewCluster.MaxLengthInlineEditing = 80;
            this.mTreeViewCluster.Name = "mTreeViewCluster";
            this.mTreeViewCluster.PropagateUp = true;
            this.mTreeViewCluster.ShowLines = false;
            this.mTreeViewCluster.ShowPlusMinus = false;
            this.mTreeViewCluster.ShowRootLines = false;
            this.mTreeViewCluster.TopLevelContextMenu = false;
            this.mTreeViewCluster.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.mTreeViewCluster_BeforeCollapse);
            this.mTreeViewCluster.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreeViewCluster_AfterSelect);
            // 
            // ClusterEditorForm
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonHelp);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClusterEditorForm";
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion
      #region FORM

      /// <summary>
      /// Only on the DRS per-VM page, keys that page wants are kept from the dialog.
      /// </summary>
      protected override bool ProcessDialogKey( Keys keyData )
      {
         if ( mActivePage is ClusterDrsPerVmControl )
         {
            ClusterDrsPerVmControl  vmResourceControl = mNodeClusterDrsVms.Tag as ClusterDrsPerVmControl;
            DrsPerVmVewData vmViewData = vmResourceControl.GetViewData();

            // Enter in the filter box stays with the box instead of triggering the OK accept
            // button.
            if ( Keys.Return == keyData
                 && 
                 vmViewData.FilterControl.FilterTextBox.Focused )
            {
               return false;
            }

            ListViewExDrs vmDrsList = vmViewData.GetListViewData();

            // The list decides which keys it handles. Returning false passes them on as normal
            // input instead of dialog navigation.
            if ( vmDrsList.DoProcessKey( keyData ) )
            {
               return false;
            }
         }
         return base.ProcessDialogKey ( keyData );
      }


      /// <summary>
      /// Swaps the hosted page for the selected node. The old page is hidden and removed from the
      /// panel before the new one is docked in, so the panel holds at most one page at a time.
      /// </summary>
      private void mTreeViewCluster_AfterSelect(object sender, TreeViewEventArgs e)
      {

         if ( ! mFormReady )
         {
            return;
         }
         VpxDebug.Assert ( null != e );

         TreeNode selectedNode = e.Node;

         VpxDebug.Assert ( null != selectedNode );
         VpxDebug.Assert ( null != selectedNode.Tag );
         VpxDebug.Assert ( selectedNode.Tag is UserControl );

         UserControl newPage = selectedNode.Tag as UserControl;
         // A node without a page, or a second selection of the current page, leaves the panel as
         // it is.
         if ( null == newPage || mActivePage == newPage )
         {
            return;
         }

         if ( null != mActivePage )
         {	/* Hide the old page */
            mActivePage.Hide( );
            if ( mPanelContainer.Controls.Contains ( mActivePage ) )
            {
               mPanelContainer.Controls.Remove ( mActivePage );
            }
            VpxDebug.Assert ( null == mActivePage.Parent );
            mActivePage = null;
         }

         mPanelContainer.Controls.Add ( newPage );
         mActivePage = newPage;
         VpxDebug.Assert ( mPanelContainer == mActivePage.Parent );

         mActivePage.Dock = DockStyle.Fill;
         mActivePage.Show();
      }
      #endregion
       
      /// <summary>
      /// Applies all settings. The dialog stays open when validation or Reconfigure fails.
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         // Moving focus to OK makes the focused page control validate its input. If validation
         // keeps the focus there, the click is dropped and nothing is applied.
         mButtonOK.Focus();      
         if ( ! mButtonOK.Focused )
         {                           
            return;
         }
         
         //validate cluster name, must not be empty
         string strError = String.Empty;
         // strError is filled in by the validator and shown to the user on failure.
         if ( ! Helper.ValidateEntityName( mGeneralControl.ClusterName, typeof( Vmomi.ClusterComputeResource ), mCluster, ref strError ) )
         {
            Dialogs.ShowError( strError );
            this.DialogResult = DialogResult.None;
            return;
         }
            
         if( null != mClusterEditor )
         {
            // Hands the live per-host power control and the swap choice to the editor before
            // Reconfigure, so both are included in the same apply.
            mClusterEditor.ClusterDPMHostEditor = ( DpmPerHostsControl ) mNodeClusterDpmPerHost.Tag;
            mClusterEditor.SwapPlacement = mUserControlSwapFile.SwapPlacementType;
            
            if ( mClusterEditor.Reconfigure() )
            {
               this.DialogResult = DialogResult.OK;
               this.Close();
            }
            else
            {
               // None keeps the form open, so the user can correct the input and press OK again.
               this.DialogResult = DialogResult.None;
            }
         }         
      }

      private void mButtonHelp_Click(object sender, System.EventArgs e)
      {
         String strHelpId = GetCurrentPageHelpID( );
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp( strHelpId );
      }

      /// <summary>
      /// Maps the hosted page's type to its help topic. Pages that are not listed, such as General,
      /// get the general cluster help.
      /// </summary>
      private string GetCurrentPageHelpID( )
      {
         if ( mActivePage is ClusterDasHostMonitoringControl )
            return "IDH_CLUSTER_HA";

         if ( mActivePage is ClusterDasPerVmControl )
            return "IDH_CLUSTER_HAVMOPT";

         if ( mActivePage is ClusterDrsPropertiesControl )
            return "IDH_CLUSTER_DRS";

         if ( mActivePage is VpxClient.Cluster.ClusterProperties.DRS.Rules.ClusterDrsRulesControl )
            return "IDH_CLUSTER_AFFINITY";

         if (mActivePage is ClusterDrsPerVmControl)
            return "IDH_CLUSTER_DRSVMOPT";

         if (mActivePage is ClusterDrsPowerManagementControl)
            return "IDH_CLUSTER_POWER";

         if (mActivePage is UserControlSwapFile)
            return "IDH_CLUSTER_VMSWAP";

		 if (mActivePage is EVCPropertiesControl)
			return "IDH_CLUSTER_EVC";

         if ( mActivePage is ClusterDasVmMonitoringControl )
            return "IDH_CLUSTER_HAVMMON";

         if ( mActivePage is ClusterDasDatastoreHeartbeatingControl )
            return "IDH_CLUSTER_HADSHEARTBEATING";
                  
         if ( mActivePage is DpmPerHostsControl )
            return "IDH_CLUSTER_POWER_HOST";
         //NEW DRS Groups
         if ( mActivePage is ClusterDrsGroupsManagerControl )
            return "IDH_DRS_GROUPS";
        
         //Default. 
         return "IDH_CLUSTER_EDIT";
      }

      /// <summary>
      /// Cancelling every collapse keeps the tree fully expanded. The plus and minus glyphs are
      /// also hidden in the designer settings.
      /// </summary>
      private void mTreeViewCluster_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
      {
         //Fix for 241887, treeview flickers when clicking on the plus sign.
         e.Cancel = true;
      }
   }

   /// <summary>
   /// While disabled (during loading), the tree keeps a white background and draws its text gray
   /// and italic. Both fonts come from the base control.
   /// </summary>
   public class ClusterTreeViewEx : EvteTo.CustomControls.TreeViewEx {
      protected override void OnEnabledChanged(EventArgs e) {
         base.OnEnabledChanged(e);
         if (!this.Enabled)
            this.BackColor = Color.White;
      }

      protected override Color GetTextColor(TreeNode node) {
         if (!this.Enabled)
            return SystemColors.GrayText;
         else
            return SystemColors.ControlText;
      }

      protected override System.Drawing.Font GetTextFont(TreeNode node) {
         if (!this.Enabled)
            return m_italicFont;
         else
            return m_font;
      }

      /// <summary>
      /// Drawing uses BackColor, so the white set in OnEnabledChanged and in the designer is the
      /// color that gets painted.
      /// </summary>
      protected override Color GetBackgroundColor() {
         return BackColor;
      }
   }}
