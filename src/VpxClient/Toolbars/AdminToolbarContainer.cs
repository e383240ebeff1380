/*
 * Hosts one admin toolbar at a time and swaps it when the displayed admin page changes.
 * ActivateToolbarsFor builds the toolbar that matches the view id and wires it to that page from
 * the parent AdminView's property view. It then carries over the previous toolbar's height and
 * button text layout and makes the new toolbar the container's only control. Toolbar layout
 * preferences are saved to and loaded from a single preferences location.
 */
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Admin;
using VpxClient.Common.Util;
using VpxClient.Host.SystemLog;
using VpxClientCommon;
using VpxClientCommon.Toolbars;

namespace VpxClient.Toolbars
{
   public class AdminToolbarContainer : ViewData
   {
      private ToolbarBase mToolbar;
      public AdminToolbarContainer()
      {
      }

      public override void SaveToolbarProp()
      {
         // Save and Get use the same ("UI", "AdminToolbarProp") location, so the stored layout
         // round-trips.
         base.SaveToolbarProp(Helper.VpxClientKey.Preferences, "UI", "AdminToolbarProp");
      }

      public override void GetToolbarProp()
      {
         base.GetToolbarProp(Helper.VpxClientKey.Preferences, "UI", "AdminToolbarProp");
      }

      public void ActivateToolbarsFor(ViewID view)
      {
         ToolbarBase newToolbar = null;
         // Parent must be an AdminView, otherwise the cast throws; each case fetches its page from
         // this property view by the same ViewID.
         AdminPropView propView = ((AdminView)(this.Parent)).AdminPropView as AdminPropView;
         switch (view)
         {
            case ViewID.ROLES_VIEW:
               newToolbar = new AdminRolesToolbar();
               ((AdminRolesToolbar)newToolbar).SetRolesView(
                  (RolesView)propView.GetView(ViewID.ROLES_VIEW));
               break;
            case ViewID.SESSIONS_VIEW:
               newToolbar = new AdminSessionsToolbar();
               ((AdminSessionsToolbar)newToolbar).SetSessionsView(
                  (SessionsView)propView.GetView(ViewID.SESSIONS_VIEW));
               break;
            case ViewID.LICENSE_VIEW:
               newToolbar = new AdminLicenseToolbar();
               ((AdminLicenseToolbar)newToolbar).SetLicenseView(
                  (LicenseView)propView.GetView(ViewID.LICENSE_VIEW));
               break;
            case ViewID.LOGS_VIEW:
               newToolbar = new AdminLogsToolbar();
               ((AdminLogsToolbar)newToolbar).SetSysLogView(
                  (SystemLogs)propView.GetView(ViewID.LOGS_VIEW));
               break;
            // Session messages and unknown ids create no toolbar and take the empty-container
            // branch below.
            case ViewID.SESSION_MSGS_VIEW:
               break;
            default: break;
         }
         if (newToolbar != null)
         {
            // Height and text layout are copied from the previous toolbar's first button only when
            // that toolbar had any buttons.
            if (mToolbar != null &&  mToolbar.Buttons.Count > 0)
            {
               newToolbar.Height = mToolbar.Height;
               newToolbar.SetButtonsTextOptions(
                  mToolbar.Buttons[0].ButtonTextOptions);
            }
            // Clearing first leaves the new toolbar as the only control.
            this.Controls.Clear();
            this.Controls.Add(newToolbar);
            // Tooltips and privilege states are applied only after the toolbar is in the
            // container.
            newToolbar.SetButtonsTooltip();
            newToolbar.DisableNoPrivilegeButtons();
            mToolbar = newToolbar;
            mToolbar.Active = true;
            this.DoAutoArrangeControls();

         }
         else
         {
            // The container is left empty at the previous toolbar's height; mToolbar is kept, so a
            // later switch still copies from it.
            this.Controls.Clear();
            if (mToolbar != null)
               this.Height = mToolbar.Height;
         }
      }
   }
}
