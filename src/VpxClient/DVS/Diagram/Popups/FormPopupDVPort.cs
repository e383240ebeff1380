/*
 * Shows a details popup for one distributed virtual port, either for a virtual machine's network
 * device or for a host virtual NIC, depending on which data constructor is used. Each constructor
 * stores its inputs, builds the layout, sets the name column width and then runs one Init method.
 * The Init method appends heading and property rows through the base popup helpers, so rows appear
 * in call order. Both paths start with the shared connection section. For a VMKernel NIC on a
 * host, the iSCSI status is loaded asynchronously. A loading indicator row is added first, and
 * later callbacks insert headings and warnings after it and then remove it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Vmomi;
using Vmomi.Dvs;
using Vmomi.Host;

using VpxClient.DVS.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.HostConfig.iSCSIInitiators;

using VpxClientCommon.Util;

using VpxClientGraphics.DVS.Diagram.Common;
using VpxClientGraphics.DVS.Diagram.Data;

using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.DVS.Diagram.Popups
{
   /// <summary>
   /// Popup rows are added in the exact order the Init methods call the base helpers, so reordering
   /// calls reorders the display.
   /// </summary>
   public class FormPopupDVPort : FormPopupDetails
   {
      /// <summary>
      /// Width of the name column in the template summary row, applied by both data constructors
      /// before any row is added.
      /// </summary>
      private const int NAME_COLUMN_WIDTH = 120;

      /// <summary>
      /// Port may be null; the connection section then shows the not-applicable text for the key,
      /// and the iSCSI lookup is skipped.
      /// </summary>
      private readonly DistributedVirtualPort mDVPort;
      /// <summary>
      /// Set only by the virtual machine constructor; it stays null on the virtual NIC path.
      /// </summary>
      private readonly DVSDiagramAdapter.DVPortInfo mDVPortInfo;
      private readonly DVPortgroupProperties mPortgroupProps;
      /// <summary>
      /// Set only by the virtual NIC constructor, together with mConnecteeType; both keep default
      /// values on the virtual machine path.
      /// </summary>
      private readonly VirtualNic mVnic;
      private readonly PortConnecteeType mConnecteeType;
      private IContainer components;

      /// <summary>
      /// Builds only the designer layout; no rows are added and all data fields stay at their
      /// defaults.
      /// </summary>
      public FormPopupDVPort()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Fields are assigned before InitVMProperties runs, because that method and
      /// InitializePortConnectionInfo read them immediately.
      /// </summary>
      public FormPopupDVPort(Point desiredDesktopLocation,
         DistributedVirtualPort dvPort, DVSDiagramAdapter.DVPortInfo dvPortInfo, DVPortgroupProperties portgroupProps)
         : base(desiredDesktopLocation)
      {
         mDVPort = dvPort;
         mDVPortInfo = dvPortInfo;
         mPortgroupProps = portgroupProps;
         InitializeComponent();

         mTemplateSummaryRow.NameWidth = NAME_COLUMN_WIDTH;
         InitVMProperties();
      }

      // VirtualNic port.
      public FormPopupDVPort(Point desiredDesktopLocation,
         DistributedVirtualPort dvPort, PortConnecteeType connecteeType, VirtualNic vnic, DVPortgroupProperties portgroupProps)
         : base(desiredDesktopLocation)
      {
         mDVPort = dvPort;
         mVnic = vnic;
         mPortgroupProps = portgroupProps;
         mConnecteeType = connecteeType;
         InitializeComponent();

         mTemplateSummaryRow.NameWidth = NAME_COLUMN_WIDTH;
         InitVnicProperties();
      }

      /// <summary>
      /// Uses the virtual machine name as the header, adds the connection section, then a NIC
      /// settings section. Any exception is shown in a dialog, and the rows already added stay in
      /// the popup.
      /// </summary>
      private void InitVMProperties()
      {
         VpxDebug.Assert(mDVPortInfo != null);
         VpxDebug.Assert(mDVPortInfo.VMProps != null, "VM properties object cannot be null!");
         VpxDebug.Assert(mDVPortInfo.Device != null, "Virtual device cannot be null!");

         try
         {
            // Display the VM name as the popup header name.
            HeaderText = mDVPortInfo.VMProps.Name;

            InitializePortConnectionInfo();

            var virtualEthernetDevice = mDVPortInfo.Device as Vmomi.Vm.Device.VirtualEthernetCard;

            // This condition matches the two blocks below, so the heading appears only when at
            // least one row will follow it.
            if (virtualEthernetDevice != null || NetworkPassthrough.Util.IsNPTFeatureVisible())
            {
               AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.NICSettings"));
            }

            // If the port is connected to a virtualmachine and device type is Ethernet network device
            if (virtualEthernetDevice != null)
            {
               AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.MACAddress"),
                  (String.IsNullOrEmpty(virtualEthernetDevice.MacAddress)) ? Resource.GetString("vpxClient.NoData") : virtualEthernetDevice.MacAddress);
            }

            if (NetworkPassthrough.Util.IsNPTFeatureVisible())
            {
               // When passthrough info is unavailable, the row is still shown, with the no-data
               // text instead of a status.
               AddProperty(Resource.GetString("NetworkPassthrough.Util.NetworkPassthroughProperty"),
                  (NetworkPassthrough.Util.IsNPTInfoAvailable(mDVPort))
                  ? NetworkPassthrough.Util.GetNPTDisplayStatus(mDVPort) : VpxClient.DVS.Localization.Resource.GetString("vpxClient.NoData"));
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Uses the NIC device name as the header and adds the connection section. When Spec is null,
      /// nothing more is added. Otherwise the IPv4 and IPv6 sections are added when present, NIC
      /// settings with the MAC are always added, and for VMKernel NICs the MTU and iSCSI rows
      /// follow.
      /// </summary>
      private void InitVnicProperties()
      {
         VpxDebug.Assert(mVnic != null);

         try
         {
            // Display the nic name as the popup header name.
            HeaderText = mVnic.Device;

            InitializePortConnectionInfo();

            if (mVnic.Spec != null)
            {
               if (mVnic.Spec.Ip != null)
               {
                  // The IPv4 heading and its two rows appear only if the helper reports some IPv4
                  // setting; an empty address or mask shows the no-data text.
                  if (HostConfig.EthernetVSwitches.Util.AnyIPv4SettingsSet(mVnic.Spec.Ip))
                  {
                     AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.IPSettings"));
                     AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.IPAddress"),
                        (String.IsNullOrEmpty(mVnic.Spec.Ip.IpAddress)) ? Resource.GetString("vpxClient.NoData") : mVnic.Spec.Ip.IpAddress);
                     AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.SubnetMask"),
                        (String.IsNullOrEmpty(mVnic.Spec.Ip.SubnetMask)) ? Resource.GetString("vpxClient.NoData") : mVnic.Spec.Ip.SubnetMask);
                  }

                  // The count check keeps an IPv6 heading from appearing with no address rows
                  // under it.
                  if (HostConfig.EthernetVSwitches.Util.AnyIPv6SettingsSet(mVnic.Spec.Ip) && mVnic.Spec.Ip.IpV6Config.IpV6Address != null && mVnic.Spec.Ip.IpV6Config.IpV6Address.Count > 0)
                  {
                     AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.IPv6Settings"));
                     string label = Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.IPv6Address");
                     // Addresses are reordered by the helper first, then each gets its own row
                     // under the same label.
                     IpConfig.IpV6AddressArray ips = HostConfig.EthernetVSwitches.Util.ReorderIPv6Addresses(mVnic.Spec.Ip.IpV6Config.IpV6Address);
                     foreach (IpConfig.IpV6Address ipAddress in ips)
                     {
                         AddProperty(label, HostConfig.EthernetVSwitches.Util.IPv6AddressToString(ipAddress, true));
                     }
                  }
               }

               AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.NICSettings"));
               AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.MACAddress"),
                  (String.IsNullOrEmpty(mVnic.Spec.Mac)) ? Resource.GetString("vpxClient.NoData") : mVnic.Spec.Mac);

               {
                  // iSCSI initiator can only be created on VMKernel port.
                  if (mConnecteeType == PortConnecteeType.VMKernelVnic)
                  {
                     // MTU
                     AddProperty(Resource.GetString("DVS.Diagram.Popups.MTU"),
                        (!mVnic.Spec.Mtu.HasValue) ? Resource.GetString("vpxClient.NoData") : mVnic.Spec.Mtu.ToString());

                     // iSCSI
                     if (mDVPort != null &&
                        mDVPort.Connectee != null &&
                        mDVPort.Connectee.ConnectedEntity is HostSystem
                        )
                     {
                        // Load the iSCSI initiator status.
                        HostSystem host = mDVPort.Connectee.ConnectedEntity as HostSystem;
                        // Reached only for a VMKernel connectee whose port is connected to a
                        // HostSystem; the NIC device name identifies which NIC status to query.
                        LoadIscsiStatus(host, mVnic.Device);
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Runs a two-stage asynchronous chain: it queries the host iSCSI manager, caches it, then
      /// queries this NIC's status. Every completion path calls UpdateIscsiStatus with loading
      /// false, which removes the indicator; error paths also pass showError true. A result that is
      /// not an IscsiManager removes the indicator without a warning.
      /// </summary>
      private void LoadIscsiStatus(HostSystem host, string vnicDevice)
      {
         VpxDebug.Assert(host != null);
         VpxDebug.Assert(!String.IsNullOrEmpty(vnicDevice));

         // Starts empty so the outer catch still has a string to pass if adding the indicator
         // throws.
         string loadingControlKey = String.Empty;

         try
         {
            // Add the loading control.
            loadingControlKey = UpdateIscsiStatus(true, String.Empty, false, IscsiStatusAdapter.NULL);

            // Query host iSCSI manager.
            IscsiManagerAdapter.QueryIscsiManager(
               host,
               delegate(MethodInvocation mi)
               {
                  // Callbacks can arrive after the popup has closed, and adding controls to a
                  // disposed form must be avoided, so they return early.
                  if (IsDisposed)
                  {
                     // This window has been closed.
                     return;
                  }

                  if (mi.Error != null)
                  {
                     // Failed to query iSCSI manager, show the error warning message.
                     Log.Trace(mi.Error);

                     UpdateIscsiStatus(false, loadingControlKey, true, IscsiStatusAdapter.NULL);

                     return;
                  }

                  var iSCSIManager = mi.ReturnValue as IscsiManager;
                  if (iSCSIManager != null)
                  {
                     // Covers failures while caching the manager or starting the NIC query,
                     // reporting them like a failed query.
                     try
                     {
                        // Cache the iSCSI manager.
                        IscsiManagerAdapter.CacheIscsiManager(host, iSCSIManager);

                        // Query VNIC status.
                        IscsiManagerAdapter.QueryVnicStatus(
                           host,
                           vnicDevice,
                           delegate(MethodInvocation miQueryVnic)
                           {
                              if (IsDisposed)
                              {
                                 // This window has been closed.
                                 return;
                              }

                              if (miQueryVnic.Error != null)
                              {
                                 // Failed to query VNIC status, show the error warning message.
                                 Log.Trace(miQueryVnic.Error);

                                 UpdateIscsiStatus(false, loadingControlKey, true, IscsiStatusAdapter.NULL);

                                 return;
                              }

                              var status = miQueryVnic.ReturnValue as IscsiStatusAdapter;
                              // A null status is replaced by the NULL adapter, so
                              // UpdateIscsiStatus always receives an object to read IsBound from.
                              UpdateIscsiStatus(false, loadingControlKey, false, status ?? IscsiStatusAdapter.NULL);
                           }
                        );
                     }
                     catch (Exception ex)
                     {
                        Log.Trace(ex);

                        // Failed to query VNIC status, show the error warning message.
                        UpdateIscsiStatus(false, loadingControlKey, true, IscsiStatusAdapter.NULL);
                     }
                  }
                  else
                  {
                     UpdateIscsiStatus(false, loadingControlKey, false, IscsiStatusAdapter.NULL);
                  }
               }
            );
         }
         catch (Exception ex)
         {
            // Catches synchronous failures when adding the indicator or starting the manager
            // query.
            Log.Trace(ex);
            UpdateIscsiStatus(false, loadingControlKey, true, IscsiStatusAdapter.NULL);
         }
      }

      /// <summary>
      /// Update the iSCSI status.
      /// </summary>
      /// <param name="loading">Wether the loading indicator is being shown.</param>
      /// <param name="loadingControlKey">The Control key of the loading indicator.</param>
      /// <param name="showError">Wether show the error warning.</param>
      /// <param name="status">The iSCSI VNIC status.</param>
      private string UpdateIscsiStatus(bool loading, string loadingControlKey, bool showError, IscsiStatusAdapter status)
      {
         // Returns the new indicator's key only in loading mode, and an empty string otherwise. In
         // the other modes the heading is inserted after the indicator, so warnings take its place
         // before it is removed.
         VpxDebug.Assert(!loading || !showError, "loading and showError parameters cannot be both true");

         string addAfterControl = String.Empty;

         if (loading)
         {
            // Show the iscsi network info loading indicator.
            addAfterControl = AddLoadingIndicator(
                  "miSCSILoadingControl",
                  Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.LoadingiSCSIStatus"),
                  true
            );
         }
         else
         {
            // Update the iSCSI detail.
            if (showError)
            {
               // Show the error warning.
               string iSCSIHeadingControlKey = InsertHeading(
                        "miSCSIHeadingControl",
                        loadingControlKey,
                        Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.iSCSINetworkTroubleshootingHeader")
               );

               InsertWarningMessage(
                  "miSCSIWarningControl",
                  iSCSIHeadingControlKey,
                  Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.LoadingiSCSIStatusError")
               );
            }
            else
            {
               // Each fault is inserted after the previously inserted control, so faults keep
               // their order: faults A then B give heading, A, B.
               if (status.IsBound && status.AnyFaults)
               {
                  // Show warning messages contained in the iSCSI VNIC status.
                  string iSCSIHeadingControlKey = InsertHeading(
                        "miSCSIHeadingControl",
                        loadingControlKey,
                        Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.iSCSINetworkTroubleshootingHeader")
                  );

                  string prevInsertedControlKey = iSCSIHeadingControlKey;
                  foreach (string faultMessage in status.Faults)
                  {
                     prevInsertedControlKey = InsertWarningMessage(
                        "miSCSIWarningControl",
                        prevInsertedControlKey,
                        faultMessage
                     );
                  }
               }
            }

            // Removal comes after the insertions because they use the indicator as their anchor;
            // it runs for error, fault and no-fault results alike.
            RemoveControl(loadingControlKey);
         }

         return addAfterControl;
      }

      /// <summary>
      /// Adds the shared connection section: port group name, port key, port state, and optional
      /// runtime rows. Null port group or port shows the not-applicable text.
      /// </summary>
      private void InitializePortConnectionInfo()
      {
         AddHeading(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.NetworkConnection"));
         AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.PortGroup"),
            (mPortgroupProps != null) ? mPortgroupProps.Name.UnescapeSpecialCharacters() : Resource.GetString("vpxClient.NA"));
         AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.Port"),
            (mDVPort != null) ? mDVPort.Key : Resource.GetString("vpxClient.NA"));
         AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.PortStatus"), Util.GetPortState(mDVPort));
         if (mDVPort != null && mDVPort.State_ != null && mDVPort.State_.RuntimeInfo != null)
         {
            var runtimeInfo = mDVPort.State_.RuntimeInfo;
            if (!String.IsNullOrEmpty(runtimeInfo.StatusDetail))
            {
               // The empty label makes the status detail read as a continuation of the port status
               // row above it.
               AddProperty(String.Empty, runtimeInfo.StatusDetail);
            }
            if (!String.IsNullOrEmpty(runtimeInfo.MacAddress))
            {
               AddProperty(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPort.RuntimeMACAddress"), runtimeInfo.MacAddress);
            }
         }
      }

      /// <summary>
      /// Disposes the component container only on explicit disposal, then lets the base form
      /// release its own resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Applies this type's form resources inside a suspended layout, then performs a single
      /// layout pass.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPopupDVPort));
         this.SuspendLayout();
         // 
         // FormPopupDVPort
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupDVPort";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
