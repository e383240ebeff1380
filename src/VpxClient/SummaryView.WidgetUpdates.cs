/*
 * Pushes a virtual machine's state into the summary view's widgets and keeps its command list in
 * step with disabled methods and privileges. UpdatePowerOpCommands stores whether hard reset and
 * hard power off are the defaults, and OnDisabledMethodChange reads those flags again when it
 * rebuilds the command list. RefreshSummaryWidgets takes a Summary and fans it out to the labels
 * and to the tools, vApp, power state, install-boot, fault tolerance, storage and managed-by
 * helpers. Other methods handle one area each: the embedded or dialog question prompt, the
 * active-task label kept in the mActiveTasks hashtable, config issues, custom attribute rows
 * placed above the notes, and the parent vApp link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.VMConfig;
using VpxClient.VM;
using VpxClientCommon.Util;

using EvteTo.CustomControls;

using Vmomi.Vm;
using Vmomi.Vm.Device;
using Vmomi.VApp;

using QuabeVia;

using QuabeVia.Utils;

using VmomiSupport;
using VmomiSupport.MetaTypes;

using VpxClientCommon;

using Vmomi;

namespace VpxClient
{
   public partial class SummaryView : ViewData
   {
      void ShowAlarmActionsLabels(bool show)
      {
         // Suspending the table's layout makes the two visibility changes cost a single layout
         // pass when ResumeLayout runs.
         mTblLayoutGeneral.SuspendLayout();

         staticAlarmActions.Visible = show;
         staticDisabled.Visible = show;

         mTblLayoutGeneral.ResumeLayout();
      }

      /// <summary>
      /// Works out which power commands to show from the VM's default power-op info and the methods
      /// disabled on it. A hard command appears when it is allowed and either it is the default or
      /// its soft guest counterpart is disabled. The guest command appears only when it is allowed
      /// and the hard one is not the default. For example, with no hard reset default and
      /// RebootGuest allowed, Reboot Guest shows and Reset is hidden. If RebootGuest is disabled,
      /// Reset shows instead.
      /// </summary>
      void UpdatePowerOpCommands(DefaultPowerOpInfo info)
      {
         // A null info leaves both flags and all item visibility as the previous call set them.
         if (info == null)
         {
            return;
         }
         
         // These flags are kept in fields because OnDisabledMethodChange applies the same rules
         // later with a newer disabled-method set.
         mIsHardPowerOffSpecified = VMPowerOps.IsHardPowerOffSpecified(info);
         mIsHardResetSpecified = VMPowerOps.IsHardResetSpecified(info);

         // The disabled set is fetched once and then checked for all four items.
         ReadOnlySet<MethodName> disabledMethods = VimContext.Service.PermissionsManager.MethodsDisabledOnEntity(
            mVirtualMachine);

         mResetCommandItem.Visible =
            !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset) &&
            (mIsHardResetSpecified || disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest));
         mPowerOffCommandItem.Visible =
            !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff) &&
            (mIsHardPowerOffSpecified || disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest));
         // With these rules Reset and Reboot Guest are never both visible. Reboot Guest needs the
         // hard-reset flag to be false and RebootGuest to be allowed, and that same combination
         // hides Reset.
         mRebootGuestCommandItem.Visible =
            !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest) &&
            !mIsHardResetSpecified;
         mShutDownGuestCommandItem.Visible =
            !disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest) &&
            !mIsHardPowerOffSpecified;
      }

      /// <summary>
      /// Update the VM Version string
      /// If passed in a VMVersion string (e.g., "vmx-04"), the updated UI will show
      /// something like "Current_Friendly_Build_Name (Hardware Version 4)".
      /// </summary>
      void UpdateVMVersion(String version)
      {
         // A null version is passed to DescribeVMVersion as an empty string.
         version = version ?? string.Empty;

         // Update the VM Version String UI
         String vmVersionUIString = string.Empty, vmVersionUITooltip = string.Empty;
         ConfigHelpers.DescribeVMVersion(version, out vmVersionUIString, out vmVersionUITooltip);
         mLabelVMVersion.Text = vmVersionUIString;
      }

      /// <summary>
      /// Rebuilds command-list visibility when the disabled methods change. Redraw is turned off
      /// and the currently visible items are noted. Every item is then reset, privilege and
      /// power-op rules are applied, and the migrate items are chosen. If nothing would remain
      /// visible, the old items come back disabled. Finally the list is laid out and repainted.
      /// </summary>
      protected virtual void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         // Both early returns happen before redraw is switched off, so an event for a missing
         // entity or node changes nothing.
         if (e.Entity == null) return;

         VirtualMachineNode vmNode = (VirtualMachineNode)  mVimContext.Service.Inventory.GetNode(e.Entity);
         if (vmNode == null) return;

         // Redraw stays off while many items toggle so the list does not flicker. It is switched
         // back on just before the final Invalidate.
         VpxClient.Common.Util.Helper.SetRedraw(mCommandList.Handle, 0);
         // This snapshot is used only as the fallback when the update leaves no item visible.
         ArrayList oldVisible = new ArrayList();
         foreach (CommandListItem cli in mCommandList.Items)
         {
            if (cli.Visible) oldVisible.Add(cli);
         }

         bool visibleItems = false;
         foreach (CommandListItem item in mCommandList.Items)
         {
            // Each item starts visible and enabled so that hiding or disabling from an earlier
            // event does not carry over. Items without a CommandListItemInfo tag keep this state.
            item.Visible = true;
            item.Enabled = true;

            if (item.Tag is CommandListItemInfo) // commands added by host-side XML-file plugins do not have such tags
            {
               MethodName method = ((CommandListItemInfo) item.Tag).Method;
               ArrayList privilege = ((CommandListItemInfo) item.Tag).Privilege;

               // This privilege check runs against this view's managed object. The migration check
               // further down uses e.Entity.
               if (!VpxClient.Common.Util.Helper.HasPrivilege(
                      (Vmomi.ManagedEntity)mManagedObject, e.DisabledMethods,
                      method, privilege))
               {
                  item.Visible = false;
               }
               else if (item == mResetCommandItem)
               {
                  item.Visible = mIsHardResetSpecified || e.DisabledMethods.Contains(
                     VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest);
               }
               else if (item == mPowerOffCommandItem)
               {
                  item.Visible = mIsHardPowerOffSpecified || e.DisabledMethods.Contains(
                     VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest);
               }
               else if (item == mRebootGuestCommandItem)
               {
                  item.Visible = !mIsHardResetSpecified;
               }
               else if (item == mShutDownGuestCommandItem)
               {
                  item.Visible = !mIsHardPowerOffSpecified;
               }

               // The clone and console adjustments run after visibility is settled, because
               // FixCloneDeployItem only acts on items that are still visible.
               if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone)
               {
                  FixCloneDeployItem(item);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.AcquireMksTicket)
               {
                  DisableOpenConsoleItem(item);
               }
            }

            // Becomes true once any item ends up visible, and then stays true.
            if (!visibleItems && item.Visible) visibleItems = true;
         }

         // Migrating a powered-on VM needs the hot-migrate privilege. Any other power state needs
         // cold migrate.
         PrivilegeId privilegeId;
         if (vmNode != null && vmNode.PowerState == VirtualMachine.PowerState.poweredOn)
         {
            privilegeId = VmomiSupport.PrivilegeIds.Resource.HotMigrate;
         } else
         {
            privilegeId = VmomiSupport.PrivilegeIds.Resource.ColdMigrate;
         }

         mMigrationPermitted = VpxClient.Common.Util.Helper.HasPrivilege(
            e.Entity, e.DisabledMethods,
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate,
            privilegeId);

         // When migration is permitted, exactly one of the two migrate items shows, chosen by
         // mCompleteVMotionNeeded. When it is not permitted, neither shows.
         mCommandListItemMigrate.Visible = mMigrationPermitted && !mCompleteVMotionNeeded;
         mCommandListItemCompleteMigration.Visible = mMigrationPermitted && mCompleteVMotionNeeded;
         visibleItems |= mMigrationPermitted;

         CheckEditAnnotationsLinkEnabled();

         // When every item was hidden, the items that were visible before are shown again but
         // disabled. The panel then keeps its earlier commands greyed out instead of becoming
         // empty.
         if (!visibleItems)
         {
            foreach (CommandListItem element in oldVisible)
            {
               element.Enabled = false;
               element.Visible = true;

            }

         }

         // This must run after the reset loop above, because that loop made the power-on and
         // install-boot items both visible again.
         UpdateInstallBootRequired();

         // Items are laid out and the panel is shrunk to fit before redraw is restored.
         // Invalidate(true) then repaints the list and its children.
         mCommandList.LayoutItems();
         slidePanelCommands.ShrinkWrap();

         VpxClient.Common.Util.Helper.SetRedraw(mCommandList.Handle, 1);
         mCommandList.Invalidate(true);
      }

      /// <summary>
      /// Shows only one of Power On and Install Boot, based on mInstallBootRequired. It acts only
      /// if one of them is currently visible, so when both were hidden by privilege checks they
      /// stay hidden. For example, with install boot required and Power On visible, Power On is
      /// hidden and Install Boot is shown.
      /// </summary>
      private void UpdateInstallBootRequired()
      {
         if (mPowerOnCommandItem.Visible || mInstallBootCommandItem.Visible)
         {
            mPowerOnCommandItem.Visible = !mInstallBootRequired;
            mInstallBootCommandItem.Visible = mInstallBootRequired;
         }
      }

      /// <summary>
      /// Keeps only the clone variant that matches what the VM is. A template keeps the item whose
      /// tag is a TemplateItemInfo. A non-template, or a VM whose template status is unknown
      /// (null), keeps the other variant. Items that are already hidden are left alone.
      /// </summary>
      void FixCloneDeployItem(CommandListItem item)
      {
         CommandListItemInfo info = item.Tag as CommandListItemInfo;

         VirtualMachine vm = mManagedObject as VirtualMachine;
         if (vm != null && item.Visible)
         {
            bool? isTemplate = mVimContext.Service.Inventory.IsVirtualMachineTemplate(vm);
            if (isTemplate == true && isTemplate.HasValue)
            {
               item.Visible = (info is TemplateItemInfo);
            }
            else
            {
               item.Visible = !(info is TemplateItemInfo);
            }
         }
      }

      /// <summary>
      /// For a VM that VmHelper.IsSecondaryVm reports as secondary, the console item is disabled
      /// unless its inventory node says it is powered on. The item stays visible either way. If the
      /// node cannot be found, the item stays enabled.
      /// </summary>
      void DisableOpenConsoleItem(CommandListItem item)
      {
         CommandListItemInfo info = item.Tag as CommandListItemInfo;
         VirtualMachine vm = mManagedObject as VirtualMachine;
         if ( vm != null && VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm)) 
         {
            VirtualMachineNode vmNode = vm.Service.Inventory.GetNode(
               vm) as VirtualMachineNode;
           
            if ( vmNode != null && vmNode.PowerState != VirtualMachine.PowerState.poweredOn)
            {
               item.Enabled = false;
            }
         }
      }

      void UpdateNetworkList(VirtualDeviceArray deviceArray)
      {
      }

      /// <summary>
      /// Removing any earlier prompt first means at most one question UI exists at a time. When the
      /// view is hidden, the question goes to a separate form. Otherwise it is embedded in the
      /// panel, spanning from the general panel's left edge to the resources panel's right edge.
      /// </summary>
      void ShowQuestion(QuestionInfo questionInfo)
      {
         RemoveQuestionIfAny();

         if (!this.Visible)
         {
            mQuestionDlg = FormQuestion.Show(mVirtualMachine, questionInfo);
            return;
         }

         mQuestionView = new QuestionView();
         // Answering the question raises this event, and the handler removes the embedded view.
         mQuestionView.QuestionAnswered += new EventHandler(mQuestionView_QuestionAnswered);

         mQuestionView.Width = slidePanelResources.Right - slidePanelGeneral.Left;

         mQuestionView.Init(mVirtualMachine, questionInfo);

         staticPanelQuestionView.Controls.Add(mQuestionView);
         // Shifts the embedded view 8 pixels right from where the panel placed it.
         mQuestionView.Location = new Point(
            mQuestionView.Location.X + 8, mQuestionView.Location.Y);
      }

      /// <summary>
      /// Disposes whichever question UI exists and clears the field, so calling this again does
      /// nothing.
      /// </summary>
      void RemoveQuestionIfAny()
      {
         if (mQuestionDlg != null)
         {
            mQuestionDlg.Dispose();
            mQuestionDlg = null;
         }

         if (mQuestionView != null)
         {
            staticPanelQuestionView.Controls.Remove(mQuestionView);
            mQuestionView.Dispose();
            mQuestionView = null;
         }
      }


      private void mQuestionView_QuestionAnswered(object sender, EventArgs e)
      {
         RemoveQuestionIfAny();
      }

      /// <summary>
      /// Tracks active tasks by tag. An unknown tag is added only while its task is running or
      /// queued. A known tag is removed once the task succeeds or fails. Other transitions change
      /// nothing. For example, queued adds the tag, a later running state is ignored, and success
      /// removes it. The hashtable is created on first use with capacity 5, and the label is
      /// redrawn on every call.
      /// </summary>
      void AddActiveTask(Vmomi.TaskInfo info, object tag)
      {
         if (mActiveTasks == null)
         {
            mActiveTasks = new Hashtable(5);
         }

         if (!mActiveTasks.Contains(tag))
         {
            if (info.State_ == Vmomi.TaskInfo.State.running ||
                info.State_ == Vmomi.TaskInfo.State.queued)
            {
               mActiveTasks.Add(tag, info.DescriptionId);
            }
         }
         else
         {
            if (info.State_ == Vmomi.TaskInfo.State.success ||
                info.State_ == Vmomi.TaskInfo.State.error)
            {
               RemoveActiveTask(tag);
            }
         }
         PrintActiveTasks();
      }

      /// <summary>
      /// Expects mActiveTasks to exist; in this code it is created by AddActiveTask. The label is
      /// redrawn only when a tag was actually removed.
      /// </summary>
      void RemoveActiveTask(object tag)
      {
         if (mActiveTasks.Contains(tag))
         {
            mActiveTasks.Remove(tag);
            PrintActiveTasks();
         }
      }

      /// <summary>
      /// print the active tasks in the UI
      /// </summary>
      void PrintActiveTasks()
      {
         // Builds the label from the stored description ids, turning each into a display label
         // through the task metadata and joining them with ", ". Values that are not strings are
         // skipped. The order follows Hashtable enumeration, not the order tasks were added.
         mLabelActiveTasks.Text = "";
         ArrayList tasks = new ArrayList(mActiveTasks.Keys);
         StringBuilder activeTasks = new StringBuilder();
         VcService service = (VcService)  VimContext.Service;
         foreach (object tag in tasks)
         {
            string descriptionId = mActiveTasks[tag] as string;
            if (descriptionId != null)
            {
               if (activeTasks.Length > 0) activeTasks.Append(", ");
               activeTasks.Append(service.TaskMetaData.GetTaskMetaDataLabel(descriptionId));
            }
         }
         mLabelActiveTasks.Text = activeTasks.ToString();
      }

      /// <summary>
      /// The ConfigIssueView is created once and reused. The width passed in runs from the config
      /// panel's left edge to the right edge of the right placeholder, minus the resources panel's
      /// right margin.
      /// </summary>
      void UpdateConfigIssues(Vmomi.Event.EventArray issues)
      {
         if (mConfigIssueList == null)
         {
            mConfigIssueList = new ConfigIssueView(FormatContext.Vm);
         }

         mConfigIssueList.VimContext = VimContext;
         mConfigIssueList.UpdateConfigIssues(
            staticPanelConfig,
            mRightPlaceHolderTableLayoutPanel.Left +
            mRightPlaceHolderTableLayoutPanel.Width -
            staticPanelConfig.Left -
            this.slidePanelResources.Margin.Right,
            issues);
      }

      /// <summary>
      /// Does nothing if config issues were never shown.
      /// </summary>
      void RemoveConfigIssuesIfAny()
      {
         if (mConfigIssueList != null)
         {
            mConfigIssueList.RemoveConfigIssuesIfAny();
         }
      }

      /// <summary>
      /// Attribute rows are collected first and removed afterwards, because removing controls while
      /// enumerating Controls would change the collection. The exact type comparison means only
      /// AttributeRow itself matches, not subclasses.
      /// </summary>
      private void ClearAllAttributes()
      {
         List<Control> attributeRows = new List<Control>();
         foreach (Control control in slidePanelNotes.Controls)
         {
            if (control.GetType() == typeof(AttributeRow))          
            {
               attributeRows.Add(control);
            }
         }

         foreach (Control control in attributeRows)
         {
            slidePanelNotes.Controls.Remove(control);
            if (control != null)
            {
               control.Dispose();
            }
         }

         // With no rows left, the notes label and text box move up to sit directly under the edit
         // button.
         int attributesHeight = mButtonEdit.Bottom;

         mLabelNotes.Location = new Point(mLabelNotes.Location.X, attributesHeight);
         mTextNotes.Location = new Point(mTextNotes.Location.X, attributesHeight);
      }

      /// <summary>
      ///    Called when one or more custom fields may have changed.
      /// </summary>
      /// <param name="sender">The object that calls the event.</param>
      private void OnCustomFieldsChange(object sender)
      {
         AddAttributesToSummary();
      }

      /// <summary>
      /// Rebuilds one attribute row per custom field that applies to virtual machines or to every
      /// type. Fields with an empty name are skipped, as are fields whose lowercased name contains
      /// LAB_MANAGER_CUSTOM_FIELDS_SPACE. Rows stack downward from the edit button at an 8-pixel
      /// left margin. For example, two fields go at Bottom and Bottom+h, and the notes move to
      /// Bottom+2h, where h is HeightDefault plus HeightMargin. A single-host inventory returns
      /// before the existing rows are cleared.
      /// </summary>
      private void AddAttributesToSummary()
      {
         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            return;
         };
         
         ClearAllAttributes();

         int attributesHeight = mButtonEdit.Bottom;

         int attributeSpacing = 8;
         int margin = attributeSpacing;

         if (mVirtualMachine != null)
         {
            foreach (CustomFieldsManager.FieldDef def in (mVirtualMachine.Service as VcService).CustomFields)
            {
               if (def.ManagedObjectType == null || def.ManagedObjectType == typeof(VirtualMachine))
               {
                  if (def.Name != String.Empty && 
                      def.Name.ToLower().Contains(VpxClientCommon.Util.Helper.LAB_MANAGER_CUSTOM_FIELDS_SPACE) == false)
                  {
                     AttributeRow row = new AttributeRow();
                     // We need to identify the controls with some unique id, so before we enumerate we put them in the 
                     // name so we can enumerate them off the panel.
                     row.Name = ATTRIBUTE_CONTROL_PREFIX + mVirtualMachine.Suid + def.Name;

                     row.AttributeName = def.Name + ":";
                     row.Location = new Point(margin, attributesHeight);

                     bool foundAttribute = false;
                     if (mCustomValue != null)
                     {
                        // The loop does not stop at the first match, so when several string values
                        // share a key, the last one wins. Non-string values never count as found.
                        foreach (CustomFieldsManager.Value value in mCustomValue)
                        {
                           if (value.Key == def.Key)
                           {
                              if (value is CustomFieldsManager.StringValue)
                              {
                                 foundAttribute = true;
                                 row.AttributeValue = ((CustomFieldsManager.StringValue)value).Value.Trim();
                              }
                           }
                        }
                     }

                     // If there is no attribute for this custom field
                     if (!foundAttribute)
                     {
                        row.AttributeValue = string.Empty;
                     }

                     slidePanelNotes.Controls.Add(row);
                     attributesHeight += ((AttributeRow.HeightDefault + AttributeRow.HeightMargin));
                  }
               }
            }
         }


         // The notes controls are moved only when the stacked height differs from their current
         // position.
         if (attributesHeight != mLabelNotes.Location.Y)
         {
            mLabelNotes.Location = new Point(mLabelNotes.Location.X, attributesHeight);
            mTextNotes.Location = new Point(mTextNotes.Location.X, attributesHeight);
         }
      }

      /// <summary>
      /// The parent-vApp caption and link are shown only when the parent is a VirtualApp. The link
      /// covers the whole name, and Tag keeps the parent entity. For any other parent, the old text
      /// and tag remain but both controls are hidden.
      /// </summary>
      private void RefreshParentVApp(ManagedEntity parent)
      {
         mTblLayoutGeneral.SuspendLayout();

         bool enableVAppLink = parent is VirtualApp;

         if (enableVAppLink)
         {
            string name = mVimContext.Service.Inventory.GetName(parent);
            mParentVAppLinkLabel.Text = name;
            mParentVAppLinkLabel.LinkArea = new LinkArea(0, mParentVAppLinkLabel.Text.Length);
            mParentVAppLinkLabel.Tag = parent;
         }

         staticParentVAppLabel.Visible = enableVAppLink;
         mParentVAppLinkLabel.Visible = enableVAppLink;

         mTblLayoutGeneral.ResumeLayout();
      }

      /// <summary>
      /// Created lazily the first time a powered-on VM has an app URL, then reused for later URLs.
      /// </summary>
      private ToolTip mStateLinkToolTip;

      private void RefreshPowerState(VirtualMachine.PowerState powerState, string appUrl)
      {
         // Clearing the links each time keeps an earlier app URL from staying attached to the
         // label.
         mStateLinkLabel.Links.Clear();

         // Only one of the plain state label and the link label is visible after each handled
         // state. Any state other than on, off or suspended hits the debug assertion and leaves
         // the labels as they were.
         switch (powerState)
         {
            case VirtualMachine.PowerState.poweredOn:
               if (String.IsNullOrEmpty(appUrl))
               {
                  mStateLabel.Text = Resource.GetString("vpxClient.SummaryView.PoweredOn");
                  mStateLabel.Visible = true;
                  mStateLinkLabel.Visible = false;
               }
               else
               {
                  // This vApp child VM is powered on and has AppUrl

                  // Configure the hyperlink
                  mStateLinkLabel.Text = Resource.GetString("vpxClient.SummaryView.Available");
                  // The link spans the whole "Available" text and carries appUrl as its data.
                  LinkLabel.Link link = new LinkLabel.Link(0, mStateLinkLabel.Text.Length, appUrl);
                  mStateLinkLabel.Links.Add(link);

                  // add tooltip to the hyperlink so that users can see where they are going, which is useful for
                  // users who want to open it in the separate browser window...
                  if (mStateLinkToolTip == null)
                  {
                     mStateLinkToolTip = new ToolTip();
                  }
                  mStateLinkToolTip.SetToolTip(mStateLinkLabel, appUrl);
                  mStateLinkLabel.Visible = true;
                  mStateLabel.Visible = false;
               }

               break;
            case VirtualMachine.PowerState.poweredOff:
               mStateLabel.Text = Resource.GetString("vpxClient.SummaryView.PoweredOff");
               mStateLabel.Visible = true;
               mStateLinkLabel.Visible = false;
               break;
            case VirtualMachine.PowerState.suspended:
               mStateLabel.Text = Resource.GetString("vpxClient.SummaryView.Suspended");
               mStateLabel.Visible = true;
               mStateLinkLabel.Visible = false;
               break;
            default:
               VpxDebug.Assert(false);
               break;
         }
      }

      /// <summary>
      /// The full address list is kept in the label's Tag while the label shows only the first
      /// address. The show-all button appears only when there are at least two addresses. An empty
      /// list gives empty text and a hidden button.
      /// </summary>
      private void RefreshVmIpAddresses(GuestInfo guestInfo)
      {
         List<String> IPAddresses = VpxClient.Common.Util.Helper.GetVmIpAddresses(guestInfo);

         mLabelIP.Tag = IPAddresses;
         mLabelIP.Text = (IPAddresses.Count > 0) ? IPAddresses[0] : String.Empty;

         mShowAllIPAdressesButton.Text = Resource.GetString("vpxClient.SummaryView.ShowAllIPAddresses");
         mShowAllIPAdressesButton.Visible = (IPAddresses.Count > 1);
      }

      /// <summary>
      /// Turns the summary's tools status name into the ToolsVersionStatus enum. A name the enum
      /// does not know gives null, which hides the icon. Missing, blacklisted, outdated or too-new
      /// tools show red; current or supported-new show green; supported-old shows yellow; unmanaged
      /// shows the unknown icon. A value outside these cases keeps the previous image but is still
      /// made visible.
      /// </summary>
      void UpdateVmToolsImage(Vmomi.Vm.Summary.GuestSummary summary)
      {
         if (summary == null)
         {
            return;
         }

         object value = TypeOps.ValueForServiceGivenEnumName(
            typeof(GuestInfo.ToolsVersionStatus), summary.ToolsVersionStatus2);

         if (value == null)
         {
            mToolsPictureBox.Image = null;
            mToolsPictureBox.Visible = false;
            return;
         }

         GuestInfo.ToolsVersionStatus toolsStatus = (GuestInfo.ToolsVersionStatus)value;

         switch (toolsStatus)
         {
            case GuestInfo.ToolsVersionStatus.guestToolsNotInstalled:
            case GuestInfo.ToolsVersionStatus.guestToolsBlacklisted:
            case GuestInfo.ToolsVersionStatus.guestToolsNeedUpgrade:
            case GuestInfo.ToolsVersionStatus.guestToolsTooNew:
            case GuestInfo.ToolsVersionStatus.guestToolsTooOld:
               mToolsPictureBox.Image = Resource.GetImage("icons/status-red");
               break;
            case GuestInfo.ToolsVersionStatus.guestToolsCurrent:
            case GuestInfo.ToolsVersionStatus.guestToolsSupportedNew:
               mToolsPictureBox.Image = Resource.GetImage("icons/status-green");
               break;
            case GuestInfo.ToolsVersionStatus.guestToolsSupportedOld:
               mToolsPictureBox.Image = Resource.GetImage("icons/status-yellow");
               break;
            case GuestInfo.ToolsVersionStatus.guestToolsUnmanaged:
               mToolsPictureBox.Image = Resource.GetImage("icons/status-unknown");
                          break;
         }

         mToolsPictureBox.Visible = true;
      }

      /// <summary>
      /// Copies one Summary into the DNS, tools, host, EVC, vApp, power state, guest OS, notes,
      /// resource, fault tolerance, storage and managed-by widgets. An exception from any step ends
      /// the refresh at that point, and the widgets after it keep their previous contents.
      /// </summary>
      void RefreshSummaryWidgets(Vmomi.Vm.Summary summary)
      {
         try
         {
         // DNS Name
         mLabelDNS.Text = (summary.Guest != null && summary.Guest.HostName != null) ?
            summary.Guest.HostName : "";

         // Tool status
         mLabelTools.Text = VpxClient.Common.Util.Helper.GetVmToolsStatus(summary.Guest);
         // With no guest info, the tools tooltip is empty.
         mLabelTools.TooltipText = (summary.Guest != null) ?
            VpxClient.Common.Util.Helper.GetVmToolsVersionStatusHint(summary.Guest.ToolsVersionStatus2) : String.Empty;

         UpdateVmToolsImage(summary.Guest);

         // Host
         mLabelHost.Text = "";
         // The host text is blanked first, so it stays empty when runtime info is missing.
         if (summary.Runtime != null)
         {
            mLabelHost.Text = mVimContext.Service.Inventory.GetName(
               summary.Runtime.Host);
            mLabelHost.LinkArea = new LinkArea(0, mLabelHost.Text.Length);
            // See bug #105789
            mLabelHost.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            mLabelHost.Tag = summary.Runtime.Host;

            // EVC is looked up only outside a single-host inventory, using the summary's minimum
            // required EVC mode key. An empty label is shown as the NA resource string.
            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
               string evcMode = ((Description) ((Service2) mVimContext.Service).EvcDataManager.EvcModeForKey[
                  summary.Runtime.MinRequiredEVCModeKey]).Label;
               if (!String.IsNullOrEmpty(evcMode))
               {
                  mLabelEVC.Text = evcMode;
               }
               else
               {
                  mLabelEVC.Text = Resource.GetString("vpxClient.NA");
               }
            }

         }

         ProductInfo vAppProductInfo = null;
         if (summary.Config != null)
         {
            vAppProductInfo = summary.Config.Product;
         }
         RefreshVAppWidgets(vAppProductInfo);

         string appUrl = (vAppProductInfo == null) ? null : vAppProductInfo.AppUrl;

         // power state must be refreshed after vApp widgets
         RefreshPowerState(summary.Runtime.PowerState, appUrl);

         // A null InstallBootRequired counts as false. The Power On and Install Boot swap is then
         // applied right away.
         mInstallBootRequired = (summary.Config != null) && (summary.Config.InstallBootRequired ?? false);
         UpdateInstallBootRequired();

         // Guest OS
         string guestOSName = Resource.GetString("vpxClient.SummaryView.Unknown");
         if (summary.Guest != null && summary.Guest.GuestFullName != null)
         {
            guestOSName = InventoryCommon.PrettyPrintGuestOS(summary.Guest.GuestFullName);
         }
         else if (summary.Config != null && summary.Config.GuestFullName != null)
         {
            guestOSName = InventoryCommon.PrettyPrintGuestOS(summary.Config.GuestFullName);
         }


         mLabelGuestOS.Text = guestOSName;

         // Notes
         if (summary.Config != null && summary.Config.Annotation != null)
         {
            // The raw annotation is kept in mNotesText, while the text box gets a CRLF-converted
            // copy. A summary without an annotation leaves the notes unchanged.
            mNotesText = summary.Config.Annotation;
            mTextNotes.Text = StringOps.ToCrLf(mNotesText);
         }

         // Resources group
         mLabelCpuUtilization.Text = "";

         if (summary.Config != null && summary.Config.MemorySizeMB != null)
         {
            mLabelResourcesMemory.Text = String.Format(
               Resource.GetString("VMConfig.NWzMemoryPage.MBVar"), summary.Config.MemorySizeMB.ToString());
         }
         if (summary.Runtime.MemoryOverhead != null)
         {
            // The overhead value is formatted by Format.Storage in base 1024 with the unit "B".
            mLabelMemoryOverhead.Text = Format.Storage(summary.Runtime.MemoryOverhead.Value, 2, null, null, "B", Format.base1024);
         }

         mLabelMemUtilization.Text = "";
         if (summary.Config != null && summary.Config.NumCpu != null)
         {
               // For example, a NumCpu of 2 is shown as "2 vCPU".
               mLabelResourcesCPU.Text = summary.Config.NumCpu.ToString() + " vCPU";
         }
         if (summary.QuickStats_.OverallCpuUsage != null)
         {
            mLabelCpuUtilization.Text = String.Format(Resource.GetString("Common.Util.ParamsMHz"),
               summary.QuickStats_.OverallCpuUsage);
         }
         if (summary.QuickStats_.HostMemoryUsage != null)
         {
            mLabelMemUtilization.Text = Format.Storage(summary.QuickStats_.HostMemoryUsage.Value, 2, "m", "m", "B", Format.base1024);
         }

         if (summary.QuickStats_.GuestMemoryUsage != null)
         {
            mLabelGuestMemUtilization.Text = Format.Storage(summary.QuickStats_.GuestMemoryUsage.Value, 2, "m", "m", "B", Format.base1024);
         }

         //Update the fault tolerance stats
         if (
            mCurrentFTState != VirtualMachine.FaultToleranceState.notConfigured &&
            mCurrentFTConfig != null &&
            VmHelper.IsPrimaryVm(mCurrentFTConfig.Role)
            )
         {
            UpdateFTStats(summary, mCurrentFTState);
         }

         //Refresh the FT panel if the state of the FT changes
         if (mCurrentFTState != summary.Runtime.FaultToleranceState)
         {
            mCurrentFTState = summary.Runtime.FaultToleranceState;
            UpdateFTPanel();
         }

         RefreshStorageWidgets(summary);

         UpdateManagedByPanel();
      }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// A null status leaves whatever latency icon was set before. Each of the four status colours
      /// maps to its matching status icon.
      /// </summary>
      private void SetFtLatencyStatus(ManagedEntity.Status? status)
      {
         if (status == null)
         {
            // Don't show any icon
            return;
         }
         switch (status.Value)
         {
            case ManagedEntity.Status.gray:
               mFtLatencyStatusPictureBox.Image =
                  Resource.GetImage("icons/status-unknown");
               break;
            case ManagedEntity.Status.green:
               mFtLatencyStatusPictureBox.Image =
                  Resource.GetImage("icons/status-green");
               break;
            case ManagedEntity.Status.red:
               mFtLatencyStatusPictureBox.Image =
                  Resource.GetImage("icons/status-red");
               break;
            case ManagedEntity.Status.yellow:
               mFtLatencyStatusPictureBox.Image =
                  Resource.GetImage("icons/status-yellow");
               break;
         }
      }

      /// <summary>
      /// Hides the managed-by panel unless the inventory node is a VirtualMachineNode3 with
      /// ManagedBy set. Otherwise it looks up the managing extension by key through the
      /// VcExtensionManager. An extension marked as shown in the solution manager is displayed as a
      /// link whose Tag holds the extension key. In every other case a plain label shows the
      /// extension's description label, or the raw key when no extension was found.
      /// </summary>
      private void UpdateManagedByPanel()
       {
          VirtualMachineNode3 vmNode = mVirtualMachine.Service.Inventory.GetNode(mVirtualMachine) as VirtualMachineNode3;

          if (vmNode == null || vmNode.ManagedBy == null)
          {
              slidePanelManagedBy.Visible = false;
              return;
          }

          slidePanelManagedBy.Visible = true;
          Extension extSolution = null;

          // Get solution name
          string extSolutionKey = vmNode.ManagedBy.ExtensionKey;

          VcService vcService = mVirtualMachine.Service as VcService;
          if (vcService != null)
          {
             VcExtensionManager extensionMgr = VcExtensionManager.GetExtensionManager(vcService);
             if (extensionMgr != null)
             {
                extSolution = extensionMgr.GetExtension(extSolutionKey);
             }
          }
          if (extSolution != null && extSolution.ShownInSolutionManager != null)
          {
             if (extSolution.ShownInSolutionManager.Value)
             {
                mSolutionLinkLabel.Text = extSolution.Description.Label;
                mSolutionLinkLabel.Tag = extSolution.Key;
                mSolutionLinkLabel.Visible = true;
                mSolutionNameLabel.Visible = false;
                return;
             }
          }
          mSolutionNameLabel.Text = extSolution != null ? extSolution.Description.Label : extSolutionKey;
          mSolutionNameLabel.Visible = true;
          mSolutionLinkLabel.Visible = false;
       }

      /// <summary>
      /// Hides the vApp product widgets when there is no product info or when name, version, full
      /// version and vendor are all empty. The version text is Version, FullVersion, or both as
      /// "Version (FullVersion)". For example, "1.0" and "1.0.3" give "1.0 (1.0.3)". The name and
      /// vendor are each passed to DisplayLinkOrLabel along with their URL.
      /// </summary>
      private void RefreshVAppWidgets(ProductInfo info)
      {
         if (info == null)
         {
            ShowVAppWidgets(false);
            return;
         }

         if ((String.IsNullOrEmpty(info.Name)) &&
             (String.IsNullOrEmpty(info.Version)) &&
             (String.IsNullOrEmpty(info.FullVersion)) &&
             (String.IsNullOrEmpty(info.Vendor)))
         {
            ShowVAppWidgets(false);
            return;
         }

         ShowVAppWidgets(true);

         DisplayLinkOrLabel(info.ProductUrl, info.Name, this.mProductUrlLinkLabel, this.mProductNameLabel);

         if (String.IsNullOrEmpty(info.FullVersion))
         {
            mVersionLabel.Text = info.Version;
         }
         else
         {
            if (String.IsNullOrEmpty(info.Version))
            {
               mVersionLabel.Text = info.FullVersion;
            }
            else
            {
               mVersionLabel.Text = info.Version + " (" + info.FullVersion + ")";
            }
         }

         DisplayLinkOrLabel(info.VendorUrl, info.Vendor, this.mVendorUrlLinkLabel, this.mVendorLabel);
      }
   }
   
}
