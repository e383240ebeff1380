using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.Util;
using Dialogs = VpxClientCommon.Util.Dialogs;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.ImageLibrary;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;

namespace VpxClient
{
   public partial class InventoryContextMenus : UserControl, VimInventoryContextMenus2
   {
      #region Functionality

      /// <summary>
      /// Configure the FT submenu according to the provided VM and disabled methods.
      /// </summary>
      private void ConfigureFaultToleranceSubMenu(
         Vmomi.VirtualMachine vm,
         VmomiSupport.VirtualMachineNode node,
         ReadOnlySet<MethodName> disabledMethods)
      {
         // Start with FT Enaled option first as VM is non FT
         if ((null == node.FaultToleranceInfo)
            || (VmHelper.IsPrimaryVm(node.FaultToleranceInfo.Role)
                  && (Vmomi.VirtualMachine.FaultToleranceState.notConfigured == node.FaultToleranceState)))
         {
            // This is the path for a VM that is not yet fault tolerant. Every submenu item is
            // hidden first, so only the initial "turn on" item appears.
            miVmFaultTolerance.Enabled = true;
            foreach (ToolStripItem item in miVmFaultTolerance.DropDownItems)
            {
               item.Enabled = false;
               item.Visible = false;
            }

            miVmFTInitialOn.Visible = true;
            miVmFTInitialOn.Enabled = Helper.HasPrivilege(
                              (Vmomi.ManagedEntity)vm,
                              disabledMethods,
                              VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSecondary,
                              VmomiSupport.PrivilegeIds.VirtualMachine.Interact.CreateSecondary);

            // Determining FT menu enabled status
            miVmFaultTolerance.Enabled = DetermineFTMainMenuState();
         }
         else if (VmHelper.IsSecondaryVm(node.FaultToleranceInfo.Role))
         {
            // A secondary VM exposes no FT actions, so the whole submenu is disabled.
            miVmFaultTolerance.Enabled = false;
         }
         else
         {
            // Primary VM
            miVmFaultTolerance.Enabled = true;
            // On a primary VM every item is made visible but disabled. The branches below remove
            // the items that do not apply and enable the rest by privilege.
            foreach (ToolStripItem item in miVmFaultTolerance.DropDownItems)
            {
               item.Enabled = false;
               item.Visible = true;
            }

            // Check for the secondary VM's state first
            // If it is disabled, then the only option for us to take is to enable secondary
            if (Vmomi.VirtualMachine.FaultToleranceState.disabled == node.FaultToleranceState)
            {
               // Only display FT Off and Enable Secondary
               miVmFaultTolerance.DropDownItems.Remove(miVmFTInitialOn);
               // The items are removed, not hidden, so they stay out of the menu until it is
               // rebuilt.
               miVmFaultTolerance.DropDownItems.Remove(miVmFTDisable);
               miVmFTOn.Enabled = Helper.HasPrivilege(
                                 (Vmomi.ManagedEntity)vm,
                                 disabledMethods,
                                 VmomiSupport.MetaTypes.Vmomi.VirtualMachine.EnableSecondary,
                                 VmomiSupport.PrivilegeIds.VirtualMachine.Interact.EnableSecondary);

               miVmFTOff.Enabled = Helper.HasPrivilege(
                                 (Vmomi.ManagedEntity)vm,
                                 disabledMethods,
                                 VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TurnOffFaultTolerance,
                                 VmomiSupport.PrivilegeIds.VirtualMachine.Interact.TurnOffFaultTolerance);

               miVmFTMigrateSecondary.Enabled = IsSecondaryMigrateAllowed(vm);
            }
            else if ((Vmomi.VirtualMachine.FaultToleranceState.enabled == node.FaultToleranceState) ||
                     (Vmomi.VirtualMachine.FaultToleranceState.running == node.FaultToleranceState) ||
                     (Vmomi.VirtualMachine.FaultToleranceState.needSecondary == node.FaultToleranceState) ||
                     (Vmomi.VirtualMachine.FaultToleranceState.starting == node.FaultToleranceState))
            {
               // Building the menu for all settable state except disabled, which
               // is managed above.

               bool connected = (Vmomi.VirtualMachine.FaultToleranceState.running == node.FaultToleranceState);

               miVmFaultTolerance.DropDownItems.Remove(miVmFTOn);
               miVmFaultTolerance.DropDownItems.Remove(miVmFTInitialOn);

               miVmFTOff.Enabled = Helper.HasPrivilege(
                                    (Vmomi.ManagedEntity)vm,
                                    disabledMethods,
                                    VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TurnOffFaultTolerance,
                                    VmomiSupport.PrivilegeIds.VirtualMachine.Interact.TurnOffFaultTolerance);

               miVmFTDisable.Enabled = Helper.HasPrivilege(
                                       (Vmomi.ManagedEntity)vm,
                                       disabledMethods,
                                       VmomiSupport.MetaTypes.Vmomi.VirtualMachine.DisableSecondary,
                                       VmomiSupport.PrivilegeIds.VirtualMachine.Interact.DisableSecondary);

               // Failover and restart-secondary also need the state to be running, and not only
               // the privilege.
               miVmFTTestFailOver.Enabled =
                      Helper.HasPrivilege(
                        (Vmomi.ManagedEntity)vm,
                        disabledMethods,
                        VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TerminateFaultTolerantVM,
                        VmomiSupport.PrivilegeIds.VirtualMachine.Interact.MakePrimary) &&
                      connected;

               miVmFTTestRestartSecondary.Enabled =
                      Helper.HasPrivilege(
                        (Vmomi.ManagedEntity)vm,
                        disabledMethods,
                        VmomiSupport.MetaTypes.Vmomi.VirtualMachine.TerminateFaultTolerantVM,
                        VmomiSupport.PrivilegeIds.VirtualMachine.Interact.TerminateFaultTolerantVM) &&
                      connected;

               miVmFTMigrateSecondary.Enabled = IsSecondaryMigrateAllowed(vm);
            }
            else
            {
               // If the server sets the state to something
               // we don't expect just remove FT submenu
               miVmFaultTolerance.Enabled = false;
            }

            // Determining FT menu enabled status
            miVmFaultTolerance.Enabled = DetermineFTMainMenuState();
         }
      } // ConfigureFaultToleranceSubMenu


      /// <summary>
      /// Check if migrate of a secondary VM is allowed.
      /// </summary>
      /// <param name="primaryVm">Primary VM</param>
      /// <returns>true if secondary migrate is allowed, false otherwise.</returns>
      private bool IsSecondaryMigrateAllowed(Vmomi.VirtualMachine primaryVm)
      {
         if (primaryVm == null)
         {
            return false;
         }

         bool secondaryMigrateAllowed = false;

         // Get the secondary VM.
         Vmomi.VirtualMachine secondaryVm = VmHelper.GetSecondaryVm(primaryVm);
         // With no secondary VM found, migration is not allowed.
         if (null != secondaryVm)
         {
            ReadOnlySet<MethodName> disabledMethods = secondaryVm.Service.PermissionsManager.MethodsDisabledOnEntity(secondaryVm);
            VmomiSupport.VirtualMachineNode secondaryNode =
               (VmomiSupport.VirtualMachineNode)secondaryVm.Service.Inventory.GetNode(secondaryVm);

            if (null != secondaryNode)
            {
               // Migration is refused while the secondary is starting, whatever the privileges.
               bool isStartingState = (secondaryNode.FaultToleranceState ==
               Vmomi.VirtualMachine.FaultToleranceState.starting);

               //
               // Hot or cold migration is offered depending on
               // the secondary vm power state
               //
               if (secondaryNode.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
               {
                  secondaryMigrateAllowed =
                        Helper.HasPrivilege(
                              secondaryVm,
                              disabledMethods,
                              VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate,
                              VmomiSupport.PrivilegeIds.Resource.HotMigrate) &&
			isStartingState == false;
               }
               else
               {
                  secondaryMigrateAllowed =
                        Helper.HasPrivilege(
                              secondaryVm,
                              disabledMethods,
                              VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Relocate,
                              VmomiSupport.PrivilegeIds.Resource.ColdMigrate) &&
			isStartingState == false;
               }


            }
         }

         return secondaryMigrateAllowed;
      } // IsSecondaryMigrateAllowed


      /// <summary>
      /// Determining FT menu enabled status
      /// Need to enable sub menu that are visible
      /// </summary>
      private bool DetermineFTMainMenuState()
      {
         bool subMenuEnabled = false;
         // This returns false when the parent itself is disabled, even if some child is enabled.
         // Callers therefore set the parent to true before calling it.
         if (miVmFaultTolerance.Enabled)
         {
            foreach (ToolStripItem item in miVmFaultTolerance.DropDownItems)
            {
               if (item.Enabled)
               {
                  // found at lease one sub menu to be enabled
                  // Set the menu to enabled
                  subMenuEnabled = true;
               }
            }
         }
         return subMenuEnabled;
      }


      /// <summary>
      /// Disable the item if it is enabled, but all of its children are disabled.
      /// </summary>
      private void DisableItemWithDisabledChildren(ToolStripMenuItemEx item)
      {
         if (!item.Enabled)
         {
            // Nothing to change
            return;
         }

         bool hasEnabledChildren = false;
         // Every child is cast to ToolStripMenuItemEx, so a separator or any other item type in
         // DropDownItems would fail the cast.
         foreach (ToolStripMenuItemEx child in item.DropDownItems)
         {
            if (child.Enabled)
            {
               hasEnabledChildren = true;
               break;
            }
         }

         if (!hasEnabledChildren)
         {
            item.Enabled = false;
         }
      } // DisableItemWithDisabledChildren

      /// <summary>
      /// Configure the Record/Replay submenu according to the provided VM and disabled methods.
      /// </summary>
      private void ConfigureRecordReplaySubMenu(
         Vmomi.VirtualMachine vm,
         VmomiSupport.VirtualMachineNode node,
         ReadOnlySet<MethodName> disabledMethods)
      {
         if (node.RecordReplaySupported)
         {
            miVmStartRecording.Enabled = Helper.HasPrivilege(
                  (Vmomi.ManagedEntity)vm,
                  disabledMethods,
                  VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartRecording,
                  VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Record);
            // Replay last also requires an existing recording, and not only the privilege.
            miVmReplayLast.Enabled = Helper.HasPrivilege(
                  (Vmomi.ManagedEntity)vm,
                  disabledMethods,
                  VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StartReplaying,
                  VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Replay) &&
               IsThereARecording(vm);
            // Either stop privilege is enough, since one item stops both recording and replaying.
            miVmStopRR.Enabled = Helper.HasPrivilege(
                  (Vmomi.ManagedEntity)vm,
                  disabledMethods,
                  VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopRecording,
                  VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Replay) ||
               Helper.HasPrivilege(
                  (Vmomi.ManagedEntity)vm,
                  disabledMethods,
                  VmomiSupport.MetaTypes.Vmomi.VirtualMachine.StopReplaying,
                  VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Replay);
            // Only enable main menu when at least one of sub menu is true
            miVmRecordReplay.Enabled = miVmStartRecording.Enabled || miVmStopRR.Enabled || miVmReplayLast.Enabled;
         }
         else
         {
            // When record/replay is unsupported, the item is taken out of the VM menu entirely.
            miVmRecordReplay.Enabled = false;
            // Hide altogether
            contextMenuVm.Items.Remove(this.miVmRecordReplay);
         }
      }

      /// <summary>
      /// Whether there is a past recording
      /// </summary>
      /// <param name="vm"></param>
      /// <returns></returns>
      private bool IsThereARecording(Vmomi.VirtualMachine vm)
      {
         return null != Helper.RecordReplayUtils.GetLastRecording(vm);
      }



      public void DisableVMMenu()
      {
         foreach (ToolStripItem item in contextMenuVm.Items)
         {
            item.Enabled = false;
         }
      }
      #endregion

      #region Template Menu Code
      public void ShowTemplateMenu(Point pt, bool renameEnabled, string notesText)
      {
         ComputeTemplateMenu(renameEnabled, notesText);
         // The menu must be computed before it is shown, so the item states match the current
         // selection.
         contextMenuTemplate.Show(this, this.DoPointToClient(pt));
      } // ShowTemplateMenu

      public void ComputeTemplateMenu(bool renameEnabled, string notesText)
      {
         InitializeComponentEx();

         // Bail out before the extension event and image setup when there is no selection or the
         // first entity is not a virtual machine.
         if (mEntities == null || mEntities.Count == 0 || !(mEntities[0] is Vmomi.VirtualMachine))
         {
            DisableTemplateMenu();
            return;
         }

         // Fire the extension point event now that we have mEntities populated
         RaiseContextMenuStripEvent("Template", contextMenuTemplate);

         // The extension event fires before the items are reset, so handlers see the menu before
         // its template-specific state is set.
         SetTemplateMenuImages();

         // Initially disable everything
         miTemplateRename.Enabled = false;
         // Reset before the privilege checks, because the same menu items are reused for every
         // selection and would otherwise keep an earlier state.
         miTemplateClone.Enabled = false;
         miTemplateConvert.Enabled = false;
         miTemplateDeploy.Enabled = false;
         miTemplateUploadToIL.Enabled = false;
         miTemplateEditNotes.Enabled = false;

         // Hide the edit-notes item and its separator when no notes text is given.
         if (notesText == null)
         {
            contextMenuTemplate.Items.Remove(this.miTemplateEditNotes);
            contextMenuTemplate.Items.Remove(this.miTemplateEditNotesSep);
         }

         // Remove the template-only items if any entity is not a template.
         foreach (object entity in mEntities)
         {
            Vmomi.VirtualMachine vm = entity as Vmomi.VirtualMachine;
            if (vm == null)
            {
               // Other inventory types are handled by the loop below, which disables the menu.
               continue;
            }
            bool? isVmTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
            // An unknown template status (null) counts as a template here. Only a definite "not a
            // template" removes the template-only items, and one such entity removes them for the
            // whole selection.
            if (isVmTemplate != null && !isVmTemplate.Value)
            {
               contextMenuTemplate.Items.Remove(this.miTemplateUploadToILSep);
               contextMenuTemplate.Items.Remove(this.miTemplateClone);
               contextMenuTemplate.Items.Remove(this.miTemplateConvert);
               contextMenuTemplate.Items.Remove(this.miTemplateDeploy);
               contextMenuTemplate.Items.Remove(this.miTemplateUploadToIL);
               break;
            }
         } // foreach over entities to check for non-template VMs

         // Remove upload to image library menu option if the image library is unavailable.
         if (!LibraryManager.Instance.LibraryAvailable)
         {
            // This runs even when the item was already removed above, so the upload item is absent
            // whenever the library is unavailable.
            contextMenuTemplate.Items.Remove(this.miTemplateUploadToIL);
         }

         // Clone, convert, deploy, upload, rename and notes are computed only for a single
         // selection. With several entities they keep the disabled state set above.
         if (mEntities.Count == 1)
         {
            // No mixing Virtual Machines and other specialized Nodes, so no enum loop
            // to do, it all has to be the same type
            Vmomi.ManagedEntity node = mEntities[0] as Vmomi.ManagedEntity;
            QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods =
               node.Service.PermissionsManager.MethodsDisabledOnEntity(node);

            Vmomi.VirtualMachine vm = node as Vmomi.VirtualMachine;
            if (vm != null)
            {
               // Unlike the loop above, an unknown status counts as not a template here, so
               // Convert and Deploy stay disabled.
               bool isVmTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm) ?? false;

               // item must be showing and enabled
               miTemplateClone.Enabled = Helper.HasPrivilege(vm, disabledMethods,
                     VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone,
                     VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.CloneTemplate);

               if (isVmTemplate)
               {
                  // Convert back to normal VM is only exposed on Templates.
                  miTemplateConvert.Enabled = Helper.HasPrivilege(vm, disabledMethods,
                        VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine,
                        VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.MarkAsVM);

                  // Deploy a Virtual Machine is only exposed on Templates.
                  miTemplateDeploy.Enabled = Helper.HasPrivilege(vm, disabledMethods,
                        VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone,
                        VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.DeployTemplate);
               }

               // item must be showing and enabled
               miTemplateUploadToIL.Enabled = Helper.HasPrivilege(vm, disabledMethods,
                           VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ExportVm,
                           VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.GetVmFiles);
            }

            bool isRenameEnabled = Helper.HasPrivilege(
               node, disabledMethods,
               VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Rename,
               VmomiSupport.PrivilegeIds.VirtualMachine.Config.Rename);

            // Rename needs both the caller's flag and the Rename privilege. Edit notes reuses the
            // same privilege but ignores the caller's flag.
            miTemplateRename.Enabled = renameEnabled && isRenameEnabled;

            // The notes item may have been removed above when notesText is null, so it is only
            // configured while it is still in the menu.
            if (contextMenuTemplate.Items.Contains(miTemplateEditNotes))
            {
               miTemplateEditNotes.Enabled = isRenameEnabled;
               miTemplateEditNotes.SetClickHandlerDataItem("notes", notesText);
            }

            // Fire the extension point event now that we have mEntities populated
            AddExtensionChildMenus(contextMenuTemplate, ExtensionPoints.Menus.Inventory.Template);
         }

         // Permissions, remove and delete depend on every selected entity

         bool canChangePermissions = true;
         bool canUnregister = true;
         bool canDestroy = true;

         // A single entity that is not a virtual machine disables the whole template menu, even
         // after the single-entity items above were enabled.
         foreach (Vmomi.ManagedEntity node in mEntities)
         {
            if (!(node is Vmomi.VirtualMachine))
            {
               DisableTemplateMenu();
               return;
            }

            QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods =
               node.Service.PermissionsManager.MethodsDisabledOnEntity(node);

            // Each flag starts true and is ANDed across the selection, so an item stays enabled
            // only when every selected entity allows it. One entity without the right turns it off
            // for all.
            canChangePermissions = canChangePermissions &&
                                   Helper.CheckPrivilegeOnEntity(node, VmomiSupport.PrivilegeIds.Authorization.ModifyPermissions);

            canUnregister = canUnregister &&
                            Helper.HasPrivilege(node, disabledMethods,
                                 VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Unregister,
                                 VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Unregister);

            canDestroy = canDestroy &&
                         Helper.HasPrivilege(node, disabledMethods,
                                 VmomiSupport.MetaTypes.Vmomi.ManagedEntity.Destroy,
                                 VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Delete);
         }

         miTemplateAddPermission.Enabled = canChangePermissions;
         miTemplateRemove.Enabled = canUnregister;
         miTemplateDelete.Enabled = canDestroy;

         // Fire the extension point event now that we have mEntities populated
         // This uses the same menu as VM's, with mixed content here...
         AddExtensionChildMenus(contextMenuVm, ExtensionPoints.Menus.Inventory.VirtualMachine);
      } // ComputeTemplateMenu

      public void DisableTemplateMenu()
      {
         foreach (ToolStripItem item in contextMenuTemplate.Items)
         {
            item.Enabled = false;
         }
      }
      #endregion // Template Menu Code

      #region Host Menu Code
      public void ShowHostMenu(Point pt)
      {
         ComputeHostMenu();
         contextMenuHost.Show(this, this.DoPointToClient(pt));
      } // ShowHostMenu
      #endregion // Host Menu Code
   } // InventoryContextManus class
} // namespace VpxClient
