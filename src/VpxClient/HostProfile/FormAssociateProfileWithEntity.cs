/*
 * Lets the user pick a profile from the embedded HostProfileList and associates the given managed
 * entity with it. The entity constructors store the entity, its service's host profile manager and
 * an optional current profile, and subscribe to the list's events; OnLoad then hands the manager
 * and current profile to the list. Selection changes turn the OK button on or off, and OK calls
 * AssociateEntities and closes the dialog with OK. If the list reports no actual or no target
 * profiles, the user is offered the create-profile wizard instead, and the dialog closes with OK
 * or Cancel depending on the answer.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.Util;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Util;
using Vmomi.Profile;
using Vmomi;

namespace VpxClient.HostProfile
{
   public partial class FormAssociateProfileWithEntity : Form
   {
      private ProfileManager mProfileManager;
      private Vmomi.Profile.Profile mSelectedProfile;
      private Vmomi.Profile.Profile mCurrentProfile;
      private Vmomi.ManagedEntity mEntityToBeAttached;

      /// <summary>
      /// Set only when the OK handler runs; it stays null when the dialog closes through the
      /// create-wizard path or Cancel.
      /// </summary>
      public Vmomi.Profile.Profile SelectedProfile
      {
         get
         {
            return mSelectedProfile;
         }
      }

      public FormAssociateProfileWithEntity()
      {
         InitializeComponent();
         // Disabled until a profile is selected (see mHostProfileList_OnProfileSelectionChanged).
         mOKBtn.Enabled = false;
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public FormAssociateProfileWithEntity( Vmomi.ManagedEntity entity ) : this()
      {
         mProfileManager = entity.Service.ServiceInstanceContent.HostProfileManager;
         mEntityToBeAttached = entity;
         mHostProfileList.OnProfilesRetrieveCompleted += new HostProfileList.ProfilesRetrieved(mHostProfileList_OnProfilesRetrieveCompleted);
         mHostProfileList.OnProfileSelectionChanged += new HostProfileList.ProfileSelectionChanged(mHostProfileList_OnProfileSelectionChanged);
      }

      /// <summary>
      /// Same as the entity constructor, but it also sets the window title and keeps profile so
      /// OnLoad can pass it to the list as the current profile.
      /// </summary>
      public FormAssociateProfileWithEntity( Vmomi.ManagedEntity entity, Vmomi.Profile.Profile profile, string title) : this()
      {
         this.Text = title;

         mProfileManager = entity.Service.ServiceInstanceContent.HostProfileManager;
         mEntityToBeAttached = entity;
         mCurrentProfile = profile;
         mHostProfileList.OnProfilesRetrieveCompleted += new HostProfileList.ProfilesRetrieved(mHostProfileList_OnProfilesRetrieveCompleted);
         mHostProfileList.OnProfileSelectionChanged += new HostProfileList.ProfileSelectionChanged(mHostProfileList_OnProfileSelectionChanged);
      }

      void mHostProfileList_OnProfileSelectionChanged( Vmomi.Profile.Profile profile )
      {
          mOKBtn.Enabled = ( profile != null );
      }

      void mHostProfileList_OnProfilesRetrieveCompleted( int numActualProfiles, int numTargetProfiles )
      {
         // Either count being zero triggers the prompt; the first branch below wins, so with both
         // counts at zero the Actual message is shown.
         if( numActualProfiles == 0 || numTargetProfiles == 0 )
         {
            string parentName = "";
            VmomiSupport.InventoryTreeNode node = mEntityToBeAttached.Service.Inventory.GetNode( mEntityToBeAttached );
            // The parent name stays empty when the entity has no inventory node.
            if( node != null )
            {
               parentName = node.Name;
            }

            string message = "";
            if( numActualProfiles == 0 )
               message = String.Format(VpxClient.Common.Localization.Resource.GetString("HostProfiles.CreateAndAttach.Actual"), parentName );
            else
               message = String.Format(VpxClient.Common.Localization.Resource.GetString("HostProfiles.CreateAndAttach.Target"), parentName );

            DialogResult createNow = MessageBox.Show( message, VpxClient.Common.Localization.Resource.GetString( "HostProfiles.CreateAndAttachHeader" ), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );

            if( createNow == DialogResult.Yes )
            {
               CreateHostProfileWizard.CreateHostProfileWizard createWizard = new CreateHostProfileWizard.CreateHostProfileWizard( mProfileManager.Service.ServiceInstanceContent.HostProfileManager );
               createWizard.EntitiesToBeAttachedToProfile.Append( mEntityToBeAttached );
               createWizard.Run( Globals.TheApp );
               createWizard.Dispose();
               // Setting DialogResult closes the modal dialog with OK even though no profile was
               // picked here, so SelectedProfile remains null.
               this.DialogResult = DialogResult.OK;
            }
            else
            {
               this.DialogResult = DialogResult.Cancel;
            }
         }
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad( e );
         // Passes the manager and the current profile, which is null unless the title constructor
         // was used.
         mHostProfileList.Initialize( mProfileManager, mCurrentProfile );
      }
      private void mOKBtn_Click( object sender, EventArgs e )
      {
         try
         {
            mSelectedProfile = mHostProfileList.SelectedProfile;
            Vmomi.ManagedEntityArray entities = new ManagedEntityArray();
            entities.Append( mEntityToBeAttached );
            // If association throws, the error is shown and DialogResult is not set, so the dialog
            // stays open for another try or Cancel.
            mSelectedProfile.AssociateEntities( entities );
            this.DialogResult = DialogResult.OK;
         }
         catch ( Exception ex )
         {
            VpxClientCommon.Util.Dialogs.ShowException( ex );
         }
      }
   }
}
