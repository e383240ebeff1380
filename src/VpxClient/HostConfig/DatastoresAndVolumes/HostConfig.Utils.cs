using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Vmomi;
using Vmomi.Host;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VmomiSupport.Services;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon;
using VpxClientCommon.Util;

using VirtualMachineConfig = VpxClient.VMConfig;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    public class Util
    {
        public static long GB_CONSTANT = 1024 * 1024 * 1024;

        // NOTE: the BlockSize might be 0 so use the value 512 in that case
        private static int BLOCK_SIZE_DEFAULT = 512;

        private const string PARTITION_FORMAT_MBR = "mbr";
        private const string PARTITION_FORMAT_GPT = "gpt";

        /// <summary>
        /// Gets the logical block address in bytes.
        /// </summary>
        /// <param name="lba">The lba that needs to be converted.</param>
        /// <returns>The bytes in long.</returns>
        public static long LbaToBytes(DiskDimensions.Lba lba)
        {
            // A BlockSize of 0 is treated as 512-byte blocks. For example, Block 2048 with
            // BlockSize 0 gives 2048 * 512 = 1048576 bytes.
            int blockSize = lba.BlockSize != 0 ? lba.BlockSize : BLOCK_SIZE_DEFAULT;
            return lba.Block * blockSize;
        }

        /// <summary>
        /// Converts the lba to Formatted string.
        /// </summary>
        /// <param name="lba">The Lba to convert.</param>
        /// <returns>Formatted.</returns>
        public static string LbaToString(DiskDimensions.Lba lba)
        {
            return EvteTo.CustomControls.Format.Storage((float) LbaToBytes(lba));
        }

        /// <summary>
        /// Gets the Size of the block range in bytes.
        /// </summary>
        /// <param name="range">The BlockRange.</param>
        /// <returns>The size of range.</returns>
        public static long GetSizeOfBlockRange(DiskPartitionInfo.BlockRange range)
        {
            // The block size comes from the start address only; the end address's BlockSize is not
            // consulted.
            long blockSize = range.Start.BlockSize != 0 ? range.Start.BlockSize : BLOCK_SIZE_DEFAULT;
            long nBlocks = GetNumberOfBlocks(range);
            return nBlocks * blockSize;
        }

        /// <summary>
        /// Gets the number of blocks.
        /// </summary>
        /// <param name="range">The BlockRange whose number of blocks need to be computed.</param>
        /// <returns>The blocks.</returns>
        public static long GetNumberOfBlocks(DiskPartitionInfo.BlockRange range)
        {
            // Both ends are inclusive, so a range from block 0 to block 0 counts as one block. For
            // example, Start 100 and End 199 give 100 blocks.
            return (range.End.Block - range.Start.Block) + 1;
        }

        /// <summary>
        /// Computes number of blocks using the disk size and block size of the disk.
        /// </summary>
        /// <param name="diskSize">Disk Size in bytes.</param>
        /// <param name="blockSize">Block size in bytes.</param>
        /// <returns>Number of blocks.</returns>
        public static long GetNumberOfBlocks(long diskSize, int blockSize)
        {
            // Integer division drops any partial trailing block. For example, 1000 bytes at 512
            // per block gives 1 block. A blockSize of 0 throws DivideByZeroException.
            return diskSize / blockSize;
        }

        /// <summary>
        /// Computes the End Block Address.
        /// </summary>
        /// <param name="startBlock">Start Block Address.</param>
        /// <param name="nBlocks">Number of Blocks, including start address.</param>
        /// <returns>End Block Address.</returns>
        public static long GetEndBlockAddress(long startBlock, long nBlocks)
        {
            // This is the inverse of the inclusive block count. For example, start 100 with 100
            // blocks ends at 199.
            return (startBlock + nBlocks) - 1;
        }

        /// <summary>
        /// Determines the size of the partition as specified by the nPartitionNumber.
        /// </summary>
        /// <param name="layout">The partition layout.</param>
        /// <param name="nPartitionNumber">The partition whose size is required.</param>
        /// <returns>Its size in bytes.</returns>
        public static long GetSizeOfPartition(DiskPartitionInfo.Layout layout, int nPartitionNumber)
        {
            // Any failure while walking the layout, such as a null Partition list, is shown to the
            // user rather than thrown, and the method then returns 0.
            try
            {
                foreach (DiskPartitionInfo.BlockRange range in layout.Partition)
                {
                    // The first range with a matching partition number wins; later duplicates are
                    // ignored.
                    if (range.Partition == nPartitionNumber)
                    {
                        return GetSizeOfBlockRange(range);
                    }
                }
            }
            catch (Exception e)
            {
                Dialogs.ShowException(e);
            }
            // Returns 0 both when no range has that partition number and after an exception, so
            // callers cannot tell the two apart.
            return 0;
        }

        /// <summary>
        /// Finds the MultiPathing Logical Unit that corresponds to the specified ScsiDisk.
        /// </summary>
        /// <param name="deviceInfo">The scsi device info.</param>
        /// <param name="sScsiDiskName">The ScsiDisk name.</param>
        /// <returns>The MultipathInfo.LogicalUnit if found.</returns>
        public static MultipathInfo.LogicalUnit GetMPLogicalUnit(StorageDeviceInfo deviceInfo, string sScsiDiskName)
        {
            // Returns null when multipath data or its LUN list is absent, as well as when no LUN
            // has the given canonical name.
            if ((deviceInfo.MultipathInfo != null) && (deviceInfo.MultipathInfo.Lun != null))
            {
                foreach (MultipathInfo.LogicalUnit lu in deviceInfo.MultipathInfo.Lun)
                {
                    // The comparison is an exact, case-sensitive string match against the
                    // canonical name.
                    if (lu.Lun.CanonicalName == sScsiDiskName)
                    {
                        return lu;
                    }
                }
            }
            return null;
        }

        ///<summary>
        ///Converts the specified block Type into user presentible string.
        ///</summary>
        ///<param name="type">The type.</param>
        ///<returns>String representing the block Type.</returns>
        public static string BlockType2String(string type)
        {
            // The "none" block type marks unpartitioned space and maps to the free-space label.
            // Every other type is looked up as a PartitionType resource key suffix.
            if (type == "none")
            {
                return Resource.GetString("DatastoresAndVolumes.Util.FreeSpace");
            }
            return Resource.GetString("DatastoresAndVolumes.PartitionType." + type);
        }

        /// <summary>
        /// Converts a decimal value to a hexadecimal string.
        /// It is currently used to convert the decimal WWN values from the vim api into hex strings.
        /// </summary>
        /// <param name="decVal">Decimal value to be converted.</param>
        /// <returns>Converted string hex value.</returns>
        public static string DecimalToHex(long decVal)
        {
            // Digit values 10 to 15 index this table by value % 10, so 10 maps to 'a' and 15 maps
            // to 'f'.
            char[] B = {'a', 'b', 'c', 'd', 'e', 'f'};
            string hexVal = "";
            
            // Thirty-two slots are ample, because a positive long has at most 16 hex digits.
            // Unused leading slots stay 0 and are trimmed afterwards.
            int maxDigits = 32; // hex numbers up to 32 digits in length
            int[] hexValsReverse = new int[maxDigits];
            int index = hexValsReverse.Length; // prepare the array index counter
            int hexDigit;

            // Get the hex value using an array in reverse order
            for (; decVal > 0; decVal /= 16)
            {
                hexDigit = (int) (decVal % 16);
                hexValsReverse[--index] = hexDigit; // use and decrement counter
            }

            // Now build the hex string from the reversed array and translate into characters
            for (int i=0; i < hexValsReverse.Length; i++)
            {
                // Take each hex value and translate the hex digits into a,b,c,d,e,f 
                // We don't need to display a letter if we are less than 10
                if ((int) hexValsReverse.GetValue(i) >= 10)
                {
                    hexVal += B[((int) hexValsReverse.GetValue(i)) % 10];
                }
                else
                {
                    hexVal += hexValsReverse.GetValue(i);
                }
            }

            //blank out the leading zeroes
            hexVal = hexVal.TrimStart(new char[] {'0'});

            return hexVal;
        }

        /// <summary>
        /// Gets the worldwide port name assigned to a port. Pads the number to an even count of digits
        /// and puts a : between every 2 digits.
        /// </summary>
        /// <param name="hexWWPN">WWPN in hex string</param>
        /// <returns>Worldwide Port Name in wwpn format</returns>
        public static string GetWWPN(string hexWWPN)
        {
            string sWWPN = "";
            
            // A leading '0' is added for an odd digit count so that every byte has two characters.
            // For example, "abc" becomes "0abc" and then "0a:bc".
            if ((hexWWPN.Length % 2) != 0)
            {
                hexWWPN = hexWWPN.Insert(0, "0");
            }
                
            for (int i = 0; i < hexWWPN.Length; i = i + 2)
            {
                sWWPN = sWWPN + hexWWPN[i] + hexWWPN[i+1];
                // The colon goes only between pairs, never after the last one. An empty input
                // yields an empty string.
                if (i + 2 < hexWWPN.Length)
                {
                    sWWPN = sWWPN + ":";
                }
            }
            return sWWPN;
        }

        /// <summary>
        /// Gets the size in bytes from a given VmfsDatastoreOption.
        /// </summary>
        /// <param name="option">The VmfsDatastoreOption used to get the size in bytes.</param>
        /// <returns>The size in bytes. -1 is returned in decimal form if we cannot figure out the size.</returns>
        public static decimal GetSizeInBytes(VmfsDatastoreOption option)
        {
            // Here -1 is the sentinel for an unknown size; GetSize checks for it and returns an
            // empty string in that case.
            if (option == null) { return -1; }

            decimal size = 0;
            
            if (option.Info_ is VmfsDatastoreOption.SingleExtentInfo)
            {
                VmfsDatastoreOption.SingleExtentInfo SingleExtentInfo_
                    = (VmfsDatastoreOption.SingleExtentInfo) option.Info_;
                size = GetSizeOfBlockRange(SingleExtentInfo_.VmfsExtent);
            }
            else if (option.Info_ is VmfsDatastoreOption.MultipleExtentInfo)
            {
                VmfsDatastoreOption.MultipleExtentInfo MultipleExtentInfo_
                    = (VmfsDatastoreOption.MultipleExtentInfo) option.Info_;
                foreach (DiskPartitionInfo.BlockRange blockRange in MultipleExtentInfo_.VmfsExtent)
                {
                    // The size of a multi-extent option is the sum of the byte sizes of all its
                    // extents.
                    size += GetSizeOfBlockRange(blockRange);
                }
            }
            else
            {
                // Any other Info_ type is reported as an unknown size.
                size = -1;
            }

            return size;
        }

        /// <summary>
        /// Gets the size of VmfsDatastoreOption formatted in human readable form.
        /// </summary>
        /// <param name="vmfsOption">The VmfsDatastoreOption used to display its size.</param>
        /// <returns>Size of VmfsDatastoreOption formatted using Format.Storage.</returns>
        public static string GetSize(VmfsDatastoreOption vmfsOption)
        {
            return GetSize(vmfsOption, null);
        }

        /// <summary>
        /// Gets the size of VmfsDatastoreOption formatted to a given size unit
        /// </summary>
        /// <param name="vmfsOption">The VmfsDatastoreOption used to display its size.</param>
        /// <param name="unit">The unit into which the size is to be formatted.</param>
        /// <returns>Size of VmfsDatastoreOption formatted using Format.Storage.</returns>
        public static string GetSize(VmfsDatastoreOption vmfsOption, string unit)
        {
            string readableSize = "";
            decimal sizeInBytes = GetSizeInBytes(vmfsOption);
            if (sizeInBytes != -1)
            {
                // The cast to float loses precision on very large byte counts, which is accepted
                // for display formatting.
                readableSize = EvteTo.CustomControls.Format.Storage((float)sizeInBytes, 2, null, unit, "B", 1024);
            }
            return readableSize;
        }

        /// <summary>
        /// Gets the size of block range formatted in human readable form.
        /// </summary>
        /// <param name="blockRange">The BlockRange.</param>
        /// <returns>Size of BlockRange formatted using Format.Storage.</returns>
        public static string GetSize(DiskPartitionInfo.BlockRange blockRange)
        {
            long size = GetSizeOfBlockRange(blockRange);
            return EvteTo.CustomControls.Format.Storage(size);
        }

        /// <summary>
        /// Converts the given capacity in Gb to Bytes.
        /// </summary>
        /// <param name="capacityGb">Capacity in Gb.</param>
        /// <returns>Corresponding capacity in bytes.</returns>
        public static long ConvertGbToBytes(decimal capacityGb)
        {
            // Any value of -1 or below is treated as "no capacity" and returns 0. Values between
            // -1 and 0 still pass through and produce a negative byte count.
            if (capacityGb <= -1)
            {
                return 0;
            }
            // For example, 1.5 GB * 1073741824 = 1610612736 bytes. The cast to long truncates any
            // fractional byte.
            decimal GbCapacityInBytes = capacityGb * GB_CONSTANT;
            return (long)GbCapacityInBytes;
        }

        public static void ShowDatastoreProperty( HostSystem hSystem, DatastoreSystem dSystem, StorageSystem sSystem,
            VpxClientCommon.DatastoreList.DatastoreItemInfo dsInfo, DatastoreData datastoreData, FileSystemVolumeInfo fsvInfo )
        {
            // Only VMFS and NAS volumes get a properties dialog; any other volume type returns
            // silently.
            if ((!(dsInfo.fsv is VmfsVolume)) && (!(dsInfo.fsv is NasVolume)))
            {
                //We only show properties dialog for VMFS and NFS volumes
                return;
            }

            // A datastore in an error state can still be reached from menus but has no datastore
            // object or volume info, so no dialog is opened for it.
            if ((dsInfo.datastore == null) || (fsvInfo == null))
            {
                //One can open context menus / Main Menus on units which are in error state
                //Dialogs should not be shown in this case
                return;
            }
            try
            {
                if(dsInfo.fsv is VmfsVolume) 
                {
                    // The using block disposes the modal form once ShowDialog returns.
                    using (FormDatastoreDetails f = new FormDatastoreDetails())
                    {
                        f.SetData( hSystem, sSystem, dSystem, dsInfo, datastoreData, fsvInfo);
                        // The dialog title is built from a localized format string with the
                        // datastore name in place of {0}.
                        f.Text = String.Format(Resource.GetString("HostConfig.DatastoresAndVolumes.Properties"), dsInfo.summary.Name); 
                        f.ShowDialog();
                    }
                }
                else
                {
                    using (FormNfsDatastoreDetails f = new FormNfsDatastoreDetails())
                    {
                        f.SetData(dsInfo);
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures while building or showing either dialog are reported to the user, not
                // thrown.
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Utility function to service HostMultipathInfo.get_MultipathStateInfo.
        /// </summary>
        public static MultipathStateInfo.Path FindMultiPath(MultipathStateInfo multiPathStateInfo, string pathName)
        {
            MultipathStateInfo.Path multiPath = null;
            if (multiPathStateInfo != null)
            {
                // The first path whose name matches exactly is returned. Returns null when the
                // state info is null or no name matches.
                foreach (MultipathStateInfo.Path path in multiPathStateInfo.Path_)
                {
                    if (path.Name == pathName)
                    {
                        multiPath = path;
                        break;
                    }
                }
            }
            return multiPath;
        }

        /// <summary>
        /// Utility function to find the NMP Path based on the path name specified. Service HostMultipathInfo.get_LogicalUnit.
        /// </summary>
        public static MultipathInfo.Path FindNMPMultiPath(MultipathInfo.LogicalUnit lu, string pathName)
        {
            MultipathInfo.Path multiPath = null;
            if (lu != null)
            {
                // Returns null when the logical unit is null or no path name matches.
                foreach (MultipathInfo.Path path in lu.Path)
                {
                    if (path.Name == pathName)
                    {
                        multiPath = path;
                        break;
                    }
                }
            }
            return multiPath;
        }

        // Set the image index based on the path state
        public static void GetPathStateWidgets(string pathState, MultipathInfo.Path nmpPath, out int imgIndex, 
                                                   out string displayState)
        {
            // The image index values select icons from the caller's image list: 0 is active, 1 is
            // standby, 2 is disabled and 3 is dead.
            if (pathState == TypeOps.ServerGivenEnumName(MultipathInfo.PathState.active))
            {
                // Set the state to active (green arrow)
                imgIndex = 0;
                displayState = Resource.GetString("DatastoresAndVolumes.FormMultipathing.Active");
            }
            else if (pathState == TypeOps.ServerGivenEnumName(MultipathInfo.PathState.standby))
            {
                // Set the state to Standby (up arrow)
                imgIndex = 1;
                displayState = Resource.GetString("DatastoresAndVolumes.FormMultipathing.Standby");
            }
            else if (pathState == TypeOps.ServerGivenEnumName(MultipathInfo.PathState.disabled))
            {
                // Set the state to Disabled (red down arrow)
                imgIndex = 2;
                displayState = Resource.GetString("DatastoresAndVolumes.FormMultipathing.Disabled");
            }
            else if (pathState == TypeOps.ServerGivenEnumName(MultipathInfo.PathState.dead))
            {
                // Set the state to Dead (black box)
                imgIndex = 3;
                displayState = Resource.GetString("DatastoresAndVolumes.FormMultipathing.Dead");
            }
            else
            {
                // Set the state to Unknown
                imgIndex = 1;
                displayState = Resource.GetString("DatastoresAndVolumes.FormMultipathing.Unknown");
            }

            // Also check for a working path and if set, indicate that in the display.
            if (nmpPath != null)
            {
                // IsWorkingPath is nullable, so null and false both leave the label unchanged.
                // Only true wraps the state text in the working-path format.
                if (nmpPath.IsWorkingPath != null)
                {
                    if (nmpPath.IsWorkingPath == true)
                    {
                        displayState = String.Format(Resource.GetString(
                            "DatastoresAndVolumes.FormMultipathing.WorkingPath"), displayState);
                    }
                }
            }

        }

        // Set the adapter and target paths
        public static void GetPathAdapterTargetInfo (HostBusAdapter hba, TargetTransport transport, out string adapterInfo, 
                                                     out string targetInfo)
        {
            string sWorldWide;
            string sWorldWidePort;

            adapterInfo = "";
            targetInfo = "";
            // Set the adapter
            if (hba != null)
            {
                if (hba is FibreChannelHba)
                {
                    FibreChannelHba fibreHba = (FibreChannelHba)hba;
                    // Fibre channel names arrive as decimal longs and are shown as colon-separated
                    // hex pairs, node name first and then port name.
                    sWorldWide = Util.GetWWPN(Util.DecimalToHex(fibreHba.NodeWorldWideName));
                    sWorldWidePort = Util.GetWWPN(Util.DecimalToHex(fibreHba.PortWorldWideName));
                    adapterInfo = String.Format("{0} {1}", sWorldWide, sWorldWidePort);
                }
                else if (hba is InternetScsiHba)
                {
                    InternetScsiHba iscsiHba = (InternetScsiHba)hba;
                    // iSCSI adapters are shown as name:alias. Other adapter types leave the text
                    // empty.
                    adapterInfo = String.Format("{0}:{1}", iscsiHba.IScsiName, iscsiHba.IScsiAlias);
                }
            }

            // And the target
            if (transport != null)
            {
                if (transport is FibreChannelTargetTransport)
                {
                    FibreChannelTargetTransport fibreHba = (FibreChannelTargetTransport)transport;
                    sWorldWide = Util.GetWWPN(Util.DecimalToHex(fibreHba.NodeWorldWideName));
                    sWorldWidePort = Util.GetWWPN(Util.DecimalToHex(fibreHba.PortWorldWideName));
                    targetInfo = String.Format("{0} {1}", sWorldWide, sWorldWidePort);
                }
                else if (transport is InternetScsiTargetTransport)
                {
                    InternetScsiTargetTransport iscsiHba = (InternetScsiTargetTransport)transport;
                    string sAddresses = "";
                    // Can have multiple addresses
                    foreach (String e in iscsiHba.Address)
                    {
                        if (sAddresses.Length > 0)
                            sAddresses = sAddresses + ", ";
                        sAddresses = sAddresses + e;
                    }
                    targetInfo = String.Format("{0}:{1}", iscsiHba.IScsiName, sAddresses);
                }
            }
        }

        /// <summary>
        /// Determines if port binding is required for an adapter. Checks to see if we are pre-vSphere 5.0 
        /// hybrid adapter.
        /// </summary>
        /// <param name="adapter">The adapter to determine port binding requirement.</param>
        /// <returns>True if port binding is required, otherwise, false.</returns>
        public static bool IsPortBindingRequired(InternetScsiHba adapter)
        {
            // As of vSphere 4.1/5.0, there are four possible NetworkBindingSupport values for HBAs:
            // notSupported, optional, required and "Prevsphere 5.0 hybrid". At this level, we only care
            // about the optional and required values.
            if (adapter != null && adapter.IsSoftwareBased &&
                adapter.NetworkBindingSupport == InternetScsiHba.NetworkBindingSupportType.required)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines if port binding is optional for an adapter. Checks to see if we are pre-vSphere 5.0 
        /// hybrid adapter.
        /// </summary>
        /// <param name="adapter">The adapter to determine port binding option.</param>
        /// <returns>True if port binding is optional, otherwise, false.</returns>
        public static bool IsPortBindingOptional(InternetScsiHba adapter)
        {
            // As of vSphere 4.1/5.0, there are four possible NetworkBindingSupport values for HBAs:
            // notSupported, optional, required and "Prevsphere 5.0 hybrid". At this level, we only care
            // about the optional and required values.
            if (adapter != null && adapter.IsSoftwareBased &&
                adapter.NetworkBindingSupport == InternetScsiHba.NetworkBindingSupportType.optional)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines if the given hybrid iSCSI adapter is port bound. Port information is only available in
        /// Prevsphere 5.0 hybrid adapters (<object>HostHostBusAdapter.Status</object> is null otherwise).
        /// </summary>
        /// <param name="adapter">The iSCSI adapter to determine port binding for.</param>
        /// <returns>True if adapter is port bound, false otherwise.</returns>
        public static bool IsHybridHBAPortBound(InternetScsiHba adapter)
        {
            // The adapter counts as bound unless its Status contains "unbound" in any letter case.
            // Status must not be null; per the summary above, it is set only for the hybrid
            // adapter type.
            return (adapter.Status.IndexOf(
                        "unbound", StringComparison.CurrentCultureIgnoreCase) == -1);
        }

        /// <summary>
        /// Returns one slot for each transport kind, in a fixed order: FCoE, FC, iSCSI, parallel
        /// SCSI and block adapter. A slot stays empty if no path uses that transport, and duplicate
        /// paths of one kind fill the same slot only once.
        /// </summary>
        public static StringArray GetDeviceTransport(PlugStoreTopology.Device device)
        {
            string[] l = new string[5] {"", "", "", "", ""};
            StringArray transportNames = new StringArray(l);

            // Find out all of the transports
            foreach (PlugStoreTopology.Path path in device.Path)
            {
                if (path.Target != null)
                {
                    TargetTransport tTransport = path.Target.Transport;
                    if (tTransport != null)
                    {
                        // FibreChannelOverEthernetTargetTransport is tested before
                        // FibreChannelTargetTransport. If it derives from the FC type, it must
                        // stay first so FCoE paths are not counted as plain FC.
                        if (tTransport is FibreChannelOverEthernetTargetTransport)
                        {
                            transportNames[0] = Resource.GetString("HostConfig.StorageDevices.FibreChannelOverEthernetTransport");
                        }
                        else if (tTransport is FibreChannelTargetTransport)
                        {
                            transportNames[1] = Resource.GetString("HostConfig.StorageDevices.FibreChannelTransport");
                        }
                        else if (tTransport is InternetScsiTargetTransport)
                        {
                            transportNames[2] = Resource.GetString("HostConfig.StorageDevices.iSCSITransport");
                        }
                        else if (tTransport is ParallelScsiTargetTransport)
                        {
                            transportNames[3] = Resource.GetString("HostConfig.StorageDevices.ParallellSCSITransport");
                        }
                        else if (tTransport is BlockAdapterTargetTransport)
                        {
                            transportNames[4] = Resource.GetString("HostConfig.StorageDevices.BlockAdapterTransport");
                        }
                    }
                }
            }
            return transportNames;
        }

        public static string GetLUNNumber(PlugStoreTopology.Device pstDevice)
        {
            string LUNNumber = "";
            // Returns an empty string when there are no paths or the first path has no LUN number.
            if ((pstDevice != null) && (pstDevice.Path != null) && (pstDevice.Path.Count > 0))
            {
                // We may have a different LUN for each path
                // in this case, we just take the LUN of the first path
                if (pstDevice.Path[0].LunNumber != null)
                {
                    LUNNumber = pstDevice.Path[0].LunNumber.Value.ToString();
                }
            }
            return LUNNumber;
        }

        ///<summary>
        ///Gets the Runtime Name.
        ///</summary> 
        public static string GetRuntimeName(PlugStoreTopology.Path path)
        {
            string runtimeName = null;
            // Returns null unless the adapter device, channel, target and LUN are all present. The
            // localized format receives them in that order as {0} to {3}.
            if ((path != null) && (path.Adapter != null) && 
                (path.Adapter.Adapter_ != null) && (path.Adapter.Adapter_.Device != null) && 
                (path.ChannelNumber != null) && 
                (path.TargetNumber != null) && (path.LunNumber != null))
            {
                runtimeName = String.Format(
                    Resource.GetString("HostConfig.StorageDevices.ConstructRuntimeName"), 
                    new object[] { path.Adapter.Adapter_.Device,
                                    path.ChannelNumber.ToString(), 
                                    path.TargetNumber.ToString(), 
                                    path.LunNumber.ToString() });
            }

            return runtimeName;
        }

        /// <summary>
        /// This walks the list with the ordering below, and the path that ends up kept is returned.
        /// Returns null for an empty list.
        /// </summary>
        public static PlugStoreTopology.Path GetFirstPath(PlugStoreTopology.PathArray paths)
        {
            PlugStoreTopology.Path firstPath = null;
            foreach (PlugStoreTopology.Path path in paths)
            {
                // Whenever the compare reports that the kept path does not sort before the next
                // one, the next path becomes the kept one.
                if (firstPath == null || 
                   !CompareRuntimeName(firstPath, path))
                {
                    firstPath = path;
                }
            }
            return firstPath;
        }

        /// <summary>
        /// Returns true when orgPath sorts before path, or when the two are equal. Paths are
        /// ordered by adapter device name, then channel, then target, then LUN. A level is compared
        /// only when both paths have a value there and the values differ. Adapter device names must
        /// not be null.
        /// </summary>
        public static bool CompareRuntimeName(PlugStoreTopology.Path orgPath, PlugStoreTopology.Path path)
        {
            string orgName = orgPath.Adapter.Adapter_.Device;
            string newName = path.Adapter.Adapter_.Device;
            if (orgName != newName)
            {
                // Device names are compared with culture-sensitive String.CompareTo, not ordinal
                // comparison.
                return (orgName.CompareTo(newName) < 0);
            }
            else if (orgPath.ChannelNumber.HasValue && path.ChannelNumber.HasValue &&
                     orgPath.ChannelNumber != path.ChannelNumber)
            {
                return (orgPath.ChannelNumber < path.ChannelNumber && 
                          orgPath.ChannelNumber != null && path.ChannelNumber != null);
            }
            else if (orgPath.TargetNumber.HasValue && path.TargetNumber.HasValue &&
                     orgPath.TargetNumber != path.TargetNumber)
            {
                return (orgPath.TargetNumber < path.TargetNumber && 
                          orgPath.TargetNumber != null && path.TargetNumber != null);
            } 
            else if (orgPath.LunNumber.HasValue && path.LunNumber.HasValue &&
                     orgPath.LunNumber != path.LunNumber)
            {
                return (orgPath.LunNumber < path.LunNumber && 
                          orgPath.LunNumber != null && path.LunNumber != null);
            }
            return true;
        }

        public static bool HasModifyPrivilege(ManagedObject managedObj)
        {
            // A null object, or one that is not a ManagedEntity, has no storage configuration
            // privilege checked for it here; a null object returns false.
            return (managedObj != null&& Helper.CheckPrivilegeOnEntity(managedObj as ManagedEntity, PrivilegeIds.Host.Config.Storage));
        }

        ///<summary>
        ///Get LUN count.
        ///</summary>
        public static int GetLUNCount(PlugStoreTopology.Adapter adapter)
        {
            int count = 0;
            if (adapter != null)
            {
                // The hashtable counts each device once even when several paths on the adapter
                // lead to it. Paths with no device are skipped.
                Hashtable device_hash = new Hashtable(); 
                foreach (PlugStoreTopology.Path path in adapter.Path)
                {
                    if ((path.Device != null) && !device_hash.ContainsKey(path.Device))
                    {
                        device_hash.Add(path.Device, null);
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Gets the partition format used by the provided datastore option. Returns the unknown format
        /// string if <code>option</code> carries no known spec.
        /// </summary>
        /// <param name="option">The option to retrieve the partition format from.</param>
        /// <returns>The partition format for the option.</returns>
        public static string GetPartitionFormat(VmfsDatastoreOption option)
        {
            string format = string.Empty;
            if (option != null)
            {
                if (option.Spec is VmfsDatastoreCreateSpec)
                {
                    // The partition format is read from whichever of the create, expand or extend
                    // spec the option carries. Any other spec type leaves the format empty, which
                    // maps to Unknown.
                    format = ((VmfsDatastoreCreateSpec)option.Spec).Partition.PartitionFormat;
                }
                else if (option.Spec is VmfsDatastoreExpandSpec)
                {
                    format = ((VmfsDatastoreExpandSpec)option.Spec).Partition.PartitionFormat;
                }
                else if (option.Spec is VmfsDatastoreExtendSpec)
                {
                    format = ((VmfsDatastoreExtendSpec)option.Spec).Partition.PartitionFormat;
                }
            }
            return GetPartitionFormatString(format);
        }

        /// <summary>
        /// Gets the partition format used by the provided DiskPartitionInfo.
        /// </summary>
        /// <param name="info">The DiskPartitionInfo to retrieve the partition format from.</param>
        /// <returns>The partition format for the DiskPartitionInfo.</returns>
        public static string GetPartitionFormat(DiskPartitionInfo info)
        {
            string format = string.Empty;
            // Spec must be non-null whenever info is non-null, because only PartitionFormat is
            // checked for null.
            if (info != null && info.Spec.PartitionFormat != null)
            {
                format = info.Spec.PartitionFormat;
            }
            return GetPartitionFormatString(format);
        }

        /// <summary>
        /// Gets the proper string representation of a given partition format key.
        /// </summary>
        /// <param name="formatKey">The partition key to retrieve a string representation for.</param>
        /// <returns>A string representation of the provided key.</returns>
        private static string GetPartitionFormatString(string formatKey)
        {
            string format = Resource.GetString(
                    "DatastoresAndVolumes.StorageDevices.PartitionFormat.Unknown");
            if (!string.IsNullOrEmpty(formatKey))
            {
                // Only the exact lowercase keys "mbr" and "gpt" are recognized. Anything else
                // keeps the Unknown label.
                switch (formatKey)
                {
                    case PARTITION_FORMAT_MBR:
                        format = Resource.GetString(
                            "DatastoresAndVolumes.StorageDevices.PartitionFormat.MBR");
                        break;
                    case PARTITION_FORMAT_GPT:
                        format = Resource.GetString(
                            "DatastoresAndVolumes.StorageDevices.PartitionFormat.GPT");
                        break;
                }
            }
            return format;
        }

        /// <summary>
        /// Returns true if the given datastore is SSD-backed.
        /// </summary>
        /// <param name="info">The datastore info</param>
        /// <returns>The drive type</returns>
        public static bool IsSSDBackedDatastore(Datastore.Info info)
        {
            return (GetDatastoreBackingType(info) == DatastoreBackingType.SSD);
        }

        public enum DatastoreBackingType
        {
            SSD,
            NonSSD,
            Unknown
        }
        /// <summary>
        /// Returns the backing type for a given datastore.
        /// </summary>
        /// <param name="info">The datastore info</param>
        /// <returns>The drive type</returns>
        public static DatastoreBackingType GetDatastoreBackingType(Datastore.Info info)
        {
            DatastoreBackingType backingType = DatastoreBackingType.Unknown;
            // Only VMFS datastores report SSD backing. NFS or other info types, or a missing Ssd
            // value, yield Unknown.
            if (info != null && (info is VmfsDatastoreInfo))
            {
                VmfsDatastoreInfo vmfsInfo = (VmfsDatastoreInfo)info;

                if (vmfsInfo.Vmfs != null && vmfsInfo.Vmfs.Ssd.HasValue)
                {
                    backingType = (vmfsInfo.Vmfs.Ssd.Value ? DatastoreBackingType.SSD :
                                                                 DatastoreBackingType.NonSSD);
                }
            }
            return backingType;
        }

        /// <summary>
        /// Returns the string for a given datastore backing type
        /// </summary>
        /// <param name="info">The datastore info</param>
        /// <returns>The drive backing string</returns>
        public static string GetDatastoreBackingTypeString(Datastore.Info info)
        {
            switch (GetDatastoreBackingType(info))
            {
                case DatastoreBackingType.SSD:
                    return Resource.GetString("DatastoresAndVolumes.DatastoreBacking.SSD");
                case DatastoreBackingType.NonSSD:
                    return Resource.GetString("DatastoresAndVolumes.DatastoreBacking.NonSSD");
                case DatastoreBackingType.Unknown:
                    return Resource.GetString("DatastoresAndVolumes.DatastoreBacking.Unknown");
            }
            // This fallback is reached only if a new enum member is added without a case.
            return Resource.GetString("DatastoresAndVolumes.DatastoreBacking.Unknown");
        }

        public enum DriveBackingType
        {
            SSD,
            NonSSD,
            Unknown
        }

        /// <summary>
        /// Returns true if the given drive is an SSD drive.
        /// </summary>
        /// <param name="scsiLun">The scsi lun</param>
        /// <returns>The drive type</returns>
        public static bool IsSSDDrive(ScsiLun scsiLun)
        {
            return (GetDriveBackingType(scsiLun) == DriveBackingType.SSD);
        }

        /// <summary>
        /// Returns the backing type for a given lun.
        /// </summary>
        /// <param name="scsiLun">The scsi lun</param>
        /// <returns>The drive type</returns>
        public static DriveBackingType GetDriveBackingType(ScsiLun scsiLun)
        {
            DriveBackingType backingType = DriveBackingType.Unknown;
            if (scsiLun != null)
            {
                ScsiDisk scsiDisk = scsiLun as ScsiDisk;
                // Only ScsiDisk carries the Ssd flag. Other LUN types, or a disk with no value
                // set, are Unknown.
                if (scsiDisk != null && scsiDisk.Ssd.HasValue)
                {
                    backingType = ((scsiDisk.Ssd.Value) ? DriveBackingType.SSD : DriveBackingType.NonSSD);
                }
            }
            return backingType;
        }

        /// <summary>
        /// Returns the string for a given drive backing type
        /// </summary>
        /// <param name="scsiLun">The scsi lun</param>
        /// <returns>The drive backing string</returns>
        public static string GetDriveTypeString(ScsiLun scsiLun)
        {
            switch (GetDriveBackingType(scsiLun))
            {
                case DriveBackingType.SSD:
                    return Resource.GetString("HostConfig.StorageDevices.SSD");
                case DriveBackingType.NonSSD:
                    return Resource.GetString("HostConfig.StorageDevices.NonSSD");
            }
            return Resource.GetString("HostConfig.StorageDevices.Unknown");
        }

        /// <summary>
        /// Determines the maximum file size that can be created on a VMFS datastore.
        /// </summary>
        /// <param name="volume">The volume to determine the max file size for.</param>
        /// <returns>The maximum file size in bytes.</returns>
        public static long GetMaxFileSizeInBytes(VmfsVolume volume)
        {
            return GetMaxFileSizeInBytes(volume.BlockSizeMb, volume.MajorVersion);
        }

        /// <summary>
        /// Determines the maximum file size that can be created on a VMFS datastore.
        /// </summary>
        /// <param name="spec">The VMFS specification to determine to the max file size for.</param>
        /// <returns>The maximum file size in bytes.</returns>
        public static long GetMaxFileSizeInBytes(VmfsVolume.Specification spec)
        {
            // A missing block size defaults to 1 MB.
            return GetMaxFileSizeInBytes(spec.BlockSizeMb.HasValue ?
                spec.BlockSizeMb.GetValueOrDefault() : 1, spec.MajorVersion);
        }

        private static long GetMaxFileSizeInBytes(int blockSizeMB, int vmfsVersion)
        {
            // VMFS 5 has a fixed limit of 2199023255552 bytes, which is 2 TB, whatever the block
            // size. Earlier versions scale with block size.
            if (vmfsVersion == 5)
            {
                return 2199023255552L;
            }
            // Each MB of block size allows 274877906944 bytes, which is 256 GB. For example, an 8
            // MB block allows 2 TB. The multiplication is done in long because the literal is
            // long.
            return blockSizeMB * 274877906944L;
        }

        /// <summary>
        /// A helper function to get the local info class for a given backend
        /// datastore summary. We make sure that the datastore summary
        /// provided exists inthe dictionary and raise an assert if it isn't
        /// there.
        /// </summary>
        /// <param name="summary">The datastore summary. This is the key.</param>
        /// <param name="dict">The dictionary that maps a datastore summary to local info.</param>
        /// <returns>The local info for the given datastore summary. Null otherwise.</returns>
        public static VirtualMachineConfig.StorageSummaryInfo TryGetSummaryInfo(
                    Datastore.Summary summary,
                    Dictionary<Datastore.Summary, VirtualMachineConfig.StorageSummaryInfo> dict)
        {
            VirtualMachineConfig.StorageSummaryInfo info = null;
            if (summary == null || dict == null)
            {
                return info;
            }
            // TryGetValue leaves info null when the key is missing. Lookup relies on
            // Datastore.Summary's own equality, so a different instance of an equal-looking
            // summary may not match.
            dict.TryGetValue(summary, out info);
            VpxDebug.Assert((info != null), "Missing key:" + summary);
            return info;
        }

        /// <summary>
        /// Given a datastore summary array, create a dictionary that maps it to
        /// a local storage info class. After calling UpdateDeviceStatus, use the
        /// local info class to get up-to-date status information such as displayName
        /// shortName etc.
        /// </summary>
        /// <param name="dsArray">The datastore summary array.</param>
        /// <returns>The dictionary that maps datastore summary to local info class.</returns>
        public static Dictionary<Datastore.Summary,
                                 VirtualMachineConfig.StorageSummaryInfo> GetStorageSummaryInfo(
                                 Datastore.SummaryArray dsArray)
        {
            Dictionary<Datastore.Summary, VirtualMachineConfig.StorageSummaryInfo> dict =
                new Dictionary<Datastore.Summary, VirtualMachineConfig.StorageSummaryInfo>();

            // Create the map of Datastore.Summary <--> StorageSummaryInfo
            if (dsArray == null || dsArray.Count == 0)
            {
                return dict;
            }
            // Slots for null summaries or datastores stay null in this array, and the whole array
            // is passed on to GetNodes as is.
            ManagedObject[] distanceObjects = ExtractDatastoreObjects(dsArray);
            if (distanceObjects == null || distanceObjects.Length == 0)
            {
                return dict;
            }

            // pick one object and get the corresponding InventoryTreeNode array
            ManagedObject dObject = null;
            foreach (ManagedObject obj in distanceObjects)
            {
                if (obj != null)
                {
                    dObject = obj;
                    break;
                }
            }
            if (dObject == null)
            {
                return dict;
            }
            
            InventoryTreeNode[] nodes = dObject.Service.Inventory.GetNodes(distanceObjects);
            if (nodes == null)
            {
                return dict;
            }
            foreach (InventoryTreeNode node in nodes)
            {
                DatastoreNode datastoreNode = node as DatastoreNode;
                if (datastoreNode == null || datastoreNode.ManagedObject == null)
                {
                    continue;
                }

                // Match DatastoreNode to its DatastoreSummary using the underlying managed object.
                foreach (Datastore.Summary summary in dsArray)
                {
                    // Each node is paired with every summary whose datastore object equals the
                    // node's managed object.
                    if (summary == null || summary.Datastore == null ||
                        !datastoreNode.ManagedObject.Equals(summary.Datastore))
                    {
                        continue;
                    }

                    // If a summary is matched more than once, the first mapping is kept.
                    if (dict.ContainsKey(summary))
                    {
                        VpxDebug.Assert(true, "Duplicate key:" + summary);
                        continue;
                    }
                    else
                    {
                        VirtualMachineConfig.StorageSummaryInfo info =
                            new VirtualMachineConfig.StorageSummaryInfo(summary, datastoreNode);
                        dict.Add(summary, info);
                    }
                }
            }
            return dict;
        }

        private static ManagedObject[] ExtractDatastoreObjects(Datastore.SummaryArray dsArray)
        {
            if (dsArray == null)
            {
                return new ManagedObject[0];
            }
            // The array keeps the same length and indexes as dsArray, so the entries stay aligned
            // with their summaries.
            ManagedObject[] objs = new ManagedObject[dsArray.Count];
            for (int i = 0; i < dsArray.Count; i++)
            {
                if (dsArray[i] != null && dsArray[i].Datastore != null)
                {
                    objs[i] = dsArray[i].Datastore;
                }
            }
            return objs;
        }
    }
}
