/*
 * Converts between server string arrays and flag enums for IP assignment schemes and IP protocols,
 * and between client and Vmomi OST node trees, which are copied recursively. It also blocks on an
 * HttpNfcLease until it leaves the initializing state: WaitForLeaseCreation and OnLeaseUpdates use
 * the lease object itself as a shared monitor, and an update filter wakes the waiter on each state
 * change. The remaining helpers validate an import against a host with user-facing dialogs, check
 * whether the import wizard has enough data to validate, open only http or https links, and put
 * the connected server's host name into device URLs.
 */
using System;
using System.Threading;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using Vmomi.Fault;
using VpxClient.Ovf.Import;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using VpxClient.VMConfig;
using Vmomi.Vm;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using VpxClient.Common;
using VmomiSupport;
using VpxClient.Ovf.OvfConsumer;
using System.Collections.Generic;
using SysNet = System.Net;
using Vmomi.OvfConsumer;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.Ovf
{
   /// <summary>
   /// Conversions between server string arrays and flag enums for IP settings, plus lease,
   /// validation and link helpers for import.
   /// </summary>
   public class OvfUtils
   {
      /// <summary>
      /// These exact strings are what the array converters read and write; the == comparison is
      /// case-sensitive, so "ipv4" matches neither constant.
      /// </summary>
      public const string Ipv4Protocol = "IPv4";
      public const string Ipv6Protocol = "IPv6";

      #region Varioous Types
      /// <summary>
      /// Values combine bitwise, so a server array holding both "dhcp" and "ovfenv" becomes Dhcp |
      /// OvfEnv, which is 3.
      /// </summary>
      [Flags]
      public enum AssignmentScheme
      {
         None = 0,
         Dhcp = 1 << 0,
         OvfEnv = 1 << 1
      }

      [Flags]
      public enum Protocol
      {
         None = 0, // None or not set
         Ipv4 = 1 << 0,
         Ipv6 = 1 << 1
      }
      #endregion

      #region Various Utilities
      /// <summary>
      /// Never returns Protocol.None, unlike ArrayToIpProtocol, which returns None for a null or
      /// empty array.
      /// </summary>
      public static Protocol ProtocolFromString(string protocol)
      {
         // Any string other than exactly "IPv4" maps to Ipv6, including null and unknown values.
         return protocol == Ipv4Protocol ? Protocol.Ipv4 : Protocol.Ipv6;
      }

      /// <summary>
      /// Unknown scheme strings are ignored. A null array gives None.
      /// </summary>
      public static AssignmentScheme ArrayToAssignment(StringArray supportedAssignmentSchemes)
      {
         // Starting from None means an empty array also gives None, not only a null one.
         AssignmentScheme result = AssignmentScheme.None;
         if (supportedAssignmentSchemes == null)
         {
            return result;
         }
         // A repeated entry changes nothing because OR-ing the same flag twice is idempotent;
         // matching is case-sensitive, so "DHCP" is skipped as unknown.
         foreach (string scheme in supportedAssignmentSchemes)
         {
            if (scheme == "dhcp")
            {
               result |= AssignmentScheme.Dhcp;
            }
            else if (scheme == "ovfenv")
            {
               result |= AssignmentScheme.OvfEnv;
            }
         }

         return result;
      }

      public static StringArray AssignmentSchemeToArray(AssignmentScheme scheme)
      {
         // None gives an empty array rather than null; for example, Dhcp | OvfEnv gives ["ovfenv",
         // "dhcp"].
         StringArray result = new StringArray();
         // Output order is fixed: ovfenv first, then dhcp, whatever order the flags were set in.
         if ((scheme & AssignmentScheme.OvfEnv) == AssignmentScheme.OvfEnv)
         {
            result.Append("ovfenv");
         }
         if ((scheme & AssignmentScheme.Dhcp) == AssignmentScheme.Dhcp)
         {
            result.Append("dhcp");
         }

         return result;
      }

      public static Protocol ArrayToIpProtocol(StringArray supportedIpProtocols)
      {
         // Like ArrayToAssignment, a null or empty array gives None, and unknown or differently
         // cased entries are ignored.
         Protocol result = Protocol.None;
         if (supportedIpProtocols == null)
         {
            return result;
         }
         foreach (string _protocol in supportedIpProtocols)
         {
            if (_protocol == Ipv4Protocol)
            {
               result |= Protocol.Ipv4;
            }
            else if (_protocol == Ipv6Protocol)
            {
               result |= Protocol.Ipv6;
            }
         }

         return result;
      }

      public static StringArray IpProtocolToArray(Protocol protocol)
      {
         // Ipv4 is always written before Ipv6, so ["IPv6", "IPv4"] read through ArrayToIpProtocol
         // and back becomes ["IPv4", "IPv6"]; None gives an empty array.
         StringArray result = new StringArray();
         if ((protocol & Protocol.Ipv4) == Protocol.Ipv4)
         {
            result.Append(Ipv4Protocol);
         }
         if ((protocol & Protocol.Ipv6) == Protocol.Ipv6)
         {
            result.Append(Ipv6Protocol);
         }
         return result;
      }


      /// <summary>
      /// Blocks until the lease leaves the initializing state or the update manager is disabled. A
      /// lease still initializing after that is aborted.
      /// </summary>
      public static void WaitForLeaseCreation(HttpNfcLease lease)
      {
         // prepare the filter
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         // The filter watches a single object, this lease, which is why the callbacks can read the
         // first entry of the spec and the update.
         objSpec.Obj = lease;
         FilterSpec filterSpec = FilterSpec.NewInstance();
         filterSpec.ObjectSet.Append(objSpec);
         // Only the state property is requested, so updates arrive only for state changes.
         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(
             MetaTypes.Vmomi.HttpNfcLease.PropertyPath.State_);

         // The manager's Enabled flag is the loop's second exit condition, so a disabled manager
         // ends the wait even while the lease is still initializing.
         UpdatesManager updateManager = lease.Service.UpdatesManager;
         // The lease lock is taken before the filter is created, so a pulse from OnLeaseUpdates
         // cannot arrive between the state check and Monitor.Wait.
         lock (lease)
         {
            // OnLeaseFilterCreated handles a failed filter creation and OnLeaseUpdates delivers
            // the pulses; disposing the filter at the end of the using block stops further
            // updates.
            using (updateManager.CreateFilter(OnLeaseFilterCreated, filterSpec, false, OnLeaseUpdates))
            {
               // The state is re-read after each wake, so unrelated or spurious pulses only cause
               // another check.
               while (lease.GetState() == HttpNfcLease.State.initializing && updateManager.Enabled)
               {
                  // Waiting releases the lease lock, so OnLeaseUpdates can take it and pulse.
                  // There is no timeout, so only a pulse wakes this thread.
                  Monitor.Wait(lease);
               }
            }
         }
         // The state is read again outside the lock; reaching here while still initializing means
         // the loop ended because the update manager was disabled.
         if (lease.GetState() == HttpNfcLease.State.initializing)
         {
            lease.Abort(new Vmomi.Fault.OvfImportFailed(""));
         }
      }
     
      private static void OnLeaseFilterCreated(CreateFilterArgs creatFilterInfo)
      {
         // A successful creation needs no action here; only an error aborts the lease and shows
         // the error.
         if (creatFilterInfo.Error != null)
         {
            // The spec holds exactly the one object spec added in WaitForLeaseCreation, so index 0
            // is the lease being waited on.
            HttpNfcLease lease = (HttpNfcLease)creatFilterInfo.Spec.ObjectSet[0].Obj;
            lease.Abort(new OvfImportFailed(""));

            Dialogs.ShowException(creatFilterInfo.Error);
         }
      }

      /// <summary>
      /// Each state change wakes all waiters in WaitForLeaseCreation. Errors are only logged,
      /// because this runs on the update callback.
      /// </summary>
      private static void OnLeaseUpdates(FilterUpdateArray fUpdates)
      {
         try
         {
            // Only the first filter update and its first object are read, since the filter covers
            // a single lease.
            ObjectUpdate update = fUpdates[0].ObjectSet[0];
            foreach (Change change in update.ChangeSet)
            {
               // Each change triggers its own PulseAll; the waiter re-reads the state after every
               // wake, so extra pulses are harmless.
               VpxDebug.Assert(change.Name == MetaTypes.Vmomi.HttpNfcLease.PropertyPath.State_);
               HttpNfcLease lease = (HttpNfcLease)update.Obj;
               lock (lease)
               {
                  Monitor.PulseAll(lease);
               }
            }
         }
         catch (Exception e)
         {
            Log.Trace(e.Message, "HttpNfcLease");
         }
      }

      public static bool ValidateImport(OvfImporter importer, HostSystem host, string deploymentOption)
      {
         // The hourglass cursor stays up through validation and through any dialog shown below,
         // and it is restored when the using block disposes it, including when an exception is
         // thrown.
         using (new VpxClient.Common.Util.HourglassCursor())
         {
            VpxDebug.Assert(importer != null);
            VpxDebug.Assert(host != null);

            List<MethodFault> parseErrors, parseWarnings;
            // Any validation failure shows the parse errors and returns false, whether or not
            // there are warnings.
            if (!importer.ValidateHost(host, deploymentOption, out parseErrors, out parseWarnings))
            {
               ShowMultipleMessages.ShowOvfImportParseErrors(parseErrors, importer.OvfDescriptor,
                                                             host.Service);
               return false;
            }
            // With no warnings, validation passes silently without a dialog.
            if (parseWarnings.Count == 0)
            {
               return true;
            }
          
            // With warnings, the user decides, and only a Yes answer lets the import continue.
            DialogResult dr = ShowMultipleMessages.ShowOvfImportValidationWarnings(
               parseWarnings, importer.OvfDescriptor, host.Service);
            return dr == DialogResult.Yes;
         }
      }

      public static bool ValidateImport(OvfImporter importer, ComputeResource computeResource, string deploymentOption)
      {
         VpxDebug.Assert(importer != null);
         VpxDebug.Assert(computeResource != null);

         // Validation only uses the first host returned for the compute resource.
         HostSystem host = computeResource.GetHost()[0];

         return ValidateImport(importer, host, deploymentOption);
      }
      /// <summary>
      /// Validation needs an import-mode wizard, a target, a pinned host when the cluster requires
      /// one, parsed package info, and a chosen deployment when there are several.
      /// </summary>
      public static bool IsImportValidationPossible(NWz nwz, string overrideDeploymentOption)
      {
         // Each condition is checked in order, and the first one that fails returns false.
         if (nwz.Mode != NWzModes.OvfImport)
         {
            return false;
         }
         if (nwz.OutCluster == null)
         {
            return false;
         }

         // A cluster blocks validation only when it needs a pinned host and the wizard has not
         // forced one.
         if (nwz.OutCluster is ClusterComputeResource && !nwz.mForcePinHost &&
             nwz.ClusterNeedsPin(nwz.OutCluster))
         {
            return false;
         }
         if (nwz.OvfParseInfo == null)
         {
            return false;
         }
         // A non-null override replaces the wizard's deployment option.
         string deploymentOption = (overrideDeploymentOption == null) ? nwz.DeploymentOption :
                                                                        overrideDeploymentOption;
         // A package with one deployment, or none, passes even with a null option; with three
         // deployments and both options null, this returns false.
         if (nwz.OvfParseInfo.Deployments.Count > 1 && deploymentOption == null)
         {
            return false;
         }

         return true;
      }

      public static void LaunchUrl(string url)
      {
         Uri uri;
         // Only absolute http and https links are opened; anything else is shown as an error
         // instead of being passed to the shell.
         if (Uri.IsWellFormedUriString(url.Trim(), UriKind.Absolute) &&
             Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri) &&
             (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
         {
            Process.Start(url);
         }
         else
         {
            string message = VpxClient.Common.Localization.Resource.GetString(
               "vpxClient.Ovf.InvalidUrl");
            // The URL is wrapped in double quotes inside the localized message so any surrounding
            // whitespace stays visible to the user.
            message = string.Format(message, "\"" + url + "\"");
            Dialogs.ShowError(message);
         }
      }

      public static string NormalizeDeviceUrl(VcService vcService,
                                               string deviceUrl)
      {
         string result = deviceUrl;
         // Only the first "*" is replaced with the connected server's host name.
         int index = result.IndexOf("*");
         if (index < 0)
         {
            return result;
         }

         VpxDebug.Assert(vcService != null);
         // The host comes from the connection URL of the service passed in, not from the device
         // URL.
         string host = vcService.ConnectionInfo.Url.Host;
         IPAddress address;
         // A bare IPv6 literal is put in brackets so the colons in the address are not read as a
         // port separator; a host that is already bracketed is left as is.
         if (IPAddress.TryParse(host, out address) &&
             address.AddressFamily == SysNet.Sockets.AddressFamily.InterNetworkV6 &&
             !host.StartsWith("["))
         {
            host = "[" + host + "]";
         }
         // The splice replaces exactly one character, the "*" at index, and keeps the text on both
         // sides.
         result = result.Substring(0, index) + host + result.Substring(index + 1);
         return result;
      }
      public static VpxClient.Ovf.OvfConsumer.OstNode ToOstNode(Vmomi.OvfConsumer.OstNode vmomiOstNode)
      {
         // Children are converted recursively, depth first, and keep their original order.
         List<VpxClient.Ovf.OvfConsumer.OstNode> childNodes = new List<VpxClient.Ovf.OvfConsumer.OstNode>();
         foreach (Vmomi.OvfConsumer.OstNode childNode in vmomiOstNode.Child)
         {
            childNodes.Add(ToOstNode(childNode));
         }

         List<Section> sections = new List<Section>();
         foreach (Vmomi.OvfConsumer.OvfSection section in vmomiOstNode.Section)
         {
            // Each section is rebuilt from its XML text.
            sections.Add(Section.FromXml(section.Xml));
         }

         VpxClient.Ovf.OvfConsumer.OstNodeType type = ConvertVmomiOstNodeType(vmomiOstNode.Type);
         VpxClient.Ovf.OvfConsumer.OstNode result =
            new VpxClient.Ovf.OvfConsumer.OstNode(vmomiOstNode.Id, type, sections, childNodes);

         return result;
      }

      public static Vmomi.OvfConsumer.OstNode ToVmomiOstNode(VpxClient.Ovf.OvfConsumer.OstNode ostNode)
      {
         // Mirrors ToOstNode in the other direction, converting the type to its server name and
         // rebuilding both arrays from scratch.
         Vmomi.OvfConsumer.OstNode result = new Vmomi.OvfConsumer.OstNode();
         result.Id = ostNode.Id;
         result.Type = ConvertOstNodeType(ostNode.Type);
         result.Child = new Vmomi.OvfConsumer.OstNodeArray();
         result.Section = new OvfSectionArray();
         foreach (Section section in ostNode.Sections)
         {
            Vmomi.OvfConsumer.OvfSection sectionVMOMI =
               new Vmomi.OvfConsumer.OvfSection();
            // The section's instantiated XML is what gets sent to the server, under the method
            // name as it stands.
            sectionVMOMI.Xml = section.GetInsantiatiatedXml();
            result.Section.Append(sectionVMOMI);
         }
         foreach (VpxClient.Ovf.OvfConsumer.OstNode node in ostNode.Children)
         {
            result.Child.Append(ToVmomiOstNode(node));
         }

         return result;
      }

      /// <summary>
      /// Maps the client node type to the string name the server uses for the matching Vmomi enum
      /// value.
      /// </summary>
      private static string ConvertOstNodeType(VpxClient.Ovf.OvfConsumer.OstNodeType t)
      {
         switch (t)
         {
            case VpxClient.Ovf.OvfConsumer.OstNodeType.Envelope:
               return TypeOps
                       .ServerGivenEnumName(Vmomi.OvfConsumer.OstNodeType.envelope);
            case VpxClient.Ovf.OvfConsumer.OstNodeType.VirtualSystem:
               return TypeOps
                       .ServerGivenEnumName(Vmomi.OvfConsumer.OstNodeType.virtualSystem);
            case VpxClient.Ovf.OvfConsumer.OstNodeType.VirtualSystemCollection:
               return TypeOps.ServerGivenEnumName(
                        Vmomi.OvfConsumer.OstNodeType.virtualSystemCollection);
            // An unknown type asserts in debug builds and falls back to envelope.
            default:
               VpxDebug.Assert(false);   
               return TypeOps
                       .ServerGivenEnumName(Vmomi.OvfConsumer.OstNodeType.envelope);               
         }
      }

      private static VpxClient.Ovf.OvfConsumer.OstNodeType ConvertVmomiOstNodeType(string enumValue)
      {
         // The server string is first turned into the Vmomi enum and then mapped to the client
         // type; an unmatched value asserts and falls back to Envelope, the same fallback
         // ConvertOstNodeType uses.
         Vmomi.OvfConsumer.OstNodeType objEnum =
                (Vmomi.OvfConsumer.OstNodeType)
                TypeOps.ValueForServiceGivenEnumName(typeof(Vmomi.OvfConsumer.OstNodeType), enumValue);

         if (objEnum == Vmomi.OvfConsumer.OstNodeType.envelope)
         {
            return VpxClient.Ovf.OvfConsumer.OstNodeType.Envelope;
         }
         if (objEnum == Vmomi.OvfConsumer.OstNodeType.virtualSystem)
         {
            return VpxClient.Ovf.OvfConsumer.OstNodeType.VirtualSystem;
         }
         if (objEnum == Vmomi.OvfConsumer.OstNodeType.virtualSystemCollection)
         {
            return VpxClient.Ovf.OvfConsumer.OstNodeType.VirtualSystemCollection;
         }
         VpxDebug.Assert(false);
         return VpxClient.Ovf.OvfConsumer.OstNodeType.Envelope;         
      }
      #endregion
   }
}
