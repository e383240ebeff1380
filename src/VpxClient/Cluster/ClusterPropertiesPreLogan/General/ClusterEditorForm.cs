/*
 * Builds a settings dialog for one cluster: Initialize hands the cluster to a single editor
 * object, creates one tree node per settings page with that page's control stored in the node's
 * Tag, and lays out the tree according to whether the DAS and DRS services are enabled. Selecting
 * a node swaps its control into the container panel, and toggling either service rebuilds the
 * tree. OK checks the cluster name, copies the swap file and DPM per-host pages into the editor,
 * and calls Reconfigure; the dialog closes only when that returns true. Help picks a help ID from
 * the type of the page on show. Initialize must run before the form is shown, because the tree
 * nodes used by OnLoad and by the state-change handler are created there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Cluster.ClusterProperties.EVC;


using VI = Vmomi;
using QuabeVia;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS;
using VpxClient.Cluster.NewClusterWizard;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS;
using EvteTo.CustomControls;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.General
{
   /// <summary>
   /// Dialog for editing the settings of a cluster.
   /// </summary>
   public class ClusterEditorForm : System.Windows.Forms.Form
   {
      private Vmomi.ClusterComputeResource mCluster = null;

      /// <summary>
      /// Holds every pending setting; each page control is attached to one of its sub-editors, so
      /// all pages work on this one object and OK commits it through Reconfigure.
      /// </summary>
      private IClusterEditorImpl mClusterEditor = new IClusterEditorImpl();

      /// <summary>
      /// Kept as a field because the OK handler reads ClusterName from it directly.
      /// </summary>
      private ClusterGeneralPropertiesControl mGeneralControl = new ClusterGeneralPropertiesControl();
      private Button mButtonHelp;
      private Button mButtonOK;
      private Button mButtonCancel;
      private ImageList mTreeImageList;
      private PanelEx panelEx1;
      private TreeViewEx mTreeViewCluster;
      private System.Windows.Forms.Panel mPanelContainer;
      private System.Windows.Forms.Splitter splitter2;
      private System.ComponentModel.IContainer components;
      /// <summary>
      /// When true, OnLoad moves the selection to the DRS page, but only if DRS is enabled at that
      /// time.
      /// </summary>
      private bool mOpenToStarPage;
      private TreeNode mNodeGeneral;
      private TreeNode mNodeClusterDas;
      private TreeNode mNodeClusterDasVms;
      private TreeNode mNodeClusterDrsVms;
      private TreeNode mNodeClusterDrs;
      private TreeNode mNodeClusterDrsRules;
      private TreeNode mNodeClusterSwapFile;
      private TreeNode mNodeClusterDrsPowerManagement;
      private TreeNode mNodeClusterEVC;
      private TreeNode mNodeClusterDpmPerHost;
      /// <summary>
      /// The control now docked in mPanelContainer, or null before the first selection; AfterSelect
      /// compares against it by reference, and ProcessDialogKey and the help lookup switch on its
      /// type.
      /// </summary>
      private UserControl mActivePage;

      /// <summary>
      /// Kept as a field because Initialize seeds SwapPlacementType from the editor and the OK
      /// handler reads it back.
      /// </summary>
      private UserControlSwapFile mUserControlSwapFile = new UserControlSwapFile();


      public ClusterEditorForm()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         mOpenToStarPage = false;
      }

      /// <summary>
      /// Same setup as the default constructor, but can ask for the dialog to open on the DRS page.
      /// </summary>
      public ClusterEditorForm( bool openToStarPage )
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         mOpenToStarPage = openToStarPage;
      }


      public void Initialize(Vmomi.ClusterComputeResource  cluster)
      {
         mCluster = cluster;
        
         // The editor is initialized before the tree is built because every page control attaches
         // to one of its sub-editors; it is called even when cluster is null.
         mClusterEditor.Initialize(mCluster);

         PopulateContentTree();

         // With a null cluster the window keeps the title set by the designer resources.
         if (mCluster != null)
         {
            this.Text = String.Format(Resource.GetString("General.ClusterEditorForm.Settings"), 
               mCluster.Service.Inventory.GetName(mCluster));
         }
         mUserControlSwapFile.SwapPlacementType = mClusterEditor.SwapPlacement;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // This runs after Initialize has already selected the General node, so when DRS is
         // disabled General stays selected.
         if (mOpenToStarPage)
         {
            if (mClusterEditor.ClusterDrsEditor.EnableService.State)
            {
               mTreeViewCluster.SelectedNode = mNodeClusterDrs;
            }
         }
      }

      /// <summary>
      /// Each node and page control is created once and kept in a field, so RepopulateTreeNodes can
      /// re-add the same nodes without rebuilding the controls or losing what the user entered on
      /// them.
      /// </summary>
      private void PopulateContentTree()
      {
         //the general control
         string generalString = Resource.GetString("Cluster.Properties.General");
         mGeneralControl.Attach(mClusterEditor);
         mNodeGeneral = new TreeNode(generalString);
         mNodeGeneral.Tag = mGeneralControl;

         string dasString = Resource.GetString("Cluster.Properties.Das");
         ClusterDasPropertiesControl dasControl = new ClusterDasPropertiesControl();
         dasControl.Initialize( mClusterEditor.ClusterDasEditor );
         string dasVmsString = Resource.GetString("Cluster.Properties.DasVMs");
         ClusterDasPerVmControl dasVmControl = new ClusterDasPerVmControl();
         dasVmControl.Attach( mClusterEditor.VmAvailabilityEditor );

         mNodeClusterDas = new TreeNode(dasString);
         mNodeClusterDas.Tag = dasControl;
         mNodeClusterDasVms = new TreeNode(dasVmsString);
         mNodeClusterDasVms.Tag = dasVmControl;

         string drsString = Resource.GetString("Cluster.Properties.Drs");
         ClusterDrsPropertiesControl drsControl = new ClusterDrsPropertiesControl();
         drsControl.Attach(mClusterEditor.ClusterDrsEditor);

         string rulesString = Resource.GetString("Cluster.Properties.DrsRules");
         VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules.ClusterDrsRulesControl rulesControl = new VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules.ClusterDrsRulesControl();
         rulesControl.Attach(mClusterEditor.ClusterRulesEditor);

         string drsVmsString = Resource.GetString("Cluster.Properties.DrsVMs");
         mNodeClusterDrsVms = new TreeNode(drsVmsString);
         ClusterDrsPerVmControl drsVmControl = new ClusterDrsPerVmControl();
         drsVmControl.Attach(mClusterEditor.VmAutomationEditor);
         mNodeClusterDrsVms.Tag = drsVmControl;

         string drsPowerMgmtString = Resource.GetString("Cluster.Properties.PowerMgmt");
         mNodeClusterDrsPowerManagement = new TreeNode(drsPowerMgmtString);
         ClusterDrsPowerManagementControl drsPowerMgmtControl = new ClusterDrsPowerManagementControl();
         drsPowerMgmtControl.Attach(mClusterEditor.ClusterDpmEditor);
         mNodeClusterDrsPowerManagement.Tag = drsPowerMgmtControl;

         string drsDpmHostsString = Resource.GetString("Cluster.Properties.DpmPerHost");
         mNodeClusterDpmPerHost = new TreeNode(drsDpmHostsString);
         DpmPerHostsControl drsDpmHostsControl = new DpmPerHostsControl();
         // Unlike the other pages, the DPM per-host page also receives the cluster configuration
         // info.
         drsDpmHostsControl.Attach(mClusterEditor.ClusterDpmHostsEditor, mClusterEditor.ClusterConfigInfo);
         mNodeClusterDpmPerHost.Tag = drsDpmHostsControl;

         mNodeClusterDrs = new TreeNode(drsString);
         mNodeClusterDrs.Tag = drsControl;
         mNodeClusterDrsRules = new TreeNode(rulesString);
         mNodeClusterDrsRules.Tag = rulesControl;        

         string evcString = Resource.GetString("Cluster.Properties.EVC");
         mNodeClusterEVC = new TreeNode(evcString);
         EVCPropertiesControl evcControl = new EVCPropertiesControl();
         evcControl.Attach(mClusterEditor.ClusterEVCEditor);
         mNodeClusterEVC.Tag = evcControl;

         string swapFileString = Resource.GetString("Cluster.Properties.SwapfileLocation");
         mNodeClusterSwapFile = new TreeNode(swapFileString);
         mNodeClusterSwapFile.Tag = mUserControlSwapFile;

         // Gives the first layout; later layouts come from the StateChanged handler below.
         RepopulateTreeNodes();

         //repopulate the tree when the dasEnableService or drsEnableService changes
         mClusterEditor.ClusterDasEditor.EnableService.StateChanged += new EventHandler(EnableService_StateChanged);
         // Both service toggles share one handler, so switching either one rebuilds the whole
         // tree.
         mClusterEditor.ClusterDrsEditor.EnableService.StateChanged += new EventHandler(EnableService_StateChanged);
      }

      private void EnableService_StateChanged(object sender, EventArgs e)
      {
         RepopulateTreeNodes();
      }

      /// <summary>
      /// For example, with DAS off and DRS on the top level becomes General, DRS, EVC and Swap
      /// File, with Rules, VMs and Power Management under DRS and the per-host node under Power
      /// Management.
      /// </summary>
      private void RepopulateTreeNodes()
      {
         mTreeViewCluster.BeginUpdate();

         // clear up all of the nodes and repopulate them
         mTreeViewCluster.Nodes.Clear();
         // reset the parent node of the given node (to avoid the listexception)
         mNodeClusterDas.Nodes.Clear();
         // Clearing these child collections detaches nodes such as Rules and the per-host node
         // from their old parents, so the Add calls below can attach them again.
         mNodeClusterDrs.Nodes.Clear();
         mNodeClusterDrsPowerManagement.Nodes.Clear();

         mTreeViewCluster.Nodes.Add(mNodeGeneral);

         if (mClusterEditor.ClusterDasEditor.EnableService.State)
         {
            mTreeViewCluster.Nodes.Add(mNodeClusterDas);
            mNodeClusterDas.Nodes.Add(mNodeClusterDasVms);
         }

         if (mClusterEditor.ClusterDrsEditor.EnableService.State)
         {
            mTreeViewCluster.Nodes.Add(mNodeClusterDrs);
            mNodeClusterDrs.Nodes.Add(mNodeClusterDrsRules);
            mNodeClusterDrs.Nodes.Add(mNodeClusterDrsVms);
            mNodeClusterDrs.Nodes.Add(mNodeClusterDrsPowerManagement);
            mNodeClusterDrsPowerManagement.Nodes.Add(mNodeClusterDpmPerHost);
         }

         mTreeViewCluster.Nodes.Add(mNodeClusterEVC);
         mTreeViewCluster.Nodes.Add(mNodeClusterSwapFile);

         // The selection always returns to General, so a toggle made while another page is shown
         // takes the user back to the General page.
         mTreeViewCluster.SelectedNode = mNodeGeneral;

         // EndUpdate comes before ExpandAll, so the tree is expanded after the nodes have been
         // redrawn.
         mTreeViewCluster.EndUpdate();

         // expand all nodes for a quick entry to the VM-Host rules.
         mTreeViewCluster.ExpandAll();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if ( components != null )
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
         this.mTreeViewCluster = new EvteTo.CustomControls.TreeViewEx();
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
         this.mTreeViewCluster.FireNodeAddedEvent = false;
         this.mTreeViewCluster.ItemHeight = 16;
         this.mTreeViewCluster.LabelEdit = true;
         this.mTreeViewCluster.MaxLengthInlineEditing = 80;
         this.mTreeViewCluster.Name = "mTreeViewCluster";
         this.mTreeViewCluster.PropagateUp = true;
         this.mTreeViewCluster.ShowLines = false;
         this.mTreeViewCluster.ShowPlusMinus = false;
         this.mTreeViewCluster.ShowRootLines = false;
         this.mTreeViewCluster.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreeViewCluster_AfterSelect);
         // 
         // ClusterEditorForm
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.panelEx1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ClusterEditorForm";
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Lets the DRS per-VM page handle the Enter key in its filter box
      /// and the keys of its list view
      /// </summary>
      protected override bool ProcessDialogKey( Keys keyData )
      {
         // The DRS per-VM page is read from its node's Tag rather than from mActivePage;
         // AfterSelect shows exactly that Tag object, so both refer to the same control.
         if (mActivePage is VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsPerVmControl)
         {
            VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsPerVmControl perVmControl = mNodeClusterDrsVms.Tag as VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsPerVmControl;

            DrsPerVmVewData viewData = perVmControl.GetViewData();

            // Returning false skips the dialog's own key handling, so Enter reaches the focused
            // filter box instead.
            if (keyData == Keys.Enter && viewData.FilterControl.FilterTextBox.Focused)
            {
               return false;
            }

            ListViewExDrs listView = viewData.GetListViewData();

            // Keys the list view reports as its own also skip dialog handling.
            if (listView.DoProcessKey( keyData ))
            {
               return false;
            }
         }
          
         // All other pages, and keys not claimed above, get normal dialog key handling.
         return base.ProcessDialogKey( keyData );
      }

      /// <summary>
      /// Load the chosen Node into mPanelContainer
      /// </summary>
      private void mTreeViewCluster_AfterSelect(object sender, TreeViewEventArgs e)
      {
         VpxDebug.Assert( null != e );
         TreeNode node = e.Node;
         VpxDebug.Assert( null != node );
         VpxDebug.Assert( null != node.Tag );
         VpxDebug.Assert( node.Tag is UserControl);

         UserControl activePage = node.Tag as UserControl;

         // Selecting the page already on show does nothing, and a Tag that is not a UserControl is
         // ignored once the asserts are compiled out.
         if ( null != activePage
            && activePage != mActivePage )
         {
            // The old page is hidden and taken out of the panel before the new one is added, so
            // the panel never holds two docked pages.
            if (null != mActivePage)
            {
               mActivePage.Hide();
               if (mPanelContainer.Controls.Contains(mActivePage))
               {
                  mPanelContainer.Controls.Remove(mActivePage);
               }
               // Checks that the Remove call cleared the page's parent.
               VpxDebug.Assert(null == mActivePage.Parent);
               mActivePage = null;
            }

            mPanelContainer.Controls.Add(activePage);

            mActivePage = activePage;
            VpxDebug.Assert(mPanelContainer == mActivePage.Parent);

            // Docking is set after the page joins the panel so that it fills the area beside the
            // splitter.
            mActivePage.Dock = DockStyle.Fill;
            mActivePage.Show();
         }
      }

      

      /// <summary>
      /// Stores all the changes done into VC
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {         
         // Validation of cluster name controls
         if (mGeneralControl.ClusterName.Trim() == "")
         {            
            // A name that is empty or only whitespace is rejected before anything is sent.
            Dialogs.ShowError(Resource.GetString("General.ClusterEditorForm.NameError"));            
            // DialogResult None keeps the dialog open for correction.
            this.DialogResult = DialogResult.None;
            return;            
         }

        

         if (mClusterEditor != null)
         {
            // The cast holds because PopulateContentTree stored a DpmPerHostsControl in this
            // node's Tag; the editor gets the control itself, not a copy of its values.
            mClusterEditor.ClusterDPMHostEditor = (DpmPerHostsControl)mNodeClusterDpmPerHost.Tag;
            // The swap file page is not attached to a sub-editor, so its value is copied into the
            // editor here, just before committing.
            mClusterEditor.SwapPlacement = mUserControlSwapFile.SwapPlacementType;

            // The dialog closes only when Reconfigure returns true.
            if (mClusterEditor.Reconfigure())
            {
               this.DialogResult = DialogResult.OK;
               this.Close();
            }
            else
            {
               // On failure the dialog stays open with the user's edits in place.
               this.DialogResult = DialogResult.None;
            }            
         }
      }

      /// <summary>
      /// Start showing help 
      /// </summary>
      private void mButtonHelp_Click(object sender, System.EventArgs e)
      {
         // The help topic follows whichever page is active when Help is pressed.
         string helpID = GetCurrentPageHelpID();

         VmHelp.ShowHTMLHelp( helpID );
      }

      /// <summary>
      /// Returns the correct help ID for the current displayed page 
      /// of the Cluster Editor
      /// </summary>
      private string GetCurrentPageHelpID()
      {
         //init help id
         string strHelpID = "IDH_CLUSTER_EDIT";
         // Pages that match no branch, such as the General page, keep the default ID.
         if (mActivePage is VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.ClusterDasPropertiesControl)
         {
            strHelpID = "IDH_CLUSTER_HA";
         }
         else if (mActivePage is VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.ClusterDasPerVmControl)
         {
            strHelpID = "IDH_CLUSTER_HAVMOPT";
         }
         else if (mActivePage is ClusterDrsPropertiesControl)
         {
            strHelpID = "IDH_CLUSTER_DRS";
         }
         else if (mActivePage is VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules.ClusterDrsRulesControl)
         {
            strHelpID = "IDH_CLUSTER_AFFINITY";
         }
         else if (mActivePage is VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsPerVmControl)
         {
            strHelpID = "IDH_CLUSTER_DRSVMOPT";
         }
         else if (mActivePage is ClusterDrsPowerManagementControl)
         {
            strHelpID = "IDH_CLUSTER_POWER";
         }
         else if (mActivePage is UserControlSwapFile)
         {
            strHelpID = "IDH_CLUSTER_VMSWAP";
         }

         return strHelpID;
      }

   }
}
