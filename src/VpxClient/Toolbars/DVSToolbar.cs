/*
 * Builds the toolbar shown for a distributed virtual switch, with four buttons for adding hosts,
 * managing hosts, creating a port group and managing port groups. Each button is paired with a
 * DistributedVirtualSwitch method descriptor from MetaTypes. A click is routed by button ID to the
 * matching static DistributedVirtualSwitch command, which receives the toolbar's current managed
 * object cast to a switch. DisableNoPrivilegeButtons asks one Util.Helper check per button whether
 * its command applies to that entity. It then either deactivates the button and sets the
 * no-privilege tooltip, or removes that tooltip.
 */
using System.Text;
using System.ComponentModel;
using VpxClient.Common.Util;
using VpxClient.Common;
using static VpxClient.Common.UiCommands;
using VmomiSupport;
using Util = VpxClient.Common.Util;
using MetaTypes = VmomiSupport.MetaTypes;


namespace VpxClient.Toolbars
{
   using Res = VpxClient.Common.Localization.Resource;
   using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Toolbars;
   using EvteTo.CustomControls;
   using EvteTo.VIClient.Plugins2;
   
   public class DVSToolbar : InventoryToolbar
   {
      #region Button Ids
      /// <summary>
      /// These IDs are both the keys passed to AddButton and the values matched in OnButtonClicked
      /// and GetButton, so each must stay unique within this toolbar.
      /// </summary>
      const string ID_NEWPORTGROUP = "NewPortGroup";
      const string ID_ADDHOST = "AddHost";
      const string ID_MANAGEHOSTS = "ManageHosts";
      const string ID_MANAGEPORTGROUP = "ManagePortGroup";
      #endregion

      EvteTo.CustomControls.ButtonEx mButtonAddHost;
      EvteTo.CustomControls.ButtonEx mButtonManageHosts;
      EvteTo.CustomControls.ButtonEx mButtonNewPortGroup;
      EvteTo.CustomControls.ButtonEx mButtonManagePortGroup;

      private IContainer components;

      #region Constructor, Destructor
      public DVSToolbar()
      {
         this.InitializeComponent();
         
         // The same localized string is passed twice, as the button's text and its tooltip; the
         // icon path and the switch method descriptor follow.
         this.mButtonAddHost = this.AddButton(
            ID_ADDHOST,
            Res.GetString("Toolbars.DVSToolbar.AddHost"),
            Res.GetString("Toolbars.DVSToolbar.AddHost"),
            "icons/dvs-addhost", 
            MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure);

         this.mButtonManageHosts = this.AddButton(
            ID_MANAGEHOSTS,
            Res.GetString("Toolbars.DVSToolbar.ManageHosts"),
            Res.GetString("Toolbars.DVSToolbar.ManageHosts"),
            "icons/dvs-managehosts",
            MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure);

         // Only this button is paired with AddPortgroups; the other three use Reconfigure.
         this.mButtonNewPortGroup = this.AddButton(
            ID_NEWPORTGROUP,
            Res.GetString("Toolbars.DVSToolbar.NewPortGroup"),
            Res.GetString("Toolbars.DVSToolbar.NewPortGroup"), 
            "icons/dvportgroup-new", 
            MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups);

         this.mButtonManagePortGroup = this.AddButton(
            ID_MANAGEPORTGROUP,
            Res.GetString("Toolbars.DVSToolbar.ManagePortGroups"),
            Res.GetString("Toolbars.DVSToolbar.ManagePortGroups"),
            "icons/dvportgroup-edit",
            MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure);
      }
      #endregion

      #region VimComponent Methods
      public override void OnFirstVimContext()
      {
         // Registers this toolbar with the component manager under an empty key and no extra
         // argument, then lets the base class run its own first-context handling.
         VimComponentManagerImpl.Instance.AddComponent( "", this, null );
         base.OnFirstVimContext();
      }

      public override string Id
      {
         get
         {
            return ExtensionPoints.Toolbars.DVS;
         }
      }
      #endregion

      #region Events
      public override void OnButtonClicked(ButtonEx button)
      {
         // Base handling runs before the type check, so it happens even when the current object is
         // not a switch.
         base.OnButtonClicked(button);

         // The 'as' cast yields null both when no object is set and when the object is some other
         // type, and the click is then ignored after base handling.
         Vmomi.DistributedVirtualSwitch dvs = mManagedObject as Vmomi.DistributedVirtualSwitch;
         if (dvs == null)
         {
            return;
         }
         
         // An ID not listed here falls through with no action.
         switch (button.ID)
         {
            case ID_ADDHOST:
               DistributedVirtualSwitch.AddHost(dvs);
               break;

            case ID_MANAGEHOSTS:
               DistributedVirtualSwitch.ManageHosts(dvs);
               break;

            case ID_NEWPORTGROUP:
               DistributedVirtualSwitch.CreateDVPortGroup(dvs);
               break;

            case ID_MANAGEPORTGROUP:
               DistributedVirtualSwitch.ManagePortGroups(dvs);
               break;
         }
      }
      #endregion

      #region Methods
      public override void DisableNoPrivilegeButtons()
      {
         // This is a hard cast, so a managed object that is not a ManagedEntity throws here rather
         // than being skipped.
         Vmomi.ManagedEntity mEntity = (Vmomi.ManagedEntity)this.ManagedObject;
         ButtonEx buttonEx = GetButton(ID_ADDHOST);
         // Each of the four buttons follows the same pattern: a failed helper check makes it
         // inactive and sets the no-privilege tooltip, a passed check removes that tooltip and
         // leaves the state as it was.
         if (!Util.Helper.ShowAddHostCommandInDVS(mEntity))
         {
            buttonEx.State = ButtonState.Inactive;
            Util.Helper.SetNoPrivilegeTooltip(this, buttonEx);
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_MANAGEHOSTS);
         if (!Util.Helper.ShowManageHostCommandInDVS(mEntity))
         {
            buttonEx.State = ButtonState.Inactive;
            Util.Helper.SetNoPrivilegeTooltip(this, buttonEx);
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_NEWPORTGROUP);
         if (!Util.Helper.ShowCreateDVPortGroupCommandInDVS(mEntity))
         {
            buttonEx.State = ButtonState.Inactive;
            Util.Helper.SetNoPrivilegeTooltip(this, buttonEx);
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
         buttonEx = GetButton(ID_MANAGEPORTGROUP);
         if (!Util.Helper.ShowManageDVPortGroupCommandInDvs(mEntity))
         {
            buttonEx.State = ButtonState.Inactive;
            Util.Helper.SetNoPrivilegeTooltip(this, buttonEx);
         }
         else
         {
            Util.Helper.RemoveNoPrivilegeTooltip(this, buttonEx);
         }
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
      #endregion

      #region Clean Up
      /// <summary>
      /// Only managed disposal releases the designer container; the base class is disposed on both
      /// paths.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if( disposing )
         {
            if (components != null) 
               components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
   }
}
