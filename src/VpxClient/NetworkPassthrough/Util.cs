/*
 * Turns vSphere network-passthrough (VMDirectPath Gen2) data into UI values for five kinds of
 * object: distributed virtual ports, VM virtual NICs, distributed switches, physical NICs and
 * hosts. Each object kind has its own IsNPTInfoAvailable guard, and the HasNPTProblems,
 * GetNPTDisplayStatus and problem-explanation methods are meant to run only after that guard
 * passes. The explanation builders match server-given reason strings to localized texts picked by
 * the Caller value. They also chain into one another: a port's "incompatible host" reason expands
 * into host reasons, and a NIC's "incompatible network" reason expands into port reasons. The
 * private Query helpers make live server calls to fetch a VM's devices, a port or a host's
 * capability. They log any exception and return null, so callers fall back to a generic message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VpxClient.Common.Localization;
using QuabeVia.Utils;

using VmomiSupport;
using QuabeVia;
using VpxClient.Common.Util;

namespace VpxClient.NetworkPassthrough
{
   /// <summary>
   /// Stateless holder of static helpers and the small enums and ExplanationInfo type they share;
   /// nothing is cached between calls, so each call re-reads the objects passed in.
   /// </summary>
   public class Util
   {
      /// <summary>
      /// Fixed switch: network passthrough UI is always shown, whatever the inputs.
      /// </summary>
      public static bool IsNPTFeatureVisible()
      {
         return true;
      }

      /// <summary>
      /// Fixed switch: the CDPT feature is always hidden; this method takes no input that could
      /// change that.
      /// </summary>
      public static bool IsCDPTFeatureVisible()
      {
         return false;
      }

      /// <summary>
      /// Icon choices for explanation rows; GetImage maps each value to a resource path.
      /// </summary>
      public enum Images
      {
         Error,
         NoPrivilege,
         Info
      }

      /// <summary>
      /// A value outside the three cases falls through the switch and yields null, so callers that
      /// draw the result must handle a missing image.
      /// </summary>
      public static System.Drawing.Image GetImage(Images image)
      {
         switch (image)
         {
            case Images.Error:
               return Resource.GetImage("icons/error");
            case Images.NoPrivilege:
               return Resource.GetImage("icons/warning");
            case Images.Info:
               return Resource.GetImage("icons/info");
         }
         return null;
      }

      /// <summary>
      /// Severity of one explanation. Error marks a real incompatibility; NoPrivilege marks an
      /// explanation that could not be completed because the user lacks rights.
      /// </summary>
      public enum ProblemStatus
      {
         Error,
         NoPrivilege
      }
      /// <summary>
      /// Tells the explanation builders which screen is asking, so the same server reason can be
      /// phrased from that object's point of view. Each builder asserts which values it accepts and
      /// adds nothing for any other value.
      /// </summary>
      public enum Caller
      {
         DVPort,
         VMVnic,
         DVS,
         Pnic,
         Host
      }
      /// <summary>
      /// Immutable pair of severity and display text; the text is either a localized resource
      /// string or a raw extended reason sent by the server.
      /// </summary>
      public class ExplanationInfo
      {
         private ProblemStatus mStatus;
         private string mExplanation;

         public ProblemStatus Status
         {
            get { return mStatus; }
         }

         public string Explanation
         {
            get { return mExplanation; }
         }

         /// <summary>
         /// No validation is done; a null explanation string is stored as is and shown as empty
         /// text by whatever renders it.
         /// </summary>
         public ExplanationInfo(ProblemStatus status, string explanation)
         {
            this.mStatus = status;
            this.mExplanation = explanation;
         }
      }

      /// <summary>
      /// Maps severity to an icon: Error uses the error icon and NoPrivilege uses the warning icon.
      /// Any other status leaves the result null; the info icon is never picked here.
      /// </summary>
      public static System.Drawing.Image GetExplanationImage(ExplanationInfo explanation)
      {
         System.Drawing.Image image = null;
         if (explanation.Status == Util.ProblemStatus.Error)
         {
            image = Util.GetImage(Util.Images.Error);
         }
         else if (explanation.Status == Util.ProblemStatus.NoPrivilege)
         {
            image = Util.GetImage(Util.Images.NoPrivilege);
         }
         return image;
      }

      /// <summary>
      /// Guard for the port overloads: the port must exist, be connected to something and carry
      /// runtime state. Only then may later code read State_.RuntimeInfo without a null check.
      /// </summary>
      public static bool IsNPTInfoAvailable(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         if (dvPort == null)
         {
            return false;
         }
         if (dvPort.Connectee == null)
         {
            return false;
         }
         if (dvPort.State_ == null)
         {
            return false;
         }
         if (dvPort.State_.RuntimeInfo == null)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Port configuration policies never carry passthrough info here, so every policy-based query
      /// falls back to the no-data path.
      /// </summary>
      public static bool IsNPTInfoAvailable(Vmomi.Dvs.DistributedVirtualPort.Setting configPolicy)
      {
         return false;
      }

      /// <summary>
      /// Guard for the NIC overloads. An empty deviceStates array counts as available, because that
      /// is the powered-off case the callers handle separately. A non-empty array must hold a
      /// runtime state whose key matches this NIC.
      /// </summary>
      public static bool IsNPTInfoAvailable(Vmomi.Vm.Device.VirtualEthernetCard device, Vmomi.Vm.Device.VirtualEthernetCardOption deviceOption, Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         if (device == null)
         {
            return false;
         }
         if (deviceOption == null)
         {
            return false;
         }
         if (deviceStates == null)
         {
            return false;
         }

         // Example: deviceStates holds entries with keys 4000 and 4001, and the NIC has key 4002.
         // The lookup returns null, so info is unavailable. With zero entries the lookup is
         // skipped and the method returns true.
         if (deviceStates.Count > 0 && Util.GetVirtualEthernetCardRuntimeState(device, deviceStates) == null)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Guard for the switch overloads: both the capability object and its FeaturesSupported block
      /// must be present before the support flag is read.
      /// </summary>
      public static bool IsNPTInfoAvailable(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         if (dvsCapability == null)
         {
            return false;
         }
         if (dvsCapability.FeaturesSupported == null)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Combines the guard and the flag in one call. A missing capability or feature block counts
      /// as "not supported" rather than raising an error.
      /// </summary>
      public static bool IsNPTSupported(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         if (dvsCapability == null)
         {
            return false;
         }
         if (dvsCapability.FeaturesSupported == null)
         {
            return false;
         }
         return dvsCapability.FeaturesSupported.VmDirectPathGen2Supported;
      }

      /// <summary>
      /// Caller must already have passed IsNPTInfoAvailable(dvPort); the debug assert only checks
      /// that in debug builds, and the next line dereferences State_ directly.
      /// </summary>
      public static bool HasNPTProblems(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         VpxDebug.Assert(IsNPTInfoAvailable(dvPort));

         bool? vmDPActive = dvPort.State_.RuntimeInfo.VmDirectPathGen2Active;
         // A null flag counts as a problem just like false. Traced: null gives GetValueOrDefault
         // false, so the first test is true. false gives true. Only a stored true reaches the "no
         // problems" return.
         if ((!vmDPActive.GetValueOrDefault()) || (!vmDPActive.HasValue))
         {
            return true;   // has problems
         }
         return false;     // does not have problems
      }

      /// <summary>
      /// Checks in order: the NIC option must support passthrough, then the VM must be powered on,
      /// then the NIC's runtime state must report passthrough active. The first check that fails
      /// reports a problem.
      /// </summary>
      public static bool HasNPTProblems(Vmomi.Vm.Device.VirtualEthernetCard device,
                                        Vmomi.Vm.Device.VirtualEthernetCardOption deviceOption,
                                        Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         VpxDebug.Assert(IsNPTInfoAvailable(device, deviceOption, deviceStates));

         // Checked before the powered-off test, so an unsupported adapter type is reported as a
         // problem even when the VM is off.
         if (!deviceOption.VmDirectPathGen2Supported)
         {
            return true;
         }

         // The VM is powered off if the array of VM device runtime
         // info is empty. Because NPT is not active for powered off
         // VMs, return true.
         if (deviceStates.Count == 0)
         {
            return true;
         }

         // The guard already ensured that a non-empty deviceStates holds a state for this NIC, so
         // the lookup result is used without a null check.
         Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(device, deviceStates);
         if (nicRuntimeInfo.VmDirectPathGen2Active == false)
         {
            return true;  // has problems
         }

         return false; // does not have problems
      }

      /// <summary>
      /// For a switch, the only problem checked is the missing capability flag; the guard must pass
      /// first, because FeaturesSupported is read without a check.
      /// </summary>
      public static bool HasNPTProblems(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         VpxDebug.Assert(IsNPTInfoAvailable(dvsCapability));

         if (!dvsCapability.FeaturesSupported.VmDirectPathGen2Supported)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// A physical NIC whose support flag is unset is treated as having a problem, the same as an
      /// explicit false.
      /// </summary>
      public static bool HasNPTProblems(Vmomi.Host.PhysicalNic pNic)
      {
         bool? supported = pNic.VmDirectPathGen2Supported;
         // Same nullable rule as the port overload: only a stored true means no problem; both null
         // and false report one.
         if ((!supported.GetValueOrDefault()) || (!supported.HasValue))
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// The host flag is a plain bool, so there is no unknown state here; hostCapability itself
      /// must not be null, since it is read directly.
      /// </summary>
      public static bool HasNPTProblems(Vmomi.Host.Capability hostCapability)
      {
         if (!hostCapability.VmDirectPathGen2Supported)
         {
            return true;
         }
         return false;
      }

      /// <summary>
      /// Default text is the no-data string. It is also what a port gets when it is connected to
      /// something other than a VM NIC, because the Active and Inactive texts only apply to VM
      /// ports.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         string status = Resource.GetString("vpxClient.NoData");

         if (IsNPTInfoAvailable(dvPort))
         {
            // The guard has already checked Connectee, so IsVMDVPort can read it safely;
            // IsVMDVPort also requires the connected entity to be a VirtualMachine and the
            // connectee type to be vmVnic.
            bool isVMDPort = Util.IsVMDVPort(dvPort);
            if (!isVMDPort)
            {
               return status;
            }

            bool? vmDPActive = dvPort.State_.RuntimeInfo.VmDirectPathGen2Active;
            // Only a stored true gives "Active"; a null flag is shown as "Inactive", not as no
            // data.
            if ((vmDPActive.GetValueOrDefault()) && (vmDPActive.HasValue))
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Active");
            }
            else
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Inactive");
            }
         }

         return status;
      }

      /// <summary>
      /// Always gives the no-data text, matching the policy overload of IsNPTInfoAvailable, which
      /// always returns false.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.Dvs.DistributedVirtualPort.Setting configPolicy)
      {
         string status = Resource.GetString("vpxClient.NoData");
         return status;
      }

      /// <summary>
      /// Same decision order as the NIC overload of HasNPTProblems, but it yields a label:
      /// NotSupported, Inactive when powered off, or Active/Inactive from the runtime flag. When
      /// the guard fails, the no-data text is kept.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.Vm.Device.VirtualEthernetCard device,
                                               Vmomi.Vm.Device.VirtualEthernetCardOption deviceOption,
                                               Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         string status = Resource.GetString("vpxClient.NoData");

         if (IsNPTInfoAvailable(device, deviceOption, deviceStates))
         {
            if (!deviceOption.VmDirectPathGen2Supported)
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_NotSupported");
               return status;
            }

            // The VM is powered off if the array of VM device runtime
            // info is empty. Because NPT is not active for powered off
            // VMs, return inactive.
            if (deviceStates.Count == 0)
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Inactive");
               return status;
            }

            Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(device, deviceStates);
            // A non-empty deviceStates that passed the guard always holds this NIC's state, so
            // nicRuntimeInfo is not null here.
            if (nicRuntimeInfo.VmDirectPathGen2Active)
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Active");
            }
            else
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Inactive");
            }
         }

         return status;
      }

      /// <summary>
      /// Returns true only when every condition holds: info is available, the adapter supports
      /// passthrough, the VM is powered on and the runtime state reports active. Any missing piece
      /// gives false and never an exception.
      /// </summary>
      public static bool IsNPTActive(Vmomi.Vm.Device.VirtualEthernetCard device,
                                               Vmomi.Vm.Device.VirtualEthernetCardOption deviceOption,
                                               Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         bool isActive = false;

         // The Count > 0 test excludes the powered-off case, in which the guard passes but there
         // is no runtime state to read.
         if (Util.IsNPTInfoAvailable(device, deviceOption, deviceStates)
             && deviceOption.VmDirectPathGen2Supported && deviceStates.Count > 0)
         {
            Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(device, deviceStates);
            // The extra null check means this method stays false even if it is called with a state
            // array that lacks this NIC.
            if (nicRuntimeInfo != null && (nicRuntimeInfo.VmDirectPathGen2Active))
            {
               isActive = true;
            }
         }

         return isActive;
      }

      /// <summary>
      /// A switch has no runtime state, so it gets Supported or NotSupported rather than Active or
      /// Inactive; the no-data text is kept only when the capability or feature block is missing.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         string status = Resource.GetString("vpxClient.NoData");

         if (IsNPTInfoAvailable(dvsCapability))
         {
            if (dvsCapability.FeaturesSupported.VmDirectPathGen2Supported)
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Supported");
            }
            else
            {
               status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_NotSupported");
            }
         }

         return status;
      }

      /// <summary>
      /// Starts from NotSupported, so a null flag on the physical NIC is shown as not supported and
      /// not as no data.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.Host.PhysicalNic pNic)
      {
         string status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_NotSupported");

         bool? supported = pNic.VmDirectPathGen2Supported;
         // Example: a flag of true gives Supported; false or null keeps the NotSupported default.
         if ((supported.GetValueOrDefault()) && (supported.HasValue))
         {
            status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Supported");
         }

         return status;
      }

      /// <summary>
      /// Unlike the other overloads there is no guard, so hostCapability must be non-null.
      /// </summary>
      public static string GetNPTDisplayStatus(Vmomi.Host.Capability hostCapability)
      {
         string status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_NotSupported");
         if (hostCapability.VmDirectPathGen2Supported)
         {
            status = Resource.GetString("NetworkPassthrough.Util.NPTStatus_Supported");
         }
         return status;
      }

      /// <summary>
      /// Builds one Error entry for each network-side reason the server reports on the port, worded
      /// for a port page or a VM NIC page. Reason strings that match none of the four known values
      /// are skipped without an entry.
      /// </summary>
      public static List<Util.ExplanationInfo> GetDVPortNetworkProblemsExplanations(Vmomi.Dvs.DistributedVirtualPort dvPort, Caller caller)
      {
         // For any caller other than DVPort or VMVnic, a matched reason falls through both inner
         // branches and adds nothing, so the list may be empty even when reasons exist.
         VpxDebug.Assert(caller == Caller.DVPort || caller == Caller.VMVnic);

         List<Util.ExplanationInfo> networkProblems = new List<ExplanationInfo>();
         // A null active flag means the server sent no passthrough status for this port, so its
         // reason arrays are not consulted and an empty list is returned.
         if (!Util.IsNPTInfoAvailable(dvPort) || (dvPort.State_.RuntimeInfo.VmDirectPathGen2Active == null))
         {
            return networkProblems;
         }

         QuabeVia.StringArray networkProblemArray = dvPort.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork_;
         if (networkProblemArray != null)
         {
            foreach (string networkProblemEnum in networkProblemArray)
            {
               // Reasons arrive as strings; each is compared with the server-side name of an enum
               // value, so these tests depend on ServerGivenEnumName matching the wire spelling
               // exactly.
               if (networkProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork.portNptIncompatibleDvs))
               {
                  if (caller == Caller.DVPort)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptIncompatibleDvs_DVPort")));
                  }
                  else if (caller == Caller.VMVnic)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptIncompatibleDvs_VMVnic")));
                  }
               }
               else if (networkProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork.portNptNoCompatibleNics))
               {
                  if (caller == Caller.DVPort)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptNoCompatibleNics_DVPort")));
                  }
                  else if (caller == Caller.VMVnic)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptNoCompatibleNics_VMVnic")));
                  }
               }
               else if (networkProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork.portNptNoVirtualFunctionsAvailable))
               {
                  if (caller == Caller.DVPort)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptNoVirtualFunctionsAvailable_DVPort")));
                  }
                  else if (caller == Caller.VMVnic)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptNoVirtualFunctionsAvailable_VMVnic")));
                  }
               }
               else if (networkProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonNetwork.portNptDisabledForPort))
               {
                  if (caller == Caller.DVPort)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptDisabledForPort_DVPort")));
                  }
                  else if (caller == Caller.VMVnic)
                  {
                     networkProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortNetProblem_PortNptDisabledForPort_VMVnic")));
                  }
               }
            }
         }

         return networkProblems;
      }

      /// <summary>
      /// Builds explanations for the "other" (non-network) reasons on a port. A connectee reason
      /// expands into the VM NIC's own reasons, and a host reason expands into the host's
      /// capability reasons.
      /// </summary>
      public static List<Util.ExplanationInfo> GetDVPortOtherProblemsExplanations(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         List<Util.ExplanationInfo> otherProblems = new List<ExplanationInfo>();

         // When the port has no passthrough status, the method does not return empty. It goes
         // straight to the host's capability, so the user still sees host-level causes, or the
         // generic incompatible-host text if that query fails.
         if (!Util.IsNPTInfoAvailable(dvPort) || (dvPort.State_.RuntimeInfo.VmDirectPathGen2Active == null))
         {
            Vmomi.Host.Capability hostCapability = Util.QueryHostCapability(dvPort.ProxyHost);
            otherProblems.AddRange(Util.GetDVPortOtherProblemIncompatibleHost(hostCapability));
            return otherProblems;
         }

         QuabeVia.StringArray otherProblemArray = dvPort.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonOther_;
         if (otherProblemArray != null)
         {
            // These locals start null and are filled at most once, on the first connectee reason,
            // so repeated reasons reuse one device query and do not call the server again.
            Vmomi.VirtualMachine vm = null;
            Vmomi.Vm.DeviceRuntimeInfoArray deviceStates = null;
            Vmomi.Vm.Device.VirtualDeviceArray devices = null;
            bool isVMDPort = Util.IsVMDVPort(dvPort);
            // The debug assert states the expectation that "other" reasons appear only on VM
            // ports; in release builds the isVMDPort test below is what actually guards the cast
            // of the connected entity.
            VpxDebug.Assert(isVMDPort, "VMDirectPath Gen.2 status is supported only on dvPorts connected to VMs.");

            Vmomi.Host.Capability hostCapability = null;

            foreach (string otherProblemEnum in otherProblemArray)
            {
               if (otherProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonOther.portNptIncompatibleConnectee))
               {
                  if (isVMDPort)
                  {
                     // QueryVMDevices can leave either output null if the server call returns
                     // nothing; AddVMDVPortOtherProblemsExplanations then falls back to the
                     // generic connectee text.
                     if (vm == null)
                     {
                        vm = (Vmomi.VirtualMachine)dvPort.Connectee.ConnectedEntity;
                        Util.QueryVMDevices(vm, out devices, out deviceStates);
                     }
                     Util.AddVMDVPortOtherProblemsExplanations(dvPort, otherProblems, deviceStates, devices);
                  }
               }
               else if (otherProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPort.RuntimeInfo.VmDirectPathGen2InactiveReasonOther.portNptIncompatibleHost))
               {
                  // Host capability is likewise fetched at most once per call, even if the host
                  // reason appears more than once.
                  if (hostCapability == null)
                  {
                     hostCapability = Util.QueryHostCapability(dvPort.ProxyHost);
                  }
                  otherProblems.AddRange(Util.GetDVPortOtherProblemIncompatibleHost(hostCapability));
               }
            }
         }

         return otherProblems;
      }

      /// <summary>
      /// Appends into the caller's list rather than returning a new one. Its result is either the
      /// NIC's own VM and extended reasons, or one generic "incompatible connectee" entry when the
      /// NIC cannot be found or reports nothing more specific.
      /// </summary>
      private static void AddVMDVPortOtherProblemsExplanations(Vmomi.Dvs.DistributedVirtualPort dvPort,
                                                               List<ExplanationInfo> otherProblemsExplanations,
                                                               Vmomi.Vm.DeviceRuntimeInfoArray deviceStates,
                                                               Vmomi.Vm.Device.VirtualDeviceArray devices)
      {
         Vmomi.Vm.Device.VirtualEthernetCard vnic = null;
         if (devices != null)
         {
            vnic = Util.GetVMVnicAssociatedWithDVPort(dvPort, devices);
         }

         // The NIC is found by matching the port key and switch UUID against the VM's devices; if
         // none matches, or runtime states were not fetched, there is nothing more specific to
         // show.
         if (vnic == null || deviceStates == null)
         {
            otherProblemsExplanations.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortOtherProblem_PortNptIncompatibleConnectee")));
            return;
         }

         List<Util.ExplanationInfo> vmProblemsExplanations = null;
         Util.ExplanationInfo extendedProblemExplanation = null;
         vmProblemsExplanations = Util.GetVNicVMProblemsExplanations(vnic, deviceStates, Caller.DVPort);
         extendedProblemExplanation = Util.GetVNicExtendedProblemExplanation(vnic, deviceStates);

         // The generic entry is used only when both sources are empty, so the user always gets at
         // least one line for this reason and never a duplicate generic plus specific text.
         if (vmProblemsExplanations.Count == 0 && extendedProblemExplanation == null)
         {
            otherProblemsExplanations.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortOtherProblem_PortNptIncompatibleConnectee")));
         }
         else
         {
            otherProblemsExplanations.AddRange(vmProblemsExplanations);
            if (extendedProblemExplanation != null)
            {
               otherProblemsExplanations.Add(extendedProblemExplanation);
            }
         }
      }

      /// <summary>
      /// Expands the port's incompatible-host reason. A failed capability query (null) or a host
      /// with no listed reasons both give the single generic incompatible-host entry.
      /// </summary>
      private static List<Util.ExplanationInfo> GetDVPortOtherProblemIncompatibleHost(Vmomi.Host.Capability hostCapability)
      {
         List<Util.ExplanationInfo> otherProblems = new List<ExplanationInfo>();

         if (hostCapability == null)
         {
            otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortOtherProblem_PortNptIncompatibleHost")));
            return otherProblems;
         }

         // Caller.DVPort selects the port-page wording for the host reason texts.
         List<Util.ExplanationInfo> hostProblemsExplanations = Util.GetHostProblemExplanations(hostCapability, Util.Caller.DVPort);
         if (hostProblemsExplanations.Count == 0)
         {
            otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVPortOtherProblem_PortNptIncompatibleHost")));
         }
         else
         {
            otherProblems.AddRange(hostProblemsExplanations);
         }
         return otherProblems;
      }

      /// <summary>
      /// Returns the server's free-text reason for the port as an Error entry, or null. A null or
      /// empty string gives null, so blank text is never shown.
      /// </summary>
      public static Util.ExplanationInfo GetDVPortExtendedProblemExplanation(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         if (!Util.IsNPTInfoAvailable(dvPort) || (dvPort.State_.RuntimeInfo.VmDirectPathGen2Active == null))
         {
            return null;
         }

         string extendedExplanation = dvPort.State_.RuntimeInfo.VmDirectPathGen2InactiveReasonExtended;
         // The text is shown exactly as the server sent it, without localization.
         if (!string.IsNullOrEmpty(extendedExplanation))
         {
            return new ExplanationInfo(ProblemStatus.Error, extendedExplanation);
         }

         return null;
      }

      /// <summary>
      /// Maps each VM-side reason on the NIC's runtime state to a localized Error entry worded for
      /// the VM NIC page or the port page. Unknown strings are skipped, and a powered-off VM or a
      /// missing state gives an empty list.
      /// </summary>
      public static List<Util.ExplanationInfo> GetVNicVMProblemsExplanations(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Vm.DeviceRuntimeInfoArray deviceStates, Caller caller)
      {
         VpxDebug.Assert(caller == Caller.VMVnic || caller == Caller.DVPort);
         List<Util.ExplanationInfo> vmProblems = new List<ExplanationInfo>();

         // deviceStates must not be null here, since Count is read directly; an empty array means
         // the VM is powered off and no VM reasons apply.
         if (deviceStates.Count == 0)
         {
            return vmProblems;
         }

         // A null result means this NIC has no runtime entry, which is also reported as "no
         // reasons" rather than as an error.
         Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(vnic, deviceStates);
         if (nicRuntimeInfo == null)
         {
            return vmProblems;
         }

         QuabeVia.StringArray vmProblemArray = nicRuntimeInfo.VmDirectPathGen2InactiveReasonVm_;
         if (vmProblemArray != null)
         {
            // The result keeps the server's order of reasons, and each matched reason adds exactly
            // one entry for DVPort or VMVnic callers.
            foreach (string vmProblemEnum in vmProblemArray)
            {
               if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptIncompatibleGuest))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleGuest_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleGuest_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptIncompatibleGuestDriver))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleGuestDriver_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleGuestDriver_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptIncompatibleAdapterType))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleAdapterType_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleAdapterType_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptDisabledOrDisconnectedAdapter))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptDisabledOrDisconnectedAdapter_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptDisabledOrDisconnectedAdapter_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptIncompatibleAdapterFeatures))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleAdapterFeatures_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleAdapterFeatures_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptIncompatibleBackingType))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleBackingType_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptIncompatibleBackingType_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptInsufficientMemoryReservation))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptInsufficientMemoryReservation_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptInsufficientMemoryReservation_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptFaultToleranceOrRecordReplayConfigured))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptFaultToleranceOrRecordReplayConfigured_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptFaultToleranceOrRecordReplayConfigured_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptConflictingIOChainConfigured))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptConflictingIOChainConfigured_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptConflictingIOChainConfigured_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptMonitorBlocks))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptMonitorBlocks_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptMonitorBlocks_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptConflictingOperationInProgress))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptConflictingOperationInProgress_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptConflictingOperationInProgress_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptRuntimeError))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptRuntimeError_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptRuntimeError_DVPort")));
                  }
               }
               else if (vmProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonVm.vmNptOutOfIntrVector))
               {
                  if (caller == Caller.VMVnic)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptOutOfIntrVector_VMVnic")));
                  }
                  else if (caller == Caller.DVPort)
                  {
                     vmProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicVMProblem_VmNptOutOfIntrVector_DVPort")));
                  }
               }
            }
         }

         return vmProblems;
      }

      /// <summary>
      /// Builds "other" explanations for a VM NIC: host-side causes from the supplied host
      /// capability and network-side causes from the NIC's port. The port is fetched only when a
      /// network reason appears and the user can read the switch.
      /// </summary>
      public static List<Util.ExplanationInfo> GetVNicOtherProblemsExplanations(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Vm.DeviceRuntimeInfoArray deviceStates, Vmomi.Host.Capability hostCapability, Vmomi.DistributedVirtualSwitch dvs)
      {
         List<Util.ExplanationInfo> otherProblems = new List<ExplanationInfo>();

         // For a powered-off VM there is no runtime reason list, so host problems are shown
         // directly, with the generic incompatible-host text if the capability lists no reasons.
         if (deviceStates.Count == 0)
         {
            List<Util.ExplanationInfo> hostProblemsExplanations = Util.GetHostProblemExplanations(hostCapability, Util.Caller.VMVnic);
            if (hostProblemsExplanations.Count == 0)
            {
               otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleHost")));
            }
            else
            {
               otherProblems.AddRange(hostProblemsExplanations);
            }
            return otherProblems;
         }

         Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(vnic, deviceStates);
         if (nicRuntimeInfo == null)
         {
            return otherProblems;
         }

         QuabeVia.StringArray otherProblemArray = nicRuntimeInfo.VmDirectPathGen2InactiveReasonOther_;
         if (otherProblemArray != null)
         {
            // Cached across iterations so that the port is fetched at most once; on later network
            // reasons it is queried again only if the first attempt did not end in a fetch.
            Vmomi.Dvs.DistributedVirtualPort dvPort = null;
            foreach (string otherProblemEnum in otherProblemArray)
            {
               if (otherProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonOther.vmNptIncompatibleHost))
               {
                  List<Util.ExplanationInfo> hostProblemsExplanations = Util.GetHostProblemExplanations(hostCapability, Util.Caller.VMVnic);
                  if (hostProblemsExplanations.Count == 0)
                  {
                     otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleHost")));
                  }
                  else
                  {
                     otherProblems.AddRange(hostProblemsExplanations);
                  }
               }
               else if (otherProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState.VmDirectPathGen2InactiveReasonOther.vmNptIncompatibleNetwork))
               {
                  if (dvPort == null)
                  {
                     if (dvs == null)
                     {
                        otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleNetwork")));
                        continue;
                     }
                     // Without System.Read on the switch the port cannot be fetched. The user gets
                     // the generic Error entry plus a NoPrivilege entry, shown with the warning
                     // icon, explaining why nothing more specific is listed.
                     if (!Helper.CheckPrivilegeOnEntity(dvs, VmomiSupport.PrivilegeIds.System.Read))
                     {
                        otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleNetwork")));
                        otherProblems.Add(new ExplanationInfo(ProblemStatus.NoPrivilege, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleNetwork_NoPrivilege")));
                        continue;
                     }
                     dvPort = Util.QueryDVPort(dvs, vnic);
                  }

                  // Still null after a fetch attempt means the backing had no port key, the switch
                  // returned no port or the call raised an exception; any of these gives the
                  // generic network entry.
                  if (dvPort == null)
                  {
                     otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleNetwork")));
                  }
                  else
                  {
                     List<Util.ExplanationInfo> networkProblemsExplanations = Util.GetDVPortNetworkProblemsExplanations(dvPort, Caller.VMVnic);
                     Util.ExplanationInfo extendedProblemExplanation = Util.GetDVPortExtendedProblemExplanation(dvPort);

                     // Same rule as for ports: one generic entry only when the port offers neither
                     // enumerated nor free-text reasons, otherwise only the specific ones.
                     if (networkProblemsExplanations.Count == 0 && extendedProblemExplanation == null)
                     {
                        otherProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.VnicOtherProblem_VmNptIncompatibleNetwork")));
                     }
                     else
                     {
                        otherProblems.AddRange(networkProblemsExplanations);
                        if (extendedProblemExplanation != null)
                        {
                           otherProblems.Add(extendedProblemExplanation);
                        }
                     }
                  }
               }
            }
         }

         return otherProblems;
      }

      /// <summary>
      /// Returns the NIC's free-text reason as an Error entry, or null when the VM is off, the NIC
      /// has no runtime state or no text was sent. Only null is filtered: an empty string still
      /// produces an entry, unlike the port version.
      /// </summary>
      public static Util.ExplanationInfo GetVNicExtendedProblemExplanation(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         if (deviceStates.Count == 0)
         {
            return null;
         }

         Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = Util.GetVirtualEthernetCardRuntimeState(vnic, deviceStates);
         if (nicRuntimeInfo == null)
         {
            return null;
         }

         string extendedExplanation = nicRuntimeInfo.VmDirectPathGen2InactiveReasonExtended;
         if (extendedExplanation != null)
         {
            return new ExplanationInfo(ProblemStatus.Error, extendedExplanation);
         }

         return null;
      }

      /// <summary>
      /// Unlike the guarded overloads, this one reads FeaturesSupported directly, so the caller
      /// must ensure capability and feature block are present. It gives one entry when unsupported,
      /// otherwise null.
      /// </summary>
      public static Util.ExplanationInfo GetDVSProblemExplanation(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         if (!dvsCapability.FeaturesSupported.VmDirectPathGen2Supported)
         {
            return new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.DVSProblem_VmDirectPathGen2Supported"));
         }
         return null;
      }

      /// <summary>
      /// Explains a physical NIC. An explicit false gives the generic NIC entry; an unset flag
      /// defers to the host's capability reasons, falling back to the generic entry at every
      /// failure point. A true flag gives an empty list.
      /// </summary>
      public static List<Util.ExplanationInfo> GetPNicProblemExplanations(Vmomi.Host.PhysicalNic pNic, Vmomi.HostSystem host)
      {
         List<Util.ExplanationInfo> problems = new List<ExplanationInfo>();

         bool? supported = pNic.VmDirectPathGen2Supported;
         // Note the HasValue test here: it separates an explicit false from null, so null falls
         // into the host-query branch below instead of this one.
         if ((!supported.GetValueOrDefault()) && (supported.HasValue))
         {
            problems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.PnicProblem_VmDirectPathGen2Supported")));
         }
         else if (pNic.VmDirectPathGen2Supported == null)
         {
            // With no host to ask, the unknown flag is reported with the same generic text as an
            // explicit false.
            if (host == null)
            {
               problems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.PnicProblem_VmDirectPathGen2Supported")));
            }
            else
            {
               Vmomi.Host.Capability hostCapability;
               hostCapability = Util.QueryHostCapability(host);
               if (hostCapability == null)
               {
                  problems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.PnicProblem_VmDirectPathGen2Supported")));
               }
               else
               {
                  List<Util.ExplanationInfo> hostProblemsExplanations = Util.GetHostProblemExplanations(hostCapability, Util.Caller.Pnic);
                  if (hostProblemsExplanations.Count == 0)
                  {
                     problems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.PnicProblem_VmDirectPathGen2Supported")));
                  }
                  else
                  {
                     problems.AddRange(hostProblemsExplanations);
                  }
               }
            }
         }

         return problems;
      }

      /// <summary>
      /// Translates the host's unsupported-reason strings into Error entries worded for the caller,
      /// then appends the free-text extended reason if present. hostCapability must be non-null,
      /// since both fields are read directly.
      /// </summary>
      public static List<Util.ExplanationInfo> GetHostProblemExplanations(Vmomi.Host.Capability hostCapability, Util.Caller caller)
      {
         VpxDebug.Assert(caller == Util.Caller.Host || caller == Util.Caller.DVPort || caller == Util.Caller.VMVnic || caller == Caller.Pnic);

         List<Util.ExplanationInfo> hostProblems = new List<ExplanationInfo>();

         // A null array just means no enumerated reasons; the extended reason below is still
         // checked, so the list can hold only that entry.
         QuabeVia.StringArray hostProblemArray = hostCapability.VmDirectPathGen2UnsupportedReason_;
         if (hostProblemArray != null)
         {
            foreach (string hostProblemEnum in hostProblemArray)
            {
               if (hostProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Host.Capability.VmDirectPathGen2UnsupportedReason.hostNptDisabled))
               {
                  if (caller == Util.Caller.Host)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptDisabled_Host")));
                  }
                  else if (caller == Util.Caller.DVPort)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptDisabled_DVPort")));
                  }
                  else if (caller == Util.Caller.VMVnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptDisabled_VMVnic")));
                  }
                  else if (caller == Caller.Pnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptDisabled_Pnic")));
                  }
               }
               else if (hostProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Host.Capability.VmDirectPathGen2UnsupportedReason.hostNptIncompatibleHardware))
               {
                  if (caller == Util.Caller.Host)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleHardware_Host")));
                  }
                  else if (caller == Util.Caller.DVPort)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleHardware_DVPort")));
                  }
                  else if (caller == Util.Caller.VMVnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleHardware_VMVnic")));
                  }
                  else if (caller == Caller.Pnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleHardware_Pnic")));
                  }
               }
               else if (hostProblemEnum == TypeOps.ServerGivenEnumName(Vmomi.Host.Capability.VmDirectPathGen2UnsupportedReason.hostNptIncompatibleProduct))
               {
                  if (caller == Util.Caller.Host)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleProduct_Host")));
                  }
                  else if (caller == Util.Caller.DVPort)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleProduct_DVPort")));
                  }
                  else if (caller == Util.Caller.VMVnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleProduct_VMVnic")));
                  }
                  else if (caller == Caller.Pnic)
                  {
                     hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, Resource.GetString("NetworkPassthrough.Util.HostProblem_HostNptIncompatibleProduct_Pnic")));
                  }
               }
            }
         }

         // The extended text is added after the enumerated reasons and is shown without
         // localization. An empty string still adds an entry, because only null is filtered.
         if (hostCapability.VmDirectPathGen2UnsupportedReasonExtended != null)
         {
            hostProblems.Add(new ExplanationInfo(ProblemStatus.Error, hostCapability.VmDirectPathGen2UnsupportedReasonExtended));
         }

         return hostProblems;
      }

      /// <summary>
      /// True only when the port's connectee is a VirtualMachine and its type string is vmVnic. A
      /// null Connectee gives false, but the port itself must not be null.
      /// </summary>
      public static bool IsVMDVPort(Vmomi.Dvs.DistributedVirtualPort dvPort)
      {
         if (dvPort.Connectee == null)
         {
            return false;
         }

         if (!(dvPort.Connectee.ConnectedEntity is Vmomi.VirtualMachine))
         {
            return false;
         }

         // The type check compares against the server-given enum name, for the same reason the
         // reason strings do.
         if (dvPort.Connectee.Type != TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.vmVnic))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Finds the device option entry that matches the NIC's adapter class. The first option of
      /// the matching option type wins, and null is returned when the NIC is of none of the listed
      /// classes or no matching option exists.
      /// </summary>
      public static Vmomi.Vm.Device.VirtualEthernetCardOption GetVirtualEthernetCardOption(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Vm.Device.VirtualDeviceOptionArray deviceOptions)
      {
         Vmomi.Vm.Device.VirtualDeviceOption vNicOption = null;

         // Branch order matters: the first adapter-type test that the vnic passes decides which
         // option type is accepted. Reordering these tests could change which option a NIC is
         // paired with.
         foreach (Vmomi.Vm.Device.VirtualDeviceOption deviceOption in deviceOptions)
         {
            if (vnic is Vmomi.Vm.Device.VirtualVmxnet3)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualVmxnet3Option))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
            else if (vnic is Vmomi.Vm.Device.VirtualVmxnet2)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualVmxnet2Option))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
            else if (vnic is Vmomi.Vm.Device.VirtualVmxnet)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualVmxnetOption))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
            else if (vnic is Vmomi.Vm.Device.VirtualPCNet32)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualPCNet32Option))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
            else if (vnic is Vmomi.Vm.Device.VirtualE1000)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualE1000Option))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
            else if (vnic is Vmomi.Vm.Device.VirtualE1000e)
            {
               if (!(deviceOption is Vmomi.Vm.Device.VirtualE1000eOption))
               {
                  continue;
               }

               vNicOption = deviceOption;
               break;
            }
         }

         // The cast to VirtualEthernetCardOption is done only on a found entry, so a missing match
         // returns null instead of failing the cast.
         if (vNicOption == null)
         {
            return null;
         }

         return (Vmomi.Vm.Device.VirtualEthernetCardOption)vNicOption;
      }

      /// <summary>
      /// Linear search of the VM's runtime states by device key; the first matching key wins. A
      /// null array or no match both give null.
      /// </summary>
      public static Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState GetVirtualEthernetCardRuntimeState(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState nicRuntimeInfo = null;

         if (deviceStates != null)
         {
            foreach (Vmomi.Vm.DeviceRuntimeInfo deviceState in deviceStates)
            {
               if (deviceState.Key == vnic.Key)
               {
                  // The matched state is cast to the ethernet-card runtime type without a type
                  // check, so the key must belong to a NIC; callers only pass NIC devices.
                  nicRuntimeInfo = (Vmomi.Vm.DeviceRuntimeInfo.VirtualEthernetCardRuntimeState)deviceState.RuntimeState;
                  break;
               }
            }
         }

         return nicRuntimeInfo;
      }

      /// <summary>
      /// Finds the switch object that backs a NIC by comparing the backing's switch UUID with each
      /// entry in dvsArray. A NIC that is not backed by a distributed port, a null array or no UUID
      /// match all give null.
      /// </summary>
      public static Vmomi.DistributedVirtualSwitch GetDVSAssociatedWithVMVnic(Vmomi.Vm.Device.VirtualEthernetCard vnic, Vmomi.Dvs.DistributedVirtualSwitchInfoArray dvsArray)
      {
         Vmomi.DistributedVirtualSwitch dvs = null;
         if (vnic.Backing is Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)
         {
            Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo connection = (Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)vnic.Backing;
            if (dvsArray != null)
            {
               foreach (Vmomi.Dvs.DistributedVirtualSwitchInfo dvsInfo in dvsArray)
               {
                  // UUIDs are compared as plain strings, so an exact match is required.
                  if (connection.Port.SwitchUuid == dvsInfo.SwitchUuid)
                  {
                     dvs = dvsInfo.DistributedVirtualSwitch;
                     break;
                  }
               }
            }
         }

         return dvs;
      }

      /// <summary>
      /// Fetches the VM's configured device list and runtime device states in one
      /// property-collector round trip. Either output stays null if the server does not return that
      /// property.
      /// </summary>
      private static void QueryVMDevices(Vmomi.VirtualMachine vm, out Vmomi.Vm.Device.VirtualDeviceArray devices, out Vmomi.Vm.DeviceRuntimeInfoArray deviceStates)
      {
         devices = null;
         deviceStates = null;

         // One filter holds one object (the VM) and one property spec asking for the two device
         // paths; no traversal specs are set, so only the VM itself is read.
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = vm;
         filterSpec.ObjectSet.Append(objSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.VirtualMachine);
         // The same path constants are used to request and then to recognize the returned
         // properties, which keeps the two sides in step.
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Device);
         filterSpec.PropSet.Append(propSpec);

         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
         filterSpecArray.Append(filterSpec);

         // This call is not wrapped in a try block, unlike the other Query helpers, so a server
         // error here reaches the caller.
         Vmomi.Core.PropertyCollector.ObjectContentArray contents = vm.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);
         if (contents != null)
         {
            foreach (Vmomi.Core.PropertyCollector.ObjectContent content in contents)
            {
               if (content.PropSet != null)
               {
                  foreach (Vmomi.DynamicProperty prop in content.PropSet)
                  {
                     if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
                     {
                        devices = (Vmomi.Vm.Device.VirtualDeviceArray)prop.Val;
                     }
                     else if (prop.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.Device)
                     {
                        deviceStates = (Vmomi.Vm.DeviceRuntimeInfoArray)prop.Val;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Looks up the live port that a NIC is plugged into by asking the switch for that port key.
      /// A NIC without a distributed-port backing or port key is not queried, and null is returned.
      /// </summary>
      private static Vmomi.Dvs.DistributedVirtualPort QueryDVPort(Vmomi.DistributedVirtualSwitch dvs, 
                                                                  Vmomi.Vm.Device.VirtualEthernetCard vnic)
      {
         Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo backingInfo = 
            vnic.Backing as Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;

         // Checked first so that FetchPorts is never called with an empty key list.
         if (backingInfo == null || backingInfo.Port == null || string.IsNullOrEmpty(backingInfo.Port.PortKey))
         {
            return null;
         }

         Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
         criteria.PortKey = new QuabeVia.StringArray();
         criteria.PortKey.Append(backingInfo.Port.PortKey);

         // Exceptions from FetchPorts are logged and swallowed; callers see null and show the
         // generic network text.
         Vmomi.Dvs.DistributedVirtualPortArray resultPorts = null;
         try
         {
            resultPorts = dvs.FetchPorts(criteria);
         }
         catch (Exception exc)
         {
            QuabeVia.Utils.Log.Trace(exc);
         }

         // The criteria name one key, so at most one port is expected; index 0 is taken when any
         // come back.
         if (resultPorts == null || resultPorts.Count <= 0)
         {
            return null;
         }

         return resultPorts[0];
      }

      /// <summary>
      /// Wraps GetCapability so a server error becomes a logged trace and a null result; every
      /// caller turns null into a generic incompatible-host or NIC message.
      /// </summary>
      private static Vmomi.Host.Capability QueryHostCapability(Vmomi.HostSystem host)
      {
         Vmomi.Host.Capability hostCapability = null;
         try
         {
            hostCapability = host.GetCapability();
         }
         catch (Exception exc)
         {
            QuabeVia.Utils.Log.Trace(exc);
         }

         return hostCapability;
      }

      /// <summary>
      /// Reverse of the port lookup: scans the VM's devices for the NIC whose distributed-port
      /// backing names this port's key and switch UUID. The first match wins and null is returned
      /// when none matches.
      /// </summary>
      private static Vmomi.Vm.Device.VirtualEthernetCard GetVMVnicAssociatedWithDVPort(Vmomi.Dvs.DistributedVirtualPort dvPort,
                                                                                       Vmomi.Vm.Device.VirtualDeviceArray devices)
      {
         Vmomi.Vm.Device.VirtualEthernetCard vnic = null;
         if (devices != null)
         {
            foreach (Vmomi.Vm.Device.VirtualDevice device in devices)
            {
               if (device is Vmomi.Vm.Device.VirtualEthernetCard)
               {
                  Vmomi.Vm.Device.VirtualEthernetCard deviceVNic = (Vmomi.Vm.Device.VirtualEthernetCard)device;
                  if (deviceVNic.Backing is Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)
                  {
                     Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo backingInfo =
                        deviceVNic.Backing as Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
                     // Both key and switch UUID must match, since port keys alone may repeat
                     // across switches.
                     if (backingInfo.Port.PortKey == dvPort.Key &&
                         backingInfo.Port.SwitchUuid == dvPort.DvsUuid)
                     {
                        vnic = deviceVNic;
                        break;
                     }
                  }
               }
            }
         }

         return vnic;
      }
   }
}
