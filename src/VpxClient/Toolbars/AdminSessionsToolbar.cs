/*
 * Manages a one-button toolbar that terminates the sessions selected in a sessions view.
 * DisableNoPrivilegeButtons sets the button state in two stages: the selection rule in
 * UpdateToolbarOnSelection first, then the TerminateSession privilege on the inventory root, which
 * can only disable it. SetSessionsView, selection changes and managed-object refreshes all go
 * through that one method.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.Toolbars;
using EvteTo.CustomControls;
using ButtonState = EvteTo.CustomControls.ButtonState;

namespace VpxClient.Toolbars
{
   public class AdminSessionsToolbar : ToolbarBase {

      private System.ComponentModel.Container components = null;
      private ButtonEx mTerminateSessionButton;
      private VpxClient.Admin.SessionsView mSessionsView;

      public AdminSessionsToolbar()
      {
         InitializeComponent();
         mTerminateSessionButton = AddButton("TerminateSession"
            , Resource.GetString("Toolbars.AdminSessionsToolbar.TerminateSession")
            , Resource.GetString("Toolbars.AdminSessionsToolbar.TerminateSession")
            , "buttons/admin-sessions-terminate");
      }

      public void SetSessionsView(VpxClient.Admin.SessionsView sessionsView)
      {
         mSessionsView = sessionsView;
         mSessionsView.SelectedSessionsChanged +=
            new EventHandler(mSessionsView_SelectedSessionsChanged);
         DisableNoPrivilegeButtons();
      }

      /// <summary>
      /// Enables Terminate only when the service's current session is known, the selection is
      /// non-empty, every selected item is a UserSession and none has the current session's key.
      /// For example, selecting sessions A and B where B is the user's own session disables the
      /// button.
      /// </summary>
      private void UpdateToolbarOnSelection()
      {
         if (this.VimContext != null)
         {

            ArrayList selSessions = mSessionsView.SelectedSessions;            

            Vmomi.UserSession currentSession =
               (this.VimContext.Service as VmomiSupport.VcService).CurrentSession;

            // bValid starts as whether a current session exists, so with no current session the
            // button stays disabled whatever is selected.
            bool bValid = (currentSession != null);
            if (selSessions != null && currentSession != null) // current session cannot be terminated
            {
               foreach (object o in selSessions)
               {
                  if (!(o is Vmomi.UserSession))
                  {
                     bValid = false;
                     break;
                  }
                  if (currentSession.Key == ((Vmomi.UserSession)o).Key)
                  {
                     bValid = false;
                     break;
                  }
               }
            }

            // A null or empty selection disables the button even when bValid is still true.
            mTerminateSessionButton.State = GetButtonState(
               (selSessions != null) && (selSessions.Count > 0) && bValid);
         }
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();
         DisableNoPrivilegeButtons();
      }

      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);
         // The selection is read at click time and passed unchanged to TerminateSessions, which
         // uses the sessions view's own context service.
         ArrayList sessions = mSessionsView.SelectedSessions;

         switch (button.ID)
         {
            case "TerminateSession":
               VpxClient.Common.UICommands.SessionManagement.TerminateSessions(
                  mSessionsView.VimContext.Service, sessions);
               break;
         }
      }

      public override void DisableNoPrivilegeButtons()
      {

         // Applies the selection rule first, then the privilege check below, which disables the
         // button and shows the no-privilege tooltip when the privilege is missing.
         UpdateToolbarOnSelection();

         // Without a context only the selection rule applies.
         if (this.mVimContext == null)
            return;
         
         Vmomi.ManagedEntity instance =
            (Vmomi.ManagedEntity)mVimContext.Service.Inventory.Root.ManagedObject;
         // A missing privilege overrides the selection result and disables the button.
         if (!Helper.CheckPrivilegeOnEntity(instance,
            VmomiSupport.PrivilegeIds.Sessions.TerminateSession))
         {
            mTerminateSessionButton.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, mTerminateSessionButton);
         }
         else
         {
            // When the privilege is granted, only the tooltip is cleared, and the button keeps the
            // state the selection rule gave it.
            Helper.RemoveNoPrivilegeTooltip(this, mTerminateSessionButton);
         }
      }
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();
         
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      private void mSessionsView_SelectedSessionsChanged(object sender, EventArgs e)
      {
         DisableNoPrivilegeButtons();
      }
   }
}
