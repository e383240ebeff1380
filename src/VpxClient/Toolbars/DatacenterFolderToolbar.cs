/*
 * Gives a datacenter folder's toolbar two buttons, new folder and new datacenter. Clicks are
 * routed by button ID to the matching Folder command on the toolbar's managed object.
 * DisableNoPrivilegeButtons sets each button's state and tooltip from the Helper privilege checks
 * for that object.
 */
using System;
using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.VIClient.Plugins2;
using ButtonState = EvteTo.CustomControls.ButtonState;

namespace VpxClient.Toolbars
{
   /// <summary>
   /// Toolbar for a datacenter folder: new folder and new datacenter, each disabled without the
   /// privilege its folder method needs.
   /// </summary>
   public class DatacenterFolderToolbar : InventoryToolbar
   {
      /// <summary>
      /// IDs only need to differ within one toolbar; OnButtonClicked matches them as strings.
      /// </summary>
      public const string ID_NEWFOLDER = "NewFolder";
      public const string ID_NEWDATACENTER = "NewDatacenter";

      public DatacenterFolderToolbar()
      {
         AddButton(ID_NEWFOLDER,
            Resource.GetString("Toolbars.DatacenterFolderToolbar.NewFolder"),
            Resource.GetString("Toolbars.DatacenterFolderToolbar.NewFolder"),
            "buttons/new-folder",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateFolder);

         AddButton(ID_NEWDATACENTER,
            Resource.GetString("Toolbars.DatacenterFolderToolbar.NewDatacenter"),
            Resource.GetString("Toolbars.DatacenterFolderToolbar.NewDatacenter"),
            "buttons/new-datacenter",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateDatacenter);
      }

      public override String Id
      {
         get { return ExtensionPoints.Toolbars.DatacenterFolder; }
      }

      public override void OnButtonClicked(ButtonEx button)
      {
         // The base handler runs first; an ID not listed here falls through the switch with no
         // effect.
         base.OnButtonClicked(button);
         switch (button.ID)
         {
            case ID_NEWFOLDER:
               // The managed object is cast to Folder, so an object of another type throws
               // InvalidCastException.
               Folder.CreateFolder((Vmomi.Folder)this.mManagedObject);
               break;

            case ID_NEWDATACENTER:
               Folder.CreateDatacenter((Vmomi.Folder)this.mManagedObject);
               break;
         }
      }

      public override void DisableNoPrivilegeButtons()
      {
         ButtonEx button = this.GetButton(ID_NEWFOLDER);
         // The Helper check decides both the state and the no-privilege tooltip, and the tooltip
         // is removed again once the check passes.
         if (!Helper.ShowNewFolderCommandInFolder(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, button);
         }
         else
         {
            button.State = ButtonState.NORMAL;
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }

         button = this.GetButton(ID_NEWDATACENTER);
         // A failed check disables the button and adds the no-privilege tooltip; a passing one
         // removes that tooltip.
         if (!Helper.ShowNewDatacenterCommandInFolder(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Helper.SetNoPrivilegeTooltip(this, button);
         }
         else
         {
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }
      }
   }
}
