/*
 * Wizard page that shows a DRS power management control and reports its settings on the summary
 * page. The parameterless constructor only builds the designer layout, while the wizard
 * constructor also loads the title, subtitle and table-of-contents text from resources. Initialize
 * must be called with an editor before AddSummaryItems can add anything. It attaches the editor to
 * the embedded control and keeps it, so the automation level and rate can be read back later. Each
 * summary row is a two-column list item that holds a label and a value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Cluster.NewClusterWizard
{
   using System.ComponentModel;
   using System.Windows.Forms;

   /// <summary>
   /// Summary description for DPMPg.
   /// </summary>
   public class DPMPg : TocWzPage
   {
      private NewClusterWizard mParent = null;
      private IClusterDPMEditor mEditor;

      private VpxClient.Cluster.ClusterProperties.DRS.ClusterDrsPowerManagementControl mClusterDrsPowerManagementControl;

      private IContainer components;

      public DPMPg()
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }

      //-----------------------------------------------------------------------------------------
      public DPMPg(TocWizard parent) : base(parent)
      {
         this.InitializeComponent();

         this.mParent = (NewClusterWizard) parent;
         // Group depth here is 1, while the EVC and HA host monitoring pages use 0.
         this.mGroupDepth = 1;
         this.mTitle = Resource.GetString("NewClusterWizard.DPM.Title");
         this.mSubtitle = Resource.GetString("NewClusterWizard.DPM.SubTitle");
         this.mTocEntry = Resource.GetString("NewClusterWizard.DPM.TOCEntry");
      }

      public override void AddSummaryItems(ListView listView)
      {
         // Until Initialize has stored an editor, this page adds no summary rows.
         if (this.mEditor != null)
         {
            var level = (DpmAutomation.Level) this.mEditor.Automation.GetChoice();

            // A Disabled level adds nothing at all, so DPM appears in the summary only for Manual,
            // Automated or another non-disabled level.
            if (level != DpmAutomation.Level.Disabled)
            {
               // The leading blank row sets this block apart from earlier rows in the list.
               AddSummaryItem(listView, string.Empty, string.Empty);
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DPMPg.DPM"),
                              Resource.GetString("NewClusterWizard.DPMPg.Enabled"));
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DPMPg.DPMAutomationLevel"),
                              Resource.GetString(GenerateDPMLevelLocalizationKey(level)));
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DRSPg.DPMThreshold"),
                              ClusterDrsPowerManagementControl.GetMigrationThresholdTip(this.mEditor.DPMRate.GetChoice()));
            }
         }
      }

      public void Initialize(IClusterDPMEditor editor)
      {
         // The control and this page share the same editor, so the choices made in the control are
         // what AddSummaryItems later reads.
         this.mClusterDrsPowerManagementControl.Attach(editor);
         this.mEditor = editor;
      }

      private static void AddSummaryItem(ListView listView, string text1, string text2)
      {
         // The first argument fills the first column, and the second becomes the sub-item shown in
         // the value column.
         ListViewItem item = new ListViewItem(text1);
         item.SubItems.Add(text2);
         listView.Items.Add(item);
      }

      /// <summary>
      /// Generates a localization key for DPM's summary string from a given DPM 
      /// automation level.
      /// </summary>
      /// 
      /// <remarks>
      /// The reason why we need a text generator is that the enum value 
      /// (DpmAutomation.Level) value is not being localized in the control, 
      /// therefore we need to map it to to the localized string here.
      /// </remarks>
      private static string GenerateDPMLevelLocalizationKey(
         DpmAutomation.Level level)
      {
         switch (level)
         {
            case DpmAutomation.Level.Automated:
               return "NewClusterWizard.DPMPg.DPMAutomationLevel.Automated";
            case DpmAutomation.Level.Manual:
               return "NewClusterWizard.DPMPg.DPMAutomationLevel.Manual";
            case DpmAutomation.Level.Disabled:
               return "NewClusterWizard.DPMPg.DPMAutomationLevel.Disabled";
            case DpmAutomation.Level.Default:
               return "NewClusterWizard.DPMPg.DPMAutomationLevel.Default";
            default:
               // A level not listed falls back to its enum name, which the caller then passes to
               // Resource.GetString as the key.
               return level.ToString();
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
          // Designer components are released only on an explicit dispose, not when called with
          // disposing false.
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof(DPMPg) );
         this.mClusterDrsPowerManagementControl = new VpxClient.Cluster.ClusterProperties.DRS.ClusterDrsPowerManagementControl();
         this.SuspendLayout();
         // 
         // mClusterDrsPowerManagementControl
         // 
         resources.ApplyResources( this.mClusterDrsPowerManagementControl, "mClusterDrsPowerManagementControl" );
         this.mClusterDrsPowerManagementControl.Name = "mClusterDrsPowerManagementControl";
         this.Controls.Add( this.mClusterDrsPowerManagementControl );
         this.Name = "DPMPg";
         resources.ApplyResources( this, "$this" );
         this.ResumeLayout( false );
      }
      #endregion
   }
}
