/*
 * Lets the user choose between creating a new virtual switch and using an existing one, and which
 * physical adapters that switch uses. On the first activation it optionally asks the host for
 * network hints and records every adapter already bound to a standard or proxy switch. It then
 * builds one selector for a new switch, listing the unbound adapters, followed by one selector per
 * existing switch, listing that switch's own adapters, grouped by vendor/model key. Picking a
 * selector pushes the switch name into the parent wizard's state and redraws the shared preview.
 * Checking adapters on the new-switch selector rebuilds its bridge as a bond of the checked
 * devices.
 */
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard {

   public class VMAccessMethodPg : VpxClientCommon.WizardFramework.TocWzPage {

      /// <summary>
      /// Port count given to a freshly created switch config; it is used only when the parent
      /// wizard does not yet hold a NewVSwitch.
      /// </summary>
      private const int DEFAULT_NUMBER_VSWITCH_PORTS = 128;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticInfo;
      private System.Windows.Forms.Panel mTopPanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mBottomPanel;
      private System.Windows.Forms.Panel mAccessMethodPanel;
      private System.Windows.Forms.TableLayoutPanel mSelectorTableLayoutPanel;

      private PreviewControl mPreviewControl;
      private AddEthernetVSwitchWizard mParent;
      /// <summary>
      /// Selector whose switch the wizard will use. It starts as the new-switch selector and is
      /// replaced in OnMethodSelected. Its Tag type decides whether adapter toggles change any
      /// bridge.
      /// </summary>
      private AccessMethodSelector mCurrentSelection;
      /// <summary>
      /// Every selector built on first activation, with the new-switch selector first;
      /// OnMethodSelected walks it to deselect the others.
      /// </summary>
      private System.Collections.ArrayList mSelectorList;
      /// <summary>
      /// Device names of adapters bound to existing standard or proxy switches, filled by
      /// ComputePnicsInUse and read when listing adapters for a new switch.
      /// </summary>
      private System.Collections.ArrayList mPnicsInUse;
      /// <summary>
      /// Stays true until the first OnActivate builds the selectors; setting it true again through
      /// the property makes the next activation rebuild them.
      /// </summary>
      private bool mIsFirstActive = true;

      public VMAccessMethodPg(VpxClientCommon.WizardFramework.TocWizard parent) : base(parent) {
         InitializeComponent();

         // The cast throws if the page is hosted by any other wizard type, since every later step
         // reads state from this parent.
         mParent = (AddEthernetVSwitchWizard)parent;

         mGroupDepth = 0;
         mTitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMAccessMethodPg.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMAccessMethodPg.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMAccessMethodPg.TOCentry");

         mSelectorList = new System.Collections.ArrayList();
         mPnicsInUse = new System.Collections.ArrayList();
         mCurrentSelection = null;
      }

      public bool IsFirstActive {
         get {
            return mIsFirstActive;
         }
         set {
            mIsFirstActive = value;
         }
      }

      public System.Collections.ArrayList PnicsInUse {
         get {
            return mPnicsInUse;
         }
      }

      public override void OnActivate() {
         // remove any existing preview control
         if (mPreviewControl != null) {
            if (mBottomPanel.Controls.Contains(mPreviewControl)) {
               mBottomPanel.Controls.Remove(mPreviewControl);
            }
            mPreviewControl = null;
         }
         mPreviewControl = mParent.Preview;
         mPreviewControl.TabStop = false;
         mBottomPanel.Controls.Add(mPreviewControl);

         if (mIsFirstActive) {
            mIsFirstActive = false;

            // Clear access method panel
            mSelectorTableLayoutPanel.Controls.Clear();
            mSelectorList.Clear();

            // clear out the displayed preview
            mPreviewControl.ClearAll();

            // Retrieve the network hints, ignoring errors
            Vmomi.Host.PhysicalNic.NetworkHintArray networkHints = null;
            // Hints are queried only when the host reports support. If the query fails, the error
            // is shown and networkHints stays null, so adapter items are built without hints
            // rather than aborting the page.
            if (mParent.Capabilities != null && mParent.Capabilities.SupportsNetworkHints) {
               QuabeVia.StringArray pnicDevices = new QuabeVia.StringArray();
               // convert into a VI dataobject
               foreach (Vmomi.Host.PhysicalNic pnic in mParent.NetworkInfo.Pnic) {
                  pnicDevices.Append(pnic.Device);
               }
               try {
                  networkHints = mParent.NetworkSystem.QueryNetworkHint(pnicDevices);
               } catch (System.Exception e) {
                  VpxClientCommon.Util.Dialogs.ShowException(e);
               }
            }

            // Suspend layout updates
            mAccessMethodPanel.SuspendLayout();
            // Layout stays suspended while rows are added. ComputePnicsInUse must run before the
            // new-switch selector is built, because that selector lists only devices absent from
            // mPnicsInUse.
            mSelectorTableLayoutPanel.SuspendLayout();

            // compute which pnics are already attached to vSwitches
            ComputePnicsInUse();

            // add the dynamic part of the tree
            AccessMethodSelector selector = InsertSelector(null, networkHints);
            // Making the new-switch selector current up front means Next is enabled on the first
            // display even before the user clicks anything.
            mCurrentSelection = selector;

            // add all the vSwitches
            foreach (Vmomi.Host.VirtualSwitch vSwitch in mParent.NetworkInfo.Vswitch) {
               // Existing-switch selectors follow the new-switch one, in the order the host
               // reports its switches.
               InsertSelector(vSwitch, networkHints);
            }
            
            // make the new vSwitch selector the current selection
            selector.DoSelected(true);

            // if there is at least one available adapter, check the first one
            if (selector.AdapterCheckboxes.Count > 0)
            {
               ((System.Windows.Forms.CheckBox)selector.AdapterCheckboxes[0]).Checked = true;
            }
            
            // resume layout updates
            mSelectorTableLayoutPanel.ResumeLayout(false);
            // ResumeLayout(false) skips the pending layout; PerformLayout then runs a single pass
            // over all the rows added above.
            mSelectorTableLayoutPanel.PerformLayout();
            mAccessMethodPanel.ResumeLayout(false);
            mAccessMethodPanel.PerformLayout();
         }

         // Next stays disabled whenever no selector is current.
         mParent.NextEnabled = (mCurrentSelection != null);

         if (mCurrentSelection != null) {
            // Re-marks the current selector as selected on every activation, including returns to
            // this page after the selectors already exist.
            mCurrentSelection.DoSelected(true);
         }

         // Heading text follows the parent's port group type; any other type keeps whatever title
         // was set last, which starts as the virtual machine one from the constructor.
         switch (mParent.Type) {
            case Util.PortGroupType.VirtualMachine:
               mTitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMAccessMethodPg.Title");
               mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMAccessMethodPg.SubTitle");
               break;

            case Util.PortGroupType.vMotion:
               mTitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMotionAccessMethodPg.Title");
               mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.VMotionAccessMethodPg.SubTitle");
               break;

            case Util.PortGroupType.ServiceConsole:
               mTitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.ServiceConsoleAccessMethodPg.Title");
               mSubtitle = VpxClient.Common.Localization.Resource.GetString("AddEthernetVSwitch.ServiceConsoleAccessMethodPg.SubTitle");
               break;
         }
         // Tells the wizard to repaint its heading so the title chosen above is shown.
         mParent.InvalidateHeading();

         base.OnActivate();
      }

      /// <summary>
      /// Create a selector and fill it with a particular vSwitch's adapters.
      /// </summary>
      protected AccessMethodSelector InsertSelector(Vmomi.Host.VirtualSwitch vSwitch, Vmomi.Host.PhysicalNic.NetworkHintArray nHints) {
         // Each selector adds its rows to the shared table panel and reports clicks back to this
         // page through the two handlers wired below.
         AccessMethodSelector selector = new AccessMethodSelector(mSelectorTableLayoutPanel, mParent.HostSupportedNetworkAddressType);
         selector.AdapterSelected += new AccessMethodSelector.AdapterSelectedEventHandler(OnAdapterSelected);
         selector.MethodSelected += new AccessMethodSelector.MethodSelectedEventHandler(OnMethodSelected);
         System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> pnicMap = null;

         if (vSwitch != null) {
            // existing switch
            selector.Category = System.String.Format(Resource.GetString("AddNetworkingWizard.VMAccessMethodPg.Use"), vSwitch.Name);
            selector.Type = AccessMethodSelector.SelectorType.ExistingSwitch;
            selector.Tag = vSwitch;
            mSelectorList.Add(selector);

            Vmomi.Host.VirtualSwitch.Bridge bridge = vSwitch.Spec.Bridge;
            // A simple bridge names one device and a bond bridge a list. Any other bridge type, or
            // no bridge, leaves pnicMap null, so the selector shows no adapters.
            if (bridge is Vmomi.Host.VirtualSwitch.SimpleBridge) {
               pnicMap = GetPnicVendorModelMap(((Vmomi.Host.VirtualSwitch.SimpleBridge)bridge).NicDevice);
            } else if (bridge is Vmomi.Host.VirtualSwitch.BondBridge) {
               pnicMap = GetPnicVendorModelMap(((Vmomi.Host.VirtualSwitch.BondBridge)bridge).NicDevice);
            }

            // Populate with existing switch adapters
            AddPhysicalNics(selector, pnicMap, VSwitchControl.ConnectionState.Connected, nHints, false);
         } else {
            // new switch
            selector.Category = Resource.GetString("AddNetworkingWizard.VMAccessMethodPg.CreatevSwitch");
            selector.Type = AccessMethodSelector.SelectorType.NewSwitch;

            Vmomi.Host.VirtualSwitch.Config newVSwitch;
            // Reusing the parent's NewVSwitch keeps an earlier name and bridge when the page is
            // rebuilt; otherwise a fresh config gets a unique name, the default port count and the
            // add operation.
            if (mParent.NewVSwitch == null) {
               newVSwitch = Vmomi.Host.VirtualSwitch.Config.NewInstance();
               newVSwitch.Spec = Vmomi.Host.VirtualSwitch.Specification.NewInstance();
               newVSwitch.Spec.Policy = null;
               newVSwitch.Name = mParent.GetUniqueVSwitchName();
               newVSwitch.Spec.NumPorts = DEFAULT_NUMBER_VSWITCH_PORTS;
               newVSwitch.ChangeOperation = Util.OPERATION_ADD;
            } else {
               newVSwitch = mParent.NewVSwitch;
            }
            selector.Tag = newVSwitch;
            mSelectorList.Add(selector);

            // compute all remaining pnics as available
            pnicMap = GetUnusedPnicVendorModelMap();

            // populate the access method selector with available pnics
            AddPhysicalNics(selector, pnicMap, VSwitchControl.ConnectionState.Disconnected, nHints, true);
         }

         return selector;
      }

      private void AddPhysicalNics(AccessMethodSelector selector, System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> pnicMap, VSwitchControl.ConnectionState connectionState, Vmomi.Host.PhysicalNic.NetworkHintArray nHints, bool bCheckEvents) {
         // A null map adds nothing. Groups with no adapters are skipped so no empty subcategory
         // header appears, and the SortedDictionary yields groups in key order.
         if (pnicMap != null) {
            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> kvp in pnicMap) {
              if (kvp.Value.Count > 0) {
                   selector.AddSubcategory(kvp.Key);
                   foreach (Vmomi.Host.PhysicalNic pnic in kvp.Value) {
                     AddAccessMethodItem(selector, pnic, connectionState, nHints, bCheckEvents);
                   }
               }
            }
         }
      }

      private System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> GetPnicVendorModelMap(string pnicDevice) {
         // A null or empty device name yields a null map, which AddPhysicalNics treats as "no
         // adapters".
         if (string.IsNullOrEmpty(pnicDevice)) {
            return null;
         }

         QuabeVia.StringArray pnicList = new QuabeVia.StringArray();
         pnicList.Append(pnicDevice);
         return GetPnicVendorModelMap(pnicList);
      }

      private System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> GetPnicVendorModelMap(QuabeVia.StringArray pnicDevices) {
         if (pnicDevices == null) {
            return null;
         }

         System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> list = new System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>>();

         // For each requested device, this scans every host adapter. A requested name with no
         // matching host adapter is dropped silently.
         foreach (string pnicId in pnicDevices) {
            foreach (Vmomi.Host.PhysicalNic pnic in mParent.NetworkInfo.Pnic) {
               if (pnicId.Equals(pnic.Device)) {
                  Util.AddPnicToVendorModelMap(pnic, mParent.PciDevices, list);
               }
            }
         }
         return list;
      }

      /// <summary>
      /// Collects every host adapter whose device is not in mPnicsInUse. For example, with adapters
      /// vmnic0 to vmnic2 on the host and vmnic0 bonded to a switch, the map holds vmnic1 and
      /// vmnic2.
      /// </summary>
      private System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> GetUnusedPnicVendorModelMap() {
         System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>> list = new System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<Vmomi.Host.PhysicalNic>>();
         foreach (Vmomi.Host.PhysicalNic pnic in mParent.NetworkInfo.Pnic) {
            if (!mPnicsInUse.Contains(pnic.Device)) {
               Util.AddPnicToVendorModelMap(pnic, mParent.PciDevices, list);
            }
         }
         return list;
      }

      /// <summary>
      /// Adds to mPnicsInUse without clearing it first. A duplicate entry does not change the
      /// Contains check in GetUnusedPnicVendorModelMap. Proxy switches with no spec, or with a
      /// backing that is not a pnic backing, contribute nothing.
      /// </summary>
      private void ComputePnicsInUse() {
         foreach (Vmomi.Host.VirtualSwitch vSwitch in mParent.NetworkInfo.Vswitch) {
            Vmomi.Host.VirtualSwitch.Bridge bridge = vSwitch.Spec.Bridge;
            if (bridge is Vmomi.Host.VirtualSwitch.SimpleBridge) {
               mPnicsInUse.Add(((Vmomi.Host.VirtualSwitch.SimpleBridge)bridge).NicDevice);
            } else if (bridge is Vmomi.Host.VirtualSwitch.BondBridge) {
               foreach (string nicDevice in ((Vmomi.Host.VirtualSwitch.BondBridge)bridge).NicDevice) {
                  mPnicsInUse.Add(nicDevice);
               }
            }
         }

         if (mParent.NetworkInfo.ProxySwitch != null) {
            foreach (Vmomi.Host.HostProxySwitch proxySwitch in mParent.NetworkInfo.ProxySwitch) {
               if (proxySwitch.Spec != null) {
                  Vmomi.Dvs.HostMember.PnicBacking pnicBacking = proxySwitch.Spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
                  if (pnicBacking != null && pnicBacking.PnicSpec != null) {
                     foreach (Vmomi.Dvs.HostMember.PnicSpec pnic in pnicBacking.PnicSpec) {
                        mPnicsInUse.Add(pnic.PnicDevice);
                     }
                  }
               }
            }
         }
      }

      private void AddAccessMethodItem(AccessMethodSelector selector, Vmomi.Host.PhysicalNic pNic, VSwitchControl.ConnectionState connectionState, Vmomi.Host.PhysicalNic.NetworkHintArray nHints, bool bCheckEvents) {
         // The speed is shown as plain megabits and the duplex as a localized label. For example,
         // SpeedMb 1000 with Duplex true gives "1000" plus the full-duplex text. With no
         // LinkSpeed, both stay empty.
         string nicSpeed = string.Empty;
         string nicDuplex = string.Empty;
         if (pNic.LinkSpeed != null) {
            nicSpeed = System.Convert.ToString(pNic.LinkSpeed.SpeedMb);
            if (pNic.LinkSpeed.Duplex) {
               nicDuplex = Resource.GetString("AddNetworkingWizard.VMAccessMethodPg.FullParams");
            } else {
               nicDuplex = Resource.GetString("AddNetworkingWizard.VMAccessMethodPg.HalfParams");
            }
         } else {
            nicSpeed = string.Empty;
            nicDuplex = string.Empty;
         }

         AccessMethodItem item = new AccessMethodItem(pNic.Device, nicSpeed, nicDuplex, nHints, connectionState, false);
         selector.AddItem(item, bCheckEvents);
      }

      public override void AddSummaryItems(System.Windows.Forms.ListView list) {
         // The summary label must be set before the base class builds the summary rows from it.
         mSummaryOption = Resource.GetString("AddEthernetVSwitch.Summary.VMAccessMethod");
         base.AddSummaryItems(list);
      }

      protected override void Dispose(bool disposing) {
         // Designer components are released only on explicit disposal, not from a finalizer.
         if (disposing && components != null) {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Sizes and docking come from the form's resources. A maximum height of 0 leaves the info
      /// label's height unlimited, so its text wraps at 576 pixels wide.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMAccessMethodPg));
         this.staticInfo = new System.Windows.Forms.Label();
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mBottomPanel = new System.Windows.Forms.Panel();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mAccessMethodPanel = new System.Windows.Forms.Panel();
         this.mSelectorTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mTopPanel.SuspendLayout();
         this.mAccessMethodPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticInfo
         // 
         resources.ApplyResources(this.staticInfo, "staticInfo");
         this.staticInfo.MaximumSize = new System.Drawing.Size(576, 0);
         this.staticInfo.Name = "staticInfo";
         // 
         // mTopPanel
         // 
         this.mTopPanel.Controls.Add(this.mBottomPanel);
         this.mTopPanel.Controls.Add(this.mSplitter);
         this.mTopPanel.Controls.Add(this.mAccessMethodPanel);
         this.mTopPanel.Controls.Add(this.staticInfo);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mBottomPanel
         // 
         resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
         this.mBottomPanel.Name = "mBottomPanel";
         // 
         // mSplitter
         // 
         resources.ApplyResources(this.mSplitter, "mSplitter");
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         // 
         // mAccessMethodPanel
         // 
         resources.ApplyResources(this.mAccessMethodPanel, "mAccessMethodPanel");
         this.mAccessMethodPanel.BackColor = System.Drawing.Color.White;
         this.mAccessMethodPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mAccessMethodPanel.Controls.Add(this.mSelectorTableLayoutPanel);
         this.mAccessMethodPanel.Name = "mAccessMethodPanel";
         // 
         // mSelectorTableLayoutPanel
         // 
         resources.ApplyResources(this.mSelectorTableLayoutPanel, "mSelectorTableLayoutPanel");
         this.mSelectorTableLayoutPanel.Name = "mSelectorTableLayoutPanel";
         // 
         // VMAccessMethodPg
         // 
         this.Controls.Add(this.mTopPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "VMAccessMethodPg";
         this.mTopPanel.ResumeLayout(false);
         this.mTopPanel.PerformLayout();
         this.mAccessMethodPanel.ResumeLayout(false);
         this.mAccessMethodPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      /// <summary>
      /// A new-switch selector's Tag is a switch Config, while an existing one's is a
      /// VirtualSwitch. The parent's NewVSwitch is set to null for existing switches, and the
      /// chosen name goes into VSwitchId and the new port group's spec before the preview is
      /// redrawn from the parent state.
      /// </summary>
      private void OnMethodSelected(object sender, System.EventArgs e) {
         AccessMethodSelector selector = (AccessMethodSelector)sender;

         string vSwitchId = System.String.Empty;
         Vmomi.Host.VirtualSwitch.Config newVSwitch = null;

         if (selector.Type == AccessMethodSelector.SelectorType.NewSwitch) {
            newVSwitch = (Vmomi.Host.VirtualSwitch.Config)selector.Tag;
            vSwitchId = newVSwitch.Name;
         } else {
            newVSwitch = null;
            vSwitchId = ((Vmomi.Host.VirtualSwitch)selector.Tag).Name;
         }

         // Update the parent
         mParent.NewVSwitch = newVSwitch;
         mParent.VSwitchId = vSwitchId;
         mParent.NewPortGroup.Spec.VswitchName = vSwitchId;

         // Update the preview control on main display
         mPreviewControl.ClearAll();
         mParent.AddSwitchToPreviewControl();

         // The other selectors are deselected only when the selection actually changes, so
         // re-selecting the current one does not clear anything.
         if (mCurrentSelection != selector) {
            foreach (AccessMethodSelector sel in mSelectorList) {
               if (sel != selector) {
                  sel.DoSelected(false);
               }
            }
            mCurrentSelection = selector;
         }

         mParent.NextEnabled = (mCurrentSelection != null);
      }

      /// <summary>
      /// Reads mCurrentSelection rather than the sender. When it is an existing switch, its Tag is
      /// not a Config, so the cast gives null and nothing changes.
      /// </summary>
      private void OnAdapterSelected(object sender, AccessMethodSelector.AdapterSelectedEventArgs e) {
         Vmomi.Host.VirtualSwitch.Config vSwitch = mCurrentSelection.Tag as Vmomi.Host.VirtualSwitch.Config;
         if (vSwitch == null) {
            return;
         }

         System.Collections.ArrayList selected = new System.Collections.ArrayList();
         foreach (System.Windows.Forms.CheckBox c in mCurrentSelection.AdapterCheckboxes) {
            if (c.Checked) {
               selected.Add(((AccessMethodItem)c.Tag).Name);
            }
         }

         // The bridge is rebuilt from scratch as a bond of the checked names, in checkbox order.
         // For example, checking vmnic1 and vmnic3 gives the device list [vmnic1, vmnic3], and
         // checking none leaves an empty bond.
         vSwitch.Spec.Bridge = null;
         Vmomi.Host.VirtualSwitch.BondBridge bridge = new Vmomi.Host.VirtualSwitch.BondBridge();
         bridge.NicDevice = new QuabeVia.StringArray();
         foreach (string key in selected) {
            bridge.NicDevice.Append(key);
         }
         vSwitch.Spec.Bridge = bridge;

         // Update the preview control on main display
         mPreviewControl.RefreshDiagram();
         mPreviewControl.CurrentSwitch.Invalidate();
      }

   }

}
