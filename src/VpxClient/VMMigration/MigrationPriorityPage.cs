/*
 * A wizard page for choosing migration priority. HighPriority reads and writes the pair of radio
 * buttons, and both constructors build the controls and load the localized title, subtitle,
 * contents entry and help icon.
 */
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Summary description for MigrationPriorityPage.
   /// </summary>
   public partial class MigrationPriorityPage : TocWzPage
   {
      public bool
      HighPriority
      {
         // Returns false when the controls do not exist yet.
         get{ return null!=mRadioButtonHighPriority && mRadioButtonHighPriority.Checked; }
         set
         {
            // Both buttons are set so exactly one stays checked.
            mRadioButtonHighPriority.Checked = value;
            mRadioButtonLowPriority.Checked = !value;
         }
      }

      public MigrationPriorityPage()
      {
         InitializeComponent();
         LoadResources();
      }

      public MigrationPriorityPage( TocWizard myBoss )
         : base( myBoss )
      {
         InitializeComponent();
         LoadResources();
         // The help context is set only when the page belongs to a wizard.
         mPageContextID = "IDH_SCHEDTASK_MIGRPRI";
      }

      private void
      LoadResources()
      {
          mTitle = Resource.GetString( "VMMigration.MigrationPriorityPage.MigrationPriority" );
          mSubtitle = Resource.GetString("VMMigration.MigrationPriorityPage.DestinationHost");
          mTocEntry = Resource.GetString("VMMigration.MigrationPriorityPage.MigrationPriority");
         mImgHelp40.Image = Resource.GetImage( "icons/info" );
      }
   }
}
