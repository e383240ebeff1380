/*
 * Supplies the client-side popups for the distributed switch diagram. Each protected override
 * receives the clicked control, a desktop point and the objects behind the clicked element, builds
 * the matching popup form from them and shows it modelessly with that control as its owner. Both
 * constructors run the base diagram constructor first and then call
 * DvsResourceToGraphicsBridge.Init, so every instance gets that initialisation whichever
 * constructor is used. No popup is kept or disposed here after Show returns.
 */
using VpxClientGraphics.DVS.Diagram;
using System.Windows.Forms;
using System.Drawing;
using Vmomi.Dvs;
using Vmomi.Host;
using VpxClientGraphics.DVS.Diagram.Data;
using Vmomi;
using Vmomi.Fault;
using VpxClient.DVS.Diagram.Popups;
using VpxClient.Common.BridgeImpl;

namespace VpxClient.DVS.Diagram
{
    internal class DVSDiagramEx : VpxClientGraphics.DVS.Diagram.DVSDiagram
    {
        public DVSDiagramEx()
            : base()
        {
            DvsResourceToGraphicsBridge.Init();
        }

        /// <summary>
        /// Same as the parameterless constructor, except that the requested alignment is handed to
        /// the base diagram.
        /// </summary>
        public DVSDiagramEx(DiagramAlignment alignment)
            : base(alignment)
        {
            DvsResourceToGraphicsBridge.Init();
        }

        protected override void ShowFormPopupLLDP(Control sourceControl, Point desiredDesktopLocation, NetworkSystem networkSystem, PhysicalNic pNic)
        {
            FormPopupLLDP formPopupLLDP = new FormPopupLLDP(desiredDesktopLocation, networkSystem, pNic);
            formPopupLLDP.Show(sourceControl);
        }

        protected override void ShowFormPopupCDP(Control sourceControl, Point desiredDesktopLocation, NetworkSystem networkSystem, PhysicalNic pNic)
        {
            // The CDP popup comes from the standard switch host configuration pages, not from the
            // DVS popups, and takes the same network system and physical NIC as the LLDP popup.
            HostConfig.EthernetVSwitches.FormPopupCDP formPopupCDP = new HostConfig.EthernetVSwitches.FormPopupCDP(desiredDesktopLocation, networkSystem, pNic);
            formPopupCDP.Show(sourceControl);
        }

        protected override void ShowFormPopupDVPortGroup(Control sourceControl, Point desiredDesktopLocation, DVPortgroupProperties dvPortgroupProperties, DVSDiagramAdapter dvsDiagramAdapter, DVSProperties dvsProperties)
        {
            FormPopupDVPortGroup formPopup = new FormPopupDVPortGroup(desiredDesktopLocation, dvPortgroupProperties, dvsDiagramAdapter, dvsProperties);
            formPopup.Show(sourceControl);
        }

        protected override void ShowFormPopupDVS(Control sourceControl, Point desiredDesktopLocation, DVSProperties dvsProperties, DVSDiagramAdapter dvsDiagramAdapter)
        {
            FormPopupDVS formPopup = new FormPopupDVS(desiredDesktopLocation, dvsProperties, dvsDiagramAdapter);
            formPopup.Show(sourceControl);
        }

        /// <summary>
        /// Overload for a port whose details arrive as a DVPortInfo from the diagram adapter.
        /// </summary>
        protected override void ShowFormPopupDVPort(Control sourceControl, Point desiredDesktopLocation, DistributedVirtualPort dvPort, DVSDiagramAdapter.DVPortInfo dvPortInfo, DVPortgroupProperties portgroupProps)
        {
            FormPopupDVPort formPopup = new FormPopupDVPort(desiredDesktopLocation, dvPort, dvPortInfo, portgroupProps);
            formPopup.Show(sourceControl);
        }

        /// <summary>
        /// Overload for a port described by its connectee type and a virtual NIC instead of a
        /// DVPortInfo; both overloads open the same FormPopupDVPort.
        /// </summary>
        protected override void ShowFormPopupDVPort(Control sourceControl, Point desiredDesktopLocation, DistributedVirtualPort dvPort, VpxClientGraphics.DVS.Diagram.Common.PortConnecteeType connecteeType, VirtualNic vnic, DVPortgroupProperties portgroupProps)
        {
            FormPopupDVPort formPopup = new FormPopupDVPort(desiredDesktopLocation, dvPort, connecteeType, vnic, portgroupProps);
            formPopup.Show(sourceControl);
        }

        /// <summary>
        /// The IP configuration and device name are passed to the popup unchanged.
        /// </summary>
        protected override void ShowFormPopupIPSettings(Control sourceControl, Point desiredDesktopLocation, Vmomi.Host.IpConfig ipConfig, string device)
        {
            FormPopupIPSettings formPopupIPSettings = new FormPopupIPSettings(desiredDesktopLocation, ipConfig, device);
            formPopupIPSettings.Show(sourceControl);
        }
    }
}
