/*
 * Shows a two-pane dialog of host settings, with a tree of category names on the left and a stack
 * of setting rows on the right for whichever category is picked. After construction, Init must be
 * called. It fills the tree and gives every category node its own ArrayList of newly built
 * AdvancedSetting rows, kept in the node's Tag, and then calls RefreshForm. Selecting a node
 * clears the right panel and re-adds the rows stored on that node, so the rows live across
 * selections. SettingInfo carries the title, subtitle, value, default and optional range that each
 * row is built from.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig
{
   /**
    * Dialog to display the advanced configuration options for
    * an ESX host system.  The dialog is two panels.  The left panel is the
    * categories list.  After a category is picked the right panel updates
    * to match the selected category.
    **/
   public class FormAdvancedSettings : FormPropertiesBase
   {
      #region Class data

      // Label names of the categories
      private string[] mCategoryNames = new string[] {
                                             "CPU",
                                             "Disk",
                                             "File System",
                                             "Irq",
                                             "Mem",
                                             "Migrate",
                                             "Misc",
                                             "Net",
                                             "Numa",
                                             "Scsi"
                                          };

      ///<summary>Required designer variable.</summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Set from the length of mCategoryNames in the constructor and used as the loop bound in
      /// InitCategories, so one node is made per name (ten here).
      /// </summary>
      private int mCategoryCount;
      private System.Windows.Forms.Panel mRightPanel;
      private System.Windows.Forms.Panel mLeftPanel;
      private TreeViewEx mCategories;
      private System.Windows.Forms.ImageList mImages;
      private PanelEx mContainerPanel;
      private System.Windows.Forms.Splitter mSplitter;

      #endregion

      /**
       * Create the dialog from the resource file.
       **/
      public FormAdvancedSettings()
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mCategoryCount = mCategoryNames.Length;

         // The handler is attached before Init adds any nodes, so it is in place for the first
         // selection; it reads each node's Tag and so depends on Init having run.
         mCategories.AfterSelect +=
            new TreeViewEventHandler( this.mCategories_AfterSelect );
      }

      /**
       * Initializes advanced settings with the server information
       **/
      public void Init()
      {
         InitCategories();
         RefreshForm();
      }

      /*
       * Initialize the categories tree
       */
      protected void InitCategories()
      {
         // Any exception while building the image list or the nodes is caught and dropped, so the
         // tree keeps whatever nodes were added before the failure.
         try
         {
            // One 8x8 image list serves the whole tree; the dot image added below sits at index 0,
            // which each node selects through ImageIndex.
            Size size = new Size(8, 8);
            mImages = new ImageList();
            mImages.ImageSize = size;
            mCategories.ImageList = mImages;
            mImages.Images.Add( Resource.GetImage("hostConfig/dotBox") );

            // populate the categories
            for ( int i = 0; i < mCategoryCount; ++i )
            {
               System.Windows.Forms.TreeNode node = mCategories.Nodes.Add(
                        mCategoryNames[ i ] );
               node.ImageIndex = 0;

               // Builds this category's rows and stores them in node.Tag, where
               // mCategories_AfterSelect later finds them.
               InsertSettings( node, i );
            }
         }
         catch ( System.Exception )
         {
         }
      }

      /*
       * Insert a new collection of settings into the given node, which is
       * the category name
       */
      protected void InsertSettings(TreeNode node, int nIndex)
      {
         // labelgroup info
         ArrayList resultArray    = new ArrayList();
         // Shading for striping: rows at odd positions get this near-white colour, and rows at
         // even positions keep their default BackColor.
         Color     backColorDarker = Color.FromArgb(250, 250, 250);

         // Rows 1, 3, 4 and 5 use the six-argument constructor and so carry a range; row 2 uses
         // the four-argument one and has none.
         SettingInfo settingInfo1 = new SettingInfo(
                                    "Bound Lag Quanta",
                                    "Number of global quanta bound before lag",
                                    8, 8, 1, 100);

         SettingInfo settingInfo2 = new SettingInfo(
                                    "Cell Migrate Period",
                                    "Milliseconds between opportunities to migrate accross cells",
                                    1000, 1000);

         SettingInfo settingInfo3 = new SettingInfo(
                                    "ConsoleMinCpu",
                                    "Min percentage of CPU to dedicate to console",
                                    8, 8, 0, 100);

         SettingInfo settingInfo4 = new SettingInfo(
                                    "ConsoleOSWarpPeriod",
                                    "Period in milliseconds",
                                    20, 20, 0, 100);

         SettingInfo settingInfo5 = new SettingInfo(
                                    "CreditAgePeriod",
                                    "Period in milliseconds",
                                    3000, 3000, 500, 10000);

         int nRemainder = 0;
         // Rows are stacked top to bottom, each Y being the previous row's Y plus its Height; with
         // 30-pixel rows the tops would be 0, 30, 60, 90 and 120.
         AdvancedSetting labelGroup1 = new AdvancedSetting(settingInfo1);

         labelGroup1.Location = new Point(0, 0);

         resultArray.Add(labelGroup1);

         // Parity is taken from the list count just after the add. A count of 1 leaves remainder
         // 1, so row 1 is shaded; 2 leaves 0, so row 2 is not. Rows 3 and 5 are shaded as well.
         Math.DivRem(resultArray.Count, 2, out nRemainder);
         if(nRemainder > 0)
         {
            labelGroup1.BackColor = backColorDarker;
         }

         AdvancedSetting labelGroup2
                                      = new AdvancedSetting(settingInfo2);

         labelGroup2.Location = new Point(0, (labelGroup1.Location.Y + labelGroup1.Height));

         resultArray.Add(labelGroup2);

         Math.DivRem(resultArray.Count, 2, out nRemainder);
         if(nRemainder > 0)
         {
            labelGroup2.BackColor = backColorDarker;
         }

         AdvancedSetting labelGroup3
                                      = new AdvancedSetting(settingInfo3);

         labelGroup3.Location = new Point(0, (labelGroup2.Location.Y + labelGroup2.Height));

         resultArray.Add(labelGroup3);

         Math.DivRem(resultArray.Count, 2, out nRemainder);
         if(nRemainder > 0)
         {
            labelGroup3.BackColor = backColorDarker;
         }

         AdvancedSetting labelGroup4
                                      = new AdvancedSetting(settingInfo4);

         labelGroup4.Location = new Point(0, (labelGroup3.Location.Y + labelGroup3.Height));

         resultArray.Add(labelGroup4);

         Math.DivRem(resultArray.Count, 2, out nRemainder);
         if(nRemainder > 0)
         {
            labelGroup4.BackColor = backColorDarker;
         }

         AdvancedSetting labelGroup5
                                      = new AdvancedSetting(settingInfo5);

         labelGroup5.Location = new Point(0, (labelGroup4.Location.Y + labelGroup4.Height));

         resultArray.Add(labelGroup5);

         Math.DivRem(resultArray.Count, 2, out nRemainder);
         if(nRemainder > 0)
         {
            labelGroup5.BackColor = backColorDarker;
         }
         // The rows get no parent here; they are put into the right panel only when their category
         // is selected.
         node.Tag = resultArray;
      }

      /**
       * Handle a change on the category lists by updating the right panel's
       * display of its corresponding widgets
       */
      private void mCategories_AfterSelect(object sender,
                                           System.Windows.Forms.TreeViewEventArgs e)
      {
         try
         {
            // Clear only detaches the previous category's rows; they stay referenced from their
            // node's Tag and are re-added unchanged when that node is picked again.
            mRightPanel.Controls.Clear();

            TreeNode node = mCategories.SelectedNode;
            // A null Tag, or one that is not a list of AdvancedSetting, throws here or in the
            // loop; the catch below swallows it and the panel stays empty.
            ArrayList groupList = (ArrayList)node.Tag;

            foreach(object item in groupList)
            {
               AdvancedSetting settingGroup = (AdvancedSetting)item;
               // Rows keep the Locations set in InsertSettings, so they appear stacked in list
               // order.
               mRightPanel.Controls.Add(settingGroup);
            }
         }
         catch(Exception ex)
         {
            ex.ToString();
         }
      }

      /**
       * Clean up any resources being used.
       */
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
            components.Dispose();

         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /**
       * Required method for Designer support - do not modify
       * the contents of this method with the code editor.
       */
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources  = new System.Resources.ResourceManager(typeof(FormAdvancedSettings));
         this.mRightPanel = new System.Windows.Forms.Panel();
         this.mLeftPanel = new System.Windows.Forms.Panel();
         this.mCategories = new EvteTo.CustomControls.TreeViewEx();
         this.mContainerPanel = new EvteTo.CustomControls.PanelEx();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mLeftPanel.SuspendLayout();
         this.mContainerPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mRightPanel
         // 
         this.mRightPanel.AccessibleDescription = resources.GetString("mRightPanel.AccessibleDescription");
         this.mRightPanel.AccessibleName = resources.GetString("mRightPanel.AccessibleName");
         this.mRightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRightPanel.Anchor")));
         this.mRightPanel.AutoScroll = ((bool)(resources.GetObject("mRightPanel.AutoScroll")));
         this.mRightPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mRightPanel.AutoScrollMargin")));
         this.mRightPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mRightPanel.AutoScrollMinSize")));
         this.mRightPanel.BackColor = System.Drawing.SystemColors.Control;
         this.mRightPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRightPanel.BackgroundImage")));
         this.mRightPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mRightPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRightPanel.Dock")));
         this.mRightPanel.Enabled = ((bool)(resources.GetObject("mRightPanel.Enabled")));
         this.mRightPanel.Font = ((System.Drawing.Font)(resources.GetObject("mRightPanel.Font")));
         this.mRightPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRightPanel.ImeMode")));
         this.mRightPanel.Location = ((System.Drawing.Point)(resources.GetObject("mRightPanel.Location")));
         this.mRightPanel.Name = "mRightPanel";
         this.mRightPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRightPanel.RightToLeft")));
         this.mRightPanel.Size = ((System.Drawing.Size)(resources.GetObject("mRightPanel.Size")));
         this.mRightPanel.TabIndex = ((int)(resources.GetObject("mRightPanel.TabIndex")));
         this.mRightPanel.Text = resources.GetString("mRightPanel.Text");
         this.mRightPanel.Visible = ((bool)(resources.GetObject("mRightPanel.Visible")));
         // 
         // mLeftPanel
         // 
         this.mLeftPanel.AccessibleDescription = resources.GetString("mLeftPanel.AccessibleDescription");
         this.mLeftPanel.AccessibleName = resources.GetString("mLeftPanel.AccessibleName");
         this.mLeftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLeftPanel.Anchor")));
         this.mLeftPanel.AutoScroll = ((bool)(resources.GetObject("mLeftPanel.AutoScroll")));
         this.mLeftPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mLeftPanel.AutoScrollMargin")));
         this.mLeftPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mLeftPanel.AutoScrollMinSize")));
         this.mLeftPanel.BackColor = System.Drawing.SystemColors.Control;
         this.mLeftPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mLeftPanel.BackgroundImage")));
         this.mLeftPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mLeftPanel.Controls.Add(this.mCategories);
         this.mLeftPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLeftPanel.Dock")));
         this.mLeftPanel.Enabled = ((bool)(resources.GetObject("mLeftPanel.Enabled")));
         this.mLeftPanel.Font = ((System.Drawing.Font)(resources.GetObject("mLeftPanel.Font")));
         this.mLeftPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLeftPanel.ImeMode")));
         this.mLeftPanel.Location = ((System.Drawing.Point)(resources.GetObject("mLeftPanel.Location")));
         this.mLeftPanel.Name = "mLeftPanel";
         this.mLeftPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLeftPanel.RightToLeft")));
         this.mLeftPanel.Size = ((System.Drawing.Size)(resources.GetObject("mLeftPanel.Size")));
         this.mLeftPanel.TabIndex = ((int)(resources.GetObject("mLeftPanel.TabIndex")));
         this.mLeftPanel.Text = resources.GetString("mLeftPanel.Text");
         this.mLeftPanel.Visible = ((bool)(resources.GetObject("mLeftPanel.Visible")));
         // 
         // mCategories
         // 
         this.mCategories.AccessibleDescription = resources.GetString("mCategories.AccessibleDescription");
         this.mCategories.AccessibleName = resources.GetString("mCategories.AccessibleName");
         this.mCategories.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCategories.Anchor")));
         this.mCategories.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCategories.BackgroundImage")));
         this.mCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mCategories.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCategories.Dock")));
         this.mCategories.Enabled = ((bool)(resources.GetObject("mCategories.Enabled")));
         this.mCategories.Font = ((System.Drawing.Font)(resources.GetObject("mCategories.Font")));
         this.mCategories.ImageIndex = ((int)(resources.GetObject("mCategories.ImageIndex")));
         this.mCategories.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCategories.ImeMode")));
         this.mCategories.Indent = ((int)(resources.GetObject("mCategories.Indent")));
         this.mCategories.ItemHeight = ((int)(resources.GetObject("mCategories.ItemHeight")));
         this.mCategories.Location = ((System.Drawing.Point)(resources.GetObject("mCategories.Location")));
         this.mCategories.Name = "mCategories";
         this.mCategories.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCategories.RightToLeft")));
         this.mCategories.SelectedImageIndex = ((int)(resources.GetObject("mCategories.SelectedImageIndex")));
         this.mCategories.ShowLines = false;
         this.mCategories.Size = ((System.Drawing.Size)(resources.GetObject("mCategories.Size")));
         this.mCategories.TabIndex = ((int)(resources.GetObject("mCategories.TabIndex")));
         this.mCategories.Text = resources.GetString("mCategories.Text");
         this.mCategories.Visible = ((bool)(resources.GetObject("mCategories.Visible")));
         this.mCategories.IsSelectionOnly = true;
         this.mCategories.TopLevelContextMenu = false;
         // 
         // mContainerPanel
         // 
         this.mContainerPanel.AccessibleDescription = resources.GetString("mContainerPanel.AccessibleDescription");
         this.mContainerPanel.AccessibleName = resources.GetString("mContainerPanel.AccessibleName");
         this.mContainerPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mContainerPanel.Anchor")));
         this.mContainerPanel.AutoScroll = ((bool)(resources.GetObject("mContainerPanel.AutoScroll")));
         this.mContainerPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mContainerPanel.AutoScrollMargin")));
         this.mContainerPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mContainerPanel.AutoScrollMinSize")));
         this.mContainerPanel.BackColor = System.Drawing.SystemColors.Control;
         this.mContainerPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mContainerPanel.BackgroundImage")));
         this.mContainerPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mContainerPanel.Controls.Add(this.mRightPanel);
         this.mContainerPanel.Controls.Add(this.mSplitter);
         this.mContainerPanel.Controls.Add(this.mLeftPanel);
         this.mContainerPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mContainerPanel.Dock")));
         this.mContainerPanel.DockPadding.All = 5;
         this.mContainerPanel.Enabled = ((bool)(resources.GetObject("mContainerPanel.Enabled")));
         this.mContainerPanel.Font = ((System.Drawing.Font)(resources.GetObject("mContainerPanel.Font")));
         this.mContainerPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mContainerPanel.ImeMode")));
         this.mContainerPanel.Location = ((System.Drawing.Point)(resources.GetObject("mContainerPanel.Location")));
         this.mContainerPanel.Name = "mContainerPanel";
         this.mContainerPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mContainerPanel.RightToLeft")));
         this.mContainerPanel.Side = System.Windows.Forms.Border3DSide.All;
         this.mContainerPanel.Size = ((System.Drawing.Size)(resources.GetObject("mContainerPanel.Size")));
         this.mContainerPanel.TabIndex = ((int)(resources.GetObject("mContainerPanel.TabIndex")));
         this.mContainerPanel.Text = resources.GetString("mContainerPanel.Text");
         this.mContainerPanel.Visible = ((bool)(resources.GetObject("mContainerPanel.Visible")));
         // 
         // mSplitter
         // 
         this.mSplitter.AccessibleDescription = resources.GetString("mSplitter.AccessibleDescription");
         this.mSplitter.AccessibleName = resources.GetString("mSplitter.AccessibleName");
         this.mSplitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSplitter.Anchor")));
         this.mSplitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSplitter.BackgroundImage")));
         this.mSplitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSplitter.Dock")));
         this.mSplitter.Enabled = ((bool)(resources.GetObject("mSplitter.Enabled")));
         this.mSplitter.Font = ((System.Drawing.Font)(resources.GetObject("mSplitter.Font")));
         this.mSplitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSplitter.ImeMode")));
         this.mSplitter.Location = ((System.Drawing.Point)(resources.GetObject("mSplitter.Location")));
         this.mSplitter.MinExtra = ((int)(resources.GetObject("mSplitter.MinExtra")));
         this.mSplitter.MinSize = ((int)(resources.GetObject("mSplitter.MinSize")));
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSplitter.RightToLeft")));
         this.mSplitter.Size = ((System.Drawing.Size)(resources.GetObject("mSplitter.Size")));
         this.mSplitter.TabIndex = ((int)(resources.GetObject("mSplitter.TabIndex")));
         this.mSplitter.TabStop = false;
         this.mSplitter.Visible = ((bool)(resources.GetObject("mSplitter.Visible")));
         // 
         // FormAdvancedSettings
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mContainerPanel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormAdvancedSettings";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Controls.SetChildIndex(this.mContainerPanel, 0);
         this.mLeftPanel.ResumeLayout(false);
         this.mContainerPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
   }

   /// <summary>
   /// Data for one setting row: display text, the current and default value, and a min/max range
   /// that counts only when mbHasRange is set.
   /// </summary>
   public class SettingInfo
   {
      public string mTitle;
      public string mSubtitle;
      public int    mValue;
      public int    mDefault;

      /** Range of values **/
      public int    mRangeMin;
      public int    mRangeMax;

      /// <summary>
      /// True only after the six-argument constructor. With the four-argument one, both bounds are
      /// 0, and that means no range rather than a 0..0 range.
      /// </summary>
      public bool   mbHasRange;

      public SettingInfo(string title,
                         string subtitle,
                         int nValue,
                         int nDefault)
      {
         mTitle = title;
         mSubtitle = subtitle;
         mDefault = nDefault;
         mValue = nValue;

         mRangeMin = 0;
         mRangeMax = 0;

         mbHasRange = false;
      }

      /// <summary>
      /// Values are stored as given, with no check that nValue or nDefault lie between the bounds;
      /// CreditAgePeriod, for example, passes 3000 with the bounds 500 and 10000.
      /// </summary>
      public SettingInfo(string title,
                         string subtitle,
                         int nValue,
                         int nDefault,
                         int nRangeMin,
                         int nRangeMax)
      {
         mTitle = title;
         mSubtitle = subtitle;
         mRangeMin = nRangeMin;
         mRangeMax = nRangeMax;
         mDefault = nDefault;
         mValue = nValue;

         mbHasRange = true;
      }
   }
}
