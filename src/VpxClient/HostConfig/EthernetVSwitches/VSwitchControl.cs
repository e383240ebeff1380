/*
 * Draws a diagram of one virtual switch: port group boxes on the left, a vertical switch box in
 * the middle and a box of physical adapters on the right, joined by wires. The data comes from one
 * of two sources, either an existing switch (its port groups, NICs, NAT, DHCP and host interface)
 * or a switch being created or edited. That data is turned into ItemPortGroup boxes in mPortGroups
 * and rows in one AdapterGroup. Every rebuild runs measure, then arrange: LayoutDiagram measures
 * each group through a MeasureContext, places the groups left to right, sets the span of the
 * switch box wire and resizes the control through AdjustSize. OnPaint then draws the switch box,
 * the port groups and the adapters through one PaintContext, which caches pens and brushes for
 * that paint. Collapse and info buttons are real child controls; they are added during arrange and
 * disposed on each rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using VirtualInfrastructure = global::QuabeVia;

namespace VpxClient.HostConfig.EthernetVSwitches
{
    /// <summary>
    /// The whole diagram is painted from layout objects rather than child controls; only the
    /// collapse and info buttons are real children. Which constructor ran decides the data source:
    /// only the existing-switch constructor sets mSwitch, and RefreshDiagram branches on it.
    /// </summary>
    public class VSwitchControl : Control
    {
        // support existing switch

        public VSwitchControl(Vmomi.HostSystem host,
                              Vmomi.Host.NetworkInfo networkInfo,
                              Vmomi.Host.VirtualSwitch vSwitch,
                              Vmomi.Host.NetworkSystem networkSystem,
                              Dictionary<Vmomi.Network, NameVMsPair> networks,
                              Dictionary<Vmomi.VirtualMachine, VirtualMachineInfo> virtualMachines,
                              VmomiSupport.HostSystemNode hNode,
                              Vmomi.Host.NetCapabilities netCapabilities)
        {

            // The existing-switch path reads all of these. mNetworks supplies the VM lists of VM
            // port groups, mVirtualMachines holds the cached VM data read by DescribeVM, and
            // mNetworkSystem is handed to the adapter info popups.
            this.mHost = host;
            this.mNetworkInfo = networkInfo;
            this.mSwitch = vSwitch;
            this.mNetworkSystem = networkSystem;
            this.mNetworks = networks;
            this.mVirtualMachines = virtualMachines;
            this.mHNode = hNode;
            // This dereferences hNode, so this constructor needs a non-null host node, even though
            // IsHostConnected tolerates a null one.
            this.mProductLineId = mHNode.AboutInfo.ProductLineId;
            this.mCapabilities = netCapabilities;

            // Init must run after every field is assigned, because it builds and measures the
            // diagram from them straight away.
            Init();
        }


        // support creating new switch

        public VSwitchControl(Vmomi.HostSystem host,
                              Vmomi.Host.NetworkInfo networkInfo,
                              string switchId,
                              Vmomi.Host.VirtualSwitch.Specification switchSpec,
                              Util.PortGroupType pgType,
                              Vmomi.Host.PortGroup.Config pgConfig,
                              Vmomi.Host.VirtualNic.Config vnicConfig,
                              Vmomi.AboutInfo aboutInfo,
                              Vmomi.Host.NetCapabilities netCapabilities )
        {

            // In create/edit mode, mSwitch, mNetworks, mVirtualMachines, mHNode and mNetworkSystem
            // stay null. The create path reads none of them: it passes no VM list to any port
            // group and attaches no physical NIC to any adapter, so no info buttons are made.
            this.mHost = host;
            this.mNetworkInfo = networkInfo;
            this.mSwitchId = switchId;
            this.mSwitchSpec = switchSpec;
            this.mPgType = pgType;
            this.mPgConfig = pgConfig;
            this.mVnicConfig = vnicConfig;
            // The product line id is passed to Util.GetPortGroupVnic when port groups are
            // classified, so in this mode it is taken from aboutInfo.
            this.mProductLineId = aboutInfo.ProductLineId;
            this.mCapabilities = netCapabilities;

            Init();
        }


        private bool IsHostConnected
        {
            get
            {
                // A missing host node counts as disconnected. The result is read only when info
                // buttons are created, so a button's enabled state stays fixed until the next
                // RefreshDiagram rebuilds it.
                return mHNode != null && mHNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;
            }
        }

        private bool SupportsVLan
        {
            get
            {
                // Without capabilities, VLAN support counts as absent. A VM port group that has
                // VMs then shows only the VM count, without the VLAN id.
                return mCapabilities != null && mCapabilities.SupportsVlan;
            }
        }

        public int IdealPortGroupWidth
        {
            get
            {
                // The width of the widest measured port group box, raised to
                // SwitchLook.MinPortGroupWidth. It is computed by the last LayoutDiagram before
                // any MinPortGroupWidth override is applied.
                return mIdealPortGroupWidth;
            }
        }

        private void Init()
        {
            // The order matters: fonts must exist before RefreshDiagram measures text, and
            // mSwitchBox must exist before RefreshDiagram resets its wire.
            InitResources();

            mSwitchBox = new SwitchBox();

            this.DoubleBuffered = true;
            // With AutoSize on, AdjustSize pushes each new ideal size into Size through
            // GetPreferredSize.
            this.AutoSize = true;

            RefreshDiagram();
        }

        /// <summary>
        /// Rebuilds the diagram from the stored host data. It throws away the child buttons,
        /// recreates the adapter group and the port group list, fills them through the existing or
        /// the create/edit path, lays everything out and repaints.
        /// </summary>
        public void RefreshDiagram()
        {
            this.SuspendLayout();
            // Disposing a child removes it from Controls and shifts the later indices down, so the
            // loop runs backwards to reach every child. These children are the collapse and info
            // buttons of the previous layout; new ones are created during arrange.
            for (int i = Controls.Count - 1; i >= 0; --i)
            {
                Controls[i].Dispose();
            }
            this.ResumeLayout();

            mAdapterGroup = new AdapterGroup(this);
            mPortGroups = new List<ItemPortGroup>();
            // Start and end both at zero mean no vertical wire is drawn, unless LayoutDiagram
            // finds a wired port group row.
            mSwitchBox.ResetWire();

            // Port groups are built first. The existing-switch adapter pass then appends the DHCP
            // and host boxes, so those appear below the switch's own port groups.
            if (mSwitch != null)
            {
                InitPortGroupsForExistingSwitch();
                InitAdaptersForExistingSwitch();
            }
            else
            {
                InitPortGroupsForEditedSwitch();
                InitAdaptersForEditedSwitch();
            }

            LayoutDiagram();
            this.Invalidate();
        }

        /// <summary>
        /// Adds a display-only adapter row with no physical NIC, so the row never gets an info
        /// button. Only the adapter side is laid out again; the port groups keep their positions.
        /// </summary>
        public void AddAdapter(string name, string bandwidth, string usage, ConnectionState state)
        {
            mAdapterGroup.AddAdapter(name, bandwidth, usage, state, null);
            ReLayoutAdapters();
            Invalidate();
        }

        public void RemoveAdapter(string name)
        {
            // Nothing is laid out again or repainted when no adapter has that name. When names
            // repeat, only the first match is removed.
            if (mAdapterGroup.RemoveAdapterByName(name))
            {
                ReLayoutAdapters();
                Invalidate();
            }
        }

        public int MinPortGroupWidth
        {
            get
            {
                // While no minimum has been set, this reports the ideal width.
                return mMinPortGroupWidth ?? mIdealPortGroupWidth;
            }

            set
            {
                // Skipping an unchanged value avoids a full measure-and-arrange pass.
                if (mMinPortGroupWidth.HasValue && mMinPortGroupWidth.Value == value)
                    return;

                mMinPortGroupWidth = value;
                // A full LayoutDiagram runs only when the new minimum is wider than the measured
                // ideal width.
                if (value > mIdealPortGroupWidth)
                    LayoutDiagram();
            }
        }

        /// <summary>
        /// Lays everything out in one strip from left to right: the stacked port groups, a 2-pixel
        /// gap, the switch box, another 2-pixel gap and the adapter group. It then sets the span of
        /// the switch box wire and resizes the control. The port group column starts at the
        /// top-left corner of the control padding.
        /// </summary>
        private void LayoutDiagram()
        {
            Size portGroupSize = new Size(), adapterSize = new Size();

            using (Graphics g = this.CreateGraphics())
            {
                MeasureContext mc = new MeasureContext(g, this);

                // Heights add up with 8 pixels between boxes; for example, boxes 40 and 60 pixels
                // high give 40 + 8 + 60 = 108. The column takes the width of the widest box.
                for (int i = 0; i < mPortGroups.Count; i++)
                {
                    Size sz = mPortGroups[i].Measure(mc);
                    portGroupSize.Height += sz.Height;
                    if (i != 0)
                    {
                        portGroupSize.Height += 8;
                    }
                    portGroupSize.Width = Math.Max(portGroupSize.Width, sz.Width);
                }
                mIdealPortGroupWidth = Math.Max(portGroupSize.Width, SwitchLook.MinPortGroupWidth);
                // A larger MinPortGroupWidth widens every box; for example, an ideal width of 120
                // with a minimum of 200 lays all port groups out 200 pixels wide. A smaller
                // minimum is ignored.
                if (mMinPortGroupWidth.HasValue && mMinPortGroupWidth.Value > mIdealPortGroupWidth)
                    portGroupSize.Width = mMinPortGroupWidth.Value;
                else
                    portGroupSize.Width = mIdealPortGroupWidth;

                Rectangle rt = new Rectangle(SwitchLook.SwitchControlPadding.Left, SwitchLook.SwitchControlPadding.Top, portGroupSize.Width, 0);
                for (int i = 0; i < mPortGroups.Count; i++)
                {
                    // Measuring again costs little, because each ItemPortGroup caches its sizes
                    // after the first call. This pass gives every box the common column width and
                    // its own height.
                    Size sz = mPortGroups[i].Measure(mc);
                    rt.Height = sz.Height;
                    mPortGroups[i].Arrange(rt);
                    rt.Offset(0, sz.Height + 8); // spacing between port groups
                }

                adapterSize = mAdapterGroup.Measure(mc);
                // In a full layout the adapter column is widened to at least 150 pixels.
                if (adapterSize.Width < 150)
                    adapterSize.Width = 150;
            }

            Rectangle portGroupClientRect = new Rectangle(
                SwitchLook.SwitchControlPadding.Left, SwitchLook.SwitchControlPadding.Top,
                portGroupSize.Width, portGroupSize.Height
                );
            mPortGroupRectHeight = portGroupSize.Height;


            // The switch box spans the taller of the port group column and the adapter group, so
            // both sides can wire into it.
            int commonHeight = Math.Max(portGroupClientRect.Height, adapterSize.Height);

            // The connector, between the port groups and switch box
            Rectangle switchBoxRect = new Rectangle(portGroupClientRect.Right + 2,
                portGroupClientRect.Top,
                SwitchLook.SwitchBoxWidth, commonHeight);

            mSwitchBox.Arrange(switchBoxRect);


            // The connector, between the  switch box and adapters
            Rectangle adapterRect = new Rectangle(switchBoxRect.Right + 2, switchBoxRect.Top,
                adapterSize.Width, adapterSize.Height);

            mAdapterGroup.Arrange(adapterRect);

            // Scans the port groups from the last one upwards and stops at the first box with a
            // wired row. The switch box wire therefore runs from the adapter connector to the
            // lowest wired row of the bottom-most such box. If no box has a wired row, the wire
            // stays reset and is not drawn.
            for (int i = mPortGroups.Count - 1; i >= 0; --i)
            {
                int connectorPosition = -1;

                ItemPortGroup portGroup = mPortGroups[i];
                if (portGroup != null)
                    connectorPosition = portGroup.GetConnectorPosition();

                if (connectorPosition != -1)
                {
                    // The end point is one pixel past that row's wire line, so the vertical and
                    // horizontal wires overlap.
                    mSwitchBox.SetWireExtent(mAdapterGroup.GetConnectorPosition(), connectorPosition+1);
                    break;
                }

            }

            AdjustSize();
        }

        private void AdjustSize()
        {
            // The control's size comes from the right edge of the adapter group and the bottom of
            // the switch box, which is the tallest element; each gets the control padding added.
            Rectangle adapterRect = mAdapterGroup.ArrangeRect;
            Size viswControlSize = new Size(
                adapterRect.Right + SwitchLook.SwitchControlPadding.Right,
                mSwitchBox.LayoutRect.Bottom + SwitchLook.SwitchControlPadding.Bottom
            );

            // Size is set only on the first call or when the ideal size actually changes, so a
            // layout that ends at the same size does not resize the control.
            if(mIdealSize != null)
            {
                if (mIdealSize.Value != viswControlSize)
                {
                    mIdealSize = viswControlSize;
                    if (AutoSize)
                        Size = PreferredSize;
                }
            }
            else
            {
                mIdealSize = viswControlSize;
                if (AutoSize)
                    Size = PreferredSize;
            }
        }

        public override System.Drawing.Size GetPreferredSize(Size proposedSize)
        {
            // The proposed size is ignored; this returns the last size AdjustSize computed. The
            // constructor's first RefreshDiagram sets that value.
            return mIdealSize.Value;
        }

        /// <summary>
        /// Lays out only the adapter side, after an adapter is added or removed. It measures the
        /// adapter group again, places it beside the existing switch box and stretches the switch
        /// box to the taller of the stored port group height and the new adapter height. The wire
        /// span is kept, because the adapter connector sits on the first row, and that row's
        /// position does not move.
        /// </summary>
        private void ReLayoutAdapters()
        {
            using (Graphics g = this.CreateGraphics())
            {
                MeasureContext mc = new MeasureContext(g, this);

                Size sz = mAdapterGroup.Measure(mc);
                Rectangle adapterRect = new Rectangle(
                    mSwitchBox.LayoutRect.Right + 2,
                    mSwitchBox.LayoutRect.Top,
                    sz.Width, sz.Height
                );

                mAdapterGroup.Arrange(adapterRect);
                int commonHeight = Math.Max(mPortGroupRectHeight, adapterRect.Height);
                Rectangle switchBoxRect = mSwitchBox.LayoutRect;
                switchBoxRect.Height = commonHeight;
                mSwitchBox.Arrange(switchBoxRect);

                AdjustSize();
            }
        }

        /// <summary>
        /// A port group's collapse button calls this. Collapsing changes that box's height, so the
        /// whole diagram is laid out again and repainted.
        /// </summary>
        private void OnPortGroupExpandedChanged()
        {
            LayoutDiagram();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // One PaintContext per paint caches the pens and brushes that all the elements share;
            // it disposes them when the using block ends.
            using (PaintContext context = new PaintContext(e.Graphics, e.ClipRectangle, this))
            {
                // The switch box is painted first, so the wires the port groups and adapters draw
                // across it stay on top.
                mSwitchBox.Paint(context);
                for (int i = 0; i < mPortGroups.Count; i++)
                {
                    mPortGroups[i].Paint(context);
                }
                mAdapterGroup.Paint(context);
            }
        }

        /// <summary>
        /// Builds one box per port group of an existing switch. Each port group is classified
        /// through Util.GetPortGroupVnic, which also returns its virtual NIC by reference.
        /// </summary>
        private void InitPortGroupsForExistingSwitch()
        {
            VpxDebug.Assert(mSwitch != null);

            // A switch with no port groups gets a single placeholder box. The adapter pass still
            // runs afterwards and may add DHCP or host boxes below it.
            if (mSwitch.Portgroup.Count == 0)
            {
                mPortGroups.Add(new SpecialPortGroup(this, Common.Localization.Resource.GetString("VSwitchControl.NoPortgroups")));
                return;
            }

            for (int i = 0; i < mSwitch.Portgroup.Count; i++)
            {
                Vmomi.Host.PortGroup pg = mSwitch.Portgroup[i];
                Vmomi.Host.VirtualNic vnic = null;
                Util.PortGroupType pgType = Util.GetPortGroupVnic(pg, mNetworkInfo, ref vnic, mProductLineId);

                switch (pgType)
                {
                    case Util.PortGroupType.VirtualMachine:
                        string portGroupName = pg.Spec.Name;
                        // VM port groups find their VMs by matching the port group name against
                        // the network names in mNetworks. This constructor form also enables the
                        // info button.
                        mPortGroups.Add(new StandardPortGroup(this, mHost, pg, GetVMsForPortGroup(portGroupName), vnic));
                        break;
                    case Util.PortGroupType.vMotion:
                    case Util.PortGroupType.ServiceConsole:
                        // vMotion and service console groups show their NIC, addresses and VLAN,
                        // and get an info button.
                        mPortGroups.Add(new StandardPortGroup(this, mHost, pgType, pg, vnic));
                        break;
                    default:
                        // Any other type fails an assertion in debug builds and is otherwise
                        // skipped, so it produces no box.
                        VpxDebug.Assert(false, "Unexpected port group type returned by Util.GetPortGroupVnic");
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the VMs of the first network whose name equals the port group name, or null when
        /// none matches. With a null list the box shows only its name row and VLAN line.
        /// </summary>
        private Vmomi.VirtualMachineArray GetVMsForPortGroup(string portGroupName)
        {
            VpxDebug.Assert(mNetworks != null);

            foreach (NameVMsPair pair in mNetworks.Values)
            {
                if (pair.Name == portGroupName)
                    return pair.VMs;
            }
            return null;
        }

        /// <summary>
        /// Turns a VM into the label, icon and wire state of its port group row. When the VM has no
        /// entry in mVirtualMachines, it returns false and the caller leaves that VM out.
        /// </summary>
        private bool DescribeVM(Vmomi.VirtualMachine vm, out string vmName, out SwitchImage stateImage, out ConnectionState connectState)
        {
            VirtualMachineInfo vmInfo = null;
            if (!mVirtualMachines.TryGetValue(vm, out vmInfo) || vmInfo == null)
            {
                VpxDebug.Assert(false, "Missing VM description in cached data");
                vmName = null;
                stateImage = SwitchImage.NONE;
                connectState = ConnectionState.Disconnected;
                return false;
            }

            string name = vmInfo.Name;
            // A VM with no fault tolerance role is neither primary nor secondary and gets the
            // plain icons.
            bool isPrimary = vmInfo.FaultToleranceRole.HasValue && VpxClientCommon.Util.VmHelper.IsPrimaryVm(vmInfo.FaultToleranceRole.Value);
            bool isSecondary = vmInfo.FaultToleranceRole.HasValue && VpxClientCommon.Util.VmHelper.IsSecondaryVm(vmInfo.FaultToleranceRole.Value);

            // Only secondary VMs get suffixes: the secondary marker, and after it the disabled
            // marker when their fault tolerance state is disabled.
            if (isSecondary)
            {
                name += Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
                if (vmInfo.FaultToleranceState == Vmomi.VirtualMachine.FaultToleranceState.disabled)
                {
                    name += Common.Localization.Resource.GetString("VpxClient.VMlist.FtDisabled");
                }
            }
            vmName = name;

            // Templates are checked before the power state. They always get the template icon and
            // no wire. A null answer counts as not a template.
            bool? isTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm);
            if (isTemplate.HasValue && isTemplate.Value)
            {
                stateImage = SwitchImage.VirtualMachineTemplate;
                connectState = ConnectionState.Disconnected;
                return true;
            }

            // Only a powered-on VM is Connected and so gets a wire to the switch; off, suspended
            // and unknown states are Disconnected. An unknown state also gets no icon.
            switch (vmInfo.PowerState)
            {
                case Vmomi.VirtualMachine.PowerState.poweredOn:
                    stateImage = isPrimary ? SwitchImage.PrimaryFTVirtualMachineOn :
                                 isSecondary ? SwitchImage.SecondaryFTVirtualMachineOn : SwitchImage.VirtualMachineOn;
                    connectState = ConnectionState.Connected;
                    break;
                case Vmomi.VirtualMachine.PowerState.poweredOff:
                    stateImage = isPrimary ? SwitchImage.PrimaryFTVirtualMachineOff :
                                 isSecondary ? SwitchImage.SecondaryFTVirtualMachineOff : SwitchImage.VirtualMachineOff;
                    connectState = ConnectionState.Disconnected;
                    break;
                case Vmomi.VirtualMachine.PowerState.suspended:
                    stateImage = isPrimary ? SwitchImage.PrimaryFTVirtualMachineSuspended :
                                 isSecondary ? SwitchImage.SecondaryFTVirtualMachineOff : SwitchImage.VirtualMachineSuspended;
                    connectState = ConnectionState.Disconnected;
                    break;
                default:
                    stateImage = SwitchImage.NONE;
                    connectState = ConnectionState.Disconnected;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Adds a row for each physical NIC of the switch, with labels and wire state taken from
        /// the NIC teaming order. After the NICs it may add an autobridge row, at most one NAT row,
        /// at most one DHCP box and, when the host's first virtual NIC uses this switch, a host
        /// box. Every NIC row keeps its PhysicalNic, so the adapter group gives it an info button.
        /// </summary>
        private void InitAdaptersForExistingSwitch()
        {
            VpxDebug.Assert(mSwitch != null);

            foreach (Vmomi.Host.PhysicalNic pnic in mSwitch.Pnic)
            {
                string device = pnic.Device;

                // Without a policy there is no teaming order to check, so the NIC is drawn
                // connected, with no labels.
                if (mSwitch.Spec.Policy == null)
                {
                    mAdapterGroup.AddAdapter(device, null, null, ConnectionState.Connected, pnic);
                    continue;
                }

                Vmomi.Host.NetworkPolicy.NicOrderPolicy nicOrder = mSwitch.Spec.Policy.NicTeaming.NicOrder;
                // With a policy but no NIC order, every NIC is shown as unused and unwired.
                if (nicOrder == null)
                {
                    mAdapterGroup.AddAdapter(device, Common.Localization.Resource.GetString("vpxClient.VSwitchControl.Unused"), null, ConnectionState.Disconnected, pnic);
                    continue;
                }

                Vmomi.Host.PhysicalNic.LinkSpeedDuplex linkSpeed = pnic.LinkSpeed;
                string labelOne = null;
                string labelTwo = null;
                ConnectionState state;

                // An active NIC with a link shows its speed and duplex; for example, a 1000 Mb
                // full-duplex link gives the labels "1000" and the localized full-duplex text. An
                // active NIC without a link speed gets a broken wire and no labels.
                if (nicOrder.ActiveNic.Contains(device))
                {
                    if (linkSpeed != null)
                    {
                        labelOne = linkSpeed.SpeedMb.ToString();
                        labelTwo = linkSpeed.Duplex ? Common.Localization.Resource.GetString("vpxClient.VSwitchControl.Full")
                                                    : Common.Localization.Resource.GetString("vpxClient.VSwitchControl.Half");
                        state = ConnectionState.Connected;
                    }
                    else
                    {
                        state = ConnectionState.Broken;
                    }
                }
                else
                {
                    // A NIC that is not in the active list is unwired if it has a link and broken
                    // if it has none. Its label reads standby when it is in the standby list and
                    // unused otherwise.
                    state = linkSpeed != null ? ConnectionState.Disconnected : ConnectionState.Broken;
                    if (nicOrder.StandbyNic.Contains(device))
                        labelOne = Common.Localization.Resource.GetString("vpxClient.VSwitchControl.Standby");
                    else
                        labelOne = Common.Localization.Resource.GetString("vpxClient.VSwitchControl.Unused");
                }

                mAdapterGroup.AddAdapter(device, labelOne, labelTwo, state, pnic);
            }

            Vmomi.Host.VirtualSwitch.Bridge bridge = mSwitch.Spec.Bridge;
            // Only the AutoBridge bridge type adds a row here.
            if (bridge is Vmomi.Host.VirtualSwitch.AutoBridge)
            {
                mAdapterGroup.AddAutoBridge();
            }

            // NAT and DHCP services are matched to this switch by its name. Both loops stop at the
            // first match, so each adds at most one element.
            foreach (Vmomi.Host.NatService nat in mNetworkInfo.Nat)
            {
                if (nat.Spec.VirtualSwitch == mSwitch.Name)
                {
                    mAdapterGroup.AddNAT();
                    break;
                }
            }

            foreach (Vmomi.Host.DhcpService dhcp in mNetworkInfo.Dhcp)
            {
                if (dhcp.Spec.VirtualSwitch == mSwitch.Name)
                {
                    // The DHCP entry is a port group box, not an adapter row. It carries an info
                    // button that opens the DHCP details.
                    mPortGroups.Add(new SpecialPortGroup(this, null,
                        Common.Localization.Resource.GetString("VSwitchControl.DHCP"),
                        Color.Black, SwitchImage.Network, ConnectionState.Connected,
                        CreateDHCPInfoButton(dhcp)));
                    break;
                }
            }

            // Only the first virtual NIC in the network info is checked: its Portgroup is compared
            // with the switch name. On a match, a box is added whose first row is that NIC's
            // device and whose second row is the host node's name.
            if (mNetworkInfo.Vnic != null && mNetworkInfo.Vnic.Count > 0 && mNetworkInfo.Vnic[0].Portgroup == mSwitch.Name)
            {
                SpecialPortGroup hostPortGroup = new SpecialPortGroup(this, mNetworkInfo.Vnic[0].Device);
                hostPortGroup.AddItem(mHNode.Name, Color.Black, SwitchImage.Host, ConnectionState.Connected);
                mPortGroups.Add(hostPortGroup);
            }
        }

        /// <summary>
        /// The button is enabled only while the host is connected. It is not added to Controls
        /// here; the DHCP box adds it when it is arranged. The handler captures dhcp, so each
        /// button opens the popup for its own service.
        /// </summary>
        private Button CreateDHCPInfoButton(Vmomi.Host.DhcpService dhcp)
        {
            InfoButton btn = new InfoButton();
            btn.Enabled = IsHostConnected;
            btn.Click += delegate(object sender, EventArgs args)
            {
                InfoButton ibtn = (InfoButton)sender;
                ibtn.State = EvteTo.CustomControls.ButtonState.Normal;

                FormPopupDhcpNat popup = new FormPopupDhcpNat(ibtn, dhcp);
                popup.Show(ibtn);
            };
            return btn;
        }

        /// <summary>
        /// Create/edit mode. First a box is added for the port group being created or edited, built
        /// from mPgType and mPgConfig; then one box for each existing port group on switch
        /// mSwitchId. None of these boxes gets an info button or a VM list.
        /// </summary>
        private void InitPortGroupsForEditedSwitch()
        {
            VpxDebug.Assert(mSwitch == null);

            if (mPgType == Util.PortGroupType.VirtualMachine)
            {
                mPortGroups.Add(new StandardPortGroup(this, mHost, mPgConfig));
            }
            else if (mPgType == Util.PortGroupType.vMotion || mPgType == Util.PortGroupType.ServiceConsole)
            {
                mPortGroups.Add(new StandardPortGroup(this, mHost, mPgType, mPgConfig, mVnicConfig));
            }

            foreach (Vmomi.Host.PortGroup pg in mNetworkInfo.Portgroup)
            {
                // Port groups of other switches are skipped by comparing the owning switch's name
                // with mSwitchId.
                if (pg.Vswitch.Name != mSwitchId)
                    continue;

                Vmomi.Host.VirtualNic vnic = null;
                Util.PortGroupType pgType = Util.GetPortGroupVnic(pg, mNetworkInfo, ref vnic, mProductLineId);

                switch (pgType)
                {
                    case Util.PortGroupType.VirtualMachine:
                        mPortGroups.Add(new StandardPortGroup(this, mHost, pg.Spec.Name, pg.Spec.VlanId, null));
                        break;
                    case Util.PortGroupType.vMotion:
                    case Util.PortGroupType.ServiceConsole:
                        mPortGroups.Add(new StandardPortGroup(this, mHost, pgType, pg, vnic, false));
                        break;
                    default:
                        VpxDebug.Assert(false, "Unexpected port group type returned by Util.GetPortGroupVnic");
                        break;
                }
            }
        }

        /// <summary>
        /// Create/edit mode: the adapters come from the bridge in the switch specification. All of
        /// them are drawn connected and have no PhysicalNic, so none gets an info button.
        /// </summary>
        private void InitAdaptersForEditedSwitch()
        {
            VpxDebug.Assert(mSwitch == null);

            // Without a specification the adapter group stays empty and paints its no-adapters
            // message.
            if (mSwitchSpec == null)
                return;

            Vmomi.Host.VirtualSwitch.Bridge bridge = mSwitchSpec.Bridge;

            Vmomi.Host.VirtualSwitch.SimpleBridge simpleBridge = bridge as Vmomi.Host.VirtualSwitch.SimpleBridge;
            // A simple bridge adds one NIC and a bond bridge adds each of its NICs; any other
            // bridge type, or a null bridge, adds none.
            if (simpleBridge != null)
            {
                mAdapterGroup.AddAdapter(simpleBridge.NicDevice, null, null, ConnectionState.Connected, null);
                return;
            }

            Vmomi.Host.VirtualSwitch.BondBridge bondBridge = bridge as Vmomi.Host.VirtualSwitch.BondBridge;
            if (bondBridge != null)
            {
                foreach (string device in bondBridge.NicDevice)
                {
                    mAdapterGroup.AddAdapter(device, null, null, ConnectionState.Connected, null);
                }
            }
        }

        /// <summary>
        /// VLAN 0 gives an empty string, and AddItem drops such text when no icon goes with it, so
        /// a port group with VLAN 0 gets no VLAN line. Any other id is formatted by
        /// Util.GetVlanIdDisplayString, with a fixed "VLAN ID: " prefix when addPrefix is set.
        /// </summary>
        private static string DescribeVLanID(int vLanID, bool addPrefix)
        {
            if (vLanID == 0)
                return string.Empty;

            string vlanText = Util.GetVlanIdDisplayString(vLanID);
            if (!addPrefix)
                return vlanText;

            return "VLAN ID: " + vlanText;
        }

        /// <summary>
        /// The result becomes the box title. An unknown type gives an empty title, and GroupBoxBase
        /// then draws a plain closed rectangle.
        /// </summary>
        private static string DescribePortGroupType(Util.PortGroupType portType)
        {
            switch (portType)
            {
                case Util.PortGroupType.VirtualMachine:
                    return Common.Localization.Resource.GetString("EthernetVSwitches.VSwitchControl.VMPortGroup");
                case Util.PortGroupType.vMotion:
                    return Common.Localization.Resource.GetString("EthernetVSwitches.VSwitchControl.VMotionIP");
                case Util.PortGroupType.ServiceConsole:
                    return Common.Localization.Resource.GetString("EthernetVSwitches.VSwitchControl.ServiceConsolePort");
                default:
                    return string.Empty;
            }
        }

        private static string CombineStrings(string first, string separator, string second)
        {
            bool firstEmpty = string.IsNullOrEmpty(first);
            if (firstEmpty || string.IsNullOrEmpty(second))
            {
                return firstEmpty ? second : first;
            }
            return first + separator + second;
        }

        /// <summary>
        /// Null becomes an empty string, and text longer than the limit is cut and given an
        /// ellipsis. For example, ("abcdefgh", 5) gives "abcde...", so the result can be three
        /// characters longer than the limit.
        /// </summary>
        private static string TrimStringToLength(string s, int length)
        {
            if (s == null)
                return string.Empty;

            if (s.Length <= length)
                return s;

            return s.Substring(0, length) + "...";
        }

        /// <summary>
        /// Returns an empty list when the NIC has no IPv6 settings. Otherwise the addresses are
        /// reordered by Util.ReorderIPv6Addresses, turned into strings, and empty strings are
        /// dropped, so the box gets one row per remaining address.
        /// </summary>
        private static List<string> GetIPv6Addresses(Vmomi.Host.VirtualNic.Specification vnic)
        {
            List<string> addresses = new List<string>();
            if (Util.AnyIPv6SettingsSet(vnic.Ip))
            {
                addresses = Util.IPv6AddressToString(Util.ReorderIPv6Addresses(vnic.Ip), false);
                addresses.RemoveAll(delegate(string s)
                {
                    return string.IsNullOrEmpty(s);
                });
            }
            return addresses;
        }

        /// <summary>
        /// Applies the control's resources. Any localizable font these assign is kept, because
        /// InitResources fills in only the fonts that are still null.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VSwitchControl));
            this.SuspendLayout();
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ResumeLayout(false);
        }

        // normal control font

        private Font _normalFont;
        /// <summary>
        /// Font for item text and adapter labels. Dispose disposes whatever font is held here, so a
        /// font assigned to this property should not be shared with other controls.
        /// </summary>
        [Localizable(true)]
        public Font NormalFont
        {
            get
            {
                return _normalFont;
            }
            set
            {
                _normalFont = value;
            }
        }
        private Font _smallFont;
        /// <summary>
        /// Font for group box titles. Replacing either font does not lay the diagram out again; the
        /// sizes measured with the old font stay until the next RefreshDiagram.
        /// </summary>
        [Localizable(true)]
        public Font SmallFont
        {
            get
            {
                return _smallFont;
            }
            set
            {
                _smallFont = value;
            }
        }

        //
        // MeasureContext
        // Manages resources required for measurement

        private class MeasureContext
        {
            /// <summary>
            /// Wraps a Graphics it does not own, together with the control that supplies images and
            /// fonts. LayoutDiagram and ReLayoutAdapters create and dispose that Graphics around
            /// it.
            /// </summary>
            public MeasureContext(Graphics g, VSwitchControl resourceProvider)
            {
                mGraphics = g;
                mResourceProvider = resourceProvider;
            }

            // return an image used by the switch diagram


            public Image GetImage(SwitchImage image)
            {
                return mResourceProvider.GetImage(image);
            }

            public Font GetFont(SwitchControlFont font)
            {
                return mResourceProvider.GetFont(font);
            }

            public Size MeasureText(string text, SwitchControlFont font)
            {
                // The size is rounded up, so integer layout never reserves less room than the
                // measured text needs.
                return Size.Ceiling(mGraphics.MeasureString(text, GetFont(font)));
            }

            public Size MeasureText(string text, Font font)
            {
                return Size.Ceiling(mGraphics.MeasureString(text, font));
            }

            protected Graphics GraphicsInternal
            {
                get
                {
                    // Exposed only to PaintContext, which draws on the same Graphics.
                    return mGraphics;
                }
            }

            private VSwitchControl mResourceProvider;
            private readonly Graphics mGraphics;
        }

        /// <summary>
        /// Image cache, filled on demand and indexed by SwitchImage value. Loaded images are kept
        /// for the control's lifetime, and DisposeSwitchResources does not dispose them.
        /// </summary>
        private Image[] mSwitchImages;

        private Image GetImage(SwitchImage image)
        {
            if (mSwitchImages == null)
            {
                // The array has one slot per SwitchImage name. That covers every index only as
                // long as the enum keeps its default values, which run from zero without gaps.
                mSwitchImages = new Image[Enum.GetNames(typeof(SwitchImage)).Length];
            }

            int imageIndex = (int)image;

            if (mSwitchImages[imageIndex] == null)
            {
                mSwitchImages[imageIndex] = GetSwitchImage(image);
            }
            return mSwitchImages[imageIndex];
        }

        /// <summary>
        /// Maps each diagram image to a resource path. Every SwitchImage value has a case, and any
        /// other value throws ArgumentException. Some values share a resource: NONE and AutoBridge
        /// both load the blank icon, and Network and NAT both load the network icon.
        /// </summary>
        private static Image GetSwitchImage(SwitchImage imageKind)
        {
            switch (imageKind)
            {
                case SwitchImage.NONE:
                    // The blank icon's size also sets the row height and the image column width in
                    // the group layouts.
                    return Common.Localization.Resource.GetImage("icons/blank");

                case SwitchImage.VirtualMachineOff:
                    return Common.Localization.Resource.GetImage("icons/virtualMachine");
                case SwitchImage.VirtualMachineSuspended:
                    return Common.Localization.Resource.GetImage("icons/virtualMachine-suspended");
                case SwitchImage.VirtualMachineOn:
                    return Common.Localization.Resource.GetImage("icons/virtualMachine-poweredOn");
                case SwitchImage.PrimaryFTVirtualMachineOff:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT");
                case SwitchImage.PrimaryFTVirtualMachineSuspended:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFT");
                case SwitchImage.PrimaryFTVirtualMachineOn:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachineOnPrimaryFT");
                case SwitchImage.SecondaryFTVirtualMachineOff:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT");
                case SwitchImage.SecondaryFTVirtualMachineSuspended:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT");
                case SwitchImage.SecondaryFTVirtualMachineOn:
                    return Common.Localization.Resource.GetImage("inventory/VirtualMachineOnSecondaryFT");
                case SwitchImage.VirtualMachineTemplate:
                    return Common.Localization.Resource.GetImage("icons/virtualMachine-template");
                case SwitchImage.Network:
                    return Common.Localization.Resource.GetImage("icons/network");
                case SwitchImage.WireBroken:
                    return Common.Localization.Resource.GetImage("hostConfig/vSwitch/iconWireBroken");
                case SwitchImage.WireOn:
                    return Common.Localization.Resource.GetImage("hostConfig/vSwitch/iconWireConnected");
                case SwitchImage.Adapter:
                    return Common.Localization.Resource.GetImage("hostConfig/vSwitch/iconNetworkAdapter");
                case SwitchImage.Host:
                    return Common.Localization.Resource.GetImage("icons/host");
                case SwitchImage.AutoBridge:
                    return Common.Localization.Resource.GetImage("icons/blank");
                case SwitchImage.NAT:
                    return Common.Localization.Resource.GetImage("icons/network");
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Throws ArgumentException for any value other than Normal and Small.
        /// </summary>
        private Font GetFont(SwitchControlFont font)
        {
            switch (font)
            {
                case SwitchControlFont.Normal:
                    return NormalFont;
                case SwitchControlFont.Small:
                    return SmallFont;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Keys the image cache by position, so every new value needs a matching case in
        /// GetSwitchImage.
        /// </summary>
        private enum SwitchImage
        {
            NONE,
            VirtualMachineOff,
            VirtualMachineSuspended,
            VirtualMachineOn,
            PrimaryFTVirtualMachineOff,
            PrimaryFTVirtualMachineSuspended,
            PrimaryFTVirtualMachineOn,
            SecondaryFTVirtualMachineOff,
            SecondaryFTVirtualMachineSuspended,
            SecondaryFTVirtualMachineOn,
            VirtualMachineTemplate,
            Network,
            WireOn,
            WireBroken,
            Adapter,
            Host,
            AutoBridge,
            NAT
        }

        /// <summary>
        /// Disposes both fonts and clears them; NormalFont and SmallFont read as null afterwards.
        /// </summary>
        private void DisposeSwitchResources()
        {
            if (_normalFont != null)
            {
                _normalFont.Dispose();
                _normalFont = null;
            }
            if (_smallFont != null)
            {
                _smallFont.Dispose();
                _smallFont = null;
            }
        }

        /// <summary>
        /// The fonts are released along with components only on explicit disposal; when disposing
        /// is false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                DisposeSwitchResources();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills in only the fonts that are still null after InitializeComponent, so fonts assigned
        /// from resources are kept.
        /// </summary>
        private void InitResources()
        {
            InitializeComponent();

            if (_normalFont == null)
                _normalFont = (Font)DefaultFont.Clone();

            if (_smallFont == null)
            {
                // The small font uses the normal font's family at a fixed 7 points.
                _smallFont = new Font(_normalFont.FontFamily, 7.0f, GraphicsUnit.Point);
            }
        }

        //
        // PaintContext
        // Manages resources required for painting

        private class PaintContext : MeasureContext, IDisposable
        {
            /// <summary>
            /// Adds the paint clip rectangle and a per-paint cache of brushes and pens to
            /// MeasureContext. It must be disposed, which the using block in OnPaint does.
            /// </summary>
            public PaintContext(Graphics g, Rectangle clipRect, VSwitchControl resourceProvider)
                : base(g, resourceProvider)
            {
                mClipRect = clipRect;
            }

            public Graphics Graphics
            {
                get
                {
                    return GraphicsInternal;
                }
            }

            public bool IsVisible(Rectangle r)
            {
                // A rectangle counts as visible when it overlaps the clip rectangle at all.
                return !Rectangle.Intersect(r, mClipRect).IsEmpty;
            }

            public void DrawText(string text, SwitchControlFont font, Color color, int x, int y)
            {
                // Null or empty text draws nothing, so callers can pass optional labels as they
                // are.
                if (string.IsNullOrEmpty(text))
                    return;

                GraphicsInternal.DrawString(text, GetFont(font), GetBrush(color), x, y);
            }

            public void DrawImage(SwitchImage image, int x, int y)
            {
                // NONE means no icon, so nothing is drawn and no blank image is loaded.
                if (image == SwitchImage.NONE)
                    return;

                Image img = GetImage(image);
                // The image is drawn at its own pixel size, not scaled to a layout cell.
                GraphicsInternal.DrawImage(img, x, y, img.Width, img.Height);
            }

            public SolidBrush GetBrush(Color color)
            {
                // Brushes are looked up by color, so each color gets one brush per paint. The
                // context owns every brush made here and disposes it at the end of the paint, so
                // callers must not dispose or keep it.
                SolidBrush brush = GetCachedBrush(color);
                if (brush == null)
                {
                    brush = new SolidBrush(color);
                    AddObject(brush);
                }
                return brush;
            }

            public Pen GetPen(Color color)
            {
                return GetPen(color, 1.0f);
            }

            public Pen GetPen(Color color, float width)
            {
                // Pens are matched on both color and width, so 1-pixel and 2-pixel pens of the
                // same color are separate entries.
                Pen pen = GetCachedPen(color, width);
                if (pen == null)
                {
                    pen = new Pen(color, width);
                    AddObject(pen);
                }
                return pen;
            }

            private void AddObject(IDisposable o)
            {
                // The cache starts with 6 slots and doubles when full; for example, the seventh
                // object grows it to 12 slots, with the first six copied over.
                if (mCachedResources == null)
                {
                    mCachedResources = new IDisposable[CACHE_DEFAULT_SIZE];
                }

                if (mCachedCount == mCachedResources.Length)
                {
                    IDisposable[] temp = new IDisposable[mCachedResources.Length * 2];
                    Array.Copy(mCachedResources, temp, mCachedResources.Length);
                    mCachedResources = temp;
                }

                mCachedResources[mCachedCount++] = o;
            }

            private SolidBrush GetCachedBrush(Color color)
            {
                if (mCachedResources != null)
                {
                    // Scanning the whole array works because unused slots are null and fail the
                    // type test.
                    for (int i = 0; i < mCachedResources.Length; i++)
                    {
                        SolidBrush preexisting = mCachedResources[i] as SolidBrush;

                        if (preexisting != null && preexisting.Color == color)
                            return preexisting;
                    }
                }
                return null;
            }

            private Pen GetCachedPen(Color color, float width)
            {
                if (mCachedResources != null)
                {
                    for (int i = 0; i < mCachedResources.Length; i++)
                    {
                        Pen preexisting = mCachedResources[i] as Pen;

                        if (preexisting != null && preexisting.Color == color && preexisting.Width == width)
                            return preexisting;
                    }
                }
                return null;
            }

            /// <summary>
            /// Disposes only the objects this context created, then drops the cache, so a second
            /// call does nothing. The method is an explicit interface implementation, so it is
            /// reached through IDisposable, as in the using block.
            /// </summary>
            void IDisposable.Dispose()
            {
                if (mCachedResources != null)
                {
                    for (int i = 0; i < mCachedCount; i++)
                    {
                        mCachedResources[i].Dispose();
                    }
                    mCachedCount = 0;
                    mCachedResources = null;
                }
            }

            private const int CACHE_DEFAULT_SIZE = 6;
            private readonly Rectangle mClipRect;
            private IDisposable[] mCachedResources;
            private int mCachedCount;
        }

        //
        // GroupBoxBase
        // Implements an auto-sizing group-of-items display construct, used by SwitchControl
        // to show port groups and adapters, among others.
        //

        private class GroupBoxBase
        {
            /// <summary>
            /// Base of every boxed group in the diagram. Subclasses supply the content size,
            /// arrangement and painting through the virtual hooks; this class adds the border, an
            /// optional title set into the top border, and internal padding. Callers must Measure
            /// before Arrange and Arrange before Paint.
            /// </summary>
            protected GroupBoxBase(string boxTitle, Padding internalPadding)
            {
                mBoxTitle = boxTitle;
                mInternalPadding = internalPadding;
            }

            /// <summary>
            /// Returns the size of the whole box: content plus internal padding, widened to fit the
            /// title, plus the side and bottom borders and the top padding set by the title. For
            /// example, content of 100×40, padding of 4 on every side, a 1-pixel border and a 60×13
            /// title give a width of max(108, 66) + 2 = 110 and a height of 48 + 1 + 7 = 56.
            /// </summary>
            public Size Measure(MeasureContext mc)
            {
                Size contentSize = MeasureContent(mc);

                if (!mMeasuredOnce)
                {
                    // A box without a title measures a probe string instead, so it gets the same
                    // top padding as a titled box and a similar minimum width.
                    if (string.IsNullOrEmpty(mBoxTitle))
                    {
                        mHeaderSize = mc.MeasureText("AzMmZzYyHh", SwitchControlFont.Small);
                    }
                    else
                    {
                        mHeaderSize = mc.MeasureText(mBoxTitle, SwitchControlFont.Small);
                    }
                    mMinHeaderWidth = mHeaderSize.Width + 6;
                    // The top padding is the lower half of the title height, rounded up, because
                    // the title is drawn centered on the top border line. For example, a 13-pixel
                    // title gives 13 - 6 = 7. The top border must fit inside this padding, which
                    // the assertion checks.
                    mExtraPaddingTop = mHeaderSize.Height - mHeaderSize.Height / 2;
                    VpxDebug.Assert(mExtraPaddingTop >= SwitchLook.GroupBoxBorderSize.Top);
                    mMeasuredOnce = true;
                }

                contentSize.Width += mInternalPadding.Horizontal;
                contentSize.Height += mInternalPadding.Vertical;

                if (contentSize.Width < mMinHeaderWidth)
                    contentSize.Width = mMinHeaderWidth;

                contentSize.Width += SwitchLook.GroupBoxBorderSize.Horizontal;
                contentSize.Height += SwitchLook.GroupBoxBorderSize.Bottom + mExtraPaddingTop;

                return contentSize;
            }

            public void Arrange(Rectangle arrangeRect)
            {
                // Keeps the full box rectangle for painting, then derives the content rectangle by
                // removing exactly what Measure added. A box arranged at its measured size
                // therefore gets its measured content size back, widened if the title forced a
                // wider box.
                mArrangeRect = arrangeRect;
                arrangeRect.Width -= mInternalPadding.Horizontal + SwitchLook.GroupBoxBorderSize.Horizontal;
                arrangeRect.Height -= mInternalPadding.Vertical + SwitchLook.GroupBoxBorderSize.Bottom + mExtraPaddingTop;
                arrangeRect.Offset(mInternalPadding.Left + SwitchLook.GroupBoxBorderSize.Left, mExtraPaddingTop + mInternalPadding.Top);
                mContentRect = arrangeRect;

                ArrangeContent();
            }

            public Rectangle ArrangeRect
            {
                get
                {
                    return mArrangeRect;
                }
            }

            public Rectangle ContentRect
            {
                get
                {
                    return mContentRect;
                }
            }

            protected virtual void ArrangeContent()
            {
                // empty
            }

            /// <summary>
            /// The default content is empty, so a box without an override measures to just its
            /// padding, the title width and its border.
            /// </summary>
            protected virtual Size MeasureContent(MeasureContext mc)
            {
                return new Size();
            }

            /// <summary>
            /// Paints the border first and the content on top of it, both within the rectangle from
            /// the last Arrange.
            /// </summary>
            public void Paint(PaintContext pc)
            {
                Rectangle rt = mArrangeRect;
                Graphics g = pc.Graphics;

                Padding borderSize = SwitchLook.GroupBoxBorderSize;
                // The drawing math below assumes a 1-pixel border, with the lines on Right - 1 and
                // Bottom - 1.
                VpxDebug.Assert(borderSize.All == 1);

                Pen borderPen = pc.GetPen(SwitchLook.GroupBoxBorderColor, SwitchLook.GroupBoxBorderSize.All);
                if (!string.IsNullOrEmpty(mBoxTitle))
                {
                    int topLine = rt.Top;
                    // The top border is split in two, leaving a gap exactly as wide as the
                    // measured title; the gap starts 3 pixels in from the left border, and the
                    // title is drawn in it.
                    int titleLineStart = rt.Left + SwitchLook.GroupBoxBorderSize.Left + 3; // + 3 is a "visual candy"
                    int titleLineEnd = titleLineStart + mHeaderSize.Width;
                    int bottomLine = rt.Bottom - 1;
                    int rightLine = rt.Right - 1;
                    int leftLine = rt.Left;

                    g.DrawLine(borderPen, leftLine, topLine, titleLineStart, topLine);
                    g.DrawLine(borderPen, titleLineEnd, topLine, rightLine, topLine);
                    g.DrawLine(borderPen, leftLine, topLine, leftLine, bottomLine);
                    g.DrawLine(borderPen, leftLine, bottomLine, rightLine, bottomLine);
                    g.DrawLine(borderPen, rightLine, bottomLine, rightLine, topLine);
                    // Moving the title up by half its height centers it on the top border line.
                    g.DrawString(mBoxTitle, pc.GetFont(SwitchControlFont.Small),
                                 pc.GetBrush(SwitchLook.GroupBoxTitleColor),
                                 titleLineStart,
                                 rt.Top - mHeaderSize.Height / 2);
                }
                else
                {
                    // A box without a title gets a closed rectangle. Its width and height are
                    // reduced by one so the 1-pixel pen stays inside the arranged rectangle.
                    g.DrawRectangle(borderPen, rt.X, rt.Y, rt.Width - 1, rt.Height - 1);
                }

                PaintContent(pc);
            }

            protected virtual void PaintContent(PaintContext pc)
            {
                // empty
            }

            private readonly string mBoxTitle;

            private readonly Padding mInternalPadding;

            private Size mHeaderSize; // text
            private int mExtraPaddingTop; // extra space for top border line, overlapping title to look nicely
            private int mMinHeaderWidth; // minimum width so that title fits within the control
            private bool mMeasuredOnce; // basic prerequisites have been computed

            private Rectangle mArrangeRect; // the entire control's rectangle, relative to the upper left corner drawing board
            private Rectangle mContentRect; // mArrangeRect - (padding + border), the rect where the inner items are layed out
        }

        //
        // ItemPortGroup
        //
        // The front-side of the control: represents the diagram elements denoting either:
        //  1) an entire port group (standard port group, ie named port group, or VMKernel port group) or
        //  2) one (and descendant) VM(s) of a standard port group
        //

        private class ItemPortGroup : GroupBoxBase
        {
            /// <summary>
            /// One row of a port group box: text on the left, an optional icon aligned right, and a
            /// wire to the switch box unless the row is Disconnected.
            /// </summary>
            private class PortGroupItem
            {
                public string Text;
                public Color Color;
                public SwitchImage Image;
                public ConnectionState ConnectState;

                public PortGroupItem(string text, Color color, SwitchImage switchImage, ConnectionState connectState)
                {
                    this.Text = text;
                    this.Color = color;
                    this.Image = switchImage;
                    this.ConnectState = connectState;
                }
            }

            private readonly VSwitchControl mOwner;
            private List<PortGroupItem> mItems = new List<PortGroupItem>();
            /// <summary>
            /// Index of the last row still shown when the box is collapsed; -1 means the box cannot
            /// collapse and gets no collapse button.
            /// </summary>
            private int mCollapseRegionStart = -1;
            /// <summary>
            /// Index of the row that has a dashed separator drawn above it; -1 means no separator.
            /// </summary>
            private int mSeparatorAfterItem = -1;

            protected ItemPortGroup(VSwitchControl owner, string boxTitle, Padding internalPadding)
                : base(boxTitle, internalPadding)
            {
                this.mOwner = owner;
            }

            protected VSwitchControl Owner
            {
                get
                {
                    return mOwner;
                }
            }

            /// <summary>
            /// Rows with neither text nor icon are dropped. Rows must be added before the box is
            /// first measured, because MeasureContent computes the sizes only once.
            /// </summary>
            public void AddItem(string info, Color color, SwitchImage image, ConnectionState connectState)
            {
                if (string.IsNullOrEmpty(info) && image == SwitchImage.NONE)
                    return;

                info = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(info);
                mItems.Add(new PortGroupItem(info, color, image, connectState));
            }

            /// <summary>
            /// Marks the most recently added row as the last one visible when collapsed, so at
            /// least one row must exist. For example, after a name row and a summary row the region
            /// starts at index 1, and every row added later is hidden when the box collapses.
            /// </summary>
            public void BeginExpandableRegion()
            {
                VpxDebug.Assert(mCollapseRegionStart == -1);

                VpxDebug.Assert(mItems.Count >= 1);
                mCollapseRegionStart = mItems.Count - 1;
            }

            /// <summary>
            /// Places the separator above the next row to be added; for example, with two rows
            /// present it is drawn above row 2.
            /// </summary>
            public void AddSeparator()
            {
                VpxDebug.Assert(mSeparatorAfterItem == -1);

                VpxDebug.Assert(mItems.Count >= 1);
                mSeparatorAfterItem = mItems.Count;
            }

            /// <summary>
            /// Boxes start expanded. Only the collapse button toggles this, and that button exists
            /// only when a collapse region was set.
            /// </summary>
            private bool mExpanded = true;

            protected virtual bool SupportsInfoButton
            {
                get
                {
                    return false;
                }
            }

            protected virtual Button CreateInfoButton()
            {
                return null;
            }

            private bool mLayoutPropsInited; // lazy initialization
            private int mItemHeight;
            private int mTextOffsetY;
            private int mImageOffsetY;
            private int mWireOffsetY;
            private Size mCollapsedSize;
            private Size mExpandedSize;
            private Button mCollapseButton, mInfoButton;

            private void InitLayoutMetrics(MeasureContext mc)
            {
                // The row height is the larger of the blank icon height and a probe text height,
                // and text, icon and wire are centered within it. For example, a 16-pixel icon and
                // 13-pixel text give a 16-pixel row, a text offset of 1, an icon offset of 0 and a
                // wire offset of (16 - 2) / 2 + 2 = 9.
                int imageHeight = mc.GetImage(SwitchImage.NONE).Height;
                int textHeight = mc.MeasureText(SwitchLook.ProbeString, SwitchControlFont.Normal).Height;
                int itemHeight = Math.Max(textHeight, imageHeight);

                mItemHeight = itemHeight;

                mTextOffsetY = (mItemHeight - textHeight) / 2;
                mImageOffsetY = (mItemHeight - imageHeight) / 2;
                mWireOffsetY = (mItemHeight - 2) / 2;
                mWireOffsetY += 2; // account for extra border
            }

            protected override Size MeasureContent(MeasureContext mc)
            {
                // Sizes are computed on the first call only and then reused; rows added after that
                // are not counted.
                if (!mLayoutPropsInited)
                {
                    InitLayoutMetrics(mc);

                    int maxTextWidth = 0;
                    // A row with an icon is widened by the blank icon width plus 3 pixels, so the
                    // text and the icon on the right do not overlap.
                    int imageGap = mc.GetImage(SwitchImage.NONE).Width + 3;

                    for (int i = 0; i < mItems.Count; i++)
                    {
                        PortGroupItem item = mItems[i];

                        Size measuredText = mc.MeasureText(item.Text, SwitchControlFont.Normal);

                        if (item.Image != SwitchImage.NONE)
                        {
                            measuredText.Width += imageGap;
                        }

                        maxTextWidth = Math.Max(maxTextWidth, measuredText.Width);
                    }
                    // Rows are stacked with 3 pixels between them. For example, four 16-pixel rows
                    // give 64 + 9 = 73 when expanded; collapsed at index 1, the box shows two
                    // rows, 2 × 16 + 3 = 35.
                    mExpandedSize = new Size(maxTextWidth, mItems.Count * mItemHeight);
                    if (mItems.Count > 1)
                        mExpandedSize.Height += (mItems.Count - 1) * 3;

                    if (mCollapseRegionStart != -1)
                    {
                        mCollapsedSize = new Size(maxTextWidth, 
                            (mCollapseRegionStart + 1) * mItemHeight + mCollapseRegionStart * 3);
                    }
                    else
                    {
                        mCollapsedSize = mExpandedSize;
                    }

                    mLayoutPropsInited = true;
                }

                if (!mExpanded)
                    return mCollapsedSize;

                return mExpandedSize;
            }

            /// <summary>
            /// Creates the child buttons on the first arrange and moves them on every later one.
            /// The collapse button sits beside the last row that stays visible and the info button
            /// beside the first row; both are placed left of the content, shifted by their
            /// SwitchLook offsets. Both buttons go into the owner's Controls, so RefreshDiagram
            /// disposes them.
            /// </summary>
            protected override void ArrangeContent()
            {
                if (mCollapseRegionStart != -1)
                {
                    if (mCollapseButton == null)
                    {
                        mCollapseButton = new CollapseButton();
                        mCollapseButton.Click += CollapseButtonClick;
                        Owner.Controls.Add(mCollapseButton);
                    }

                    mCollapseButton.Location = GetButtonPlacement(mCollapseRegionStart, mCollapseButton, SwitchLook.PortGroupCollapsCollapseButtonOffset);
                }

                if (SupportsInfoButton)
                {
                    if (mInfoButton == null)
                    {
                        // When this returns null, no button is shown, and it is asked again on the
                        // next arrange.
                        mInfoButton = CreateInfoButton();
                        if (mInfoButton != null)
                            Owner.Controls.Add(mInfoButton);
                    }

                    if (mInfoButton != null)
                    {
                        mInfoButton.Location = GetButtonPlacement(0, mInfoButton, SwitchLook.PortGroupInfoButtonOffset);
                    }

                }
            }

            protected override void PaintContent(PaintContext pc)
            {
                Image image;
                SwitchImage switchImage;
                int y;
                Font font = pc.GetFont(SwitchControlFont.Normal);
                Graphics g = pc.Graphics;

                // Holds the switch box's left edge, not its center. Connected wires run to
                // switchBoxCenterX, and the wire icons sit 7 pixels left of this edge.
                int centerX = mOwner.mSwitchBox.LayoutRect.X;
                int switchBoxCenterX = mOwner.mSwitchBox.CenterX;


                Rectangle clientRect = ContentRect;
                // A collapsed box draws rows only up to and including the row where the collapse
                // region starts.
                int shownItemCount = mExpanded ? mItems.Count : (mCollapseRegionStart + 1);
                y = clientRect.Top;
                for (int i = 0; i < shownItemCount; i++)
                {
                    PortGroupItem item = mItems[i];

                    if (i == mSeparatorAfterItem)
                    {
                        // The dashed separator sits 2 pixels above its row, inside the 3-pixel gap
                        // between rows.
                        int separatorY = y - (int)Math.Ceiling(1.5);
                        using (Pen separatorPen = new Pen(SwitchLook.SeparatorColor)
                        {
                            DashPattern = SwitchLook.SeparatorPattern
                        })
                        {
                            g.DrawLine(separatorPen,
                                clientRect.Left, separatorY,
                                clientRect.Right, separatorY);
                        }
                    }

                    pc.DrawText(item.Text, SwitchControlFont.Normal, item.Color, clientRect.Left, y + mTextOffsetY);

                    if (item.Image != SwitchImage.NONE)
                    {
                        image = pc.GetImage(item.Image);
                        g.DrawImage(image, clientRect.Right - image.Width, y + mImageOffsetY, image.Width, image.Height);
                    }

                    // A Connected row gets a 2-pixel wire from the content's right edge to the
                    // switch box center. A Broken row gets only the part from the switch box's
                    // left edge to its center, leaving the gap to the box open, and shows a
                    // broken-wire icon.
                    if (item.ConnectState != ConnectionState.Disconnected)
                    {
                        int scaledOffsetWireY = y + mWireOffsetY;
                        int scaledOffsetImageY = y + mImageOffsetY + 2;

                        int itemWireDir, switchWireDir;

                        if(item.ConnectState == ConnectionState.Connected)
                        {
                            switchImage = SwitchImage.WireOn;
                            itemWireDir = clientRect.Right;
                            switchWireDir = centerX - 7;
                        }
                        else
                        {
                            switchImage = SwitchImage.WireBroken;
                            itemWireDir = centerX;
                            switchWireDir = centerX - 7;
                        }

                        g.DrawLine(pc.GetPen(SwitchLook.WireColor, 2), itemWireDir, scaledOffsetWireY, switchBoxCenterX, scaledOffsetWireY);
                        pc.DrawImage(switchImage, switchWireDir, scaledOffsetImageY);
                    }

                    // The next row starts 3 pixels further down; this spacing must match
                    // MeasureContent and GetItemRect.
                    y += mItemHeight + 3;
                }
            }

            /// <summary>
            /// Places the button so its right edge meets the content's left edge, centers it on the
            /// row, then adds the offset.
            /// </summary>
            private Point GetButtonPlacement(int itemIndex, Button btn, Size offset)
            {
                Rectangle itemRect = GetItemRect(itemIndex);
                Point placement = new Point(ContentRect.Left - btn.Width,
                    itemRect.Top + (itemRect.Height - btn.Height) / 2);

                placement += offset;
                return placement;
            }

            private Rectangle GetItemRect(int itemIndex)
            {
                Rectangle clientRect = ContentRect;

                // Row i starts i × (row height + 3) below the content top; for example, with
                // 16-pixel rows, row 2 starts 38 pixels down.
                int offset = itemIndex * (mItemHeight + 3);

                return new Rectangle(clientRect.Left, clientRect.Top + offset, clientRect.Width, mItemHeight);
            }

            /// <summary>
            /// Flips the state and has the owner lay out the whole diagram again, because the box
            /// height changes.
            /// </summary>
            private void CollapseButtonClick(object sender, EventArgs args)
            {
                mExpanded = !mExpanded;
                Owner.OnPortGroupExpandedChanged();
            }

            public int GetConnectorPosition()
            {
                // if collapsed, get the last non-disconnected port
                // if expanded, check the entire list

                int scanUpStart = mExpanded ? mItems.Count - 1 : mCollapseRegionStart;
                // Scans upward from the last visible row for the lowest row that has a wire and
                // returns its wire y, or -1 when every visible row is Disconnected. For example,
                // expanded rows [name Connected, summary, VM off, VM on] give row 3's wire line;
                // collapsed at index 1, they give the name row's.
                for (int i = scanUpStart; i >= 0; --i)
                {
                    PortGroupItem p = mItems[i];

                    if (p.ConnectState != ConnectionState.Disconnected)
                    {
                        Rectangle itemRect = GetItemRect(i);
                        return itemRect.Top + mWireOffsetY;
                    }
                }
                return -1;
            }
        }

        //
        // StandardPortGroup
        // Represents a standard port group item, or an entire V-Motion/Service Console Port Group Item
        //

        private class StandardPortGroup : ItemPortGroup
        {
            private readonly Vmomi.Host.PortGroup mPortGroup;
            private readonly Vmomi.Host.VirtualNic mVnic;
            private readonly Util.PortGroupType mPortType;
            private readonly Vmomi.HostSystem mHost;
            private readonly bool _supportInfoButton;

            /// <summary>
            /// VM port group. It gets a name row and then either the VLAN line alone, when there
            /// are no VMs, or a count summary, a separator and one row per VM that DescribeVM can
            /// describe. The VM rows form the collapsible region, so collapsing leaves the name and
            /// summary.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, string portGroupName, int vlanID, Vmomi.VirtualMachineArray VMs)
                : base(owner, DescribePortGroupType(Util.PortGroupType.VirtualMachine),
                       SwitchLook.PortGroupInternalPadding)
            {
                this.mHost = host;
                this.mPortType = Util.PortGroupType.VirtualMachine;

                AddName(portGroupName);

                if (VMs == null || VMs.Count == 0)
                {
                    // With VLAN 0 this line is empty and dropped, leaving only the name row.
                    AddSummary(DescribeVLanID(vlanID, true));
                }
                else
                {
                    VpxDebug.Assert(owner.mVirtualMachines  != null);

                    string summary;
                    // The VLAN id joins the VM count only when it is non-zero and the host reports
                    // VLAN support.
                    if (vlanID == 0 || !owner.SupportsVLan)
                    {
                        summary = string.Format(Common.Localization.Resource.GetString("vpxClient.VSwitchControl.VM"),
                                                             VMs.Count.ToString());
                                                             
                    }
                    else
                    {
                         summary = string.Format(Common.Localization.Resource.GetString("vpxClient.VSwitchControl.VMVLANID"),
                                                            VMs.Count.ToString(),
                                                            DescribeVLanID(vlanID, false));
                    }
                    AddSummary(summary);

                    // Both markers follow the summary row: it stays the last visible row when the
                    // box is collapsed, and the separator goes between it and the first VM.
                    BeginExpandableRegion();
                    AddSeparator();

                    for(int i = 0; i < VMs.Count; ++i)
                    {
                        Vmomi.VirtualMachine vm = VMs[i];

                        string vmName;
                        SwitchImage image;
                        ConnectionState connectState;
                        // VMs missing from the owner's cache are left out, so there can be fewer
                        // rows than the count in the summary.
                        if(owner.DescribeVM(vm, out vmName, out image, out connectState))
                        {
                            AddVM(vmName, image, connectState);
                        }
                    }
                }
            }

            /// <summary>
            /// Create/edit form for a new VM port group: name and VLAN only, with no VMs and no
            /// info button.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Vmomi.Host.PortGroup.Config pgConfig)
                : this(owner, host, pgConfig.Spec.Name, pgConfig.Spec.VlanId, null)
            {
            }

            /// <summary>
            /// Existing VM port group. It keeps the port group and its NIC for the info popup and
            /// turns the info button on; these fields are set after the chained constructor has
            /// built the rows.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Vmomi.Host.PortGroup pg, Vmomi.VirtualMachineArray VMs, Vmomi.Host.VirtualNic vnic)
                : this(owner, host, pg.Spec.Name, pg.Spec.VlanId, VMs)
            {
                this.mPortGroup = pg;
                this.mVnic = vnic;
                this._supportInfoButton = true;
            }

            /// <summary>
            /// vMotion or service console box. It gets a name row, then a summary joining the NIC
            /// device, the IPv4 address and the VLAN, then the IPv6 addresses. Only the first IPv6
            /// address stays visible when the box collapses; the others form the collapsible
            /// region.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Util.PortGroupType type, string name, string nicId, int vLandId, string ipv4Address, List<string> ipv6Addresses)
                : base(owner, DescribePortGroupType(type), SwitchLook.PortGroupInternalPadding)
            {
                VpxDebug.Assert(type == Util.PortGroupType.vMotion || type == Util.PortGroupType.ServiceConsole);
                this.mPortType = type;
                this.mHost = host;

                AddName(name);

                string txt = CombineStrings(nicId, SwitchLook.PortGroupItemSeparator, ipv4Address);
                txt = CombineStrings(txt, SwitchLook.PortGroupItemSeparatorSecondary, DescribeVLanID(vLandId, true));
                AddSummary(txt);

                if (ipv6Addresses.Count > 0)
                {
                    AddAddress(ipv6Addresses[0]);

                    if (ipv6Addresses.Count > 1)
                    {
                        // The region starts at the first address, so that address stays visible
                        // and every address after it hides on collapse. With a single address no
                        // collapse button is made.
                        BeginExpandableRegion();
                        for (int i = 1; i < ipv6Addresses.Count; ++i)
                        {
                            AddAddress(ipv6Addresses[i]);
                        }
                    }
                }
            }

            /// <summary>
            /// Create/edit form built from configuration objects. It gets no info button, because
            /// _supportInfoButton keeps its default of false.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Util.PortGroupType pgType, Vmomi.Host.PortGroup.Config pgConfig, Vmomi.Host.VirtualNic.Config vnicConfig )
                :this(owner,
                      host,
                      pgType,
                      pgConfig.Spec.Name,
                      vnicConfig.Device,
                      pgConfig.Spec.VlanId,
                      vnicConfig.Spec.Ip.IpAddress,
                      GetIPv6Addresses(vnicConfig.Spec))
            {
            }

            /// <summary>
            /// Existing-switch form with the info button turned on.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Util.PortGroupType pgType, Vmomi.Host.PortGroup pg, Vmomi.Host.VirtualNic vnic)
                : this(owner, host, pgType, pg, vnic, true)
            {
            }

            /// <summary>
            /// Shared form for existing port groups; the create/edit path passes false, so edited
            /// switches show no info buttons.
            /// </summary>
            public StandardPortGroup(VSwitchControl owner, Vmomi.HostSystem host, Util.PortGroupType pgType, Vmomi.Host.PortGroup pg, Vmomi.Host.VirtualNic vnic, bool supportInfoButton)
                : this(owner, 
                       host,
                       pgType,
                       pg.Spec.Name,
                       vnic.Device,
                       pg.Spec.VlanId,
                       vnic.Spec.Ip.IpAddress,
                       GetIPv6Addresses(vnic.Spec))
            {
                this.mPortGroup = pg;
                this.mVnic = vnic;
                this._supportInfoButton = supportInfoButton;
            }

            protected void AddName(string name)
            {
                // Name rows are cut to SwitchLook.MaxPortGroupNameLength and always wired with the
                // network icon, so every standard box has a connector.
                AddItem(TrimStringToLength(name, SwitchLook.MaxPortGroupNameLength), SwitchLook.PortGroupNameColor, SwitchImage.Network, ConnectionState.Connected);
            }

            protected void AddSummary(string summary)
            {
                // Summary rows have no wire and no icon, so AddItem drops an empty summary.
                AddItem(summary, SwitchLook.PortGroupSummaryColor, SwitchImage.NONE, ConnectionState.Disconnected);
            }

            protected void AddVM(string name, SwitchImage stateImage, ConnectionState connectState)
            {
                // VM names use the same length limit; the row's icon and wire come from
                // DescribeVM.
                AddItem(TrimStringToLength(name, SwitchLook.MaxPortGroupNameLength), SwitchLook.VMNameColor, stateImage, connectState);
            }

            protected void AddAddress(string address)
            {

                AddItem(address, SwitchLook.PortGroupAddressColor, SwitchImage.NONE, ConnectionState.Disconnected);
            }

            protected override bool SupportsInfoButton
            {
                get
                {
                    return _supportInfoButton;
                }
            }

            protected override Button CreateInfoButton()
            {
                // The button is enabled only if the host was connected when the box was first
                // arranged.
                InfoButton infoButton = new InfoButton();
                infoButton.Enabled = Owner.IsHostConnected;
                infoButton.Click += InfoButtonClick;
                return infoButton;
            }

            private void InfoButtonClick(object sender, EventArgs e)
            {
                InfoButton btn = (InfoButton)sender;
                btn.State = EvteTo.CustomControls.ButtonState.Normal;

                // The popup gets the port group, its type, its virtual NIC and the owner's switch,
                // and is anchored to the button after the button's state is reset to Normal.
                FormPopupPortGroup popup = new FormPopupPortGroup(btn, mHost, mPortGroup, mPortType, mVnic, Owner.mSwitch);
                popup.Show(btn);
            }
        }

        private class SpecialPortGroup : ItemPortGroup
        {
            /// <summary>
            /// Box with a single message, used for the placeholder, DHCP and host boxes. An info
            /// button passed in is used as it is; ItemPortGroup.ArrangeContent adds it to the
            /// owner's Controls and positions it.
            /// </summary>
            public SpecialPortGroup(VSwitchControl owner, string title, string message, Color color, SwitchImage image, ConnectionState state, Button infoButton)
                : base(owner, title, SwitchLook.PortGroupInternalPadding)
            {
                AddItem(message, color, image, state);
                mInfoButton = infoButton;
            }

            /// <summary>
            /// Message with no title, a connected wire and the network icon, in the default special
            /// color, with no info button.
            /// </summary>
            public SpecialPortGroup(VSwitchControl owner, string message)
                : this(owner, null, message, SwitchLook.SpecialPortGroupDefaultMessageColor, SwitchImage.Network, ConnectionState.Connected, null)
            {

            }
            protected override bool SupportsInfoButton
            {
                get
                {
                    // Reports an info button only when one was passed in, so CreateInfoButton
                    // never returns null when it is asked.
                    return mInfoButton != null;
                }
            }

            protected override Button CreateInfoButton()
            {
                return mInfoButton;
            }

            private Button mInfoButton;
        }

        //
        // SwitchBox
        //
        // Represents the "switch" box
        //

        private class SwitchBox
        {
            /// <summary>
            /// Y range of the vertical wire drawn down the middle of the box; equal values mean no
            /// wire.
            /// </summary>
            private int mWireStart; // start of the trailing wire
            private int mWireEnd; // end of the trailing wire
            private Rectangle mLayoutRect;

            public Rectangle LayoutRect
            {
                get
                {
                    return mLayoutRect;
                }
            }

            public void Arrange(Rectangle rect)
            {
                // Only stores the rectangle; the box has no content to measure.
                mLayoutRect = rect;
            }

            public void Paint(PaintContext context)
            {
                // Fills the whole rectangle with the border color, then fills a rectangle 2 pixels
                // in from every side with the box color, which leaves a 2-pixel border.
                Rectangle rt = mLayoutRect;
                context.Graphics.FillRectangle(context.GetBrush(SwitchLook.SwitchBoxBorderColor), rt);

                rt.Inflate(-2, -2);
                context.Graphics.FillRectangle(context.GetBrush(SwitchLook.SwitchBoxColor), rt);

                if (mWireStart != mWireEnd)
                {
                    int centerX = CenterX;
                    context.Graphics.DrawLine(context.GetPen(SwitchLook.WireColor, 2), 
                        centerX, mWireStart, centerX, mWireEnd);
                }

            }

            /// <summary>
            /// Both values are y coordinates in control space. LayoutDiagram passes the adapter
            /// connector as the start and the lowest wired port group row as the end.
            /// </summary>
            public void SetWireExtent(int wireStartY, int wireEndY)
            {
                mWireStart = wireStartY;
                mWireEnd = wireEndY;
            }

            public void ResetWire()
            {
                mWireStart = mWireEnd = 0;
            }

            public int CenterX
            {
                get
                {
                    // Integer midpoint; every horizontal wire ends here, so it meets the vertical
                    // wire.
                    return mLayoutRect.Left + mLayoutRect.Width / 2;
                }
            }
        }

        //
        // AdapterGroup
        //
        // Represents the back-side of the control: physical adapters
        //

        private class AdapterGroup : GroupBoxBase
        {
            /// <summary>
            /// Titled box that lists physical NICs and the extra autobridge and NAT uplinks as rows
            /// in five columns. Its measured size is cached until an item is added or removed.
            /// </summary>
            public AdapterGroup(VSwitchControl owner)
                : base(Common.Localization.Resource.GetString("EthernetVSwitches.VSwitchControl.NetWorkAdapters"), SwitchLook.AdapterGroupInternalPadding)
            {
                mOwner = owner;
            }

            public void AddAdapter(string name, string labelOne, string labelTwo, ConnectionState state, Vmomi.Host.PhysicalNic pnic)
            {
                // An adapter with a PhysicalNic gets an info button during arrange; a null pnic
                // means no button.
                mItems.Add(new AdapterItem(name, labelOne, labelTwo, SwitchImage.Adapter, state, pnic));
                InvalidateMeasure();
            }

            public void AddAutoBridge()
            {
                mItems.Add(new AdapterItem(Common.Localization.Resource.GetString("VSwitchControl.Autobridge"),
                    null, null, SwitchImage.AutoBridge, ConnectionState.Connected, null));
                InvalidateMeasure();
            }

            public void AddNAT()
            {
                mItems.Add(new AdapterItem(Common.Localization.Resource.GetString("VSwitchControl.NAT"),
                    null, null, SwitchImage.NAT, ConnectionState.Connected, null));
                InvalidateMeasure();
            }

            /// <summary>
            /// Removes the first item with the given name and disposes its info button, which also
            /// takes the button off the control. Returns false when no item matched.
            /// </summary>
            public bool RemoveAdapterByName(string name)
            {
                for(int i = 0; i < mItems.Count; ++i)
                {
                    AdapterItem item = mItems[i];
                    if(item.Name == name)
                    {
                        // remove corresponding InfoButton if necessary
                        if (item.infoButton != null)
                        {
                            item.infoButton.Dispose();
                        }
                        mItems.RemoveAt(i);
                        InvalidateMeasure();
                        return true;
                    }
                }
                return false;
            }

            public int GetConnectorPosition()
            {
                // Wire y of the first row, whether or not that row is connected; the switch box
                // wire starts here.
                return ContentRect.Top + mWireOffsetY;
            }

            /// <summary>
            /// Column indices into mColumnOffsets. While the group is being measured, each entry
            /// holds a column width; afterwards it holds the column's x position.
            /// </summary>
            private static class Column
            {
                public const int Connector = 0;
                public const int Image = 1;
                public const int Name = 2;
                public const int LabelOne = 3;
                public const int LabelTwo = 4;
                public const int COUNT = 5;
            }

            private class AdapterItem
            {
                public SwitchImage Image;
                public string Name;
                public string LabelOne;
                public string LabelTwo;
                public ConnectionState ConnectState;
                /// <summary>
                /// Created on demand in ArrangeContent, only for items with a PhysicalNic.
                /// </summary>
                public Button infoButton;
                public Vmomi.Host.PhysicalNic pnic;

                public AdapterItem(string name, string labelOne, string labelTwo, SwitchImage image, ConnectionState state, Vmomi.Host.PhysicalNic pnic)
                {
                    this.Image = image;
                    this.Name = name;
                    this.LabelOne = labelOne;
                    this.LabelTwo = labelTwo;
                    this.ConnectState = state;
                    this.pnic = pnic;
                }
            }

            private static string NoAdaptersMessage
            {
                get
                {
                    return Common.Localization.Resource.GetString("EthernetVSwitches.VSwitchControl.Noadapters");
                }
            }
            /// <summary>
            /// The left edge that the column offsets currently include. ArrangeContent shifts the
            /// offsets by the difference between this and the new content left.
            /// </summary>
            private int mReferenceLeft;
            private int[] mColumnOffsets;
            /// <summary>
            /// Cached content size; null makes MeasureContent rebuild the column table.
            /// </summary>
            private Size? mMeasuredSize;

            private bool mLayoutPropsInited; // lazy initialization
            private int mItemHeight;
            private int mTextOffsetY;
            private int mImageOffsetY;
            private int mWireOffsetY;

            private readonly VSwitchControl mOwner;
            private List<AdapterItem> mItems = new List<AdapterItem>();

            private void InvalidateMeasure()
            {
                mMeasuredSize = null;
            }

            /// <summary>
            /// Builds the column table from scratch. Each text column gets the width of its widest
            /// text, the image column the blank icon width and the connector column 15 pixels. The
            /// widths plus gaps give the content width, and the rows plus gaps give its height. The
            /// widths are then turned into left offsets counted from zero.
            /// </summary>
            protected override Size MeasureContent(MeasureContext mc)
            {
                if (mMeasuredSize != null)
                    return mMeasuredSize.Value;

                InitLayoutMetrics(mc);

                if (mItems.Count > 0)
                {
                    int i;

                    // measure text fields

                    for (i = 0; i < mItems.Count; ++i)
                    {
                        AdapterItem item = mItems[i];

                        UpdateTextColumnWidth(Column.Name, item.Name, mc);
                        UpdateTextColumnWidth(Column.LabelOne, item.LabelOne, mc);
                        UpdateTextColumnWidth(Column.LabelTwo, item.LabelTwo, mc);
                    }

                    // assign columns

                    mColumnOffsets[Column.Image] = mc.GetImage(SwitchImage.NONE).Width;
                    
                    mColumnOffsets[Column.Connector] = 15;

                    // For example, widths of 15, 16, 40, 30 and 20 with a gap of 5 give 121 + 4 ×
                    // 5 = 141.
                    int width = 0;
                    for (i = 0; i < mColumnOffsets.Length; ++i)
                    {
                        width += mColumnOffsets[i];
                    }
                    width += (mColumnOffsets.Length - 1) * SwitchLook.AdapterGroupIntraItemSpace;

                    // For example, three 16-pixel rows with a gap of 5 give 48 + 10 = 58.
                    int height = mItems.Count * mItemHeight + (mItems.Count - 1) * SwitchLook.AdapterGroupIntraItemSpace;

                    mMeasuredSize = new Size(width, height);

                    // apply increments to the offset table

                    int prevIncrement = 0;
                    // Turns widths into starting offsets, with each column starting after the
                    // previous one plus the gap. With the widths above and a gap of 5: image 15 +
                    // 5 = 20, name 20 + 16 + 5 = 41, first label 41 + 40 + 5 = 86, second label 86
                    // + 30 + 5 = 121, and the connector column at 0. The last column ends at 141,
                    // the measured width.
                    for (i = 1; i < mColumnOffsets.Length; ++i)
                    {
                        int nextIncrement = mColumnOffsets[i];
                        mColumnOffsets[i] = mColumnOffsets[i - 1] + prevIncrement + SwitchLook.AdapterGroupIntraItemSpace;
                        prevIncrement = nextIncrement;
                    }
                    mColumnOffsets[0] = 0;
                }
                else
                {
                    // With no items the content is the no-adapters message, at least as tall as
                    // the blank icon. The column table stays all zeros, so the wires start at the
                    // content's left edge.
                    Size no_adapters_sz = mc.MeasureText(NoAdaptersMessage,
                                                         SwitchControlFont.Normal);
                    no_adapters_sz.Height = Math.Max(no_adapters_sz.Height, mc.GetImage(SwitchImage.NONE).Height);
                    mMeasuredSize = no_adapters_sz;
                }

                // The new offsets count from zero, so the next arrange shifts them by the full
                // content left.
                mReferenceLeft = 0;

                return mMeasuredSize.Value;
            }

            private void InitLayoutMetrics(MeasureContext mc)
            {
                // A new table on each rebuild resets the column widths, so a removed adapter's
                // long name no longer widens its column.
                mColumnOffsets = new int[Column.COUNT];

                // The row height and the text, icon and wire offsets are computed once, the same
                // way as in ItemPortGroup.
                if (!mLayoutPropsInited)
                {
                    int imageHeight = mc.GetImage(SwitchImage.NONE).Height;
                    int textHeight = mc.MeasureText(SwitchLook.ProbeString, SwitchControlFont.Normal).Height;
                    int itemHeight = Math.Max(textHeight, imageHeight);

                    mItemHeight = itemHeight;

                    mTextOffsetY = (mItemHeight - textHeight) / 2;
                    mImageOffsetY = (mItemHeight - imageHeight) / 2;
                    mWireOffsetY = (mItemHeight - 2) / 2;
                    mWireOffsetY += 2; // account for extra border

                    mLayoutPropsInited = true;
                }
            }

            private void UpdateTextColumnWidth(int column, string text, MeasureContext mc)
            {
                // Null or empty labels leave the column width unchanged.
                if (!string.IsNullOrEmpty(text))
                    mColumnOffsets[column] = Math.Max(mColumnOffsets[column], mc.MeasureText(text, SwitchControlFont.Normal).Width);
            }

            protected override void ArrangeContent()
            {
                Rectangle contentRect = ContentRect;
                // Shifts the offsets by how far the content left has moved since they were last
                // placed. For example, when first arranged at 300 they shift by 300; arranged
                // again at 310 without a new measure, they shift by 10.
                int adjustColumns = contentRect.Left - mReferenceLeft;
                
                int i;
                for (i = 0; i < mColumnOffsets.Length; ++i)
                    mColumnOffsets[i] += adjustColumns;

                mReferenceLeft = contentRect.Left;

                int y = contentRect.Top;
                for (i = 0; i < mItems.Count; i++)
                {
                    AdapterItem item = mItems[i];

                    // Only real physical NICs get an info button. It is placed right of the
                    // content, offset by SwitchLook.AdapterGroupInfoButtonOffset, and centered on
                    // the row; autobridge, NAT and display-only rows get none.
                    if(item.pnic != null) // no InfoButton for other items
                    {
                        if (item.infoButton == null)
                        {
                            item.infoButton = CreatePNicInfoButton(item.pnic);
                        }
                        item.infoButton.Location = new Point(contentRect.Right + SwitchLook.AdapterGroupInfoButtonOffset, y + (mItemHeight - item.infoButton.Height) / 2);
                    }

                    y += mItemHeight + SwitchLook.AdapterGroupIntraItemSpace;
                }
            }

            /// <summary>
            /// Creates the NIC's info button and adds it to the owner's Controls straight away. A
            /// click opens a popup for that NIC using the owner's network system object. The button
            /// is enabled only if the host was connected when it was created.
            /// </summary>
            private Button CreatePNicInfoButton(Vmomi.Host.PhysicalNic physicalNic)
            {
                InfoButton btn = new InfoButton();
                btn.Click += delegate(object sender, EventArgs args)
                {
                    InfoButton ibtn = (InfoButton)sender;
                    ibtn.State = EvteTo.CustomControls.ButtonState.Normal;

                    FormPopupCDP popup = new FormPopupCDP(ibtn, mOwner.mNetworkSystem, physicalNic);
                    popup.Show(ibtn);
                };
                btn.Enabled = mOwner.IsHostConnected;

                mOwner.Controls.Add(btn);

                return btn;
            }

            protected override void PaintContent(PaintContext pc)
            {
                Rectangle rt = ContentRect;
                // Every wire uses the same 2-pixel pen from the paint cache.
                Pen wirePen = pc.GetPen(SwitchLook.WireColor, 2.0f);
                Graphics g = pc.Graphics;

                // The trunk from the switch box meets the adapter side at the height of the first
                // row's wire.
                int switchWireOffsetY = rt.Top + mWireOffsetY;

                // draw the adapters one by one

                if (mItems.Count == 0)
                {
                    pc.DrawText(NoAdaptersMessage,
                                SwitchControlFont.Normal,
                                SwitchLook.AdapterGroupItemColor,
                                rt.Left, rt.Top + mTextOffsetY);
                }
                else
                {
                    int y = rt.Top;
                    int itemWireOffsetY = -1;

                    // The right end of the connector column, since that column is 15 pixels wide.
                    int connectorX = mColumnOffsets[Column.Connector] + 15;

                    Font font = pc.GetFont(SwitchControlFont.Normal);
                    Brush textBrush = pc.GetBrush(SwitchLook.AdapterGroupItemColor);

                    for (int i = 0; i < mItems.Count; i++)
                    {
                        AdapterItem item = mItems[i];

                        // image

                        pc.DrawImage(item.Image, mColumnOffsets[Column.Image], y + mImageOffsetY);

                        // text

                        int itemTextY = y + mTextOffsetY;
                        g.DrawString(item.Name, font, textBrush, mColumnOffsets[Column.Name], itemTextY);
                        g.DrawString(item.LabelOne, font, textBrush, mColumnOffsets[Column.LabelOne], itemTextY);
                        g.DrawString(item.LabelTwo, font, textBrush, mColumnOffsets[Column.LabelTwo], itemTextY);

                        // wire & wire image (if connected)
                        if (item.ConnectState != ConnectionState.Disconnected)
                        {
                            int scaledItemWireOffsetY = y + mWireOffsetY;
                            int scaledItemImageOffsetY = y + mImageOffsetY + 2;
                            int wireImageOffset;

                            itemWireOffsetY = scaledItemWireOffsetY;

                            int wireOrigin;
                            SwitchImage switchImage;

                            // A connected row's wire runs the full width of the connector column.
                            // A broken row's wire stops 4 pixels short, and its broken-wire icon
                            // sits one pixel further left.
                            if (item.ConnectState == ConnectionState.Connected)
                            {
                                wireImageOffset = connectorX - 11;

                                wireOrigin = connectorX;
                                switchImage = SwitchImage.WireOn;
                            }
                            else
                            {
                                wireImageOffset = connectorX - 12;
                                wireOrigin = connectorX - 4;
                                switchImage = SwitchImage.WireBroken;
                            }

                            g.DrawLine(wirePen, mColumnOffsets[Column.Connector], scaledItemWireOffsetY, wireOrigin, scaledItemWireOffsetY);
                            pc.DrawImage(switchImage, wireImageOffset, scaledItemImageOffsetY);
                        }

                        y += mItemHeight + SwitchLook.AdapterGroupIntraItemSpace;
                    }

                    // Joins all wired rows with a vertical line on the connector column's left
                    // edge, from the first row's wire to the last wired row, with one extra pixel
                    // at each end. The line is skipped when no row has a wire.
                    if (itemWireOffsetY != -1)
                    {
                        g.DrawLine(wirePen, 
                            mColumnOffsets[Column.Connector], switchWireOffsetY-1,
                            mColumnOffsets[Column.Connector], itemWireOffsetY+1);
                    }
                }

                // Always drawn, even when the list is empty: the horizontal trunk from the
                // connector column to the switch box center, with a connected-wire icon 9 pixels
                // left of the switch box's right edge.
                g.DrawLine(wirePen, 
                    mColumnOffsets[Column.Connector], switchWireOffsetY,
                    mOwner.mSwitchBox.CenterX, switchWireOffsetY);

                pc.DrawImage(SwitchImage.WireOn, 
                    mOwner.mSwitchBox.LayoutRect.Right - 9, rt.Top + mImageOffsetY + 2);
            }
        }

        /// <summary>
        /// Wire state of a row. Connected draws a full wire with the connected icon, Broken draws a
        /// wire with the broken icon, and Disconnected draws no wire. Only rows that are not
        /// Disconnected can serve as a port group's connector.
        /// </summary>
        public enum ConnectionState
        {
            Connected,
            Disconnected,
            Broken
        }

        private Vmomi.Host.VirtualSwitch mSwitch; // NULL if creating a new switch (not configuring an existing one)
        /// <summary>
        /// Maps each network to its name and VM list, used to find the VMs of each VM port group;
        /// only the existing-switch constructor sets it.
        /// </summary>
        private Dictionary<Vmomi.Network, NameVMsPair> mNetworks;
        private Dictionary<Vmomi.VirtualMachine, VirtualMachineInfo> mVirtualMachines;
        private VmomiSupport.HostSystemNode mHNode;
        private Vmomi.Host.NetworkSystem mNetworkSystem;

        /// <summary>
        /// Create/edit inputs, set only by the second constructor: the name of the target switch,
        /// its specification, and the type and configuration of the port group being added.
        /// </summary>
        private string mSwitchId;
        private Vmomi.Host.VirtualSwitch.Specification mSwitchSpec;
        private Util.PortGroupType mPgType;
        private Vmomi.Host.PortGroup.Config mPgConfig;
        private Vmomi.Host.VirtualNic.Config mVnicConfig;
        private readonly Vmomi.HostSystem mHost;
        private Vmomi.Host.NetworkInfo mNetworkInfo;
        private Vmomi.Host.NetCapabilities mCapabilities;
        private string mProductLineId;
        /// <summary>
        /// Null until the first AdjustSize; after that, the size GetPreferredSize reports.
        /// </summary>
        private Size? mIdealSize;
        /// <summary>
        /// Height of the stacked port group column from the last LayoutDiagram. ReLayoutAdapters
        /// uses it to size the switch box without measuring the port groups again.
        /// </summary>
        private int mPortGroupRectHeight;
        /// <summary>
        /// Null means no minimum width has been requested.
        /// </summary>
        private int? mMinPortGroupWidth;
        private int mIdealPortGroupWidth;
        private SwitchBox mSwitchBox;
        private List<ItemPortGroup> mPortGroups;
        private AdapterGroup mAdapterGroup;
        private System.ComponentModel.IContainer components;
    }
}
