/*
 * Provides back and forward buttons over the shared ClientHistory. Both buttons start inactive. A
 * click navigates and then calls OnSelectionChanged, which resets each button from CanNavigateBack
 * or CanNavigateForward and asks the application to update its history items. OnSelectionChanged
 * is public, so other callers can resynchronize the buttons after history changes elsewhere.
 */
using System;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Home;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Toolbars;
using EvteTo.CustomControls;
using EvteTo.VIClient.Plugins2;

namespace VpxClient.Toolbars
{
   public class HistoryNavToolbar : ToolbarBase, VimHistoryNavToolbar
   {
      private ButtonEx mBackButton;
      private ButtonEx mForwardButton;
      private System.ComponentModel.IContainer components;

      #region Constructor, Destructor
      public HistoryNavToolbar()
      {
         mBackButton = AddButton("Back", VpxClient.Common.Localization.Resource.GetString("Toolbars.InventoryToolbarContainer.Back"),
            VpxClient.Common.Localization.Resource.GetString("Toolbars.InventoryToolbarContainer.Back"), "buttons/history-back");
         // The buttons stay inactive until OnSelectionChanged first reads the history state.
         mBackButton.State = ButtonState.Inactive;
         
         mForwardButton = AddButton("Forward", VpxClient.Common.Localization.Resource.GetString("Toolbars.InventoryToolbarContainer.Forward"), 
            VpxClient.Common.Localization.Resource.GetString("Toolbars.InventoryToolbarContainer.Forward"), "buttons/history-forward");
         mForwardButton.State = ButtonState.Inactive;
      }

      protected override void OnHandleCreated(System.EventArgs e)
      {
         base.OnHandleCreated(e);
         // The separator flag is set after the base handle creation, so it overrides whatever the
         // base set up then.
         this.BottomSeparator = false;
      }
      #endregion

      #region ToolbarContainer interface
      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);

         switch (button.ID)
         {
            case "Back":
               ClientHistory.TheHistory.NavigateBack();
               break;

            case "Forward":
               ClientHistory.TheHistory.NavigateForward();
               break;
         }

         // Runs for every click, including IDs that match neither case, so the button states
         // always reflect the history after navigation.
         OnSelectionChanged(button);
      }
      #endregion

      #region ManagedViewManipulator Methods
      public void OnSelectionChanged(Object sender)
      {
         mBackButton.State = ClientHistory.TheHistory.CanNavigateBack ? ButtonState.Active : ButtonState.Inactive;
         mForwardButton.State = ClientHistory.TheHistory.CanNavigateForward ? ButtonState.Active : ButtonState.Inactive;
         // After both toolbar buttons are updated, the application is asked to update its own
         // history items as well.
         Globals.TheApp.ActivateHistoryItems();
      }

      #endregion

      #region Clean Up
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
