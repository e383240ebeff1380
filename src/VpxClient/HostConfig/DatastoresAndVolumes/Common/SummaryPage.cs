/*
 * Final page of the mount and remove datastore wizards. On each activation it rewrites the intro
 * text with the datastore name, choosing the resource string by the owning wizard's type and, for
 * removal, by its mode.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes.Common
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClientCommon.WizardFramework;
   using EvteTo.CustomControls;

   /// <summary>
   /// Summary description for RemoveDatastore.
   /// </summary>
   public class SummaryPage : TocSummaryPage
   {
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Builds the controls only; without a wizard, no title or subtitle is set.
      /// </summary>
      public SummaryPage()
      {
         InitializeComponent();
      }

      public SummaryPage( TocWizard wizard )
         : base( wizard )
      {
         InitializeComponent();

         // These strings always come from the RemoveDatastoreWizard resources, whichever wizard
         // owns the page.
         mGroupDepth = 0;
         // Set these in the constructor so they are only displayed ONCE per wizard!
         mTitle = Resource.GetString( "RemoveDatastoreWizard.SummaryPage.Title" );
         mSubtitle = Resource.GetString( "RemoveDatastoreWizard.SummaryPage.SubTitle" );
         mTocEntry = Resource.GetString( "RemoveDatastoreWizard.SummaryPage.TOCentry" );
      }

      #region Public Methods
      public override void OnActivate()
      {
         base.OnActivate();

         // Recomputed on every activation so that the intro reflects the wizard's current
         // DatastoreName.
         SetPageSubtitle();
      }
      #endregion

      #region Private Methods
      private void SetPageSubtitle()
      {
         if( mWizard is MountDatastoreWizard )
         {
            MountDatastoreWizard mWiz = (MountDatastoreWizard)mWizard;
            mIntro1.Text = String.Format(
               Resource.GetString( "MountDatastoreWizard.SummaryPage.Description" ),
               mWiz.DatastoreName
            );
         }
         else if( mWizard is RemoveDatastoreWizard )
         {
            RemoveDatastoreWizard rWiz = (RemoveDatastoreWizard)mWizard;
            // Both unmount modes share the DescriptionUnmount text; only RemoveDatastore uses the
            // plain Description.
            switch( rWiz.WizardMode )
            {
               case RemoveDatastoreWizard.WizardModes.RemoveDatastore:
                  mIntro1.Text = String.Format(
                     Resource.GetString( "RemoveDatastoreWizard.SummaryPage.Description" ),
                     rWiz.DatastoreName
                   );
                  break;

               case RemoveDatastoreWizard.WizardModes.UnmountForceMountedDatastore:
               case RemoveDatastoreWizard.WizardModes.UnmountAutoMountedDatastore:
                  mIntro1.Text = String.Format(
                     Resource.GetString( "RemoveDatastoreWizard.SummaryPage.DescriptionUnmount" ),
                        rWiz.DatastoreName
                     );
                  break;

               // Any other mode asserts and leaves the intro text unchanged.
               default:
                  VpxDebug.Assert( false, "Invalid wizard mode!" );
                  break;
            }
         }
         else
         {
            // An unsupported owner asserts and leaves the intro text as it was.
            VpxDebug.Assert( false, "Invalid wizard type!" );
         }
      }
      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // RemoveDatastoreSummaryPage
         // 
         this.Name = "RemoveDatastoreSummaryPage";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
