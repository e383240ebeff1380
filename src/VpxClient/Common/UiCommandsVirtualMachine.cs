namespace VpxClient.Common
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using System.Windows.Forms;

	using QuabeVia;
	using QuabeVia.Utils;

	using VmomiSupport;
	using Vmomi;
	using Vmomi.Vm;

	using VpxClientCommon;
	using VpxClientCommon.Util;

	using PropertyCollector = Vmomi.Core.PropertyCollector;
	using MetaTypes = VmomiSupport.MetaTypes;
	using PrivilegeIds = VmomiSupport.PrivilegeIds;
	
	public partial class UiCommands
	{
		public partial class VirtualMachine
		{
            #region Snapshot UICommands

            /// <summary>
			/// Goto specific snapshot.
			/// </summary>
			/// <param name="vm">The VM.</param>
			/// <param name="tree">The SnapshotTree object.</param>
			public static void GotoSnapshot(Vmomi.VirtualMachine vm, SnapshotTree tree)
			{
				if (!VerifyManagedEntityOperation(vm))
				{
					return;
				}

				try
				{
					// A null tree means "revert to the current snapshot" rather than to a named
					// one, and the same null choice selects the call below.
					string message = null;
					if (tree != null)
					{
						message = String.Format(Localization.Resource.GetString("Snapshot.FormManager.RevertToSnapshot"), tree.Name);
					}
					else
					{
						message = Localization.Resource.GetString("Snapshot.FormManager.RevertToCurrentSnapshot");
					}

					// The default button is No, so pressing Enter cancels the revert.
					if (VpxClientCommon.Util.Dialogs.ShowWarning(
						message,
						Localization.Resource.GetString("Snapshot.FormManager.Confirm"),
						MessageBoxButtons.YesNo,
						MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}

					if (tree != null)
					{
						tree.Snapshot.Revert(null, null, new MethodInvocationReturnHandler(Util.AsyncError.Handler));
					}
					else
					{
						vm.RevertToCurrentSnapshot(null, null, new MethodInvocationReturnHandler(Util.AsyncError.Handler));
					}
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}
			}

            /// <summary>
            /// Gets the SnapshotTree object for the corresponding snapshot.
            /// </summary>
            /// <param name="ssInfo">The SnapshotInfo query parameter.</param>
            /// <param name="snapShot">The Snapshot object.</param>
            static SnapshotTree GetSnapShotTree(SnapshotInfo ssInfo, Snapshot snapShot)
            {
                try
                {
                    // Searches each root tree depth-first and returns the first node whose Suid
                    // matches. Any exception, such as a null snapshot info, is traced and turns
                    // into a null result.
                    foreach (SnapshotTree tree in ssInfo.RootSnapshotList)
                    {
                        SnapshotTree ssNode = GetSSNode(tree, snapShot);
                        if (ssNode != null)
                        {
                            return ssNode;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Trace(ex);
                }
                return null;
            }

            /// <summary>
            /// Gets the Vm objects of the supplied entities that support Disk Consolidation.
            /// </summary>
            public static List<Vmomi.VirtualMachine> GetVMsWithConsolidationEnabled(IList entities,
                  Map<ManagedEntity, ReadOnlySet<MethodName>> disabledMethods)
            {
                // Returns null rather than an empty list for no input, so callers must check for
                // both.
                if (entities == null || entities.Count == 0)
                {
                    return null;
                }
                if (disabledMethods == null)
                {
                    // Builds the disabled-method map from the entities when the caller has none.
                    disabledMethods = CreateDisabledMethodMap(entities);
                }
                List<Vmomi.VirtualMachine> vmsWithConsolidationEnabled = new List<Vmomi.VirtualMachine>();
                foreach (object entity in entities)
                {
                    Vmomi.VirtualMachine virtualMach = entity as Vmomi.VirtualMachine;

                    if (virtualMach != null)
                    {
                        Service service = virtualMach.Service;
                        if (service != null)
                        {
                            PermissionsManager permMgr = service.PermissionsManager;
                            if (permMgr != null)
                            {
                                // User should have privilege
                                if (permMgr.IsPrivilegeGrantedOnEntity(virtualMach, PrivilegeIds.VirtualMachine.State.RemoveSnapshot))
                                {
                                    // Consolidation methods should be enabled
                                    ReadOnlySet<MethodName> disabledMethodsOnEntity = disabledMethods[virtualMach];
                                    // A VM with no entry in the disabled-method map is left out,
                                    // not treated as having nothing disabled.
                                    if (disabledMethodsOnEntity != null &&
                                        !disabledMethodsOnEntity.Contains(MetaTypes.Vmomi.VirtualMachine.ConsolidateDisks))
                                    {
                                        vmsWithConsolidationEnabled.Add(virtualMach);
                                    }
                                }
                            }
                        }
                    }
                }
                return vmsWithConsolidationEnabled;
            }

            /// <summary>
            /// Disk Consolidation of VMs.
            /// </summary>
            public static void ConsolidateDisks(ArrayList list)
            {
                if (list == null || list.Count == 0)
                {
                    return;
                }
                List<Vmomi.VirtualMachine> vmList = new List<Vmomi.VirtualMachine>();
                // Non-VM items in the selection are dropped silently before filtering.
                foreach (var listItem in list)
                {
                    if (listItem is Vmomi.VirtualMachine)
                    {
                        vmList.Add(listItem as Vmomi.VirtualMachine);
                    }
                }
                List<Vmomi.VirtualMachine> vmsWithConsolidationEnabled = GetVMsWithConsolidationEnabled(vmList, null);
                if (vmsWithConsolidationEnabled == null || vmsWithConsolidationEnabled.Count == 0)
                {
                    return;
                }
                // Verification runs only on the VMs that passed filtering, so the entities the
                // user is asked about match those that are sent.
                if (!VerifyManagedEntityListOperation(vmsWithConsolidationEnabled))
                {
                    return;
                }
                if (VpxClientCommon.Util.Dialogs.ShowWarning(Localization.Resource.GetString("UiCommands.VM.Consolidate.Prompt"),
                    Localization.Resource.GetString("UiCommands.VM.Consolidate.Caption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                TaskBatch batch = new TaskBatch();
                batch.Title = Localization.Resource.GetString("UiCommands.VM.Consolidate.ErrorCaption");
                foreach (Vmomi.VirtualMachine virtualMach in vmsWithConsolidationEnabled)
                {
                    // Each VM gets its own batch entry before its call starts, so the handler of
                    // that entry can record the outcome.
                    BatchTaskInfo tInfo = batch.AddAsyncTask(virtualMach);
                    virtualMach.ConsolidateDisks(new MethodInvocationReturnHandler(tInfo.InvocationHandler));
                }
                // Marks the batch complete so it can report once every added task has finished.
                batch.DoneAddingTasks();
            }

            /// <summary>
			/// Action for Start Recording
			/// </summary>
			/// <param name="vm">Virtual machine in which recording will be done</param>
			public static void StartRecording(Vmomi.VirtualMachine vm)
			{
				if (!VerifyManagedEntityOperation(vm))
				{
					return;
				}

				using (VpxClient.VM.Snapshot.FormDescribeRecording frm = new VpxClient.VM.Snapshot.FormDescribeRecording())
				{
					// The support check runs only after the dialog is accepted, so the user fills
					// in the name and description before learning that recording is unsupported.
					if (frm.ShowDialog() == DialogResult.OK)
					{
						try
						{
							// Check whether the host supports Recording or not.
							bool is_supported = VpxClient.Common.Util.Helper.RecordReplayUtils.IsRecordReplaySupported(vm);
							if (!is_supported)
							{
								VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("Common.UiCommands.StartRecording.NotSupportedError"));
								return;
							}
							vm.StartRecording(frm.RecordingName, frm.RecordingDescription, new MethodInvocationReturnHandler(Util.AsyncError.Handler));
						}
						catch (Exception ex)
						{
							VpxClientCommon.Util.Dialogs.ShowException(ex);
						}
					}
				}
			}

			/// <summary>
			/// Action for Start Replay
			/// </summary>
			/// <param name="vm">Virtual Machine in which replay will be done</param>
			public static void StartReplay(Vmomi.VirtualMachine vm)
			{
				if (!VerifyManagedEntityOperation(vm))
				{
					return;
				}
				// Check whether the host supports Replay or not.
				bool is_supported = VpxClient.Common.Util.Helper.RecordReplayUtils.IsRecordReplaySupported(vm);
				if (!is_supported)
				{
					// Replay reuses the recording "not supported" message.
					VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("Common.UiCommands.StartRecording.NotSupportedError"));
					return;
				}
				VpxClient.Common.Util.Helper.RecordReplayUtils.PlayLastRecording(vm);
			}

			public static void StopCurrentRecordReplay(Vmomi.VirtualMachine vm)
			{
				RuntimeInfo rti = vm.GetRuntime();
				// Without runtime info the state is unknown, so nothing is stopped.
				if (rti == null)
				{
					return;
				}

				if (rti.RecordReplayState == Vmomi.VirtualMachine.RecordReplayState.recording)
				{
					try
					{
						// Stopping a recording is a synchronous call whose errors reach the catch,
						// unlike replay stop, which reports through the async handler.
						vm.StopRecording();
					}
					catch (Exception ex)
					{
						VpxClientCommon.Util.Dialogs.ShowException(ex);
					}
				}
				else if (rti.RecordReplayState == Vmomi.VirtualMachine.RecordReplayState.replaying)
				{
					try
					{
						vm.StopReplaying(new MethodInvocationReturnHandler(Util.AsyncError.Handler));
					}
					catch (Exception ex)
					{
						VpxClientCommon.Util.Dialogs.ShowException(ex);
					}
				}
				else
				{
					// Neither state can occur here when the VM's replay ended between the menu
					// action and this call, so that case is ignored.
					VpxDebug.Assert(false, "Mostly a replay stopped in the interim period. Best to ignore.");
				}
			}

			/// <summary>
			/// Matches by Suid, not by object identity, so a separately fetched Snapshot object
			/// still finds its node.
			/// </summary>
			private static SnapshotTree GetSSNode(SnapshotTree tree, Snapshot currentSnapshot)
			{
				if (tree.Snapshot.Suid == currentSnapshot.Suid)
				{
					return tree;
				}

				foreach (SnapshotTree childtree in tree.ChildSnapshotList)
				{
					SnapshotTree ssNode = GetSSNode(childtree, currentSnapshot);
					if (ssNode != null)
						return ssNode;
				}
				return null;
			}

			/// <summary>
			/// Walks snapshot tree to find the supplied snapshot object, 
			/// returns the powerstate of the VM in tha snapshot object
			/// </summary>
			private static bool WalkSnapshotTree(SnapshotTree tree, Snapshot currentSnapshot, ref Vmomi.VirtualMachine.PowerState powerState)
			{
				if (tree.Snapshot.Suid == currentSnapshot.Suid)
				{
					powerState = tree.State;
					return true;
				}

				foreach (SnapshotTree childtree in tree.ChildSnapshotList)
				{
					if (WalkSnapshotTree(childtree, currentSnapshot, ref powerState))
						return true;
				}

				return false;
			}

            #endregion

			/// <summary>
			/// Close the console if it's open.
			/// </summary>
			/// <param name="vm">the VM entity.</param>
			public static void RemoveVMConsole(Vmomi.VirtualMachine vm)
			{
				VpxClient.VMRC.FormConsoleManager.CloseConsole(vm);
			}

			/// <summary>
			/// Remove a VM from the inventory.
			/// </summary>
			public static bool Remove(Vmomi.VirtualMachine vm, bool delete)
			{
				if (!VerifyManagedEntityOperation(vm))
				{
					return true;
				}

				// Closes the VM's console and removes its performance charts as part of the shared
				// removal logic.
				VpxClientCommon.UiCommands.VirtualMachine.CleanUpVmResourcesDelegate CleanUpVmResources = delegate(Vmomi.VirtualMachine v)
				{
					RemoveVMConsole(v);
					Util.Helper.RemovePerfCharts(v);
				};

				return VpxClientCommon.UiCommands.VirtualMachine.Remove(vm, delete, CleanUpVmResources);
			}

			/// <summary>
			/// Remove a VM from the inventory.
			/// </summary>
			public static void RemoveMulti(ArrayList vms, bool delete)
			{
				if (!VerifyManagedEntityListOperation(vms))
				{
					return;
				}

				VpxClientCommon.UiCommands.VirtualMachine.CleanUpVmResourcesDelegate CleanUpVmResources = delegate(Vmomi.VirtualMachine vm)
				{
					RemoveVMConsole(vm);
					Util.Helper.RemovePerfCharts(vm);
				};

				VpxClientCommon.UiCommands.VirtualMachine.RemoveMulti(vms, delete, CleanUpVmResources);
			}

			/// <summary>
			/// Show the Question dialog.
			/// </summary>
			/// <param name="vm">The VM entity.</param>
			/// <param name="question">The question info.</param>
			public static void ShowQuestion(Vmomi.VirtualMachine vm, QuestionInfo question)
			{
				try
				{
					VpxClient.VM.FormQuestion frm = new VpxClient.VM.FormQuestion();
					frm.Init(vm, question);
					frm.Show();
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}
			}

			/// <summary>
			/// Install Vm Tools
			/// </summary>
			public static void InstallTools(ArrayList vms)
			{
				try
				{
					if (!VerifyManagedEntityListOperation(vms))
					{
						return;
					}

					// A single VM gets the install-or-upgrade choice based on its tools status.
					// Several VMs go through the combined multi-VM dialog.
					if (vms.Count == 1)
					{
						Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)(vms[0]);
						ReadOnlySet<MethodName> disabledMethods = vm.Service.PermissionsManager.MethodsDisabledOnEntity(vm);
						bool invalidToolsVersion = false;

						GuestInfo gInfo = vm.GetGuest();
						// ToolsVersionStatus2 is preferred when the server supplies it. Older
						// servers fall back to ToolsStatus_.
						if (gInfo.ToolsVersionStatus2 != null)
						{
							// older host does not support 'guestToolsUnmanaged'
							invalidToolsVersion = (gInfo.ToolsVersionStatus2 != TypeOps.ServerGivenEnumName(GuestInfo.ToolsVersionStatus.guestToolsNotInstalled));
						}
						else if (gInfo.ToolsStatus_ != null)
						{
							invalidToolsVersion = (gInfo.ToolsStatus_.Value != GuestInfo.ToolsStatus.toolsNotInstalled) ||
										(gInfo.ToolsStatus_ == null);
						}

						// invalid tools version => 'Upgrade EvteTo Tools'
						if (invalidToolsVersion)
						{
							// Auto upgrade is offered only when the VM reports support for it and
							// UpgradeTools is not disabled on it.
							bool canAutoUpgrade = vm.GetCapability().ToolsAutoUpdateSupported && !disabledMethods.Contains(MetaTypes.Vmomi.VirtualMachine.UpgradeTools);
							using (VM.FormUpgradeTools frmUpgradeTools = new VM.FormUpgradeTools(canAutoUpgrade))
							{
								if (frmUpgradeTools.ShowDialog() == DialogResult.OK)
								{
									if (frmUpgradeTools.AutoUpgrade)
									{
										// do the upgrade
										vm.UpgradeTools(
											frmUpgradeTools.Options, new MethodInvocationReturnHandler(Util.AsyncError.Handler));
									}
									else
									{
										// user choose to manually upgrade
										if (!disabledMethods.Contains(MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller))
										{
											vm.MountToolsInstaller(new MethodInvocationReturnHandler(Util.AsyncError.Handler));
										}
									}
								}
							}
						}
						else // valid tools version => 'Install EvteTo Tools'
						{
							using (VM.FormInstallTools frm = new VM.FormInstallTools(false))
							{
								if (frm.ShowDialog() == DialogResult.OK)
								{
									if (!disabledMethods.Contains(MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller))
									{
										vm.MountToolsInstaller(new MethodInvocationReturnHandler(Util.AsyncError.Handler));
									}
								}
							}
						}
					}
					else
					{
						using (VM.FormMultiInstallUpgradeTools frm = new VM.FormMultiInstallUpgradeTools())
						{
							if (frm.ShowDialog() == DialogResult.OK)
							{
								foreach (Vmomi.VirtualMachine virtualMachine in vms)
								{
									ReadOnlySet<MethodName> disabledMethods = virtualMachine.Service.PermissionsManager.MethodsDisabledOnEntity(virtualMachine);
									// Per VM: upgrade if permitted, otherwise fall back to
									// mounting the installer if that is permitted, otherwise do
									// nothing.
									if (!disabledMethods.Contains(MetaTypes.Vmomi.VirtualMachine.UpgradeTools))
									{
										virtualMachine.UpgradeTools(
											frm.Options, new MethodInvocationReturnHandler(Util.AsyncError.Handler));
									}
									else
									{
										if (!disabledMethods.Contains(MetaTypes.Vmomi.VirtualMachine.MountToolsInstaller))
										{
											virtualMachine.MountToolsInstaller(new MethodInvocationReturnHandler(Util.AsyncError.Handler));
										}
									}
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}
			}

			/// <summary>
			/// UnMount EvteToTools
			/// </summary>
			public static void UnMountTools(ArrayList vms)
			{
				try
				{
					// Every item must be a VirtualMachine. An exception stops the loop, so VMs
					// later in the list are not unmounted.
					foreach (Vmomi.VirtualMachine vm in vms)
					{
						vm.UnmountToolsInstaller(new MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
					}
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}
			}

			/// <summary>
			/// Connect client's CD-ROM to VM
			/// </summary>
			/// <param name="cdPath">If backingType is Datastore, then cdPath is the datastore path to the CD image, otherwise, it is ignored.</param>
			public static bool ConnectClientCDROM(Vmomi.VirtualMachine vm, string cdPath, ClientDeviceManager.FileBacking backingType, string key)
			{
				try
				{
					// A false return means the device was not connected. It is reported here and
					// gives false, just as an exception does.
					if(!ClientDeviceManager.Instance.ConnectCDROM(vm, cdPath, backingType, key))
					{
						VpxClientCommon.Util.Dialogs.ShowError(
							Localization.Resource.GetString("Common.UiCommands.CDDriveNotConnected"),
							Localization.Resource.GetString("Common.UiCommands.CDROMConnectError"));
						return false;
					}

					return true;
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}

				return false;
			}

			public static bool ConnectClientCDROMWithCallback(Vmomi.VirtualMachine vm, string cdPath, ClientDeviceManager.FileBacking backingType, string key, ClientDeviceConnectionStateChangedHandler handler)
			{
				return ClientDeviceManager.Instance.ConnectCDROMWithCallback(vm, cdPath, backingType, key, handler);
			}

			/// <summary>
			/// Connect client floppy to VM
			/// </summary>
			/// <param name="floppyPath">If backingType is Datastore, then floppyPath is the datastore path to the floopy image, otherwise, it is ignored.</param>
			public static bool ConnectClientFloppy(Vmomi.VirtualMachine vm, string floppyPath, ClientDeviceManager.FileBacking backingType, string key)
			{
				try
				{
					if (!ClientDeviceManager.Instance.ConnectFloppy(vm, floppyPath, backingType, key))
					{
						VpxClientCommon.Util.Dialogs.ShowError(
							Localization.Resource.GetString("Common.UiCommands.FloppyDriveNotConnected"),
							Localization.Resource.GetString("Common.UiCommands.FloppyConnectError"));
						return false;
					}

					return true;					
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
				}

				return false;
			}

			public static bool ConnectClientFloppyWithCallback(Vmomi.VirtualMachine vm, string floppyPath, ClientDeviceManager.FileBacking backingType, string key, ClientDeviceConnectionStateChangedHandler handler)
			{
				return ClientDeviceManager.Instance.ConnectFloppyWithCallback(vm, floppyPath, backingType, key, handler);
			}

			/// <summary>
			/// Disconnect a client floppy or CD-ROM.
			/// Errors are reported to the user and false is returned.
			/// </summary>
			/// <param name="vm">The VM.</param>
			/// <param name="key">The key to the CD-ROM or floppy.</param>
			public static bool DisconnectClientDevice(Vmomi.VirtualMachine vm, string key)
			{
				try
				{
					// Any failure is shown to the user, and false is returned instead of throwing.
					ClientDeviceManager.Instance.DisconnectClientDevice(vm, key);
					return true;
				}
				catch (Exception ex)
				{
					VpxClientCommon.Util.Dialogs.ShowException(ex);
					return false;
				}
			}

			private static string GetTurnOnFtWarning(bool isDiskNotFtCompliant, bool isDRSCluster, bool isEVCCluster)
			{
				string retMessage = "";
				// DRS only counts toward the warning when the cluster has DRS on, EVC has no
				// current mode, and the DRS automation release feature is set. With EVC active, a
				// DRS cluster gets the plain disk or memory warning instead.
				bool isDRSEnabled = isDRSCluster && !isEVCCluster && ReleaseFeatures.DRSAutomation;
				// Checked first because the combined disk-and-DRS message must win over the two
				// single-cause messages below it.
				if (isDiskNotFtCompliant && isDRSEnabled != false)
				{
					retMessage = Localization.Resource.GetString("Common.UiCommands.DiskAndDRSTurnOnWarning");
				}
				else if (isDiskNotFtCompliant)
					retMessage = Localization.Resource.GetString("Common.UiCommands.DiskTurnOnWarning");
				else if (isDRSEnabled)
					retMessage = Localization.Resource.GetString("Common.UiCommands.DRSTurnOnWarning");
				else
					retMessage = Localization.Resource.GetString("Common.UiCommands.MemoryTurnOnWarning");

				return retMessage;

			}
			/// <summary>
			/// Initiate the Turn-On FT Operation
			/// </summary>
			/// <param name="vm">Vm on whom the operation need to be performed</param>
			public static void TurnFaultToleranceOn(Vmomi.VirtualMachine vm)
			{
				if (vm == null) return;

				// An existing secondary means FT was set up before and only turned off.
				// Re-enabling it reuses that copy instead of creating a new one.
				Vmomi.VirtualMachine secondaryVm = VmHelper.GetSecondaryVm(vm);
				if (secondaryVm != null)
				{
					// Secondary VM is already there, just enable it.
					vm.EnableSecondary(secondaryVm, null,
									   new MethodInvocationReturnHandler((MethodInvocation mi) =>
									   {
										   // The invocation returns a server task, and the monitor
										   // reports its outcome through
										   // SingleFtTaskCompletionHandler.
										   TaskMonitor.Watch(
											   (Task) mi.ReturnValue, mi,
											   new TaskMonitor.TaskCompletionHandler(SingleFtTaskCompletionHandler));
									   }

											));
					// Return so the cluster lookup and the create-secondary path never run for a
					// VM that already has a secondary.
					return;
				}
                
				ClusterComputeResource cluster = Util.Helper.GetClusterFor(vm);
				if (cluster != null)
				{
					// Retrieve the cluster DRS and EVC settings first; the warning shown
					// before creating the secondary depends on them and on FT compliance.

					Vmomi.VirtualMachine virtMachine = vm;
					ClusterComputeResource clusterCompRes = cluster;

					// This runs when the property retrieval completes, not inside this method. The
					// confirmation dialog therefore appears only after the cluster settings
					// arrive, and a retrieval error ends the flow without prompting.
					MethodInvocationReturnHandler invHandler = new MethodInvocationReturnHandler((MethodInvocation methodInvoke) =>
					{
						if (methodInvoke.Error != null)
						{
							VpxClientCommon.Util.Dialogs.ShowException(methodInvoke.Error);
							return;
						}

						// A missing or mistyped result becomes null, and IsDrsEnabled and
						// IsEvcEnabled both read null as "not enabled".
						PropertyCollector.ObjectContentArray list = methodInvoke.ReturnValue as PropertyCollector.ObjectContentArray;
						bool isDiskNotFtCompliant = !VmHelper.CheckIfVmIsFtCompliant(vm);
						string turnOnWarning = GetTurnOnFtWarning(isDiskNotFtCompliant, IsDrsEnabled(list), IsEvcEnabled(list));
						CreateSecondaryVm(vm, turnOnWarning);
					});

					// Fetches the cluster Summary and ConfigurationEx asynchronously and hands
					// them to invHandler.
					ProcessFtAction(virtMachine, clusterCompRes, invHandler);
				}
				else
				{
					// With no cluster there is no DRS or EVC to consider, so only disk compliance
					// chooses the warning.
					bool isDiskNotFtCompliant = VmHelper.CheckIfVmIsFtCompliant(vm) == false;
					string turnOnWarning = GetTurnOnFtWarning(isDiskNotFtCompliant, false, false);
					CreateSecondaryVm(vm, turnOnWarning);
				}
			}

			/// <summary>
			/// Asks for confirmation and creates the secondary VM.
			/// </summary>
			/// <param name="vm">Vm on whom the operation need to be performed</param>
			/// <param name="warningMessage">Warning shown in the confirmation dialog</param>
			private static void CreateSecondaryVm(Vmomi.VirtualMachine vm, string warningMessage)
			{
				if (vm == null) return;

				if (!VerifyManagedEntityOperation(vm))
				{
					return;
				}

				DialogResult ret = VpxClientCommon.Util.Dialogs.ShowWarning(warningMessage,
									Localization.Resource.GetString("Common.UiCommands.TurnOnTitle"),
									MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
				if (ret == DialogResult.Yes)
				{
					// Runs only on an explicit Yes. The dialog defaults to the second button (No),
					// so pressing Enter does not create a secondary.
					vm.CreateSecondary(null,
									   new MethodInvocationReturnHandler((MethodInvocation mi) =>
									   {
										   TaskMonitor.Watch(
											   (Task) mi.ReturnValue, mi,
											   new TaskMonitor.TaskCompletionHandler(SingleFtTaskCompletionHandler));
									   }));
				}
			}

			/// <summary>
			/// Retrieves the FT related properties of the cluster of the supplied VM
			/// and passes the result to the supplied callback.
			/// </summary>
			/// <param name="vm">VM on which the FT action has to be performed</param>
			/// <param name="cluster">Cluster of the VM</param>
			/// <param name="handler">Callback which will be invoked with the retrieved contents</param>
			static void ProcessFtAction(Vmomi.VirtualMachine vm, ClusterComputeResource cluster,
										MethodInvocationReturnHandler handler)
			{
				// Any null argument makes this a silent no-op, and the handler is then never
				// called.
				if (vm == null || cluster == null || handler == null) return;

				// Get the properties - Required to check the status
				PropertyCollector.FilterSpecArray filterSpec = new PropertyCollector.FilterSpecArray();
				filterSpec.Append(GetFTRelatedClusterFilter(cluster));

				// Uses the property collector of the VM's own service, so the cluster must belong
				// to that same service.
				vm.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpec, handler);
			}

			/// <summary>
			/// Check if the EVC is enabled on the corresponding cluster.
			/// </summary>
			/// <param name="contents">Contents with the status of the properties requested</param>
			/// <returns>True If the EVC status is enabled.</returns>
			static bool IsEvcEnabled(PropertyCollector.ObjectContentArray contents)
			{
				if (contents == null) return false;

				foreach (PropertyCollector.ObjectContent oc in contents)
				{
					foreach (DynamicProperty dp in oc.PropSet)
					{
						if (dp.Val == null)
						{
							continue;
						}

						// Only the Summary property is inspected, and entries with null values
						// were skipped above.
						if (dp.Name == MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Summary_)
						{
							ClusterComputeResource.Summary summary =
								dp.Val as ClusterComputeResource.Summary;

							// EVC counts as on when the summary carries a current EVC mode key,
							// whatever that key is.
							if (summary != null && summary.CurrentEVCModeKey != null)
							{
								return true;
							}
						}
					}
				}
				return false;

			}

			/// <summary>
			/// Check if the DRS is enabled on the corresponding cluster.
			/// </summary>
			/// <param name="contents">Contents with the status of the properties requested</param>
			/// <returns>True if DRS is enabled</returns>
			static bool IsDrsEnabled(PropertyCollector.ObjectContentArray contents)
			{
				if (contents == null) return false;

				foreach (PropertyCollector.ObjectContent oc in contents)
				{
					foreach (DynamicProperty dp in oc.PropSet)
					{
						// The type test picks the ConfigurationEx value out of the property set;
						// the Summary entry is ignored here.
						if (dp.Val != null && dp.Val is Vmomi.Cluster.ConfigInfoEx)
						{
							Vmomi.Cluster.ConfigInfoEx cluCompRes = dp.Val as Vmomi.Cluster.ConfigInfoEx;
							if ((cluCompRes != null) && (cluCompRes.DrsConfig != null))
							{
								bool? isEnabled = cluCompRes.DrsConfig.Enabled;
								// An unset Enabled counts as disabled: GetValueOrDefault gives
								// false for null.
								if ((isEnabled.GetValueOrDefault()) && (isEnabled.HasValue))
								{
									return true;
								}
							}
						}
					}
				}
				return false;
			}


			/// <summary>
			/// FilterSpec generator for the FT related actions.
			/// </summary>
			/// <param name="cluster">Cluster for which the filterspec need to be generated</param>
			/// <returns>FilterSpec to get the Cluster Summary and ConfigurationEx</returns>
			static PropertyCollector.FilterSpec GetFTRelatedClusterFilter(ClusterComputeResource cluster)
			{
				// One object spec (the cluster) and one property spec that asks for both Summary
				// and ConfigurationEx. IsEvcEnabled and IsDrsEnabled each read one of the two.
				PropertyCollector.FilterSpec filter = PropertyCollector.FilterSpec.NewInstance();

				PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
				objSpec.Obj = cluster;
				filter.ObjectSet.Append(objSpec);

				PropertyCollector.PropertySpec propSpec = PropertyCollector.PropertySpec.NewInstance();
				propSpec.Type = typeof(ClusterComputeResource);
				propSpec.PathSet.Append(MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Summary_);
				propSpec.PathSet.Append(MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigurationEx);
				filter.PropSet.Append(propSpec);

				return filter;
			}

			/// <summary>
			/// Callback for the one-touch FT enable operation
			/// </summary>
			/// <param name="tm">TaskMonitor with the task info</param>
			static void SingleFtTaskCompletionHandler(TaskMonitor tm)
			{
				// The monitor may finish without task info, and then there is nothing to report.
				if (tm == null || tm.TaskInfo == null)
					return;

				TaskInfo tInfo = tm.TaskInfo;

				// A multi-issue FT fault is shown in the FT details form and stops here, so no
				// power-on result is processed for it.
				if (VmHelper.IsFtMutiFault(tInfo.Error))
				{
					FormFtFaultDetails formFaultDetails = new VpxClientCommon.FormFtFaultDetails(
						tInfo.Error as Vmomi.Fault.VmFaultToleranceIssue, "IDH_FT_ERRORS");
					formFaultDetails.ShowDialog();
					return;
				}

				// The result is present only when the task produced a secondary-op result.
				// Otherwise nothing more is shown.
				FaultToleranceSecondaryOpResult result = tInfo.Result as FaultToleranceSecondaryOpResult;

				if (result != null)
				{
					Vmomi.Cluster.PowerOnVmResult SecVmPowerOnResult = result.PowerOnResult;
					// Even if config error is there, it would have created an invocation for Create Vm
					// Since we do not get the invocation by the time the task is completed
					// pass the taskinfo variable and retireve invocation for Create Vm
					SinglePowerOnTaskCompletionHandler(tInfo,SecVmPowerOnResult, tm.MethodInvocation);
				}
			}

			/// <summary>
			/// Action for disable secondary on Ft-enabled vm.
			/// </summary>
			/// <param name="vm">Vm on whom the operation need to be performed</param>
			public static void DisableFaultTolerance(Vmomi.VirtualMachine vm)
			{
				if (!VerifyManagedEntityOperation(vm))
				{
					return;
				}

				DialogResult ret = VpxClientCommon.Util.Dialogs.ShowWarning(Localization.Resource.GetString("Common.UiCommands.DisableWarning"),
									Localization.Resource.GetString("Common.UiCommands.WarningTitle"),
									MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
				// The secondary is looked up only after confirmation. With no secondary, Yes does
				// nothing.
				if ((ret == DialogResult.Yes) && (vm != null))
				{
					Vmomi.VirtualMachine secondaryVm = VmHelper.GetSecondaryVm(vm);
					if (secondaryVm != null)
					{
						vm.DisableSecondary(secondaryVm, new MethodInvocationReturnHandler(OnTaskCreated));
					}
				}
			}

			/// <summary>
			/// Action for Migrating FT Secondary VM
			/// </summary>
			/// <param name="vm">Vm on whom the operation need to be performed</param>
			public static void MigrateFaultToleranceSecondaryVM(Vmomi.VirtualMachine vm)
			{
				if(vm != null)
				{
					Vmomi.VirtualMachine secondaryVm = VmHelper.GetSecondaryVm(vm);
					if(secondaryVm != null)
					{
						// The secondary is wrapped in an array because the shared Migrate command
						// takes a list. The two nulls leave the destination open.
						VirtualMachineArray vmarray = new VirtualMachineArray();
						vmarray.Append(secondaryVm);
						UiCommands.VirtualMachine.Migrate(vmarray, null, null);
					}
				}
			}

			/// <summary>
			/// Action for Test Fail-over of Secondary VM
			/// </summary>
			/// <param name="vm">Vm on whom the operation need to be performed</param>
			public static void TestFaultToleranceFailOver(Vmomi.VirtualMachine vm)
			{
				if (vm != null)
				{
					Vmomi.VirtualMachine secondaryVm = VmHelper.GetSecondaryVm(vm);
					if (secondaryVm != null)
					{
						// Failover is tested by making the secondary the primary.
						vm.MakePrimary(secondaryVm, new MethodInvocationReturnHandler(OnTaskCreated));
					}
				}
			}
		}
	}
}
