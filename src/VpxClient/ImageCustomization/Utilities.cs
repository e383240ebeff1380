using System;
using System.Windows.Forms;
using QuabeVia;
using System.Collections;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.VMConfig;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using QuabeVia.Utils;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization
{
	/// <summary>
	/// Util class for Image Customization.
	/// </summary>
	public class Utilities
	{
		private const string RESOURCE_CANNOT_DECRYPT =
			"ImageCustomization.CustomizationSpecificationManager.CannotDecryptPassword";
		private const string RESOURCE_CANNOT_DECRYPT_CAPTION =
			"ImageCustomization.CustomizationSpecificationManager.CaptionCannotDecryptPassword";

		public const int DEFAULT_NUMBER_OF_NICS = 1;

		/// <summary>
		/// Initialize a specification so that all of the required fields are filled.
		/// </summary>
		/// <param name="spec">The specification to initialize.</param>
		/// <param name="guestOS">The GuestOS type for the specification.</param>
		/// <param name="useCustomSysprep">Whether to use the custom sysprep.</param>
		public static void InitializeSpecification(Vmomi.Vm.Customization.Specification spec,
			string guestOS, bool useCustomSysprep)
		{
			InitializeSpecification(spec, guestOS, useCustomSysprep, DEFAULT_NUMBER_OF_NICS);
		}

		/// <summary>
		/// Initialize a specification so that all of the required fields are filled.
		/// </summary>
		/// <param name="spec">The specification to initialize.</param>
		/// <param name="guestOS">The GuestOS type for the specification.</param>
		/// <param name="useCustomSysprep">Whether to use the custom sysprep.</param>
		/// <param name="numOfNics">Number of the nics in the VM to add custSpec for</param>
		public static void InitializeSpecification(Vmomi.Vm.Customization.Specification spec,
			string guestOS, bool useCustomSysprep, int numOfNics)
		{
			// Initialize Identity
			if (null == spec)
				spec = new Vmomi.Vm.Customization.Specification();

			// Guest type strings are compared exactly and are case-sensitive. Any other value,
			// including null, gets a bare IdentitySettings and no Options.
			if (guestOS == "Windows" ||
				guestOS == "Windows 2000 Pro" ||
				guestOS == "Windows 2000 Server" ||
				guestOS == "Windows 2003 Server" ||
				guestOS == "Windows XP Pro")
			{
				// Identity
				if (useCustomSysprep)
				{
					Vmomi.Vm.Customization.SysprepText sysPrepText = new Vmomi.Vm.Customization.SysprepText();
					sysPrepText.Value = "";
					spec.Identity = sysPrepText;
				}
				else
				{
					Vmomi.Vm.Customization.Sysprep sysPrep = new Vmomi.Vm.Customization.Sysprep();
					spec.Identity = sysPrep;

					sysPrep.GuiUnattended = new Vmomi.Vm.Customization.GuiUnattended();
					sysPrep.GuiUnattended.Password = new Vmomi.Vm.Customization.Password();

					sysPrep.UserData = new Vmomi.Vm.Customization.UserData();
					sysPrep.UserData.ComputerName = new Vmomi.Vm.Customization.FixedName();
					sysPrep.UserData.ProductId = "";

					sysPrep.GuiRunOnce = new Vmomi.Vm.Customization.GuiRunOnce();
					sysPrep.GuiRunOnce.CommandList = new StringArray();

					sysPrep.Identification = new Vmomi.Vm.Customization.Identification();
					sysPrep.LicenseFilePrintData = new Vmomi.Vm.Customization.LicenseFilePrintData();
				}
				// Options
				spec.Options = new Vmomi.Vm.Customization.WinOptions();

				((Vmomi.Vm.Customization.WinOptions)spec.Options).ChangeSID = true;
			}
			else if (guestOS == "Linux")
			{
				// Identity
				Vmomi.Vm.Customization.LinuxPrep linuxPrep = new Vmomi.Vm.Customization.LinuxPrep();
				spec.Identity = linuxPrep;
				linuxPrep.HostName = new Vmomi.Vm.Customization.FixedName();

				// Options
				spec.Options = new Vmomi.Vm.Customization.LinuxOptions();
			}
			else
			{
				spec.Identity = new Vmomi.Vm.Customization.IdentitySettings();
			}

			// Intialize global ipsettings
			spec.GlobalIPSettings = new Vmomi.Vm.Customization.GlobalIPSettings();
			spec.GlobalIPSettings.DnsServerList = new StringArray();
			spec.GlobalIPSettings.DnsSuffixList = new StringArray();

			// NetworkAdapter
			spec.NicSettingMap = new Vmomi.Vm.Customization.AdapterMappingArray();
			// One adapter mapping per NIC, each on DHCP. A count of zero or less leaves the map
			// empty.
			for (int i = 0; i < numOfNics; ++i)
			{
				Vmomi.Vm.Customization.AdapterMapping adapterMapping = new Vmomi.Vm.Customization.AdapterMapping();
				spec.NicSettingMap.Append(adapterMapping);
				spec.NicSettingMap[i].Adapter = new Vmomi.Vm.Customization.IPSettings();
				spec.NicSettingMap[i].Adapter.Ip = new Vmomi.Vm.Customization.DhcpIpGenerator();
			}
		}

		/// <summary>
		/// Create and initialize a specification so that all of the required fields are filled.
		/// </summary>
		/// <param name="guestOS">The GuestOS type for the specification.</param>
		/// <returns>The newly intilaized specification.</returns>
		public static Vmomi.Vm.Customization.Specification NewSpecification(string guestOS)
		{
			Vmomi.Vm.Customization.Specification spec = new Vmomi.Vm.Customization.Specification();

			// A new spec always uses full Sysprep (not custom text) and one NIC.
			InitializeSpecification(spec, guestOS, false);

			return spec;
		}

		public static bool DeployOrClone(Vmomi.VirtualMachine sourceVM, bool clone, bool toTemplate)
		{
			NWz wzDeployTemplate;
			if (clone)
			{
				// clone
				wzDeployTemplate = new NWz(NWzModes.Clone, sourceVM);
				// Get inventory datacenter for root folder (and folder dropdown)
				Vmomi.Datacenter dc = sourceVM.Service.Inventory.DatacenterFor[sourceVM];
				if (dc != null)
					wzDeployTemplate.mInDatacenter = dc;
			}
			else
			{
				// deploy
				wzDeployTemplate = new NWz(NWzModes.Deploy, sourceVM);
				wzDeployTemplate.DeploySubmode = NWzDeploySubmodes.CloneTemplToVm;
			}


			// Build a VIMContext to pass to the wizard
			VimContextImpl vimContext = new VimContextImpl();
			vimContext.Service = sourceVM.Service;
			wzDeployTemplate.VimContext = vimContext;

			bool wizSuccess;
			try
			{
				wizSuccess = wzDeployTemplate.Run(Globals.TheApp);

				if (wizSuccess)
				{
					// Disk locators must exist before FixDiskLocators adjusts them, and before the
					// clone spec is submitted.
					InitializeDiskLocators(wzDeployTemplate);

					VpxClient.VMMigration.MigrationFacade.FixDiskLocators(wzDeployTemplate.OutCloneSpec.Location);

					// The wizard's clone spec is produced first; the template flag is forced from
					// the argument afterwards.
					wzDeployTemplate.OutCloneSpec.Template = toTemplate;

					// When storage recommendations are pending, applying them stands in for the
					// Clone call, so Clone is not invoked in that branch.
					if (wzDeployTemplate.OutRecommendationsToApply != null &&
						wzDeployTemplate.OutRecommendationsToApply.Count > 0)
					{
						sourceVM.GetConfig(delegate(PropertyInvocation pi)
						{
							if (pi.Error != null)
							{
								Log.Trace(pi.Error);
								// if we don't have the configInfo then initialize the tracker with 
								// the datastore name always. No guarantees of which disks have actually been moved.
								Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(wzDeployTemplate.
									OutRecommendationsToApply,
									sourceVM.Service);
								return;
							}

							wzDeployTemplate.VirtualDiskTaskTrackerSpec.Finalize((Vmomi.Vm.ConfigInfo)pi.ReturnValue);
							Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(
								wzDeployTemplate.OutRecommendationsToApply, sourceVM.Service,
								wzDeployTemplate.VirtualDiskTaskTrackerSpec);
						});
					}
					else
					{
						wzDeployTemplate.OriginalVM.Clone(wzDeployTemplate.OutFolder, wzDeployTemplate.OutTargetName,
							wzDeployTemplate.OutCloneSpec, delegate(MethodInvocation mi)
							{
								Common.UiCommands.OnTaskCreated(mi);
								// get the finalized configinfo to finish the StorageDrs recommendation tracking
								if (mi != null && mi.ReturnValue is Vmomi.Task)
								{
									sourceVM.GetConfig(delegate(PropertyInvocation pi)
									{
										if (pi.Error == null && pi.ReturnValue is Vmomi.Vm.ConfigInfo)
										{
											wzDeployTemplate.VirtualDiskTaskTrackerSpec.Finalize((Vmomi.Vm.ConfigInfo)
												pi.ReturnValue);
											StoragePBM.StoragePbmUtil.HandleStoragePbmConfiguration((Vmomi.Task)mi.ReturnValue,
												wzDeployTemplate.VirtualDiskTaskTrackerSpec);
										}
									});
								}
							});
					}
				}
			}
			finally
			{
				// The wizard is disposed as soon as the call returns, while the callbacks above
				// may still run later and use it.
				wzDeployTemplate.Dispose();
			}

			return wizSuccess;
		}

		/// <summary>
		/// The Action to deploy a VM.
		/// </summary>
		/// <param name="sourceVM">The VM will be deployed from.</param>
		/// <returns>Whether the deploy is performed successfully or not.</returns>
		public static bool Deploy(Vmomi.VirtualMachine sourceVM)
		{
			return DeployOrClone(sourceVM, false, false);
		}

		/// <summary>
		/// The Action to clone a VM.
		/// </summary>
		/// <param name="sourceVM">The VM will be cloned from.</param>
		/// <returns>Whether the clone is performed successfully or not.</returns>
		public static bool Clone(Vmomi.VirtualMachine sourceVM)
		{
			return DeployOrClone(sourceVM, true, false);
		}

		/// <summary>
		/// Clone a template to the current folder.
		/// </summary>
		/// <param name="virtualMachine">The template to clone</param>
		/// <returns> True if successful clone, otherwise false</returns>
		public static bool CloneVmToTemplate(Vmomi.VirtualMachine virtualMachine)
		{
			using (VmTemplateOps.VmCloneToTemplateWizard wizard = new VpxClient.VmTemplateOps.VmCloneToTemplateWizard(virtualMachine))
			{
				// Build a VIMContext to pass to the wizard
				VimContextImpl vimContext = new VimContextImpl();
				vimContext.Service = virtualMachine.Service;
				wizard.VimContext = vimContext;

				bool wizSuccess = wizard.Run(Globals.TheApp);
				if (wizSuccess)
				{
					// Construct a clone spec to produce a template
					Vmomi.Vm.CloneSpec cloneSpec = Vmomi.Vm.CloneSpec.NewInstance();
					cloneSpec.Config = null; // not required
					cloneSpec.Customization = null; // not required (but can be a sysprep file)
					cloneSpec.Location = Vmomi.Vm.RelocateSpec.NewInstance();
					cloneSpec.Location.Datastore = wizard.OutCloneSpec.Location.Datastore;
					InitializeDiskLocators(wizard);
					cloneSpec.Location.Disk = wizard.OutCloneSpec.Location.Disk;

					// Required for: "Move a template to a host or cluster"
					// Not required for: "Move a template to a host and its resource pool" or 
					// "Move a template to a resource pool"
					cloneSpec.Location.Host = wizard.OutCloneSpec.Location.Host;
					cloneSpec.Location.Pool = null;

					// If a host is not provided, we should pin on the resource pool of the cluster.

					// If the host is not null, we are pinning to a host.
					if (cloneSpec.Location.Host == null)
					{
						// Pin to cluster via location.pool, using the cluster's ROOT resourcePool.
						Vmomi.ComputeResource outCR = wizard.OutCluster;

						//if the OutCR is a cr, then the user chose to put template in resource pool, otherwise a host.
						if (outCR is Vmomi.ClusterComputeResource)
						{
							cloneSpec.Location.Pool = outCR.Service.Inventory.ResourcePoolFor[outCR];
						}
						else
						{
							// pin to host, via location.host
							Vmomi.HostSystem host = outCR.Service.Inventory.HostFor[outCR];
							cloneSpec.Location.Host = host;
						}
					}

					// The template is never powered on, since templates cannot run.
					cloneSpec.PowerOn = false;
					cloneSpec.Template = true;

					// Construct remaining clone parameters - folder and name of new clone
					Vmomi.Folder outFolder = wizard.OutFolder;
					string outTargetName = wizard.OutTargetName;

					if (wizard.OutRecommendationsToApply != null &&
						wizard.OutRecommendationsToApply.Count > 0)
					{
						virtualMachine.GetConfig(delegate(PropertyInvocation pi)
						{
							if (pi.Error != null)
							{
								Log.Trace(pi.Error);
								// if we don't have the configInfo then initialize the tracker with 
								// the datastore name always. No guarantees of which disks have actually been moved.
								Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(wizard.
									OutRecommendationsToApply,
									virtualMachine.Service);
								return;
							}
							wizard.VirtualDiskTaskTrackerSpec.Finalize((Vmomi.Vm.ConfigInfo)pi.ReturnValue);
							Common.UiCommands.StorageDrs.ApplyStorageDrsRecommendations(
								wizard.OutRecommendationsToApply, virtualMachine.Service,
								wizard.VirtualDiskTaskTrackerSpec);
						});
					}
					else
					{
						virtualMachine.Clone(outFolder, outTargetName, cloneSpec,
							delegate(MethodInvocation mi)
							{
								// get the finalized configinfo to finish the StorageDrs recommendation tracking
								if (mi != null && mi.Error == null && mi.ReturnValue is Vmomi.Task)
								{
									// Add a vm clone task to the progress form.
									TaskMonitor.Watch((Vmomi.Task)mi.ReturnValue, mi);
									virtualMachine.GetConfig(delegate(PropertyInvocation pi)
									{
										if (pi.Error == null && pi.ReturnValue is Vmomi.Vm.ConfigInfo)
										{
											wizard.VirtualDiskTaskTrackerSpec.Finalize((Vmomi.Vm.ConfigInfo)
												pi.ReturnValue);
											StoragePBM.StoragePbmUtil.HandleStoragePbmConfiguration((Vmomi.Task)
												mi.ReturnValue, wizard.VirtualDiskTaskTrackerSpec);
										}
									});
								}
								else
								{
									Dialogs.ShowException(mi.Error);
								}
							});
					}
				}
				
				return wizSuccess;
			}
		}

		/// <summary>
		/// The action for mark a VM as a Template. 
		/// </summary>
		public static bool Templatize(Vmomi.VirtualMachine vm)
		{
			// The call is asynchronous: true means it was requested, and errors go through the
			// async completion handler.
			vm.MarkAsTemplate(new MethodInvocationReturnHandler(Common.Util.AsyncError.CompletionHandler));
			return true;
		}

		/// <summary>
		/// The acction for converting a template to a VM.
		/// </summary>
		/// <param name="vmTemplate"></param>
		/// <returns></returns>
		public static bool ConvertToVirtualMachine(Vmomi.VirtualMachine vmTemplate)
		{
			using (VmTemplateOps.VmTemplateConvertToVmWizard wizard =
				new VmTemplateOps.VmTemplateConvertToVmWizard(vmTemplate))
			{
				// Build a VIMContext to pass to the wizard
				VimContextImpl vimContext = new VimContextImpl();
				vimContext.Service = vmTemplate.Service;
				wizard.VimContext = vimContext;

				// Launch the wizard.
				wizard.DeploySubmode = NWzDeploySubmodes.MarkAsVm;
				bool ok = wizard.Run(Globals.TheApp);

				// Finish the job!
				if (ok)
				{
					Vmomi.ResourcePool resPool = wizard.OutResPool;
					Vmomi.HostSystem pinHost = wizard.OutPinHost;
					vmTemplate.MarkAsVirtualMachine(resPool, pinHost,
						new MethodInvocationReturnHandler(Common.Util.AsyncError.CompletionHandler));
				}
				return ok;
			}
		}

		/// <summary>
		/// Check if the 'config.guestcust.name-ip-generator' tag
		/// is available on the server or not.
		/// </summary>
		/// <param name="optionManager">The option Manager</param>
		/// <returns>True if the tag is there otherwise false</returns>
		public static bool IsNameIPGeneratorTagPresent(Vmomi.Option.OptionManager optionManager)
		{

			if (optionManager == null)
			{
				return false;
			}
			else
			{
				try
				{
					Vmomi.Option.OptionValueArray oOptionValueArray =
						optionManager.QueryView("config.guestcust.name-ip-generator");
					// Present means at least one option value was returned for the name.
					if (oOptionValueArray == null || oOptionValueArray.Count == 0)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
				catch (Vmomi.Fault.InvalidName)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Check whether the public key was successful in encrypting/decrypting
		/// the admin password.
		/// </summary>
		/// <param name="specMgr">CustomizationSpecManager</param>
		/// <param name="specItem">CustomziatoinItem</param>
		/// <returns>True if success</returns>
		public static bool CheckPublicKey(Vmomi.CustomizationSpecManager specMgr,
			Vmomi.CustomizationSpecItem specItem)
		{
			// only check for windows.
			if (specItem.Info.Type != "Windows")
				return true;

			// no valid passwords to decrypt if this is the case
			if (specItem.Spec.Identity.GetType() == typeof(Vmomi.Vm.Customization.SysprepText))
			{
				return true;
			}

			SbyteArray encKey = specMgr.GetEncryptionKey();
			// if the encryption keys are not equivalent, then the
			// user is using a Customization Spec from another VC
			// and the public key in this case is not efficient for
			// Decrypting the password.
			if (!encKey.IsEquivalent(specItem.Spec.EncryptionKey))
			{

				Vmomi.Vm.Customization.Sysprep sysPrep =
					(Vmomi.Vm.Customization.Sysprep)specItem.Spec.Identity;

				// Clear the passwords.
				if (sysPrep.GuiUnattended.Password != null)
				{
					sysPrep.GuiUnattended.Password.Value = null;
					sysPrep.GuiUnattended.Password.PlainText = true;
				}
				if (sysPrep.Identification.DomainAdminPassword != null)
				{
					sysPrep.Identification.DomainAdminPassword.Value = null;
					sysPrep.Identification.DomainAdminPassword.PlainText = true;
				}
				return false; //failed to check key.
			}

			return true; //key is kosher.
		}

		/// <summary>
		/// Displays an error to the user,
		/// Note: Please check Utilities.Template.MenuExtender.ShowMenu()
		/// After the dialog is shown, that method does ValidateOnSelect of the selected
		/// Customization spec. If the user did not want to continue the ValidateOnSelect will gets
		/// called again asking for the same thing again.
		/// </summary>
		public static bool DisplayPublicKeyError()
		{
			DialogResult ds =
				DialogBox.ShowDialog(MessageBoxIcon.Warning,
				MessageBoxButtons.OKCancel,
				MessageBoxDefaultButton.Button1,
				Resource.GetString(RESOURCE_CANNOT_DECRYPT),
				Resource.GetString(RESOURCE_CANNOT_DECRYPT_CAPTION));
			// True only when the user pressed OK; closing the dialog counts as cancel.
			return ds == DialogResult.OK;
		}

		/// <summary>
		/// Count the NICs in a VM
		/// </summary>
		/// <param name="vm">The VM</param>
		/// <returns>Number of nics.</returns>
		public static int CountNics(Vmomi.VirtualMachine vm)
		{
			int nicsCount = 0;
			// No config or no device list counts as zero NICs rather than an error.
			Vmomi.Vm.ConfigInfo configInfo = vm.GetConfig();
			if(configInfo == null)
				return 0;
		
			Vmomi.Vm.Device.VirtualDeviceArray devices = configInfo.Hardware.Device;
			if(devices == null)
				return 0;

			foreach(Vmomi.Vm.Device.VirtualDevice device in devices)
			{
				// Every kind of Ethernet card counts, whatever its backing.
				if (device is Vmomi.Vm.Device.VirtualEthernetCard)
				{
					nicsCount++;
				}
			}
			return nicsCount;
			
		}

		/// <summary>
		/// Get a list of timezones installed on the client machine.
		/// </summary>
		/// <returns>A list of all timezones</returns>
		public static SortedList GetTimeZones()
		{
			SortedList list = new SortedList();
			try
			{
				// Each key is a resource code whose display name is read from resources.
				// SortedList orders the keys as strings, so "10" sorts before "2". A repeated key
				// throws; the catch below then returns the entries added so far.
				AddTimeZone("175", list);
				AddTimeZone("3", list);
				AddTimeZone("150", list);
				AddTimeZone("165", list);
				AddTimeZone("158", list);
				AddTimeZone("50", list);
				AddTimeZone("245", list);
				AddTimeZone("255", list);
				AddTimeZone("80", list);
				AddTimeZone("25", list);
				AddTimeZone("83", list);
				AddTimeZone("170", list);
				AddTimeZone("250", list);
				AddTimeZone("33", list);
				AddTimeZone("195", list);
				AddTimeZone("95", list);
				AddTimeZone("100", list);
				AddTimeZone("280", list);
				AddTimeZone("20", list);
				AddTimeZone("210", list);
				AddTimeZone("0", list);
				AddTimeZone("155", list);
				AddTimeZone("260", list);
				AddTimeZone("115", list);
				AddTimeZone("65", list);
				AddTimeZone("35", list);
				AddTimeZone("120", list);
				AddTimeZone("180", list);
				AddTimeZone("285", list);
				AddTimeZone("125", list);
				AddTimeZone("85", list);
				AddTimeZone("73", list);
				AddTimeZone("90", list);
				AddTimeZone("130", list);
				AddTimeZone("2", list);
				AddTimeZone("190", list);
				AddTimeZone("160", list);
				AddTimeZone("135", list);
				AddTimeZone("230", list);
				AddTimeZone("30", list);
				AddTimeZone("13", list);
				AddTimeZone("75", list);
				AddTimeZone("10", list);
				AddTimeZone("203", list);
				AddTimeZone("201", list);
				AddTimeZone("193", list);
				AddTimeZone("290", list);
				AddTimeZone("60", list);
				AddTimeZone("207", list);
				AddTimeZone("227", list);
				AddTimeZone("56", list);
				AddTimeZone("4", list);
				AddTimeZone("105", list);
				AddTimeZone("145", list);
				AddTimeZone("70", list);
				AddTimeZone("55", list);
				AddTimeZone("45", list);
				AddTimeZone("1", list);
				AddTimeZone("205", list);
				AddTimeZone("215", list);
				AddTimeZone("140", list);
				AddTimeZone("200", list);
				AddTimeZone("220", list);
				AddTimeZone("265", list);
				AddTimeZone("235", list);
				AddTimeZone("300", list);
				AddTimeZone("40", list);
				AddTimeZone("15", list);
				AddTimeZone("270", list);
				AddTimeZone("225", list);
				AddTimeZone("113", list);
				AddTimeZone("110", list);
				AddTimeZone("185", list);
				AddTimeZone("275", list);
				AddTimeZone("240", list);
			}
			catch (Exception e)
			{
				QuabeVia.Utils.Log.Trace("Error occurred while getting timezones", e);
			}

			return list;
		}

		private static void AddTimeZone(string tz, SortedList list)
		{
			// The key stays the code, and the localized name is the value.
			string tzName = Resource.GetString("ImageCustomization.TimeZones." + tz);
			list.Add(tz, tzName);
		}

		#region Common method to Create Specification with given Name.

		/// <summary>
		/// Create customisation spec from an itemXML (if content is not valid then shows an error box).
		/// </summary>
		/// <param name="specManager">Rerefence to CustomizationSpecManager.</param>
		/// <param name="itemXML">XML representation of the spec item to import to the service.</param>
		/// <param name="vimContext">Passed to the wizard so that it can display errors 
		///		appropirately during relfection of possibleOS fault destination.</param>
		/// <param name="form">Passed to the wizard so that it can display errors 
		///		appropirately during relfection of possibleOS fault destination.</param>
		public static void CreateCustomizationSpec(
			Vmomi.CustomizationSpecManager specManager,
			string itemXML, VimContext vimContext, Form form)
		{
			// A null manager or null XML returns silently with no message, unlike empty XML, which
			// shows an error.
			if (specManager == null || itemXML == null)
				return;

			// if xml is Empty show an error box
			string msg;
			if (itemXML.Length == 0)
			{
				msg = Resource.GetString(
					"ImageCustomization.Utilities.EmptyXMLFileErr");
				Dialogs.ShowError(msg,
					Resource.GetString(
					"ImageCustomization.Utilities.ImportErrorCaption"));
				return;
			}

			// if xml is invlaid then shows an error box
			Vmomi.CustomizationSpecItem specItem = null;
			try
			{
				// Each known fault gets its own message. Any other exception from the parse is not
				// caught here and reaches the caller.
				specItem = specManager.XmlToSpecItem(itemXML);
			}
			catch (Vmomi.Fault.InvalidArgument e)
			{
				msg = Resource.GetString(
					"ImageCustomization.CustomizationSpecificationManager.XMLParseError");
				msg = String.Format(msg, e.InvalidProperty.ToString());
				Dialogs.ShowError(msg,
					Resource.GetString(
					"ImageCustomization.Utilities.ImportErrorCaption"));
				return;
			}
			catch (Vmomi.Fault.InvalidFormat)
			{
				Dialogs.ShowError(Resource.GetString(
					"ImageCustomization.Utilities.InvalidFormat"),
					Resource.GetString(
					"ImageCustomization.Utilities.ImportErrorCaption"));
				return;
			}
			catch (Vmomi.Fault.SystemError e)
			{
				// Since SystemErrorFault is not being used in the API
				// but thrown erroneously by the server when files are being
				// imported properly into the API.
				string faultMsg = e.Message;
				// SystemError is matched on its message text, so this branch depends on the
				// server's wording containing "InvalidFormat".
				if (faultMsg.Contains("InvalidFormat"))
				{
					Dialogs.ShowError(
						Resource.GetString("ImageCustomization.Utilities.InvalidFormat"),
						Resource.GetString(
						"ImageCustomization.Utilities.ImportErrorCaption"));
					return;
				}
				else
				{
					Dialogs.ShowException(e, Resource.GetString(
						"ImageCustomization.Utilities.ImportErrorCaption"));
					return;
				}
			}

			// Check the validity of the spec also
			if (!CheckPublicKey(specManager, specItem))
			{
				// if not valid ask to continue or cancel
				if (!DisplayPublicKeyError())
				{
					return;
				}
				// if yes then open up the wizard
				using (WzCustomize wizard = new WzCustomize(specItem))
				{
					// Pass on the vim context to the wizard.
					wizard.VimContext = vimContext;

					// run the wizard
					// guest os is a readonly value, do not
					// attmept to allow a user to change this value.
					if (!wizard.Run(form))
					{
						// No Data Changed
						return;
					}
				}
			}

			// Use the spec which is valid.
			string suggestedName = specItem.Info.Name;

			// check whether the name is duplicated in Custom Specification Manager
			string uniqueNameResult = CustomizationSpecUniqueName(specManager,
				suggestedName, false);
			// The name is made unique before Create so that importing a spec whose name already
			// exists adds a renamed copy rather than failing.
			specItem.Info.Name = uniqueNameResult;

			// Create the customization spec.
			try
			{
				// A failure here is reported to the user and not rethrown, so callers cannot tell
				// whether the spec was created.
				specManager.Create(specItem);
			}
			catch (Exception caughtError)
			{
				Dialogs.ShowException(caughtError);
			}
		}

		/// <summary>
		/// Makes a name unique among existing specs by appending "(2)", "(3)" and so on, keeping
		/// the result within 255 characters. For example, if "Base" exists, the result is
		/// "Base(2)". If "Base(2)" also exists, the result is "Base(3)". The check only ends once
		/// Exists returns false, so the server is asked once per candidate.
		/// </summary>
		public static string CustomizationSpecUniqueName(
			Vmomi.CustomizationSpecManager specManager,
			string name, bool advise)
		{
			int count = 1;
			string newName = name;
			// An over-long name is cut even before the first Exists check, so a name that is still
			// free can come back shortened.
			if (newName.Length > 255)
			{
				newName = newName.Substring(0, 255);
			}
			while (specManager.Exists(newName))
			{
				count++;
				string countText = count.ToString();
				// 2 is the length of the "(" and ")" strings
				int maxLength = countText.Length + 2;
				// The suffix length grows with the count ("(9)" is 3 characters, "(10)" is 4), so
				// the cut is recomputed on every pass. For example, a 254-character name with
				// count 2 gives maxLength 3. The name is cut to 252 characters, so "name(2)" is
				// exactly 255.
				if (name.Length + maxLength > 255)
				{
					name = name.Substring(0, 255 - maxLength);
				}
				newName = name + "(" + countText + ")";
			}
			// The warning is shown only when the caller asks for it; CreateCustomizationSpec
			// passes false and renames silently.
			if (advise && newName != name)
			{
				string msg =
					Resource.GetString("ImageCustomization.CustomizationSpecificationManager.RenameWarning");
				msg = String.Format(msg, name, newName);
				Dialogs.ShowWarning(msg, Resource.GetString(
					"ImageCustomization.CustomizationSpecificationManager.RenameWarning.Caption"),
					MessageBoxButtons.OK,
					MessageBoxDefaultButton.Button1);
			}
			return newName;
		}
		#endregion

		#region Common methods to enable and disable actions


		public static bool HasReadPermission(Service service)
		{
			try
			{
				// Checked on the inventory root, so the privilege must hold there. Any exception,
				// such as a missing root or lost session, means no permission.
				if (Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)service.Inventory.Root.ManagedObject, PrivilegeIds.VirtualMachine.Provisioning.ReadCustSpecs))
					return true;
				else
					return false;
			}
			catch (Exception)
			{
				// Fall through and return FALSE
			}

			return false;
		}

		public static bool HasModifyPermission(Service service)
		{
			try
			{
				// Same rule as the read check: the privilege is checked on the root, and failure
				// means false.
				if (Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)service.Inventory.Root.ManagedObject, PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs))
					return true;
				else
					return false;
			}
			catch (Exception)
			{
				// Fall through and return FALSE
			}

			return false;
		}
		#endregion

		public static void InitializeDiskLocators(NWz wizard)
		{
			// Only need to initialize if we don't already have advanced settings
			if (wizard.OutCloneSpec.Location.Disk == null && !wizard.AdvancedMode)
			{
				Vmomi.Vm.RelocateSpec.DiskLocatorArray diskLocs = wizard.GetFormattedDiskLocators();
				foreach (Vmomi.Vm.RelocateSpec.DiskLocator diskLoc in diskLocs)
				{
					// In basic mode every disk follows the single datastore chosen for the VM.
					diskLoc.Datastore = wizard.OutCloneSpec.Location.Datastore;
				}
				wizard.OutCloneSpec.Location.Disk = diskLocs;
			}
		}
	}
}
