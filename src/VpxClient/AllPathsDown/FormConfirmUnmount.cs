/*
 * Confirmation dialog for an unmount: it builds the checker for the given entity and hosts, shows
 * that checker's descriptions, and keeps OK disabled until the checks report their result.
 */
using System;
using System.Windows.Forms;
using Vmomi;
using QuabeVia;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using QuabeVia.Utils;

namespace VpxClient.AllPathsDown
{
   public partial class FormConfirmUnmount : Form
   {
      public FormConfirmUnmount()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The handler is attached before RunChecks so that even an immediate result reaches the OK
      /// button; Initialize must follow InitializeChecker because it reads Checker.
      /// </summary>
      public FormConfirmUnmount( object entity, Set<HostSystem> hosts ) : this()
      {
          DialogsDisplayParams.SetDialogDisplayParams(this);
         mCheckerGUI.ChecksFinished += new UnmountCheckerGUI.ChecksFinishedHandler( OnChecksFinished );
         mCheckerGUI.InitializeChecker( entity, hosts );
         Initialize();

         mCheckerGUI.RunChecks();
      }

      #region Helpers

      void Initialize()
      {
         // The title from resources is used as a format string and filled with the entity
         // description.
         this.Text = string.Format( this.Text, mCheckerGUI.Checker.EntityDescription );
         mPicMainWarning.Image = Resource.GetImage( "icons/warning_32x" );
         mLblDescription.Text = mCheckerGUI.Checker.TaskDescription;
         mBtnOK.Enabled = false;
      }
      #endregion

      #region Callbacks

      void OnChecksFinished( bool success )
      {
         mBtnOK.Enabled = success;
      }

      private void mBtnOK_Click( object sender, EventArgs e )
      {
         this.DialogResult = DialogResult.OK;
         this.Close();
      }
      #endregion
   }
}
