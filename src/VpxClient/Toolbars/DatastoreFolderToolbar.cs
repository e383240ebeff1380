/*
 * Builds a datastore folder's toolbar with new folder and new datastore cluster buttons. Their
 * clicks are routed by ID to the Folder commands on the toolbar's managed object, and the new
 * folder button follows the Helper privilege check.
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
   /// Toolbar for a datastore folder: new folder and new datastore cluster.
   /// </summary>
   public class DatastoreFolderToolbar : InventoryToolbar
   {
      public const string ID_NEWFOLDER = "NewFolder";
      public const string ID_NEWSTORAGEPOD = "NewStoragePod";

      public DatastoreFolderToolbar()
      {
         AddButton(ID_NEWFOLDER,
            Resource.GetString("Toolbars.DatastoreFolderToolbar.NewFolder"),
            Resource.GetString("Toolbars.DatastoreFolderToolbar.NewFolder"),
            "buttons/new-folder",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateFolder);

         AddButton(ID_NEWSTORAGEPOD,
            Resource.GetString("Toolbars.DatastoreFolderToolbar.NewStoragePod"),
            Resource.GetString("Toolbars.DatastoreFolderToolbar.NewStoragePod"),
            "buttons/new-storagepod",
            VmomiSupport.MetaTypes.Vmomi.Folder.CreateStoragePod);
      }

      public override String Id
      {
         get { return ExtensionPoints.Toolbars.DatastoreFolder; }
      }

      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);
         // The base handler runs first; unknown IDs do nothing.
         switch (button.ID)
         {
            case ID_NEWFOLDER:
               // The managed object is cast to Folder, which throws if it is of some other type.
               Folder.CreateFolder((Vmomi.Folder)this.mManagedObject);
               break;

            case ID_NEWSTORAGEPOD:
               Folder.CreateStoragePod((Vmomi.Folder)this.mManagedObject);
               break;
         }
      }

      public override void DisableNoPrivilegeButtons()
      {
         // This method sets only the new folder button: when the check passes, the button is
         // enabled again and its no-privilege tooltip removed.
         ButtonEx button = this.GetButton(ID_NEWFOLDER);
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
      }
   }
}
