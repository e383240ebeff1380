using System.Collections.Generic;
using System.Management;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace VpxClient.Common.Util
{
    internal class VmUuidCache
    {
        private Dictionary<string, string> mVmToUuidMap;
        private static VmUuidCache sVmUuidCache = null;
        public string myUuid = string.Empty;

        private VmUuidCache()
        {
            mVmToUuidMap = new Dictionary<string, string>();
            myUuid = GetLocalHostUUID();
        }

        public static VmUuidCache UuidCache
        {
            get
            {
                // Lazy creation is not locked, so two threads calling at once could each build an
                // instance and read the host UUID.
                if (sVmUuidCache == null)
                {
                    sVmUuidCache = new VmUuidCache();
                }
                return sVmUuidCache;
            }
        }

        /// <summary>
        /// Returns the cached value when set; an empty string means the UUID was never read or the
        /// read failed.
        /// </summary>
        private string GetLocalHostUUID()
        {
            if (!string.IsNullOrEmpty(myUuid))
            {
                return myUuid;
            }
            myUuid = string.Empty;

            // ManagementClass based on expected class interface is not fix to read in local host UUID corerctly
            // query only uuid of win32_computer system product
            // Fetch the UUID and change to /VPX decrypted format and store it for comparison
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\cimv2",
                    "SELECT * FROM Win32_ComputerSystemProduct");

                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // Only the first result is used.
                    myUuid = queryObj["UUID"].ToString();
                    break;
                }
            }
            catch (System.Exception e)
            {
                string info = myUuid + e.ToString();
                // On failure the text returned is the exception text, while myUuid keeps any
                // partial value read before the exception.
                return info;
            }

            // Anything other than the 36-character dashed form is rejected and left empty, so
            // self-reference checks then never match.
            if (myUuid.Length != 36)
            {
                myUuid = string.Empty;
                return myUuid;
            }

            //UUID expected format: 00000000-0000-0000-0000-000000000000
            //System returned format: 00000000-6072-0000-0000-B06F0000006F
            //Example /VPX format:   56 4d 13 9e b5 dd 6c 2d-e9 cc ef bd de 43 a8 cc
            StringBuilder strB = new StringBuilder();
            // The first three groups have their byte pairs reversed. For example,
            // "12345678-9ABC-DEF0-..." starts "78563412-bc9a-f0de-".
            strB.Append(myUuid, 6, 2); //return only 2 chars
            strB.Append(myUuid, 4, 2);
            strB.Append(myUuid, 2, 2);
            strB.Append(myUuid, 0, 2);
            strB.Append("-");
            strB.Append(myUuid, 11, 2);
            strB.Append(myUuid, 9, 2);
            strB.Append("-");
            strB.Append(myUuid, 16, 2);
            strB.Append(myUuid, 14, 2);
            strB.Append("-");
            // The fourth group is copied in order, and the last group's six pairs follow with no
            // dash, then everything is lowercased.
            strB.Append(myUuid, 19, 2);
            strB.Append(myUuid, 21, 2);
            strB.Append("-");
            strB.Append(myUuid, 24, 2);
            strB.Append(myUuid, 26, 2);
            strB.Append(myUuid, 28, 2);
            strB.Append(myUuid, 30, 2);
            strB.Append(myUuid, 32, 2);
            strB.Append(myUuid, 34, 2);
            myUuid = strB.ToString().ToLower();
            return myUuid;
        }


        public delegate void UuidResultHandler(string uuid, System.Exception exp);

        /// <summary>
        /// Retrieve a VM's UUID.
        /// </summary>
        /// <param name="vm">vm to get the UUID for.</param>
        /// <param name="h">Handler invoked when uuid is retrieved or on error.</param>
        public void getVmUUID(Vmomi.VirtualMachine vm, UuidResultHandler h)
        {
            string curUuid;
            // The cache is keyed by the VM's Guid; a hit calls the handler synchronously with no
            // server round trip.
            if (mVmToUuidMap.TryGetValue(vm.Guid, out curUuid))
            {
                h(curUuid, null);
                return;
            }

            //We need to get a handle to the propertyCollector.
            PropertyCollector.FilterSpecArray filterSpecArray = new PropertyCollector.FilterSpecArray();
            filterSpecArray.Append(CreateFilterSpec(vm));

            vm.Service.ServiceInstanceContent.PropertyCollector.RetrieveContents(
                    filterSpecArray,
                    delegate(MethodInvocation mi)
                    {
                        if (mi.Error != null)
                        {
                            h(null, mi.Error);
                            return;
                        }

                        PropertyCollector.ObjectContentArray ocArray = mi.ReturnValue as PropertyCollector.ObjectContentArray;
                        if (ocArray != null)
                        {
                            PropertyCollector.ObjectContent objContent;
                            foreach (PropertyCollector.ObjectContent oc in ocArray)
                            {
                                objContent = (PropertyCollector.ObjectContent)oc;
                                foreach (Vmomi.DynamicProperty objVal in objContent.PropSet)
                                {
                                    if (objVal.Val != null && objVal.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Uuid
                                    && objVal.Val is string)
                                    {
                                        mVmToUuidMap[vm.Guid] = (string)objVal.Val;
                                        // The handler is called only when a string UUID property
                                        // arrives; if none comes back, it is never called.
                                        h((string)objVal.Val, null);
                                    }
                                }
                            }
                        }

                    });
        }

        /// <summary>
        /// Check if a VM uuid is same as local host's uuid 
        /// This happens if the vcenter server VM is running in the same vcenter inventory
        /// Wizards focused on the vcenter server filter out the local server from the compute resources
        /// However, wizards focused on specific vms (like clone VM) could cause a vcenter VM selection
        /// Scenario is these wizards might cause the vcenter deleting itself
        /// Not supported and should filter out this vm from completion
        /// </summary>
        /// <param name="vmUUID">vm UUID</param>
        public bool CheckForSelfReference(string vmUUID)
        {
            // check if local host UUID was already fetched, 
            // this is precaution different from all VPX server
            if (!string.IsNullOrEmpty(myUuid) && !string.IsNullOrEmpty(vmUUID))
            {
                if (myUuid == vmUUID)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Create a FilterSpec for the supplied virtual machine. This function will also set our property filter
        /// to the config uuid.
        /// </summary>
        /// <param name="vm">Virtual machine</param>
        private PropertyCollector.FilterSpec CreateFilterSpec(Vmomi.VirtualMachine vm)
        {
            //Set up a FilterSpec.
            PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
            PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
            objSpec.Obj = vm;
            filterSpec.ObjectSet.Append(objSpec);

            filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(new PropertyPath[] {
		   VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Uuid
		});

            return filterSpec;
        }

    }
}
