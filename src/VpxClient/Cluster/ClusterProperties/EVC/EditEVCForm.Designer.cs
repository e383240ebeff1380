namespace VpxClient.Cluster.ClusterProperties.EVC
{
   partial class EditEVCForm
   {
       
       // Required designer variable.
       
       private System.ComponentModel.IContainer components = null;

       #region Windows Form Designer generated code
       
       // Required method for Designer support - do not modify
       // the contents of this method with the code editor.
       
       private void InitializeComponent()
       {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEVCForm));
          this.mButtonOK = new System.Windows.Forms.Button();
          this.mButtonCancel = new System.Windows.Forms.Button();
          this.staticSplitContainer = new System.Windows.Forms.SplitContainer();
          this.mEvcModeSelector = new VpxClient.Cluster.ClusterProperties.EVC.EVCModeSelector();
          this.staticLabelCompatibility = new System.Windows.Forms.Label();
          this.mEvcModeCompatibiltyTree = new VpxClient.Cluster.ClusterProperties.EVC.EVCModeCompatibiltyTree();
          this.staticSplitContainer.Panel1.SuspendLayout();
          this.staticSplitContainer.Panel2.SuspendLayout();
          this.staticSplitContainer.SuspendLayout();
          this.SuspendLayout();
          // 
          // mButtonOK
          // 
          resources.ApplyResources(this.mButtonOK, "mButtonOK");
          this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.mButtonOK.Name = "mButtonOK";
          this.mButtonOK.UseVisualStyleBackColor = true;
          // 
          // mButtonCancel
          // 
          resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
          this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.mButtonCancel.Name = "mButtonCancel";
          this.mButtonCancel.UseVisualStyleBackColor = true;
          // 
          // staticSplitContainer
          // 
          resources.ApplyResources(this.staticSplitContainer, "staticSplitContainer");
          this.staticSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
          this.staticSplitContainer.Name = "staticSplitContainer";
          // 
          // staticSplitContainer.Panel1
          // 
          this.staticSplitContainer.Panel1.Controls.Add(this.mEvcModeSelector);
          // 
          // staticSplitContainer.Panel2
          // 
          this.staticSplitContainer.Panel2.Controls.Add(this.staticLabelCompatibility);
          this.staticSplitContainer.Panel2.Controls.Add(this.mEvcModeCompatibiltyTree);
          // 
          // mEvcModeSelector
          // 
          resources.ApplyResources(this.mEvcModeSelector, "mEvcModeSelector");
          this.mEvcModeSelector.MinimumSize = new System.Drawing.Size(470, 119);
          this.mEvcModeSelector.Name = "mEvcModeSelector";
          // 
          // staticLabelCompatibility
          // 
          resources.ApplyResources(this.staticLabelCompatibility, "staticLabelCompatibility");
          this.staticLabelCompatibility.Name = "staticLabelCompatibility";
          // 
          // mEvcModeCompatibiltyTree
          //            
          this.mEvcModeCompatibiltyTree.AllowColumnReorder = true;
          resources.ApplyResources(this.mEvcModeCompatibiltyTree, "mEvcModeCompatibiltyTree");
          this.mEvcModeCompatibiltyTree.AntiAliasedText = false;
          this.mEvcModeCompatibiltyTree.ApplyMultiSelectionChanges = false;
          this.mEvcModeCompatibiltyTree.AutoResizeVertical = false;
          this.mEvcModeCompatibiltyTree.AutoSizeColumn = false;
          this.mEvcModeCompatibiltyTree.AutoSizeLastCol = false;
          this.mEvcModeCompatibiltyTree.CacheFilteredItems = false;
          this.mEvcModeCompatibiltyTree.CanShowHeaderContextMenu = false;
          this.mEvcModeCompatibiltyTree.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.mEvcModeCompatibiltyTree.CenterDraw = true;
          this.mEvcModeCompatibiltyTree.ChangeSelectionOnRightClick = true;
          this.mEvcModeCompatibiltyTree.ComboBoxAutoSuggest = false;
          this.mEvcModeCompatibiltyTree.DefaultFilterColumns = null;
          this.mEvcModeCompatibiltyTree.DefaultImageColumn = 0;
          this.mEvcModeCompatibiltyTree.DefaultImageColumnIndex = -1;
          this.mEvcModeCompatibiltyTree.DefaultInlineEditColumnIndex = -1;
          this.mEvcModeCompatibiltyTree.DefaultShowFiltering = false;
          this.mEvcModeCompatibiltyTree.DesignProp = true;
          this.mEvcModeCompatibiltyTree.DisplayMessage = "";
          this.mEvcModeCompatibiltyTree.DoubleBuffer = true;
          this.mEvcModeCompatibiltyTree.DrawGrid = false;
          this.mEvcModeCompatibiltyTree.EnableContextMenu = true;
          this.mEvcModeCompatibiltyTree.EnableDelete = false;
          this.mEvcModeCompatibiltyTree.EnableDrag = false;
          this.mEvcModeCompatibiltyTree.EnableRename = false;
          this.mEvcModeCompatibiltyTree.EnableSetRedraw = true;
          this.mEvcModeCompatibiltyTree.EnableShowInView = false;
          this.mEvcModeCompatibiltyTree.EnableShowInViewColor = false;
          this.mEvcModeCompatibiltyTree.EnableSubitemSelection = false;
          this.mEvcModeCompatibiltyTree.EndDrag = false;
          this.mEvcModeCompatibiltyTree.EndTrack = true;
          this.mEvcModeCompatibiltyTree.EscapeEdit = false;
          this.mEvcModeCompatibiltyTree.FullRowSelect = true;
          this.mEvcModeCompatibiltyTree.HasEmbeddedControls = false;
          this.mEvcModeCompatibiltyTree.HasFilterControl = false;
          this.mEvcModeCompatibiltyTree.HeaderColumnsWidthProp = "";
          this.mEvcModeCompatibiltyTree.HeaderControlHeight = 0;
          this.mEvcModeCompatibiltyTree.HeaderControlIntegral = 0;
          this.mEvcModeCompatibiltyTree.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
          this.mEvcModeCompatibiltyTree.InitialExpandState = true;
          this.mEvcModeCompatibiltyTree.InsertItems = false;
          this.mEvcModeCompatibiltyTree.IntegralHeight = false;
          this.mEvcModeCompatibiltyTree.ItemHeight = 17;
          this.mEvcModeCompatibiltyTree.Loading = false;
          this.mEvcModeCompatibiltyTree.MatrixView = false;
          this.mEvcModeCompatibiltyTree.MaxLengthInlineEditing = 80;
          this.mEvcModeCompatibiltyTree.Name = "mEvcModeCompatibiltyTree";
          this.mEvcModeCompatibiltyTree.PropagateCheckboxStates = true;
          this.mEvcModeCompatibiltyTree.RemoveSelectionOnClick = true;
          this.mEvcModeCompatibiltyTree.RemovingItems = false;
          this.mEvcModeCompatibiltyTree.SavePropWhenDestroyed = false;
          this.mEvcModeCompatibiltyTree.SavePropWhenModified = true;
          this.mEvcModeCompatibiltyTree.ShowLines = false;
          this.mEvcModeCompatibiltyTree.SortedColumnProp = "";
          this.mEvcModeCompatibiltyTree.SubitemSelectionIndex = -1;
          this.mEvcModeCompatibiltyTree.TopLevelContextMenu = true;
          this.mEvcModeCompatibiltyTree.UseCompatibleStateImageBehavior = false;
          this.mEvcModeCompatibiltyTree.UseHeaderFont = true;
          this.mEvcModeCompatibiltyTree.UseInitialExpandState = true;
          this.mEvcModeCompatibiltyTree.View = System.Windows.Forms.View.Details;
          // 
          // EditEVCForm
          // 
          this.AcceptButton = this.mButtonOK;
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.CancelButton = this.mButtonCancel;
          this.Controls.Add(this.staticSplitContainer);
          this.Controls.Add(this.mButtonCancel);
          this.Controls.Add(this.mButtonOK);
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "EditEVCForm";
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.staticSplitContainer.Panel1.ResumeLayout(false);
          this.staticSplitContainer.Panel2.ResumeLayout(false);
          this.staticSplitContainer.Panel2.PerformLayout();
          this.staticSplitContainer.ResumeLayout(false);
          this.ResumeLayout(false);
       }
       #endregion

       private VpxClient.Cluster.ClusterProperties.EVC.EVCModeSelector mEvcModeSelector;
       private VpxClient.Cluster.ClusterProperties.EVC.EVCModeCompatibiltyTree mEvcModeCompatibiltyTree;
       private System.Windows.Forms.Button mButtonOK;
       private System.Windows.Forms.Button mButtonCancel;
       private System.Windows.Forms.SplitContainer staticSplitContainer;
       private System.Windows.Forms.Label staticLabelCompatibility;
   }
}
