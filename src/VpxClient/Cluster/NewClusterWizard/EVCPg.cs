/*
 * Wizard page that hosts an EVC mode selector beside a description label and adds the selected
 * mode to the summary. The wizard constructor loads the title, subtitle and table-of-contents text
 * from resources. Initialize attaches the editor to the selector and keeps it, so AddSummaryItems
 * can read the selection later. Until Initialize runs, the page contributes no summary rows.
 */
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Cluster.ClusterProperties.EVC;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Cluster.NewClusterWizard
{
   using System.ComponentModel;
   using System.Windows.Forms;

   /// <summary>
   /// Summary description for EVCPg.
   /// </summary>
   public class EVCPg : TocWzPage
   {
      private readonly NewClusterWizard mParent;

      private IClusterEVCEditor mEditor;

      IContainer components;
      private VpxClient.Cluster.ClusterProperties.EVC.EVCModeSelector mEvcModeSelector;
      private Label staticLabelDescription;

      //-----------------------------------------------------------------------------------------
      public EVCPg()
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }

      //-----------------------------------------------------------------------------------------
      public EVCPg(TocWizard parent)
         : base(parent)
      {
         this.InitializeComponent();

         this.mParent = (NewClusterWizard) parent;
         // Depth here is 0, compared with 1 for DPMPg.
         this.mGroupDepth = 0;
         this.mTitle = Resource.GetString("NewClusterWizard.EVCPg.Title");
         this.mSubtitle = Resource.GetString("NewClusterWizard.EVCPg.SubTitle");
         this.mTocEntry = Resource.GetString("NewClusterWizard.EVCPg.TOCEntry");
      }

      public override void AddSummaryItems(ListView listView)
      {
         if (this.mEditor != null)
         {
            // A blank row starts this page's block of summary rows.
            AddSummaryItem(listView, string.Empty, string.Empty);

            AddSummaryItem(listView, 
               Resource.GetString("NewClusterWizard.EVCPg.Mode"),
               ((EVCMode) this.mEditor.ConfigToEVCMode.SelectedItem).ToString());
         }
      }

      public void Initialize(IClusterEVCEditor editor)
      {
         // The selector and the page share one editor, so the mode picked in the selector is the
         // one read back for the summary.
         mEvcModeSelector.Attach(editor);
         this.mEditor = editor;
      }

      private static void AddSummaryItem(ListView listView, string text1, string text2)
      {
         // The label goes in the first column, and the value is added as the second-column
         // sub-item.
         var item = new ListViewItem(text1);
         item.SubItems.Add(text2);
         listView.Items.Add(item);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if( disposing && components != null )
          {
              components.Dispose();
          }
          base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVCPg));
          this.mEvcModeSelector = new VpxClient.Cluster.ClusterProperties.EVC.EVCModeSelector();
          this.staticLabelDescription = new System.Windows.Forms.Label();
          this.SuspendLayout();
          // 
          // mEvcModeSelector
          // 
          resources.ApplyResources(this.mEvcModeSelector, "mEvcModeSelector");
          this.mEvcModeSelector.MinimumSize = new System.Drawing.Size(470, 269);
          this.mEvcModeSelector.Name = "mEvcModeSelector";
          // 
          // staticLabelDescription
          // 
          resources.ApplyResources(this.staticLabelDescription, "staticLabelDescription");
          this.staticLabelDescription.Name = "staticLabelDescription";
          // 
          // EVCPg
          // 
          resources.ApplyResources(this, "$this");
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.Add(this.staticLabelDescription);
          this.Controls.Add(this.mEvcModeSelector);
          this.Name = "EVCPg";
          this.ResumeLayout(false);
      }
      #endregion
   }
}
