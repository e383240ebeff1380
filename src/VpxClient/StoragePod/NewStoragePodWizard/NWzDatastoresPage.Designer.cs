namespace VpxClient.StoragePod.NewStoragePodWizard
{
   partial class NWzDatastoresPage
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzDatastoresPage));
         this.mDatastoresLabel = new System.Windows.Forms.Label();
         this.staticShowDatastoresLabel = new System.Windows.Forms.Label();
         this.mShowDatastoresComboBox = new System.Windows.Forms.ComboBox();
         this.mDatastoresListViewEx = new VpxClient.StoragePod.DatastoresListViewEx();
         this.mNumDatastoresLabel = new System.Windows.Forms.Label();
         this.mErrorMixedPodPanel = new System.Windows.Forms.Panel();
         this.mErrorMixedPodLabel = new System.Windows.Forms.Label();
         this.mErrorMixedPodPictureBox = new System.Windows.Forms.PictureBox();
         this.mErrorMixedPodPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mErrorMixedPodPictureBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mDatastoresLabel
         // 
         resources.ApplyResources(this.mDatastoresLabel, "mDatastoresLabel");
         this.mDatastoresLabel.Name = "mDatastoresLabel";
         // 
         // staticShowDatastoresLabel
         // 
         resources.ApplyResources(this.staticShowDatastoresLabel, "staticShowDatastoresLabel");
         this.staticShowDatastoresLabel.Name = "staticShowDatastoresLabel";
         // 
         // mShowDatastoresComboBox
         // 
         resources.ApplyResources(this.mShowDatastoresComboBox, "mShowDatastoresComboBox");
         this.mShowDatastoresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mShowDatastoresComboBox.FormattingEnabled = true;
         this.mShowDatastoresComboBox.Name = "mShowDatastoresComboBox";
         this.mShowDatastoresComboBox.SelectedIndexChanged += new System.EventHandler(this.mShowDatastoresComboBox_SelectedIndexChanged);
         // 
         // mDatastoresListViewEx
         // 
         this.mDatastoresListViewEx.AllowColumnReorder = true;
         this.mDatastoresListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mDatastoresListViewEx, "mDatastoresListViewEx");
         this.mDatastoresListViewEx.AntiAliasedText = false;
         this.mDatastoresListViewEx.ApplyMultiSelectionChanges = false;
         this.mDatastoresListViewEx.AutoResizeVertical = false;
         this.mDatastoresListViewEx.AutoSizeColumn = false;
         this.mDatastoresListViewEx.AutoSizeLastCol = false;
         this.mDatastoresListViewEx.CacheFilteredItems = true;
         this.mDatastoresListViewEx.CanSelectColumn = true;
         this.mDatastoresListViewEx.CanSelectSubItem = true;
         this.mDatastoresListViewEx.CanShowHeaderContextMenu = true;
         this.mDatastoresListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mDatastoresListViewEx.CenterDraw = true;
         this.mDatastoresListViewEx.ChangeSelectionOnRightClick = true;
         this.mDatastoresListViewEx.CollapseExpandColumn = null;
         this.mDatastoresListViewEx.ComboBoxAutoSuggest = false;
         this.mDatastoresListViewEx.DefaultFilterColumns = null;
         this.mDatastoresListViewEx.DefaultImageColumn = 0;
         this.mDatastoresListViewEx.DefaultImageColumnIndex = -1;
         this.mDatastoresListViewEx.DefaultInlineEditColumnIndex = -1;
         this.mDatastoresListViewEx.DefaultShowFiltering = true;
         this.mDatastoresListViewEx.DesignProp = true;
         this.mDatastoresListViewEx.DisplayMessage = "";
         this.mDatastoresListViewEx.DoubleBuffer = true;
         this.mDatastoresListViewEx.DrawGrid = false;
         this.mDatastoresListViewEx.EnableClipboardCopying = true;
         this.mDatastoresListViewEx.EnableContextMenu = true;
         this.mDatastoresListViewEx.EnableDelete = false;
         this.mDatastoresListViewEx.EnableDrag = true;
         this.mDatastoresListViewEx.EnableRename = true;
         this.mDatastoresListViewEx.EnableSetRedraw = true;
         this.mDatastoresListViewEx.EnableShowInView = false;
         this.mDatastoresListViewEx.EnableShowInViewColor = false;
         this.mDatastoresListViewEx.EnableSubitemSelection = false;
         this.mDatastoresListViewEx.EndDrag = false;
         this.mDatastoresListViewEx.EndTrack = false;
         this.mDatastoresListViewEx.EscapeEdit = false;
         this.mDatastoresListViewEx.FullRowSelect = true;
         this.mDatastoresListViewEx.HasEmbeddedControls = false;
         this.mDatastoresListViewEx.HasFilterControl = true;
         this.mDatastoresListViewEx.HeaderColumnsWidthProp = "";
         this.mDatastoresListViewEx.HeaderControlHeight = 47;
         this.mDatastoresListViewEx.HeaderControlIntegral = 1;
         this.mDatastoresListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ContinuousBackground;
         this.mDatastoresListViewEx.InitialExpandState = true;
         this.mDatastoresListViewEx.InsertItems = false;
         this.mDatastoresListViewEx.IntegralHeight = false;
         this.mDatastoresListViewEx.ItemHeight = 17;
         this.mDatastoresListViewEx.Loading = true;
         this.mDatastoresListViewEx.MatrixView = false;
         this.mDatastoresListViewEx.MaxLengthInlineEditing = 80;
         this.mDatastoresListViewEx.Name = "mDatastoresListViewEx";
         this.mDatastoresListViewEx.PropagateCheckboxStates = true;
         this.mDatastoresListViewEx.RemoveSelectionOnClick = true;
         this.mDatastoresListViewEx.RemovingItems = false;
         this.mDatastoresListViewEx.SavePropWhenDestroyed = false;
         this.mDatastoresListViewEx.SavePropWhenModified = true;
         this.mDatastoresListViewEx.ShowLines = false;
         this.mDatastoresListViewEx.SingleSelect = true;
         this.mDatastoresListViewEx.SortedColumnProp = "";
         this.mDatastoresListViewEx.SubitemSelectionIndex = -1;
         this.mDatastoresListViewEx.TopLevelContextMenu = true;
         this.mDatastoresListViewEx.UseCompatibleStateImageBehavior = false;
         this.mDatastoresListViewEx.UseDefaultLinkColor = true;
         this.mDatastoresListViewEx.UseHeaderFont = true;
         this.mDatastoresListViewEx.UseInitialExpandState = true;
         this.mDatastoresListViewEx.View = System.Windows.Forms.View.Details;
         this.mDatastoresListViewEx.DatastoreCheckBoxStateChanged += new VpxClient.StoragePod.DatastoresListViewEx.DatastoreCheckBoxStateChangedHandler(this.DatastoreCheckBoxStateChanged);
         // 
         // mNumDatastoresLabel
         // 
         resources.ApplyResources(this.mNumDatastoresLabel, "mNumDatastoresLabel");
         this.mNumDatastoresLabel.Name = "mNumDatastoresLabel";
         // 
         // mErrorMixedPodPanel
         // 
         resources.ApplyResources(this.mErrorMixedPodPanel, "mErrorMixedPodPanel");
         this.mErrorMixedPodPanel.Controls.Add(this.mErrorMixedPodLabel);
         this.mErrorMixedPodPanel.Controls.Add(this.mErrorMixedPodPictureBox);
         this.mErrorMixedPodPanel.Name = "mErrorMixedPodPanel";
         // 
         // mErrorMixedPodLabel
         // 
         resources.ApplyResources(this.mErrorMixedPodLabel, "mErrorMixedPodLabel");
         this.mErrorMixedPodLabel.Name = "mErrorMixedPodLabel";
         // 
         // mErrorMixedPodPictureBox
         // 
         resources.ApplyResources(this.mErrorMixedPodPictureBox, "mErrorMixedPodPictureBox");
         this.mErrorMixedPodPictureBox.Name = "mErrorMixedPodPictureBox";
         this.mErrorMixedPodPictureBox.TabStop = false;
         // 
         // NWzDatastoresPage
         // 
         this.Controls.Add(this.mErrorMixedPodPanel);
         this.Controls.Add(this.mNumDatastoresLabel);
         this.Controls.Add(this.mShowDatastoresComboBox);
         this.Controls.Add(this.staticShowDatastoresLabel);
         this.Controls.Add(this.mDatastoresLabel);
         this.Controls.Add(this.mDatastoresListViewEx);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzDatastoresPage";
         this.mErrorMixedPodPanel.ResumeLayout(false);
         this.mErrorMixedPodPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mErrorMixedPodPictureBox)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private System.Windows.Forms.Label mDatastoresLabel;
      private DatastoresListViewEx mDatastoresListViewEx;
      private System.Windows.Forms.Label staticShowDatastoresLabel;
      private System.Windows.Forms.ComboBox mShowDatastoresComboBox;
      private System.Windows.Forms.Label mNumDatastoresLabel;
      private System.Windows.Forms.Panel mErrorMixedPodPanel;
      private System.Windows.Forms.Label mErrorMixedPodLabel;
      private System.Windows.Forms.PictureBox mErrorMixedPodPictureBox;
   }
}
