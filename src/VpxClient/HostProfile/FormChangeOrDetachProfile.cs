/*
 * Asks whether to change or detach the profile attached to a host or cluster, and records the
 * answer in Choice. The Detach and Change buttons both close the dialog with DialogResult.OK, so
 * callers read Choice to tell them apart; Cancel leaves Choice at its default, cancel.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace VpxClient.HostProfile
{
   public partial class FormChangeOrDetachProfile : Form
   {
      public enum choice
      {
         /// <summary>
         /// This is the first member, so it is the value of mChoice when neither button handler
         /// runs.
         /// </summary>
         cancel,
         detach,
         change
      }

      private choice mChoice;
      public choice Choice
      {
         get
         {
            return mChoice;
         }
      }

      public FormChangeOrDetachProfile()
      {
         InitializeComponent();
      }

      public FormChangeOrDetachProfile( Vmomi.ManagedEntity entity, Vmomi.Profile.Profile attachedProfile)
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         string profileName = string.Empty;
         string entityName = string.Empty;
         string entityType = string.Empty;
         string description = string.Empty;

         // Get profile name
         if( attachedProfile != null)
         {
             profileName = attachedProfile.GetName();
         }

         // Get entity name and type
         if( entity != null)
         {
            entityName = entity.Service.Inventory.GetName(entity);
            if( entity is Vmomi.HostSystem )
            {
               entityType = Common.Localization.Resource.GetString("HostProfile.FormChangeOrDetach.Host");
            }
            else if( entity is Vmomi.ClusterComputeResource)
            {
               entityType = Common.Localization.Resource.GetString("HostProfile.FormChangeOrDetach.Cluster");
            }
            else
            {
               // Any other entity type leaves entityType empty, so the description below is not
               // replaced.
               VpxDebug.Assert(false, "FormChangeOrDetachedProfile used with entity that is neither host nor cluster");   
            }
         }

         // The localized text is used only when all three parts are known; otherwise the label
         // keeps its text from the resources. The format arguments fill {0} with the profile name,
         // {1} with the entity type and {2} with the entity name.
         if( ! String.IsNullOrEmpty( profileName ) && ! String.IsNullOrEmpty( entityName ) && ! String.IsNullOrEmpty( entityType) )
         {
            description = Common.Localization.Resource.GetString("HostProfile.FormChangeOrDetach.Description");
            description = String.Format(description, profileName, entityType, entityName);
            mLabelDescription.Text = description ;
         }
      }

      private void mButtonChange_Click( object sender, EventArgs e )
      {
         mChoice = choice.change;
      }

      private void mButtonDetach_Click( object sender, EventArgs e )
      {
         mChoice = choice.detach;
      }
   }
}
