/*
 * Extends the resource pool toolbar for vApps by adding Power On, Suspend and Power Off buttons.
 * With several objects selected, the power commands act on the whole mManagedObjects list;
 * otherwise they act on the single vApp. EnableDisableButtons runs on node changes, on refreshes
 * and in place of the inherited privilege check. It sets the three inherited New buttons from the
 * Helper vApp checks. It enables a power button only when every selected vApp's state and
 * privileges allow it.
 */
namespace VpxClient.Toolbars
{
    using System;
    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using EvteTo.Vim;

    using global::VpxClient.Common;
    using global::VpxClient.Common.Localization;
    using global::VpxClient.Common.Util;
    using static global::VpxClient.Common.UiCommands;
    using QuabeVia;
    using QuabeVia.Utils;
    using VmomiSupport;
    using EvteTo.VIClient.Plugins2;

    /// <seealso cref="VpxClient.Toolbars.ResourcePoolToolbar "/>
    public class VirtualAppToolbar : ResourcePoolToolbar
    {
        /// <summary>
        /// These IDs must match those used in InsertButton, in the click switch and in
        /// ToggleButton.
        /// </summary>
        private const string ID_POWER_OFF = "PowerOffVApp";
        private const string ID_POWER_ON = "PowerOnVApp";
        private const string ID_SUSPEND = "SuspendVApp";

        /// <summary>
        /// VirtualAppToolbar constructor
        /// </summary>
        public VirtualAppToolbar()
        {
            //
            // Get resource strings
            //
            string poweroffText = Resource.GetString("vpxClient.vAppSummary.PowerOffVApp");
            string poweronText = Resource.GetString("vpxClient.vAppSummary.PowerOnVApp");
            string suspendText = Resource.GetString("vpxClient.vAppSummary.SuspendVApp");

            //
            // Instantiate buttons
            //
            EvteTo.CustomControls.ButtonEx button = base.InsertButton(ID_POWER_ON, poweronText, poweronText, "buttons/vm-poweron", 0, 1, EvteTo.CustomControls.ButtonStyle.SplitButton);
            // Only the power-on button is given a separator.
            button.HasSeparator = true;
            base.InsertButton(ID_SUSPEND, suspendText, suspendText, "buttons/vm-suspend", 0, 1, EvteTo.CustomControls.ButtonStyle.SplitButton);
            base.InsertButton(ID_POWER_OFF, poweroffText, poweroffText, "buttons/vm-poweroff", 0, 1, EvteTo.CustomControls.ButtonStyle.SplitButton);
        }

        public override string Id
        {
            get { return ExtensionPoints.Toolbars.VirtualApp; }
        }

        /// <summary>
        /// handle button event
        /// </summary>
        /// <param name="button"></param>
        public override void OnButtonClicked(EvteTo.CustomControls.ButtonEx button)
        {
            // The base class handles clicks on the inherited New buttons; this switch ignores
            // them.
            base.OnButtonClicked(button);

            switch (button.ID)
            {
                case ID_POWER_OFF:
                    // With several objects selected, the whole list goes to one command call. A
                    // single object is cast directly to VirtualApp.
                    if (MultipleSelection)
                    {
                        global::VpxClient.Common.UiCommands.VirtualApp.PowerOff(mManagedObjects);
                        break;
                    }
                    global::VpxClient.Common.UiCommands.VirtualApp.PowerOff((Vmomi.VirtualApp)mManagedObject);
                    break;
                case ID_POWER_ON:
                    if (MultipleSelection)
                    {
                        global::VpxClient.Common.UiCommands.VirtualApp.PowerOn(mManagedObjects);
                        break;
                    }
                    global::VpxClient.Common.UiCommands.VirtualApp.PowerOn((Vmomi.VirtualApp)mManagedObject);
                    break;
                case ID_SUSPEND:
                    if (MultipleSelection)
                    {
                        global::VpxClient.Common.UiCommands.VirtualApp.Suspend(mManagedObjects);
                        break;
                    }
                    global::VpxClient.Common.UiCommands.VirtualApp.Suspend((Vmomi.VirtualApp)mManagedObject);
                    break;
            }
        }


        /// <summary>
        /// Check if a vApp could be powered on or off
        /// </summary>
        /// <param name="canPowerOn">Indicates whether the target vApp can be powered on</param>
        /// <param name="canPowerOff">Indicates whether the target vApp can be powered off</param>
        /// <param name="canSuspend">Indicates whether the target vApp can be suspended</param>
        private static void CanPowerOnOffVApp(ManagedObjectArray mos, out bool canPowerOn, out bool canPowerOff, out bool canSuspend)
        {
            // All three flags start true and are AND-ed per vApp, so an empty list leaves them
            // true. Any object that isn't a vApp sets all three false and stops the loop.
            canPowerOn = true; canPowerOff = true; canSuspend = true;
            foreach (ManagedObject mo in mos)
            {
                Vmomi.VirtualApp virtualApp = mo as Vmomi.VirtualApp;
                if (virtualApp == null) {
                    canPowerOn = canPowerOff = canSuspend = false;
                    break;
                }

                // The disabled-method set is fetched once per vApp and shared by the three
                // privilege checks.
                ReadOnlySet<MethodName> disabledMethods = virtualApp.Service.PermissionsManager.MethodsDisabledOnEntity(virtualApp);

                // User level logic:checking user privilege
                canPowerOff &= Helper.HasPrivilege(virtualApp, disabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOff, VmomiSupport.PrivilegeIds.VApp.PowerOff);
                canPowerOn &= Helper.HasPrivilege(virtualApp, disabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOn, VmomiSupport.PrivilegeIds.VApp.PowerOn);
                canSuspend &= Helper.HasPrivilege(virtualApp, disabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.Suspend, VmomiSupport.PrivilegeIds.VApp.Suspend);
            }
        }

        /// <summary>
        /// Check if a vApp is running or not
        /// </summary>
        /// <param name="allRunning"> on output true iff all vApps are running</param>
        /// <param name="noneRunning"> on output true iff no vApps are running</param>
        private static void GetVAppPowerState(ManagedObjectArray mos, out bool allRunning, out bool noneRunning)
        {
            // Objects with no VirtualAppNode are skipped and change neither flag, and an empty
            // list leaves both true. For example, one running and one stopped vApp make both flags
            // false, which disables Power On, Power Off and Suspend.
            allRunning = true; noneRunning = true;
            foreach (ManagedObject mo in mos)
            {
                VirtualAppNode virtualAppNode = mo.Service.Inventory.GetNode<VirtualAppNode>(mo);
                if (virtualAppNode != null)
                {
                    allRunning &= virtualAppNode.IsVAppRunning;
                    noneRunning &= !virtualAppNode.IsVAppRunning;
                }
            }
        }

        protected override void OnInventoryNodeChanged(InventoryTreeNode node)
        {
            // Buttons are set before the base handler runs. With several objects selected, the
            // base handler disables the New buttons again.
            EnableDisableButtons();
            base.OnInventoryNodeChanged(node);
        }

        protected override void RefreshManagedObjectRelatedData()
        {
            EnableDisableButtons();
            // The base refresh runs after this one and, for a multi-selection, disables the New
            // buttons once more.
            base.RefreshManagedObjectRelatedData();
        }

        public override void DisableNoPrivilegeButtons()
        {
            // The base method is not called, so the pool-based privilege checks in
            // ResourcePoolToolbar never run for vApps.
            EnableDisableButtons();
        }

        private void EnableDisableButtons()
        {
            if (MultipleSelection)
            {
                // This disables the same three buttons as the base class's private
                // DisableNewButtons.
                DisableButtons(NewVm, NewResPool, NewVApp);
            }
            else
            {
                // The vApp-specific Helper checks decide these buttons, and ToggleButton also sets
                // or clears their tooltip.
                ToggleButton(NewVm, Helper.ShowNewVmCommandInVApp(mManagedObject));
                ToggleButton(NewResPool, Helper.ShowNewResPoolCommandInVApp(mManagedObject));
                ToggleButton(NewVApp, Helper.ShowNewVAppCommandInVApp(mManagedObject));
            }

            bool allRunning;
            bool noneRunning;
            GetVAppPowerState(mManagedObjects, out allRunning, out noneRunning);
         
            bool canPowerOn;
            bool canPowerOff;
            bool canSuspended;
            CanPowerOnOffVApp(mManagedObjects, out canPowerOn, out canPowerOff, out canSuspended);

            // For example, two running vApps whose user has PowerOff and Suspend: allRunning is
            // true and noneRunning is false. Power Off and Suspend are enabled, and Power On is
            // disabled.
            ToggleButton(ID_POWER_OFF, allRunning && canPowerOff);
            ToggleButton(ID_POWER_ON, noneRunning && canPowerOn);
            ToggleButton(ID_SUSPEND, allRunning && canSuspended);
        }

        private void ToggleButton(String id, Boolean enabled)
        {
            EvteTo.CustomControls.ButtonEx button = GetButton(id);
            // In debug builds this asserts. In release a missing button, such as NewVApp after a
            // single-host removal, is skipped silently.
            VpxDebug.Assert(button != null, "Button with ID: " + id + " not found");
            if (button == null)
            {
                return;
            }
            if (enabled)
            {
                button.State = EvteTo.CustomControls.ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, button);
            }
            else
            {
                // Every disabled button gets the no-privilege tooltip, even when power state
                // rather than privilege caused it.
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                Helper.SetNoPrivilegeTooltip(this, button);
            }
        }
    }
}
