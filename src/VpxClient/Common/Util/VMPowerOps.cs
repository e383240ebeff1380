using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using MetaTypes = VmomiSupport.MetaTypes;
using PropertyCollector = Vmomi.Core.PropertyCollector;
using Service = VmomiSupport.Service;
using VMPath = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;

namespace VpxClient.Common.Util
{
    /// <summary>
    /// Util class for checking default vm power ops
    /// </summary>
    internal class VMPowerOps
    {
        /// <summary>
        /// Defaults are hard power off, hard reset and tools running; a VM whose properties come
        /// back without these values keeps them.
        /// </summary>
        internal class PowerOpSettings
        {
            public string PowerOff = "hard";
            public string Reset = "hard";
            public string Suspend = "hard";
            public bool ToolsRunning = true;
        }

        #region Async
        /// <summary>
        /// Gets the power operation settings for a single virtual machine
        /// </summary>
        /// <param name="vm">The vm for which settings will be retrieved.</param>
        /// <param name="handler">The handler that will receive the power op settings.</param>
        public static void GetPowerOpSettingsAsync(Vmomi.VirtualMachine vm, NotifyHandler<PowerOpSettings> handler)
        {
            ArrayList vms = new ArrayList();
            vms.Add(vm);
            GetPowerOpSettingsAsync(vms,
                delegate(Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap)
                {
                    // Failures hand back a partial or empty map; a VM missing from it gets the
                    // default settings.
                    PowerOpSettings settings;
                    handler(settingsMap.TryGetValue(vm, out settings) ? settings : new PowerOpSettings());
                });
        }

        /// <summary>
        /// Gets the power operation settings for multiple virtual machines asynchronously
        /// </summary>
        /// <param name="vms">The vms for which settings will be retrieved.</param>
        /// <param name="handler">The handler that will receive the power op settings mapped per vm.</param>
        public static void GetPowerOpSettingsAsync(ArrayList vms, NotifyHandler<Dictionary<Vmomi.VirtualMachine, PowerOpSettings>> handler)
        {
            Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap = new Dictionary<Vmomi.VirtualMachine, PowerOpSettings>();
            // With no VMs the handler is still called, with an empty map, so callers always get
            // exactly one callback.
            if (vms == null || vms.Count == 0)
            {
                handler(settingsMap);
                return;
            }

            try
            {
                List<ManagedObject> mObjs = new List<ManagedObject>();
                foreach (Vmomi.VirtualMachine vm in vms)
                {
                    mObjs.Add(vm);
                    // Each VM has the default settings until its own are loaded, so a failed
                    // retrieval still hands back an entry for every VM.
                    settingsMap[vm] = new PowerOpSettings();
                }

                Dictionary<Service, PropertyCollector.FilterSpec> specsByService =
            PropertyCollectorOps.ToFilterSpecs(mObjs, new PropertyPath[]{VMPath.PropertyPath.Summary.Guest,
		                VMPath.PropertyPath.Config.DefaultPowerOps});

                // Copied into a list so the asynchronous chain can walk the services one at a time
                // by index.
                List<KeyValuePair<Service, PropertyCollector.FilterSpec>> specsByServiceList = new List<KeyValuePair<Service, PropertyCollector.FilterSpec>>();
                foreach (KeyValuePair<Service, PropertyCollector.FilterSpec> entry in specsByService)
                {
                    specsByServiceList.Add(entry);
                }
                // Services are queried one after another, each starting in the previous one's
                // callback, and the handler fires once at the end.
                RetrievePowerOpSettings(specsByServiceList, 0, settingsMap, handler);
            }
            catch (Exception e)
            {
                Log.Trace(e);
                // On any failure the handler still receives whatever has been loaded so far,
                // the default settings for the rest.
                handler(settingsMap);
            }
        }
        #endregion
        #region Sync
        public static PowerOpSettings GetPowerOpSettings(Vmomi.VirtualMachine vm)
        {
            // Throws KeyNotFoundException when the retrieval failed, since the map then has no
            // entry for the VM.
            Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap = GetPowerOpSettings(new ArrayList() { vm });
            return settingsMap[vm];
        }
        /// <summary>
        /// Gets the power operation settings for a set of virtual machines
        /// </summary>
        /// <param name="vms">The vms for which settings will be retrieved.</param>
        /// <returns>a map of the power op settings per vm.</returns>
        public static Dictionary<Vmomi.VirtualMachine, PowerOpSettings> GetPowerOpSettings(ArrayList vms)
        {
            Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap = new Dictionary<Vmomi.VirtualMachine, PowerOpSettings>();
            if (vms == null || vms.Count == 0)
            {
                return settingsMap;
            }

            try
            {
                List<ManagedObject> mObjs = new List<ManagedObject>();
                foreach (Vmomi.VirtualMachine vm in vms)
                {
                    mObjs.Add(vm);
                }

                Dictionary<Service, PropertyCollector.FilterSpec> specsByService =
                    PropertyCollectorOps.ToFilterSpecs(mObjs, new PropertyPath[]{VMPath.PropertyPath.Summary.Guest,
		                VMPath.PropertyPath.Config.DefaultPowerOps});

                PropertyCollector.FilterSpec filterSpec;
                // One blocking RetrieveContents call per service; an exception stops the loop but
                // keeps entries already loaded.
                foreach (Service key in specsByService.Keys)
                {
                    filterSpec = specsByService[key];
                    PropertyCollector.FilterSpecArray filterSpecArray = new PropertyCollector.FilterSpecArray();
                    filterSpecArray.Append(filterSpec);
                    PropertyCollector.ObjectContentArray ocArray = key.ServiceInstanceContent.PropertyCollector.RetrieveContents(filterSpecArray);
                    LoadPowerOpInfoPerVm(settingsMap, ocArray);
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }
            return settingsMap;
        }
        #endregion

        private static void LoadPowerOpInfoPerVm(Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap,
            PropertyCollector.ObjectContentArray ocArray)
        {
            Vmomi.VirtualMachine vm;
            PowerOpSettings pSettings;
            PropertyCollector.ObjectContent objContent;
            Vmomi.Vm.DefaultPowerOpInfo pInfo;

            foreach (PropertyCollector.ObjectContent oc in ocArray)
            {
                objContent = (PropertyCollector.ObjectContent)oc;
                // If the object is not a VirtualMachine, vm is null and the dictionary assignment
                // throws.
                vm = objContent.Obj as Vmomi.VirtualMachine;
                pSettings = new PowerOpSettings();
                // Every returned object gets default settings first; properties found below then
                // overwrite them.
                settingsMap[vm] = pSettings;
                foreach (Vmomi.DynamicProperty objVal in objContent.PropSet)
                {
                    if (objVal.Val is Vmomi.Vm.DefaultPowerOpInfo)
                    {
                        pInfo = (Vmomi.Vm.DefaultPowerOpInfo)objVal.Val;
                        pSettings.PowerOff = VMPowerOps.IsHardPowerOffSpecified(pInfo) ? "hard" : "soft";
                        pSettings.Reset = VMPowerOps.IsHardResetSpecified(pInfo) ? "hard" : "soft";
                    }
                    else if (objVal.Val is Vmomi.Vm.Summary.GuestSummary)
                    {
                        SetToolsStatus(pSettings, objVal.Val as Vmomi.Vm.Summary.GuestSummary);
                    }
                }
            }
        }


        /// <summary>
        /// Retrieves vm powerops settings asynchronously
        /// </summary>
        /// <param name="specsByServiceList">Specs to be retrieved by service</param>
        /// <param name="index">service index for specs</param>
        /// <param name="settingsMap">vm and settings table to be populated</param>
        /// <param name="handler">Notification handler for results of powerops</param>
        private static void RetrievePowerOpSettings(
                    List<KeyValuePair<Service, PropertyCollector.FilterSpec>> specsByServiceList,
                    int index,
                    Dictionary<Vmomi.VirtualMachine, PowerOpSettings> settingsMap,
                    NotifyHandler<Dictionary<Vmomi.VirtualMachine, PowerOpSettings>> handler)
        {
            PropertyCollector.FilterSpec filterSpec;
            Service service;
            PropertyCollector.FilterSpecArray filterSpecArray;
            try
            {
                filterSpec = specsByServiceList[index].Value;
                service = specsByServiceList[index].Key;
                filterSpecArray = new PropertyCollector.FilterSpecArray();
                filterSpecArray.Append(filterSpec);
                service.ServiceInstanceContent.PropertyCollector.RetrieveContents(filterSpecArray,
                    delegate(MethodInvocation methodInvocation)
                    {
                        if (methodInvocation.Error != null)
                        {
                            Log.Trace(methodInvocation.Error);
                            // On an error the chain stops and the remaining services are skipped,
                            // but the handler still fires once.
                            handler(settingsMap);
                            return;
                        }

                        PropertyCollector.ObjectContentArray ocArray = methodInvocation.ReturnValue as PropertyCollector.ObjectContentArray;
                        if (ocArray != null)
                        {
                            LoadPowerOpInfoPerVm(settingsMap, ocArray);
                        }
                        // This index is the delegate's copy of the parameter, so incrementing it
                        // only affects the next recursive call.
                        index++;

                        if (index == specsByServiceList.Count)
                        {
                            handler(settingsMap);
                            return;
                        }
                        RetrievePowerOpSettings(specsByServiceList, index, settingsMap, handler);
                    });

            }
            catch (Exception e)
            {
                Log.Trace(e);
                handler(settingsMap);
            }
        }


        /// <summary>
        /// Sets the tools status
        /// </summary>
        /// <param name="settings">Power op Settings</param>
        /// <param name="info">The Guest Summary object</param>
        private static void SetToolsStatus(PowerOpSettings settings, Vmomi.Vm.Summary.GuestSummary info)
        {
            if (info == null || settings == null)
            {
                return;
            }
            // The running-status string takes precedence; the older ToolsStatus enum is used only
            // when that string is absent.
            if (info.ToolsRunningStatus != null)
            {
                settings.ToolsRunning = info.ToolsRunningStatus == TypeOps.ServerGivenEnumName(Vmomi.Vm.GuestInfo.ToolsRunningStatus.guestToolsRunning);
            }
            else if (info.ToolsStatus.HasValue)
            {
                // ToolsOld still counts as running; any other value, such as not installed, counts
                // as not running.
                settings.ToolsRunning = (info.ToolsStatus == Vmomi.Vm.GuestInfo.ToolsStatus.toolsOk || info.ToolsStatus == Vmomi.Vm.GuestInfo.ToolsStatus.toolsOld);
            }
        }

        #region Computing presets
        /// <summary>
        /// Returns true if the powerOffType for this virtual machine will result in hard power off.
        /// </summary>
        /// <param name="info">The Default Power Op Info object</param>
        public static bool IsHardPowerOffSpecified(Vmomi.Vm.DefaultPowerOpInfo info)
        {
            // A null info or a null type counts as soft; any value other than soft or preset
            // counts as hard.
            if (info == null || info.PowerOffType == null || info.PowerOffType == "soft")
            {
                return false;
            }
            else if (info.PowerOffType == "preset")
            {
                //  the preset is either hard or soft
                return info.DefaultPowerOffType == null || info.DefaultPowerOffType == "hard";
            }
            return true;
        }

        /// <summary>
        /// Returns true if the resetType for this virtual machine will result in hard reset.
        /// </summary>
        /// <param name="info">The Default Power Op Info</param>
        public static bool IsHardResetSpecified(Vmomi.Vm.DefaultPowerOpInfo info)
        {
            if (info == null || info.ResetType == null || info.ResetType == "soft")
            {
                return false;
            }
            else if (info.ResetType == "preset")
            {
                // the preset is either hard or soft; this parameter is not required
                return info.DefaultResetType == null || info.DefaultResetType == "hard";
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Gets the label for Power off VM Power op on the basis of Default Power Op Info.
        /// </summary>
        /// <param name="info">The Default Power Op Info</param>
        public static string GetPowerOffText(Vmomi.Vm.DefaultPowerOpInfo info)
        {
            return (IsHardPowerOffSpecified(info)) ? Resource.GetString("vpxClient.Common.Util.VMPowerOps.PowerOff") : Resource.GetString("vpxClient.Common.Util.VMPowerOps.ShutDown");
        }

        /// <summary>
        /// Gets the label for Reset VM Power op on the basis of Default Power Op Info.
        /// </summary>
        /// <param name="info">The Default Power Op Info</param>
        public static string GetResetText(Vmomi.Vm.DefaultPowerOpInfo info)
        {
            return IsHardResetSpecified(info) ? Resource.GetString("vpxClient.Common.Util.VMPowerOps.Reset") : Resource.GetString("vpxClient.Common.Util.VMPowerOps.Restart");
        }
    }
}
