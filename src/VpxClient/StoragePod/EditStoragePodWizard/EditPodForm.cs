/*
 * Dialog for editing a storage pod's settings through one shared IStoragePodConfigImpl editor.
 * Initialize gives the pod to the editor and waits for EditorDataReady. Then PopulatePanelTree
 * builds six tree nodes, each tagged with a page control attached to the editor. Selecting a node
 * swaps its page into mPanelContainer. OK validates the name, then calls Reconfigure and closes
 * only if that succeeds. A saved IO metrics flag is cleared and restored as the features page
 * switches storage DRS off and on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Common;
using VpxClient.Cluster.ClusterProperties.General;
using VpxClient.StoragePod.Controls;


namespace VpxClient.StoragePod.EditStoragePodWizard
{
   public class EditPodForm : System.Windows.Forms.Form
   {			
      /// <summary>
      /// mPodEditor is readonly, so the editor must be created here. Label editing is off so users
      /// cannot rename the page captions.
      /// </summary>
      public EditPodForm()
      {
         InitializeComponent();

         // set the dialog display parameters.
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mTreeViewPod.LabelEdit = false;
         mPodEditor = new IStoragePodConfigImpl(
            VpxClient.StoragePod.EditStoragePodWizard.Rules.ViewType.Pod);
      }

      /// <summary>
      /// This method initializes the dialog.
      /// </summary>
      /// <param name="pod">Pod whose properties are to be edited.</param>
      public  void Initialize(Vmomi.StoragePod pod)
      {
         // Only sets the title when pod is non-null; the editor is given the pod either way. The
         // pages appear only after the editor raises EditorDataReady.
         mPod = pod;			
         mPodEditor.Initialize(mPod);
         mPodEditor.EditorDataReady += OnDataRetrieved;
         if (mPod != null)
         {
            this.Text = string.Format(
                               VpxClient.Common.Localization.Resource.GetString("EditPodForm.Title"), 
                               mPod.Service.Inventory.GetName(mPod));
         }
      }

      /// <summary>
      /// This method is called when all the pod configuration is retrieved
      /// from the Vc server.
      /// </summary>
      private void OnDataRetrieved()
      {
         PopulatePanelTree();
      }

      /// <summary>
      /// Populate the tree with the control objects.
      /// </summary>
      private void PopulatePanelTree() { 			
      
         // save is as Prev state so that, if SdrsState is disabled and enabled again
       	// could be displayed correctly (refer to PR 305101 ).
       	mEnableIoMetricsPrevState = mPodEditor.EnableIoMetrics;
      
         // <General>
         string sGeneral = VpxClient.Common.Localization.Resource.GetString(
                                                            "EditPodForm.Properties.General");
         mNodeFeatures = new TreeNode(sGeneral);
         FeaturesControl  pFeatures = new FeaturesControl();
         // Every page is attached to the same editor, so edits made on one page are seen by the
         // others and by Reconfigure.
         pFeatures.Attach(mPodEditor);
         mNodeFeatures.Tag = pFeatures;

         // <Automation Level>
         string sAutomation = VpxClient.Common.Localization.Resource.GetString(
                                                            "EditPodForm.Properties.AutomationLevel");
         mNodeAutomation = new TreeNode(sAutomation);
         AutomationLevelControl
              pAutomation = new AutomationLevelControl();
         pAutomation.Attach(mPodEditor);
         mNodeAutomation.Tag = pAutomation;
      		
         // <Runtime Options>
         string sRuntimeOptions = VpxClient.Common.Localization.Resource.GetString(
                                                            "EditPodForm.Properties.RuntimeRules");
         mNodeRuntimeOptions = new TreeNode(sRuntimeOptions);
         RuntimeOptionsControl pRuntimeOptions = new RuntimeOptionsControl();
         pRuntimeOptions.Attach(mPodEditor);
         // Gives the runtime page the current storage DRS state and the saved IO metrics value, so
         // its IO metrics part matches when first shown.
         pRuntimeOptions.SetIoMetricsState(mPodEditor.EnableStorageDrsService.State, mEnableIoMetricsPrevState);
         mNodeRuntimeOptions.Tag = pRuntimeOptions;

         // <Scheduling>
         string sScheduling = VpxClient.Common.Localization.Resource.GetString(
                                                            "EditPodForm.Properties.Scheduling");
         mNodeScheduling = new TreeNode(sScheduling);
         VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTasksView pScheduling
                                                            = new
                                                            VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTasksView
                                                            ();
         pScheduling.Attach(mPodEditor);
         mNodeScheduling.Tag = pScheduling;

         // <Rules>
         string sRules = VpxClient.Common.Localization.Resource.GetString(
                                                            "EditPodForm.Properties.Rules");
         mNodeRules = new TreeNode(sRules);
         VpxClient.StoragePod.EditStoragePodWizard.Rules.StoragePodRulesControl pRules
                                                            = new
                                                            VpxClient.StoragePod.EditStoragePodWizard.Rules.StoragePodRulesControl
                                                            ();
         pRules.Attach(mPodEditor,
                       VpxClient.StoragePod.EditStoragePodWizard.Rules.ViewType.Pod);
         mNodeRules.Tag = pRules;

         // <VM Options>
         string sVmOptions = VpxClient.Common.Localization.Resource.GetString(
                                                               "EditPodForm.Properties.VmOptions");
         mNodeVmOptions = new TreeNode(sVmOptions);
         // This page takes the whole editor in its constructor but is attached to the editor's VM
         // automation part.
         VMOptionsControl pVmOptions = new VMOptionsControl(mPodEditor);
         pVmOptions.Attach(this.mPodEditor.VmAutomationEditor);
         mNodeVmOptions.Tag = pVmOptions;
         // The nodes must exist before they are added; the DRS handler is attached only after the
         // tree is filled.
         RepopulateTreeNodes();

   
         FeaturesControl featuresControl = pFeatures as FeaturesControl;
         // Lets OnSdrsStateChanged keep the IO metrics setting and the runtime page in step with
         // the DRS switch.
         featuresControl.SdrsStateChanged +=
            new FeaturesControl.SdrsStateChangedHandler(OnSdrsStateChanged);             
      }

      /// <summary>
      /// Re populate the nodes with the data collected so far.
      /// </summary>
      private void RepopulateTreeNodes()
      {
         // Node order here is the display order. The General node is selected so it is the page
         // chosen when the tree appears.
         mTreeViewPod.BeginUpdate();
         mTreeViewPod.Nodes.Clear();
         mNodeAutomation.Nodes.Clear();
         mTreeViewPod.Nodes.Add(mNodeFeatures);
         mTreeViewPod.Nodes.Add(mNodeAutomation);
         mTreeViewPod.Nodes.Add(mNodeRuntimeOptions);
         mTreeViewPod.Nodes.Add(mNodeScheduling);
         mTreeViewPod.Nodes.Add(mNodeRules);
         mTreeViewPod.Nodes.Add(mNodeVmOptions);
         mTreeViewPod.SelectedNode = mNodeFeatures;
         mTreeViewPod.EndUpdate();
         mTreeViewPod.ExpandAll();
      }
     
      /// <summary>
      /// Picks the help topic from the active page's type. With no active page, or an unknown type,
      /// it falls back to the General topic.
      /// </summary>
      private string GetCurrentPageHelpId()
      {
         if (mActivePage is FeaturesControl)
         {
            return "IDH_POD_NEW";
         }
         else if (mActivePage is AutomationLevelControl)
         {
            return "IDH_POD_AUTO";
         }
         else if (mActivePage is RuntimeOptionsControl)
         {
            return "IDH_POD_RUN";
         }
         else if (mActivePage is
                        VpxClient.StoragePod.EditStoragePodWizard.Rules.StoragePodRulesControl)
         {
            return "IDH_POD_AFFIN";
         }
         else if (mActivePage is VMOptionsControl)
         {
            return "IDH_POD_VM";
         }
         else if (mActivePage is
                        VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks.ScheduleTasksView)
         {
            return "IDH_POD_SCHED";
         }

         return "IDH_POD_NEW";
      }

      /// <summary>
      /// This is an event hanlder method to listen TreeViewPod control's
      /// AfterSelect event.
      /// Open the controls based on the selected node.
      /// </summary>
      /// <param name="sender">Object that has caused the event.</param>
      /// <param name="e">AfterSelect event.</param>
      private void mTreeViewPod_AfterSelect(object sender, TreeViewEventArgs e)
      {
         // Swaps pages. The old page is hidden and taken out of the container before the new one
         // is added, so only one page sits in the panel at a time. Pages are not disposed; they
         // stay in their node Tags, so edits survive switching back and forth.
         VpxDebug.Assert(e!=null);

         TreeNode selectedNode = e.Node;
         VpxDebug.Assert(selectedNode!=null);
         VpxDebug.Assert(selectedNode.Tag!=null);
         VpxDebug.Assert(selectedNode.Tag is UserControl);
         
         UserControl pCurrentPage = selectedNode.Tag as UserControl;
         // A Tag that is not a UserControl leaves the current page showing.
         if (pCurrentPage == null)
         {
            // current page is null 
            return;
         }
         if (mActivePage == pCurrentPage)
         {
            // current page is same as our active page - nothing to do
            return;
         }
         
         if (mActivePage != null)
         {
            // we have an old active page = remove it 
            this.mActivePage.Hide();
            
            if (this.mPanelContainer.Controls.Contains(mActivePage))
            {
               this.mPanelContainer.Controls.Remove(mActivePage);
            }
            // Removing the page from the container clears its Parent, as the assert expects.
            VpxDebug.Assert(mActivePage.Parent == null);
            this.mActivePage = null;
         }

         this.mPanelContainer.Controls.Add(pCurrentPage);
         this.mActivePage = pCurrentPage;

         VpxDebug.Assert( this.mPanelContainer == this.mActivePage.Parent );
         // Fill makes the page take the whole container.
         this.mActivePage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mActivePage.Show();
      }

      /// <summary>
      /// Invoked when OK button is clicked.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonOK_Click(object sender, EventArgs e)
      {
         // Validate name for invalid characters
         string errorMessage = string.Empty;
         // The name is checked before any reconfigure. Setting DialogResult to None keeps the
         // dialog open so the user can correct the name.
         if (!VpxClient.Common.Util.Helper.ValidateEntityName(this.mPodEditor.PodName.Text, typeof(Vmomi.StoragePod), this.mPod, ref errorMessage))
         {
            VpxClientCommon.Util.Dialogs.ShowError(errorMessage);
            this.DialogResult = DialogResult.None;
            return;
         }

         if (mPodEditor != null)
         {
            // The OK button has no DialogResult of its own, so the dialog closes only here, after
            // Reconfigure returns true; false keeps it open.
            if (mPodEditor.Reconfigure() == true)
            {
               this.DialogResult = DialogResult.OK;
               this.Close();
            }
            else
            {
               DialogResult = DialogResult.None;
            }
         }
      }

      /// <summary>
      /// Invoked when help button is clicked. 
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         // Uses the page showing now, not the node that was first selected.
         string helpId = GetCurrentPageHelpId();

         //Show the help for selected node.
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp(helpId);
      }

      /// <summary>
      /// For example, with IO metrics on and DRS switched off, the saved flag becomes true, the
      /// editor value becomes false and the page gets (false, false). Switching DRS back on
      /// restores true, and the page gets (true, true).
      /// </summary>
      private void OnSdrsStateChanged(bool enabled)
      {
         if (enabled == true)
         {
            // PR 305101: Restored IOMetrics to its previous state,
            // so that it behaves as it was a new pod
            mPodEditor.EnableIoMetrics = mEnableIoMetricsPrevState;
         }
         else
         {
            // Save IoMetric current state to prev state, so that it could be
            // restored afterwards .
            mEnableIoMetricsPrevState = mPodEditor.EnableIoMetrics;
            // PR 305101: If sdrs is disabled ioMetrics must be disabled too and
            // hide its own display for not showing  it uncorrectelly.
         
            mPodEditor.EnableIoMetrics = false;
         }
     
         // Guards against a call made before PopulatePanelTree has built the nodes.
         if (mNodeRuntimeOptions != null)
         {
            RuntimeOptionsControl ctrl = mNodeRuntimeOptions.Tag as RuntimeOptionsControl;

            if (ctrl != null)
            {
               ctrl.SetIoMetricsState(enabled, mPodEditor.EnableIoMetrics);
            }
         }
      }

      /// <summary>
      /// Dispose all the objects within the class
      /// </summary>
      /// <param name="disposing">Whether to dispose the managed or unmanaged
      /// resources.</param>
      protected override void Dispose(bool disposing)
      {
         // The unsubscribe below runs whether or not disposing is true, so the editor drops its
         // reference to this form.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         if (mPodEditor!=null)
         {
            mPodEditor.EditorDataReady -= OnDataRetrieved;
         }

         base.Dispose (disposing);
      }

      // Control handling the tab pages.
      private TreeNode mNodeFeatures;
      private TreeNode mNodeAutomation;
      private TreeNode mNodeScheduling;
      private TreeNode mNodeRuntimeOptions;
      private TreeNode mNodeRules;
      private TreeNode mNodeVmOptions;

      /// <summary>
      /// The page now in mPanelContainer; null until the first selection.
      /// </summary>
      private UserControl mActivePage;

      private Vmomi.StoragePod  mPod;

      /// <summary>
      /// IO metrics value to restore when storage DRS is switched back on.
      /// </summary>
      private bool mEnableIoMetricsPrevState ;
      /// <summary>
      /// This object is used while populating the tabpage controls.
      /// </summary>
      private readonly IStoragePodConfigImpl mPodEditor = null;
      private System.ComponentModel.IContainer components;

      #region Windows Properties
      private EvteTo.CustomControls.PanelEx panelEx1;
      private System.Windows.Forms.Panel mPanelContainer;
      private System.Windows.Forms.Splitter splitter2;
      private ClusterTreeViewEx mTreeViewPod;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonHelp;
      #endregion


      ///		<summary>
      ///		Initialize all Windows properties
      ///		</summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPodForm));
         this.panelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mPanelContainer = new System.Windows.Forms.Panel();
         this.splitter2 = new System.Windows.Forms.Splitter();
         this.mTreeViewPod = new VpxClient.Cluster.ClusterProperties.General.ClusterTreeViewEx();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.panelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelEx1
         // 
         resources.ApplyResources(this.panelEx1, "panelEx1");
         this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panelEx1.Controls.Add(this.mPanelContainer);
         this.panelEx1.Controls.Add(this.splitter2);
         this.panelEx1.Controls.Add(this.mTreeViewPod);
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
         // mTreeViewPod
         // 
         this.mTreeViewPod.AntiAliasedText = false;
         this.mTreeViewPod.BackColor = System.Drawing.Color.White;
         this.mTreeViewPod.Cursor = System.Windows.Forms.Cursors.Default;
         this.mTreeViewPod.DisplayMessage = "";
         resources.ApplyResources(this.mTreeViewPod, "mTreeViewPod");
         this.mTreeViewPod.EnableRedrawOptimizations = true;
         this.mTreeViewPod.FireNodeAddedEvent = false;
         this.mTreeViewPod.IsSelectionOnly = true;
         this.mTreeViewPod.ItemHeight = 16;
         this.mTreeViewPod.Loading = false;
         this.mTreeViewPod.MaxLengthInlineEditing = 80;
         this.mTreeViewPod.Name = "mTreeViewPod";
         this.mTreeViewPod.PropagateUp = true;
         this.mTreeViewPod.ShowLines = false;
         this.mTreeViewPod.ShowPlusMinus = false;
         this.mTreeViewPod.ShowRootLines = false;
         this.mTreeViewPod.TopLevelContextMenu = false;
         this.mTreeViewPod.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreeViewPod_AfterSelect);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // EditPodForm
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.panelEx1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditPodForm";
         this.panelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }
   }
}
