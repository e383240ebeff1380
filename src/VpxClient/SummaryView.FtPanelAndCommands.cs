/*
 * Builds the fault tolerance panel and the command list of a virtual machine summary view.
 * UpdateFTPanel is the entry point for the panel. It hides the panel when fault tolerance is not
 * configured. Otherwise it clears the labels, drops old inventory handlers and picks the primary
 * or secondary layout from the config role. The secondary layout subscribes to the primary VM's
 * inventory node, so later changes refresh its labels. InitCommandList fills mCommandList with
 * icon-indexed items, each pairing a VM method with the privilege it needs.
 */
using System. Windows. Forms ;
using EvteTo. CustomControls ;
using VpxClientCommon ;

namespace VpxClient {
	public partial class SummaryView : ViewData {
		#region Public Interface

		/// <summary>
		/// Returns true for needSecondary, starting and disabled, and for enabled only while the
		/// VM's node is not powered on. For example, enabled and poweredOff gives true, while
		/// enabled and poweredOn gives false, and so does running.
		/// </summary>
		private bool DetermineFTStateVisibility(Vmomi.VirtualMachine.FaultToleranceState ftState)
		{
			bool visible = false;
			VmomiSupport.VirtualMachineNode node = (VmomiSupport.VirtualMachineNode)mVimContext.Service.Inventory.GetNode (mVirtualMachine);

			// Because of short-circuiting, the node's power state is read only when the state is
			// enabled.
			if ((ftState == Vmomi.VirtualMachine.FaultToleranceState.needSecondary) ||
				(ftState == Vmomi.VirtualMachine.FaultToleranceState.starting) ||
				(ftState == Vmomi.VirtualMachine.FaultToleranceState.disabled) ||
				((ftState == Vmomi.VirtualMachine.FaultToleranceState.enabled) &&
					(node.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn)
				))
			{
				visible = true;
			}

			return visible;

		}

		/// <summary>
		/// Uses the same not-protected set as DetermineFTStateVisibility, so the status agrees with
		/// the visibility check. Any state outside both branches, such as notConfigured, returns
		/// the empty string.
		/// </summary>
		private string DetermineFTStatus(Vmomi.VirtualMachine.FaultToleranceState ftState)
		{
			string ftStatus = "";

			VmomiSupport.VirtualMachineNode node = (VmomiSupport.VirtualMachineNode)mVimContext.Service.Inventory.GetNode (mVirtualMachine);

			if ((ftState == Vmomi.VirtualMachine.FaultToleranceState.disabled) ||
				(ftState == Vmomi.VirtualMachine.FaultToleranceState.needSecondary) ||
				(ftState == Vmomi.VirtualMachine.FaultToleranceState.starting) ||
				((ftState == Vmomi.VirtualMachine.FaultToleranceState.enabled) &&
				(node.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn)
				))
			{
				ftStatus = FAULT_TOLERANCE_STATUS_NOT_PROTECTED;
			}
			else if ((ftState == Vmomi.VirtualMachine.FaultToleranceState.enabled) ||
					 (ftState == Vmomi.VirtualMachine.FaultToleranceState.running))
			{
				ftStatus = FAULT_TOLERANCE_STATUS_PROTECTED;
			}

			return ftStatus;
		}

		private void OnFTSecondaryVMDataChanged(VmomiSupport.InventoryTreeNode node)
		{
			// Null, or a node that is not a VirtualMachineNode, fails the check and leaves the
			// label unchanged.
			VmomiSupport.VirtualMachineNode vmNode = node as VmomiSupport.VirtualMachineNode;
			if (vmNode is VmomiSupport.VirtualMachineNode)
				CreateLinkToMangedEntity(mLabelFTSecondaryLocation, vmNode.Host);
		}

		/// <summary>
		/// Shows only the secondary-VM panel and fills it from mCurrentFTConfig and
		/// mCurrentFTState.
		/// </summary>
		private void UpdateFTPanelForSecondaryVM()
		{
            // swap visible panels
			mPanelSecondaryVM.Visible = true;
			mPanelPrimaryVM.Visible = false;
			mPanelSecondaries.Visible = false;

			// A config that is not secondary config info takes the else branch, which shows a note
			// instead of primary details.
			Vmomi.Vm.FaultToleranceSecondaryConfigInfo ftInfo = mCurrentFTConfig as Vmomi.Vm.FaultToleranceSecondaryConfigInfo;
			if (ftInfo != null)
			{
				if (ftInfo.PrimaryVM != null)
				{
					VmomiSupport.VirtualMachineNode node =  mVimContext.Service.Inventory.GetNode (ftInfo.PrimaryVM) as VmomiSupport.VirtualMachineNode;
					if (node != null)
					{
						// The primary node is stored in mFTPrimaryVMNode before its change
						// listener is added.
						mFTPrimaryVMNode = node;
						mFTPrimaryVMNode.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(OnFTPrimaryVMDataChanged);
						// The direct call fills the primary location and state labels from the
						// node's current data. The listener only fires on later changes.
						OnFTPrimaryVMDataChanged( node );
					}

					// The link to the primary VM is created even when no inventory node was found
					// for it.
					CreateLinkToMangedEntity(mLabelFTPrimary, ftInfo.PrimaryVM);
				}
			}
			else
			{
				mLabelFTPrimaryState.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTnote");
				// The label is resized so the longer localized note fits.
				mLabelFTPrimaryState.Height = FT_NOTE_MESSAGE_HEIGHT;
			}
			
			// The status label is set on every path, whether or not primary details were found.
			mLabelFTSecondaryFaultToleranceStatus.Text = DetermineFTStatus(mCurrentFTState);
		}

		/// <summary>
		/// Refreshes the primary location link to the VM's current host, and the primary state text
		/// via DetermineFTState.
		/// </summary>
		private void OnFTPrimaryVMDataChanged(VmomiSupport.InventoryTreeNode node)
		{
			VmomiSupport.VirtualMachineNode vmNode = node as VmomiSupport.VirtualMachineNode;
			if (vmNode is VmomiSupport.VirtualMachineNode)
			{
				CreateLinkToMangedEntity(mLabelFTPrimaryLocation, vmNode.Host);
				mLabelFTPrimaryState.Text = DetermineFTState(vmNode.FaultToleranceState);
			}
		}


		private void UpdateFTPanel()
		{
			// The state check comes first, and a null config also hides the panel, so Role is
			// never read from a null config.
			if (mCurrentFTState == Vmomi.VirtualMachine.FaultToleranceState.notConfigured || mCurrentFTConfig == null)
			{
				slidePanelFaultTolerance.Visible = false;
				return;
			}

			// Labels are cleared and handlers removed before the role-specific update adds new
			// ones, so that each update starts from an empty panel.
			ClearFTLabelsText();

			//remove old inventory node handlers
			RemoveTreeNodeDataChangeHandlers();

			slidePanelFaultTolerance.Visible = true;

			if (VpxClientCommon.Util.VmHelper. IsPrimaryVm(mCurrentFTConfig.Role))
				UpdateFTPanelForPrimaryVM();
			else
				UpdateFTPanelForSecondaryVM();
		}

		/// <summary>
		/// Each image's position in the list is the icon index passed as the second argument to
		/// Items.Add. For example, vm-poweron is at index 1 and vm-poweroff at index 2, so
		/// inserting an image earlier shifts every later icon.
		/// </summary>
		private void InitCommandList()
		{
			ImageList imageList = new ImageList();
			imageList.ImageSize = new System.Drawing.Size(16,16);
			imageList.ColorDepth = ColorDepth.Depth16Bit;

			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/blank"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-poweron"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-poweroff"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-suspend"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-reset"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-edit"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-console"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-migrate"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-clone"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-templatize"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine"));
			imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-ft-on"));
			mCommandList.ImageList = imageList;

			mPowerOnCommandItem = mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Poweron"),
				1,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn,
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn));

			// Install Boot shares Power On's icon, method and privilege; only its label differs.
			mInstallBootCommandItem = mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString( "vpxClient.SummaryView.InstallBoot" ),
				1,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn,
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn));
			
			mPowerOffCommandItem = mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.Common.Util.VMPowerOps.PowerOff"),
				2,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff));
			
			// Shut Down shares Power Off's icon and privilege but calls ShutdownGuest. Restart
			// below likewise reuses the Reset privilege with RebootGuest.
			mShutDownGuestCommandItem = mCommandList.Items.Add (			
				VpxClient.Common.Localization.Resource.GetString("vpxClient.Common.Util.VMPowerOps.ShutDown"),
				2,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff));

			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Suspend"), 
				3, 
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Suspend));
			
			mResetCommandItem = mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.Common.Util.VMPowerOps.Reset"),
				4,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset,
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset));
			
			mRebootGuestCommandItem = mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.Common.Util.VMPowerOps.Restart"),
				4,
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest,
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset));

			// Edit takes its privilege ids from the service cast to VcService, rather than from a
			// PrivilegeIds constant.
			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Edit"), 
				5, 
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, 
					(VimContext.Service as VmomiSupport.VcService).PrivilegeIDs.VmConfigPrivIds));
			
			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Open"), 
				6, 
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.AcquireMksTicket, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Interact.ConsoleInteract));

			// Migrate and Complete Migration are built as CommandListItem objects first and kept
			// in fields. Both use icon 7, the Migrate method and the HotMigrate privilege.
			mCommandListItemMigrate = new CommandListItem(
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Migrate"), 
				7, 
				new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate, 
					VmomiSupport.PrivilegeIds.Resource.HotMigrate));
			mCommandList.Items.Add(mCommandListItemMigrate);

			mCommandListItemCompleteMigration = new CommandListItem(
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.CompleteMigration"), 
				7, 
				new CommandListItemInfo(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate, 
					VmomiSupport.PrivilegeIds.Resource.HotMigrate));

			mCommandList.Items.Add(mCommandListItemCompleteMigration);

			// Deploy uses TemplateItemInfo rather than CommandListItemInfo, and pairs the Clone
			// method with the DeployTemplate privilege. Clone below shares its icon and method.
			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.DeployVM"), 
				8, 
				new TemplateItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.DeployTemplate));
			
			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Clone"), 
				8, 
				new CommandListItemInfo(
						VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone, 
						VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.Clone));

			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Template"), 
				9, 
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate,
					VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.MarkAsTemplate));
			
			mCommandList.Items.Add (
				VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.ConvertVM"), 
				10, 
				new CommandListItemInfo(
					VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine, 
					VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.MarkAsVM));

			// The click handler is attached after every item is added, and ShrinkWrap is called
			// last, once the list is complete.
			mCommandList.ItemClicked +=new CommandList.CommandListItemClickedEventHandler(mCommandList_ItemClicked);
			slidePanelCommands.ShrinkWrap();
		}
		#endregion
	}
}
