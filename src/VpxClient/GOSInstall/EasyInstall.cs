/*
 * Drives a guest OS installation into a virtual machine. The caller supplies the VM, a backing
 * helper, the install configuration, the mode and the callbacks, then calls StartInstall. In
 * manual mode, StartInstall makes sure the VM has an IDE CD-ROM drive (adding one through a
 * reconfigure task if needed). It then either powers the VM on and connects client-side media
 * through the connect callback, or edits the drive's host backing and powers the VM on. It always
 * reports the outcome through the completion callback. mAddedCDs carries the number of drives
 * added from the start step to Cleanup. Cleanup deletes the temp directory, powers off and removes
 * that many CD-ROMs, and for host media resets the first drive's backing.
 */
namespace VpxClient.GOSInstall
{
    using System;
    using System.Windows.Forms;
    using QuabeVia;
    using System.Collections;
    using System.Collections.Generic;
    using Vmomi;
    using VmomiSupport;
    using VpxClientCommon;
    using VpxClient.Common;

    // EasyInstall implementation
    public class EasyInstall
    {
        // Fields
        private List<string>                mMap;
        private VmomiSupport.Service        mService;
        private Vmomi.VirtualMachine        mVm;
        private Vmomi.Vm.GuestOsDescriptor  mDeterminedOs;
        private EasyInstallConfigSpec       mConfig;
        private DeviceBackingHelper         mBackingHelper;
        private bool                        mInstallConfigResult;
        /// <summary>
        /// Number of CD-ROM drives added by the last AddVmCd call, or its negative error code;
        /// CleanupAddedVmCd removes drives only while it is above zero and counts it down.
        /// </summary>
        private int                         mAddedCDs;
        EasyInstallCompletedDelegate        mCompletedHandler;
        SendCADDelegate                     mSendCADHandler;
        ConnectClientCdRomDelegate          mConnectCdHandler;
        ConnectClientFloppyDelegate         mConnectFloppyHandler;
        ShowMessageDelegate                 mShowMessageHandler;        
        private bool mOSAutoDetected;
        EasyInstallCase         mInstallCase = EasyInstallCase.Unknown;
        /// <summary>
        /// The constructor replaces this initial value with NoInstall.
        /// </summary>
        EasyInstallMode         mInstallMode = EasyInstallMode.UnableToProceed;

        // Delegate definitions
        public delegate void EasyInstallCompletedDelegate(bool result);
        public delegate void SendCADDelegate();
        /// <summary>
        /// Invoked with the VM, the media path, the backing type chosen by ConfigureCdBacking and
        /// the drive's device key as a string; the returned bool is taken as the connect result.
        /// </summary>
        public delegate bool ConnectClientCdRomDelegate(Vmomi.VirtualMachine vm, string path,
                                ClientDeviceManager.FileBacking backingType,
                                string key);
        public delegate bool ConnectClientFloppyDelegate(Vmomi.VirtualMachine vm, string path,
                                ClientDeviceManager.FileBacking backingType,
                                string key);
        /// <summary>
        /// Used to report a DllNotFoundException raised while building the Linux answer ISO, with
        /// the Stop icon.
        /// </summary>
        public delegate void ShowMessageDelegate(string msg,
                                                 MessageBoxIcon type);

        // Public Properties
        public EasyInstallCompletedDelegate EasyInstallCompletedHandler
        {
            set
            {
                mCompletedHandler = value;
            }
        }
        public SendCADDelegate SendCADHandler
        {
            set
            {
                mSendCADHandler = value;
            }
        }
        public ConnectClientCdRomDelegate ConnectCdHandler
        {
            set
            {
                mConnectCdHandler = value;
            }
        }
        public ConnectClientFloppyDelegate ConnectFloppyHandler
        {
            set
            {
                mConnectFloppyHandler = value;
            }
        }
        public ShowMessageDelegate ShowMessageHandler
        {
            set
            {
                mShowMessageHandler = value;
            }
        }
        /// <summary>
        /// Set-once: a value is stored only while the field is still null, so later assignments
        /// after a non-null value are ignored.
        /// </summary>
        public VmomiSupport.Service Service
        {
            set
            {
                if (mService == null) 
                {
                    mService = value;
                }
            }
        }
        public DeviceBackingHelper BackingHelper
        {
            set
            {
                // Same set-once rule as Service; the constructor leaves this null, so the first
                // non-null value assigned sticks.
                if (mBackingHelper == null) 
                {
                    mBackingHelper = value;
                }
            }
        }
        public EasyInstallCase InstallCase
        {
            get
            {
                return mInstallCase;
            }
        }

        public bool InstallConfigResult
        {
            get
            {
                return mInstallConfigResult;
            }
            set
            {
                mInstallConfigResult = value;
            }
        }

        public Vmomi.Vm.GuestOsDescriptor Os
        {
            set
            {
                mDeterminedOs = value;
                // Resetting first means a null descriptor, or an id that matches neither category,
                // leaves Unknown rather than the previous OS's case.
                mInstallCase = EasyInstallCase.Unknown;
                if (mDeterminedOs != null) {
                    DetermineInstallCase(mDeterminedOs.Id);
                }
            }
            get
            {
                return mDeterminedOs;
            }
        }

        public EasyInstallConfigSpec Config
        {
            get
            {
                return mConfig;
            }
            set
            {
                mConfig = value;
            }
        }

        public EasyInstallMode InstallMode
        {
            get
            {
                return mInstallMode;
            }
            set
            {
                mInstallMode = value;
            }
        }

        public Vmomi.VirtualMachine Vm
        {
            get
            {
                return mVm;
            }
            set
            {
                mVm = value ;
            }
        }

        // Public Methods
        public EasyInstall()
        {
            // Builds the supported guest OS id list that IsEasyInstallSupported searches; install
            // mode starts as NoInstall, so StartInstall does nothing until the caller sets
            // ManualInstall.
            mConfig             = new EasyInstallConfigSpec();
            mBackingHelper      = null;
            mInstallMode        = EasyInstallMode.NoInstall;
            mInstallCase = EasyInstallCase.Unknown;
            mMap           = new List<string>();
            
            mMap.Add("win2000ServGuest");
            mMap.Add("win2000AdvServGuest");
            mMap.Add("winNetBusinessGuest");
            mMap.Add("winNetEnterpriseGuest");
            mMap.Add("winNetEnterprise64Guest");
            mMap.Add("winNetStandardGuest");
            mMap.Add("winNetStandard64Guest");
            mMap.Add("winNetWebGuest");
            mMap.Add("winVistaGuest");
            mMap.Add("winVista64Guest");
            mMap.Add("winXPHomeGuest");
            mMap.Add("winXPProGuest");
            mMap.Add("winXPPro64Guest");
            mMap.Add("winLonghornGuest");
            mMap.Add("winLonghorn64Guest");
            mMap.Add("rhel4Guest");
            mMap.Add("rhel4_64Guest");
            mMap.Add("rhel5Guest");
            mMap.Add("rhel5_64Guest");
            
            // BinarySearch in IsEasyInstallSupported needs the list sorted with the same default
            // comparer, so this sort must follow every Add.
            mMap.Sort();
        }

        public bool IsEasyInstallSupported(string osID)
        {
            // Exact, case-sensitive match only: "winXPProGuest" finds an index and returns true,
            // while "winXPPro" gets a negative result and returns false.
            return ((mMap.BinarySearch(osID) >= 0) ? true : false);
        }

        public bool CheckInstallConfig(Vmomi.Vm.ConfigSpec outConfig,
                                                 ref string outMsg)
        {
            return true;
        }

        private string GuardDir(string dir)
        {
            // Appends one backslash only when missing, e.g. "C:\tmp" becomes "C:\tmp\" and
            // "C:\tmp\" is returned unchanged; a null dir throws.
            if (! (dir.EndsWith("\\"))) {
                return dir + @"\";
            } else {
                return dir;
            }
        }

        private string UnGuardDir(string dir)
        {
            // Strips a single trailing backslash, so "C:\tmp\\" becomes "C:\tmp\", not "C:\tmp".
            if (dir.EndsWith("\\")) {
                return dir.Substring(0, dir.Length - 1);
            } else {
                return dir;
            }
        }

        private string GetTempDirectory() {
            // A random name under the system temp path gives a fresh directory for each call.
            string path = System.IO.Path.GetRandomFileName();
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), path);
            try {
              System.IO.Directory.CreateDirectory(dir);
              return dir;
            } catch {
              // Any failure yields an empty string, which PreparePaths and
              // PrepareEasyInstallLocalLinux test for as "not available".
              return "";
            }
        }

        public bool Cleanup()
        {
            // Steps run in order inside one try; an exception at any step returns false and skips
            // the steps after it, so a failed temp-directory delete also skips the CD-ROM cleanup.
            bool success = true;
            try {
                if (mConfig.mPaths.mTmpDir != string.Empty) {
                    System.IO.Directory.Delete(mConfig.mPaths.mTmpDir,true);
                }

                // 1. Remove all the new CD-ROMs added during easy install
                success = CleanupAddedVmCd();

                // Manual install with host CDROM or ISO, when the machine boots up
                // 1. remove the backings we provided
                if (mInstallMode == EasyInstallMode.ManualInstall) {
                    // Host media was written into the VM's own drive backing by
                    // StartManualInstallHost, so it is reset here; client media was connected
                    // through the callback and needs no reset.
                    if (mConfig.InstallMedia.Type == EasyInstallMedia.MediaType.HostCD
                        || mConfig.InstallMedia.Type == EasyInstallMedia.MediaType.HostISO) {
                        success = CleanupHostBackings();
                    }
                }
            } catch {
                // Swallows every exception and reports it only as false.
                return false;
            }
            return success;
        }

        public void StartInstall()
        {
            // Stays false for any mode other than ManualInstall and for Unknown media, so the
            // completion callback still fires, with false.
            bool success = false;

            try {
                if (mInstallMode == EasyInstallMode.ManualInstall) {
                    switch (mConfig.InstallMedia.Type) {
                    case EasyInstallMedia.MediaType.ClientCD:
                    case EasyInstallMedia.MediaType.ClientISO:
                        success = StartManualInstallLocal();
                        break;
                    case EasyInstallMedia.MediaType.HostCD:
                    case EasyInstallMedia.MediaType.HostISO:
                        success = StartManualInstallHost();
                        break;
                    }
                }
            } finally {
                // Runs even when an exception escapes, so the completion handler must be set
                // before StartInstall; the exception still propagates after it returns.
                mCompletedHandler(success);
            }
        }

        /// <summary>
        /// Client-side media path: ensures one CD-ROM exists, powers the VM on, connects the first
        /// drive to the client media and then invokes the SendCAD callback.
        /// </summary>
        private bool StartManualInstallLocal()
        {
            bool success = false;

            if (mVm != null) {
                success = true;
                // Returns 0 if an IDE CD-ROM already exists, 1 if one was added, or -1 if the
                // reconfigure failed; a negative value blocks power-on and makes the method return
                // false.
                mAddedCDs = AddVmCd(mVm, 1);

                if (success && mAddedCDs >= 0) {
                    Vmomi.Task pwrOnTask = mVm.PowerOn(null);
                    TaskMonitor.Watch(pwrOnTask);
                    // The device is connected only after power-on succeeds; a failed power-on task
                    // returns false.
                    if (pwrOnTask.GetInfo().State_ == TaskInfo.State.success) {
                        ClientDeviceManager.FileBacking backingType =
                            ClientDeviceManager.FileBacking.Image;
                        // Drives come back ordered by IDE bus and then unit, so index 0 is the
                        // lowest slot, e.g. bus 0 unit 1 comes before bus 1 unit 0.
                        Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = GetVmCdRom(mVm);
                        if (vmCdRoms.Count > 0) {
                            Vmomi.Vm.Device.VirtualCdrom cd = vmCdRoms[0];
                            success = DeviceBackingHelper.ConfigureCdBacking(
                                                            cd,
                                                            mConfig.InstallMedia.Type,
                                                            ref backingType
                                                            );
                            // The connect callback's result decides success; the key string
                            // identifies which of the VM's drives to attach to.
                            success = mConnectCdHandler(mVm,
                                    mConfig.InstallMedia.MediaLocation,
                                    backingType,
                                    cd.Key.ToString()
                                    );

                            lock (this)
                            {
                            }

                            if (success)
                            {
                                // Invoked only after the media was connected successfully.
                                mSendCADHandler();
                            }
                        }
                    } else {
                        success = false;
                    }
                }
			}
			return (success && mAddedCDs >= 0);
        }

        /// <summary>
        /// Host-side media path: points the first CD-ROM's backing at the host device or ISO, marks
        /// it to connect at power-on, reconfigures the VM and only then powers it on.
        /// </summary>
        private bool StartManualInstallHost()
        {
            bool success = false;

            if (mVm != null) {
                mAddedCDs = AddVmCd(mVm, 1);
                    Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = GetVmCdRom(mVm);
                    if (vmCdRoms.Count > 0) {
                        Vmomi.Vm.Device.VirtualCdrom cd = vmCdRoms[0];
                        // A newly added drive already received the media-type backing inside
                        // AddVmCd; only a drive that already existed needs its backing replaced
                        // here.
                        if (mAddedCDs == 0) {
                            // using existing CD
                            cd.Backing = mBackingHelper.GetCorrectCdBacking(
                                                            mConfig.InstallMedia.Type);
                        }

                        // modify the backing on vm to be host device / iso
                        if (cd.Backing is Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo) {
                            (cd.Backing as Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo).DeviceName =
                                mConfig.InstallMedia.MediaLocation;
                            // Device-type backings take the media location as a device name, ISO
                            // backings as a file name; any other backing kind leaves success
                            // false, so neither the reconfigure nor the power-on happens.
                            success = true;
                        } else if (cd.Backing is Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo) {
                            (cd.Backing as Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo).DeviceName =
                                mConfig.InstallMedia.MediaLocation;
                            success = true;
                        } else if (cd.Backing is Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo) {
                            (cd.Backing as Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo).FileName =
                                mConfig.InstallMedia.MediaLocation;
                            success = true;
                        }

                        // Makes the drive attach when the VM powers on below, so no client
                        // callback is needed for host media.
                        cd.Connectable.StartConnected = true;

                        if (success) {
                            Vmomi.Vm.ConfigSpec spec;
                            spec = Vmomi.Vm.ConfigSpec.NewInstance();
                            Vmomi.Vm.Device.VirtualDeviceSpec devSpec;
                            devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                            // An edit operation on the existing device key applies the changed
                            // backing and connect settings in one reconfigure.
                            devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
                            devSpec.Device = cd;
                            spec.DeviceChange.Append(devSpec);
                            Vmomi.Task reconfTask = mVm.Reconfigure(spec);
                            TaskMonitor.Watch(reconfTask);
                            if (reconfTask.GetInfo().State_ != TaskInfo.State.success) {
                                success = false;
                            }
                        }
                    }

                // Power-on runs only if the backing edit and reconfigure succeeded; with no CD-ROM
                // found, success is still false here.
                if (success) {
                    success = false;
                    Vmomi.Task pwrOnTask = mVm.PowerOn(null);
                    TaskMonitor.Watch(pwrOnTask);
                    if (pwrOnTask.GetInfo().State_ == TaskInfo.State.success) {
                        success = true;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Detaches the first drive from the host media after install: a remote passthrough
        /// backing, disconnected now and not connected at next power-on, applied through an edit
        /// reconfigure.
        /// </summary>
        private bool CleanupHostBackings()
        {
            bool success = true;
            Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = GetVmCdRom(mVm);
            if (vmCdRoms.Count > 0) {
                Vmomi.Vm.Device.VirtualCdrom cd = vmCdRoms[0];

                // cleanup the client device backings after installation anyway
                cd.Backing = new Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo();
                // Clears both the current and the power-on connection state so the host device or
                // ISO is released now and stays released.
                cd.Connectable.Connected = false;
                cd.Connectable.StartConnected = false;
                if (success) {
                    Vmomi.Vm.ConfigSpec spec;
                    spec = Vmomi.Vm.ConfigSpec.NewInstance();
                    Vmomi.Vm.Device.VirtualDeviceSpec devSpec;
                    devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                    devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
                    devSpec.Device = cd;
                    spec.DeviceChange.Append(devSpec);
                    Vmomi.Task reconfTask = mVm.Reconfigure(spec);
                    TaskMonitor.Watch(reconfTask);
                    if (reconfTask.GetInfo().State_ != TaskInfo.State.success) {
                        success = false;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Removes as many CD-ROMs as mAddedCDs records; with a zero or negative count nothing is
        /// touched and true is returned.
        /// </summary>
        private bool CleanupAddedVmCd()
        {
            bool success = true;
            if (mAddedCDs > 0) {
                // try to power off the machine
                if (mVm.GetRuntime().PowerState != Vmomi.VirtualMachine.PowerState.poweredOff) {
                    // The removal below runs only if the VM was already powered off or this
                    // power-off task succeeded.
                    Vmomi.Task pwrOffTask = mVm.PowerOff();
                    TaskMonitor.Watch(pwrOffTask);
                    if (pwrOffTask.GetInfo().State_ != TaskInfo.State.success) {
                        success = false;
                    }
                }
                // remove as many cd drives as we added
                if (success) {
                    // Reads the current device list so the remove specs carry the device objects
                    // the server reports.
                    Vmomi.Vm.ConfigInfo cfg = mVm.GetConfig();
                    Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
                    foreach (Vmomi.Vm.Device.VirtualDevice dev in cfg.Hardware.Device) {
                        if (dev is Vmomi.Vm.Device.VirtualCdrom) {
                            // The first mAddedCDs CD-ROMs in device-list order are queued, e.g. a
                            // count of 2 with three drives present queues the first two and leaves
                            // the count at 0.
                            if (mAddedCDs > 0) {
                                Vmomi.Vm.Device.VirtualDeviceSpec devSpec;
                                devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                                devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove;
                                devSpec.Device = dev;
                                spec.DeviceChange.Append(devSpec);
                                --mAddedCDs;
                            }
                        }
                    }
                    // All removals go in one reconfigure; a failed task returns false.
                    Vmomi.Task reconfTask = mVm.Reconfigure(spec);
                    TaskMonitor.Watch(reconfTask);
                    if (reconfTask.GetInfo().State_ != TaskInfo.State.success) {
                        success = false;
                    }
                }
            }
            return success;
        }


        /// <summary>
        /// Classifies the OS id by case-sensitive substring, checking "win" first, e.g.
        /// "winXPProGuest" gives Win32 and "rhel5_64Guest" gives Linux; no match returns false and
        /// leaves mInstallCase unchanged.
        /// </summary>
        private bool DetermineInstallCase(string osId)
        {
            if (osId.Contains("win")) {
                mInstallCase = EasyInstallCase.Win32;
                return true;
            } else if (osId.Contains("linux") ||
                       osId.Contains("suse") ||
                       osId.Contains("sles") ||
                       osId.Contains("ubuntu") ||
                       osId.Contains("rhel") ||
                       osId.Contains("mandrake"))
            {
                mInstallCase = EasyInstallCase.Linux;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Fills the work paths used to build the Linux answer ISO: a fresh temp directory, the
        /// mkisofs.exe path and the tools directory, the last two taken from the directory of the
        /// executing assembly's first module.
        /// </summary>
        private bool PreparePaths() {
            // the following path should point to VInfClient.exe plugin location
            string insAssemblyPath = System.IO.Path.GetDirectoryName((System.Reflection.Assembly.GetExecutingAssembly()).GetModules()[0].FullyQualifiedName);
            // An empty string here means directory creation failed, and the check below then
            // returns false.
            mConfig.mPaths.mTmpDir = GetTempDirectory();
            // UnGuardDir makes sure the joined path has exactly one backslash before the file name
            // when the directory ends with one.
            mConfig.mPaths.mkisofsLocation = UnGuardDir(insAssemblyPath) + @"\mkisofs.exe";
            mConfig.mPaths.mEvteToToolsDir = UnGuardDir(
                                                insAssemblyPath);
            // Returns true only when all three paths are non-empty.
            if (mConfig.mPaths.mTmpDir != string.Empty &&
                mConfig.mPaths.mkisofsLocation != string.Empty &&
                mConfig.mPaths.mEvteToToolsDir != string.Empty)
                return true;
            return false;
        }

        /// <summary>
        /// Builds a bootable answer ISO in the temp directory from the install media; each step
        /// runs only if the one before succeeded, and prepIsoImageLocation is written only when the
        /// whole chain succeeds.
        /// </summary>
        private bool PrepareEasyInstallLocalLinux(ref string prepIsoImageLocation)
        {
            // Needs PreparePaths to have succeeded first; without a temp directory or mkisofs path
            // nothing is attempted.
            if (mConfig.mPaths.mTmpDir == string.Empty
                || mConfig.mPaths.mkisofsLocation == string.Empty) {
                // Not set, return
                return false;
            }

            bool success = false;
            // Media contents are scanned into a "boot" subdirectory of the temp directory, e.g.
            // "C:\Temp\abc\" gives "C:\Temp\abc\boot\".
            string scanIsoTargetDir = GuardDir(mConfig.mPaths.mTmpDir) + @"boot\";
            string installerDescriptorFile = string.Empty;
            OsIdConverter idConverter = new OsIdConverter();
            // The descriptor for the determined OS drives both the scan and the answer file, so Os
            // must be set first.
            installerDescriptorFile = idConverter.ToGosInstall(mDeterminedOs);
            VpxDebug.Assert(installerDescriptorFile != string.Empty);
            try {
                // Chain: scan the media, write the answer file with the configured account,
                // passwords and product key, add the tools, then master the directory into an ISO
                // with mkisofs.
                success = AutoInstallLinuxGuestOs.ScanISO(mConfig.InstallMedia.MediaLocation,
                                        scanIsoTargetDir,
                                        installerDescriptorFile);
                if (success) {
                    success = AutoInstallLinuxGuestOs.PrepareAnswerFileEx(installerDescriptorFile,
                                        scanIsoTargetDir,
                                        mConfig.AdminUserName,
                                        mConfig.AdminUserName,
                                        mConfig.AdminPassword,
                                        mConfig.RootPassword,
                                        mConfig.ProductKey);
                    if (success) {
                        success = AutoInstallLinuxGuestOs.AddEvteToTools(scanIsoTargetDir,
                                                            GuardDir(mConfig.mPaths.mEvteToToolsDir));
                        if (success) {
                            // The scan directory is passed without its trailing backslash while
                            // the output directory keeps it.
                            success = AutoInstallLinuxGuestOs.MasterISO(UnGuardDir(scanIsoTargetDir),
                                                        mConfig.mPaths.mkisofsLocation,
                                                        GuardDir(mConfig.mPaths.mTmpDir)
                                                        );
                            if (success) {
                                // The mastered image is expected as autoinst.iso directly in the
                                // temp directory.
                                prepIsoImageLocation =
                                    GuardDir(mConfig.mPaths.mTmpDir) + "autoinst.iso";
                            }
                        }
                    }
                }
            } catch (DllNotFoundException e) {
                // Oops missing lib
                mShowMessageHandler(e.Message, 
                                    MessageBoxIcon.Stop);
                // A missing native library is reported to the user; every other exception below is
                // turned into false silently.
                success = false;
            } catch {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns the lowest device key on the VM, or -1 if none is lower, e.g. keys 100, 200 and
        /// -101 give -101; with only non-negative keys it gives -1.
        /// </summary>
        private int GetMinUsableDeviceKey(Vmomi.VirtualMachine vm)
        {
            // Starting at -1 keeps the result negative, so keys derived from it by decrementing
            // never clash with existing non-negative keys.
            int minKey = -1;
            if (vm != null) {
                Vmomi.Vm.ConfigInfo vmCfg = vm.GetConfig();

                foreach (Vmomi.Vm.Device.VirtualDevice dev in vmCfg.Hardware.Device) {
                    minKey = (dev.Key < minKey) ? dev.Key : minKey;
                }
            }

            return minKey;
        }

        // This function adds a CDROM device to the vm until it has 
        // cdsToHave CD-ROM devices. Returns the number of CD-ROM devices added
        private int AddVmCd(Vmomi.VirtualMachine vm, int cdsToHave)
        {
            // At most four drives fit on two IDE buses with two units each; a null VM gives -1 and
            // a request above four gives -2.
            if (vm == null || cdsToHave > 4) {
                return (vm == null) ? -1 : -2;
            }

            // freeMap[bus, unit] starts all free and is cleared for each slot an existing CD-ROM
            // occupies.
            bool[,] freeMap = {{true, true},
                               {true, true}};
            // Holds each IDE controller's device key by bus number, used as the ControllerKey of
            // new drives.
            int[] ideController = new int[2] {0, 0};

            int addCdsCount = 0;
            int currentExistingCdsCount = 0;

            Vmomi.Vm.ConfigInfo vmCfg = vm.GetConfig();

            foreach (Vmomi.Vm.Device.VirtualDevice ctrlDev in vmCfg.Hardware.Device) {
                if (ctrlDev is Vmomi.Vm.Device.VirtualIDEController) {
                    Vmomi.Vm.Device.VirtualIDEController ideCtrl = ctrlDev as Vmomi.Vm.Device.VirtualIDEController;
                    ideController[ideCtrl.BusNumber] = ideCtrl.Key;
                }
            }

            // Find the existing CD-ROMs and create a free map
            foreach (Vmomi.Vm.Device.VirtualDevice dev in vmCfg.Hardware.Device) {
                // Only CD-ROMs attached to an IDE controller are counted and marked, e.g. one
                // drive on bus 1 unit 0 sets freeMap[1,0] to false and the count to 1.
                if (dev is Vmomi.Vm.Device.VirtualCdrom) {
                    Vmomi.Vm.Device.VirtualCdrom cd = dev as Vmomi.Vm.Device.VirtualCdrom;
                    foreach (Vmomi.Vm.Device.VirtualDevice dev2 in vmCfg.Hardware.Device) {
                        if (dev2 is Vmomi.Vm.Device.VirtualIDEController) {
                            Vmomi.Vm.Device.VirtualIDEController ctrl = dev2 as Vmomi.Vm.Device.VirtualIDEController;
                            if (ctrl.Key == cd.ControllerKey) {
                                freeMap[ctrl.BusNumber, (int)cd.UnitNumber] = false;
                                currentExistingCdsCount++;
                            }
                        }
                    }
                }
            }

            // Enough drives already exist, so 0 is returned without any reconfigure.
            if (currentExistingCdsCount >= cdsToHave) {
                return addCdsCount;
            }

            Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
            // The backing matches the configured media type; with a null backing no device is
            // appended, the empty reconfigure still runs and 0 is returned on success.
            Vmomi.Vm.Device.VirtualDevice.BackingInfo backing = mBackingHelper.GetCorrectCdBacking(
                                                            mConfig.InstallMedia.Type);

            int minUsableDeviceKey = GetMinUsableDeviceKey(vm);

            for (int i = currentExistingCdsCount; i < cdsToHave; ++i) {
                if (backing != null) {
                    Vmomi.Vm.Device.VirtualCdrom newDev;
                    newDev = Vmomi.Vm.Device.VirtualCdrom.NewInstance();
                    // Each new drive takes the next lower negative key, e.g. a minimum of -101
                    // gives -102, then -103.
                    newDev.Key = --minUsableDeviceKey;
                    newDev.Backing = backing;
                    newDev.Connectable = Vmomi.Vm.Device.VirtualDevice.ConnectInfo.NewInstance();
                    newDev.Connectable.AllowGuestControl = mBackingHelper.AllowGuestControlCd;
                    newDev.Connectable.Connected = false;
                    newDev.Connectable.StartConnected = false;

                    // Find a free map position
                    bool mapFound = true;
                    // Scans bus 0 before bus 1 and unit 0 before unit 1, takes the first free
                    // slot, marks it used and stops, so with bus 1 unit 0 occupied the next drive
                    // goes to bus 0 unit 0.
                    for (int c = 0; c < 2 && mapFound != false; c++) {
                        for (int u = 0; u < 2 && mapFound != false; u++) {
                            if (freeMap[c, u]) {
                                newDev.ControllerKey = ideController[c];
                                newDev.UnitNumber = u;
                                freeMap[c, u] = false;
                                mapFound = false;
                            }
                        }
                    }

                    Vmomi.Vm.Device.VirtualDeviceSpec devSpec;
                    devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
                    devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add;
                    devSpec.Device = newDev;
                    spec.DeviceChange.Append(devSpec);
                    ++addCdsCount;
                }
            }

            // All added drives go in one reconfigure; a failed task returns -1, which callers
            // treat as failure.
            Vmomi.Task reconfTask = vm.Reconfigure(spec);
            TaskMonitor.Watch(reconfTask);
            if (reconfTask.GetInfo().State_ != TaskInfo.State.success) {
                return -1;
            }

            // E.g. cdsToHave 2 with one existing drive appends one device and returns 1.
            return addCdsCount;
        }

        /// <summary>
        /// Linux answer-file path: ensures two CD-ROMs, powers on, connects the prepared ISO to the
        /// first drive and the original install media to the second, then invokes the SendCAD
        /// callback.
        /// </summary>
        private bool StartEasyInstallLocalLinux(string preparedIsoLocation)
        {
            bool success = false;
            if (mVm != null) {
                success = true;
                mAddedCDs = AddVmCd(mVm, 2);

                if (success && mAddedCDs >= 0) {
                    Vmomi.Task pwrOnTask = mVm.PowerOn(null);
                    TaskMonitor.Watch(pwrOnTask);
                    if (pwrOnTask.GetInfo().State_ == TaskInfo.State.success) {
                        ClientDeviceManager.FileBacking backingType =
                            ClientDeviceManager.FileBacking.Image;
                        ClientDeviceManager.FileBacking backingType2 =
                            ClientDeviceManager.FileBacking.Image;
                        Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = GetVmCdRom(mVm);
                        // Both drives are needed, in bus/unit order, so the answer ISO lands on
                        // the lower slot.
                        if (vmCdRoms.Count > 1) {
                            Vmomi.Vm.Device.VirtualCdrom cd0 = vmCdRoms[0];
                            Vmomi.Vm.Device.VirtualCdrom cd1 = vmCdRoms[1];
                            success = DeviceBackingHelper.ConfigureCdBacking(
                                                            cd0,
                                                            mConfig.InstallMedia.Type,
                                                            ref backingType
                                                            );
                            success = DeviceBackingHelper.ConfigureCdBacking(
                                                            cd1,
                                                            mConfig.InstallMedia.Type,
                                                            ref backingType2
                                                            );
                            // The success of the second connect below replaces this result, so
                            // only that value gates the SendCAD callback.
                            success = mConnectCdHandler(mVm,
                                                        preparedIsoLocation,
                                                        backingType,
                                        cd0.Key.ToString());

                            lock (this)
                            {
                            }

                            success = mConnectCdHandler(mVm,
                                                        mConfig.InstallMedia.MediaLocation,
                                                        backingType2,
                                        cd1.Key.ToString());

                            lock (this)
                            {
                            }

                            if (success)
                            {
                                mSendCADHandler();
                            }
                        }
                    }
                }
			}
			return (success && mAddedCDs >= 0);
        }

        /// <summary>
        /// Windows path: no drive is added; the VM is powered on and the install media is connected
        /// to the first existing CD-ROM before the SendCAD callback.
        /// </summary>
        private bool StartEasyInstallLocalWindows()
        {
            bool success = false;
            if (mVm != null) {
                success = true;
                Vmomi.Task pwrOnTask = mVm.PowerOn(null);
                TaskMonitor.Watch(pwrOnTask);
                if (pwrOnTask.GetInfo().State_ == TaskInfo.State.success) {
                    ClientDeviceManager.FileBacking backingType =
                        ClientDeviceManager.FileBacking.Image;
                    Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = GetVmCdRom(mVm);
                    if (vmCdRoms.Count > 0) {
                        Vmomi.Vm.Device.VirtualCdrom cd = vmCdRoms[0];
                        success = DeviceBackingHelper.ConfigureCdBacking(
                                                        cd,
                                                        mConfig.InstallMedia.Type,
                                                        ref backingType
                                                        );
                        success = mConnectCdHandler(mVm,
                                                    mConfig.InstallMedia.MediaLocation,
                                                    backingType,
                                                    cd.Key.ToString()
                                                    );

                        lock (this)
                        {
                        }

                        if (success)
                        {
                            mSendCADHandler();
                        }
                    }
                }
            }
            return success;
        }
        
        /// <summary>
        /// Returns the VM's IDE-attached CD-ROMs ordered by bus and then unit; drives on other
        /// controllers are left out.
        /// </summary>
        private Vmomi.Vm.Device.VirtualCdromArray GetVmCdRom(Vmomi.VirtualMachine vm) {
            VpxDebug.Assert(vm != null);

            Vmomi.Vm.ConfigInfo vmCfg = vm.GetConfig();
            // order the returned cdrom drives
            SortedList<string, Vmomi.Vm.Device.VirtualCdrom> sortedCdRoms;
            // The sorted list orders drives by a key built from bus and unit digits, e.g. "01"
            // sorts before "10".
            sortedCdRoms = new SortedList<string, Vmomi.Vm.Device.VirtualCdrom>();
            foreach (Vmomi.Vm.Device.VirtualDevice dev in vmCfg.Hardware.Device) {
                if (dev is Vmomi.Vm.Device.VirtualCdrom) {
                    Vmomi.Vm.Device.VirtualCdrom cd = dev as Vmomi.Vm.Device.VirtualCdrom;
                    foreach (Vmomi.Vm.Device.VirtualDevice dev2 in vmCfg.Hardware.Device) {
                        if (dev2 is Vmomi.Vm.Device.VirtualIDEController) {
                            Vmomi.Vm.Device.VirtualIDEController ctrl = dev2 as Vmomi.Vm.Device.VirtualIDEController;
                            if (ctrl.Key == cd.ControllerKey) {
                                // UnitNumber is read through Value, so a drive without a unit
                                // number throws here.
                                sortedCdRoms.Add(ctrl.BusNumber.ToString() + cd.UnitNumber.Value.ToString(), cd);
                            }
                        }
                    }
                }
            }

            // output the cdroms in correct order
            Vmomi.Vm.Device.VirtualCdromArray vmCdRoms = new Vmomi.Vm.Device.VirtualCdromArray();
            // Copies drives out in key order so index 0 is always the lowest bus/unit slot.
            foreach (KeyValuePair<string, Vmomi.Vm.Device.VirtualCdrom> p in sortedCdRoms) {
                vmCdRoms.Append(p.Value);
            }

            return vmCdRoms;
        }

        public bool OSAutoDetected
        {
            set { mOSAutoDetected = value; }
            get { return mOSAutoDetected; }
        }

        /// <summary>
        /// Unknown is also the value the Os setter resets to before classifying.
        /// </summary>
        public enum EasyInstallCase
        {
            Win32,
            Linux,
            Unknown // this value is for a case where an officially unsupported OS
                    // is being installed and it has not been determined in which
                    // category (Win32 or Linux) this should belong to.
        };

        public enum EasyInstallMode
        {
            /// <summary>
            /// StartInstall and Cleanup act only on ManualInstall; the other values lead to no VM
            /// changes there.
            /// </summary>
            EasyInstall,
            ManualInstall,
            NoInstall,
            UnableToProceed // determineOS could not determine the guest OS properly, and user did not
                            // select any In-Guest/OS type
        }
    }
}
