/*
 * Host configuration page that shows a host's networking as a virtual switch tab and, when
 * applicable, a distributed switch (DVS) tab. When the managed host is refreshed, it takes the
 * network, vMotion and virtual NIC managers from the host config manager and registers a
 * property-collector filter on the network system and the host. OnUpdates caches network info,
 * capabilities and PCI devices from incoming changes. Once all three are cached,
 * UpdateNetworkingData bundles them into a NetworkingData and hands it to the vSwitch view and, if
 * it exists, the DVS view. The DVS tab is added or removed on each update, and the public Show
 * methods forward to it only while it exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VirtualInfrastructure = global::QuabeVia;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.DVS;
using VpxClient.HostConfig.DVS;
using VpxClient.HostConfig.iSCSIInitiators;
using Util = VpxClient.DVS.Util;

namespace VpxClient.HostConfig
{
	public class Networking
		: HostConfigPage
	{
		/// <summary>
		/// Only the HostSystem property id is requested as context for this page.
		/// </summary>
		public override DynamicPropertySpec VimContextSpec
		{
			get
			{
				DynamicPropertySpecImpl vimContextSpec = new DynamicPropertySpecImpl();

				vimContextSpec.AddPropertyId(typeof(Vmomi.HostSystem));

				return vimContextSpec;
			}
		}

		private Vmomi.Host.NetworkSystem mNetworkSystem;
		private Vmomi.Host.NetCapabilities mCapabilities;
		private Vmomi.Host.VMotionSystem mVmotionSystem;
		private Vmomi.Host.VirtualNicManager mVnicManager;
		private Vmomi.Host.NetworkInfo mNetworkInfo;

		private VmomiSupport.HostSystemNode mHostNode;
		private Vmomi.Host.PciDeviceArray mPciDevice;
        private EthernetVSwitches.EthernetVSwitches mVSwitchView;

		/// <summary>
		/// Cached result of Util.IsDvsSupportedForHost, recomputed only while the flag below is
		/// true.
		/// </summary>
		private bool mDvsSupportedOnHost = true;
		/// <summary>
		/// Starts true so the first UpdateNetworkingData that reaches the check evaluates support;
		/// RefreshManagedObjectRelatedData sets it again and UpdateNetworkingData clears it after
		/// checking.
		/// </summary>
		private bool mNeedToReEvaluateDvsSupportedFlag = true;
		// List of DVS with additional properties required for DVS diagram view
		private DVSwitches mDVSView;

		private System.ComponentModel.IContainer components;

		public Networking()
			: base()
		{
			InitializeComponent();
			CanShowButtonsTextOptions = false;

			// Created before AddTabs, which hands this instance to AddTab; the DVS tab is not
			// added here but later by ShowHideDVSView.
			mVSwitchView = new EthernetVSwitches.EthernetVSwitches();

			AddTabs();
		}

        protected override void RefreshManagedObjectRelatedData()
        {
            base.RefreshManagedObjectRelatedData();

            Vmomi.HostSystem host = ManagedObject as Vmomi.HostSystem;
            if (host == null) return;

			// Whenever config (could be vswitch visibility or cluster level settings for dvs visibility)
			// changes, we need to re-evaluate whether DVS is supported by host or not.
			// However it is safe to re-evaluate this flag in config update call back (because that also implies
			// connection transition as well). Hence adding another call back for the same purpose will add
			// redundant notifications and handling of those will unnecessarily reload the UI.
			mNeedToReEvaluateDvsSupportedFlag = true;

            // we need to refresh the spec we have on the service when host is refreshed
            (host.Service as VmomiSupport.VcService).FetchHostProductSpec();

            // Without a config manager the iSCSI manager is cached as null and the method returns
            // before any filter is created, so no updates arrive for this host.
            Vmomi.Host.ConfigManager hcm = HostConfigManager;
            if (hcm == null)
            {
                // we need to cache that host's iscsi manager as N\A
                IscsiManagerAdapter.CacheIscsiManager(host, null);
                return;
            }

            mNetworkSystem = hcm.NetworkSystem;
            // The filter is only registered when a network system exists, because it watches that
            // object.
            if (mNetworkSystem != null)
            {
                CreateFilter();
            }

            mVmotionSystem = hcm.VmotionSystem;
            mVnicManager = hcm.VirtualNicManager;

            // cache host's to be used by add/manage nic wizards
            IscsiManagerAdapter.CacheIscsiManager(host, hcm.IscsiManager);

            // The host node is used by UpdateNetworkingData for the DVS support check and is
            // passed on in NetworkingData.
            mHostNode = host.Service.Inventory.GetNode(host) as VmomiSupport.HostSystemNode;
        }

        protected override void CleanupManagedObjectRelatedData()
        {
            // Drops the filters tied to OnUpdates, then clears the cached properties so the
            // completeness check in OnUpdates waits for fresh values.
            VimContext.Service.UpdatesManager.RemoveAssociatedFilters(OnUpdates); 

            mNetworkInfo = null;
            mCapabilities = null;
            mPciDevice = null;

			// The DVS view is cleaned up but kept in the field.
			if (mDVSView != null)
				mDVSView.CleanUp();

            base.CleanupManagedObjectRelatedData();
        }

		protected override void RefreshPageData()
		{
		    // Rebuilds the views from the cached data before the base refresh; this does nothing
		    // until network info has been received.
		    UpdateNetworkingData();
			base.RefreshPageData();
		}

		private void CreateFilter()
		{
			// A single filter spec covers two objects, the network system and the host, and three
			// property paths: network info and capabilities from the network system, hardware from
			// the host.
			Vmomi.Core.PropertyCollector.FilterSpec fSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
			Vmomi.Core.PropertyCollector.ObjectSpec netSystemSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
			netSystemSpec.Obj = mNetworkSystem;
			(fSpec.ObjectSet as Vmomi.Core.PropertyCollector.ObjectSpecArray).Append(netSystemSpec);

			Vmomi.Core.PropertyCollector.ObjectSpec hostSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
			hostSpec.Obj = ManagedObject as Vmomi.HostSystem;
			(fSpec.ObjectSet as Vmomi.Core.PropertyCollector.ObjectSpecArray).Append(hostSpec);

			fSpec.PropSet = VirtualInfrastructure.Utils.PropertyCollectorOps.ToPropSpecs(
				VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo,
				VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities,
				VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware
				);

		    VirtualInfrastructure.ManagedObject mObj = ManagedObject as VirtualInfrastructure.ManagedObject;
		    if (mObj != null)
		    {
		        // OnUpdates is the callback that receives every change set from this filter.
		        mObj.Service.UpdatesManager.CreateFilter(null, fSpec, false, OnUpdates);
		    }
		}

		protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
		{
			// Walks filter updates, then object updates, then changes, matching each change by its
			// property path name.
			foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates as IEnumerable)
			{
				foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in fUpdate.ObjectSet as IEnumerable)
				{
					foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet as IEnumerable)
					{
						if (change.Name == VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.NetworkInfo)
						{
							// A null value is ignored, so the last cached value stays in place.
							if (change.Val != null)
								mNetworkInfo = (Vmomi.Host.NetworkInfo)change.Val;
						}
						else if (change.Name == VmomiSupport.MetaTypes.Vmomi.Host.NetworkSystem.PropertyPath.Capabilities)
						{
							if (change.Val != null)
								mCapabilities = change.Val as Vmomi.Host.NetCapabilities;
						}
						else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware)
						{
							if (change.Val != null)
							{
								// Only the PCI device list is kept from the hardware info.
								Vmomi.Host.HardwareInfo hardware = change.Val as Vmomi.Host.HardwareInfo;
								if (hardware != null)
								{
									mPciDevice = hardware.PciDevice;
								}
							}
						}
					}
				}
			}

			// Views are redrawn only once all three values have arrived at least once; an update
			// carrying network info and capabilities but no hardware yet is cached without
			// redrawing.
			if (mNetworkInfo != null &&
				mCapabilities != null &&
				mPciDevice != null)
			{
				UpdateNetworkingData();
			}

		}

		private void UpdateNetworkingData()
		{
			// Only network info is required here; the other fields of the bundle may be null.
			if (mNetworkInfo == null)
				return;

		    NetworkingData data = new NetworkingData();

		    data.NetworkSystem = mNetworkSystem;
		    data.NetworkInfo = mNetworkInfo;
		    data.HostNode = mHostNode;
		    data.VmotionSystem = mVmotionSystem;
		    data.VnicManager = mVnicManager;
		    data.Capabilities = mCapabilities;
		    data.PciDevice = mPciDevice;

		    mVSwitchView.IsHostConnected = IsHostConnected;

			mVSwitchView.NetworkingData = data;

		    // A non-empty proxy switch list means the host is already a DVS member, so the DVS tab
		    // is shown without the getting-started hint.
		    if ((mNetworkInfo.ProxySwitch != null) && (mNetworkInfo.ProxySwitch.Count > 0))
		    {
                // As soon as the host becomes a DVS member, the proxySwitch is populated
				ShowHideDVSView(true);
				ShowHideDVSGettingHint(false);
            }
		    else
		    {
				// The support check runs at most once between managed-object refreshes.
				if(mNeedToReEvaluateDvsSupportedFlag)
				{
					mDvsSupportedOnHost = Util.IsDvsSupportedForHost(mHostNode);
					mNeedToReEvaluateDvsSupportedFlag = false;
				}

                // Check if host is the member of a DVS already
                if (!VimContext.Service.Inventory.IsSingleHost && mDvsSupportedOnHost)
			    {
				    ShowHideDVSView(true);
					ShowHideDVSGettingHint(true);
			    }
                else
			    {
				    ShowHideDVSView(false);
			    }
		    }

			// The view may be null after a hide, or newly created by a show, in which case it gets
			// its first data here.
			if(mDVSView != null)
			{
			    mDVSView.IsHostConnected = IsHostConnected;
			    mDVSView.NetworkingData = data;
			}
		}

		/// <summary>
		/// Calling this repeatedly is harmless because ContainsDvsButton guards both branches; each
		/// add creates a new DVSwitches view.
		/// </summary>
		private void ShowHideDVSView(bool show)
		{
			if (show)
			{
				if (!ContainsDvsButton())
				{
					SuspendLayout();
					mDVSView = new DVSwitches();
					AddTab(Resource.GetString("HostConfig.Networking.DVSwitch"), mDVSView, ViewID.HCDVSButton);
					ResumeLayout(false);
				}
			}
			else
			{
				if (ContainsDvsButton())
				{
					SuspendLayout();
					// After removing the DVS tab the vSwitch button is selected and its view
					// activated, so the page falls back to the vSwitch tab.
					DoRemoveView(ViewID.HCDVSButton, true);
					mDVSView = null;
					ButtonEx button = GetButton(ViewID.HCVSwitchButton);
					button.State = EvteTo.CustomControls.ButtonState.Selected;
					SetActiveView(ViewID.HCVSwitchButton);
					ResumeLayout(false);
				}
			}
		}

		private void ShowHideDVSGettingHint(bool show)
		{
			// Without a DVS tab there is no hint to toggle.
			if(mDVSView == null)
				return;

			 if (show)
			 {
				mDVSView.IsDVSGettingStartedHintVisible = true;
			 }
			 else
			 {
				mDVSView.IsDVSGettingStartedHintVisible = false;
			 }
		}

		private bool ContainsDvsButton()
		{
			// Only the first view id of each button is checked; buttons with no view ids are
			// skipped.
			foreach (ButtonEx button in Buttons)
			{
				if (button.ViewIDs.Count > 0 && button.ViewIDs[0].ViewID == ViewID.HCDVSButton)
					return true;
			}
			return false;
		}

		public void AddTabs()
		{
			SuspendLayout();

			LabelEx vsLabel = VpxClient.Common.Util.Helper.AddLabel(
				this,
				ButtonsStartPosition.X,
				ButtonsStartPosition.Y,
				Resource.GetString("HostConfig.Networking.View"),
				FontStyle.Bold,
				true);

			// Tabs added afterwards start 10 pixels right of the label; with the label at X=5 and
			// width 40, buttons start at X=55.
			ButtonsStartPosition = new Point(
			   vsLabel.Location.X + vsLabel.Size.Width + 10,
			   ButtonsStartPosition.Y);

			AddTab(
				Resource.GetString("HostConfig.Networking.VSwitch"),
				mVSwitchView,
				ViewID.HCVSwitchButton);

			ResumeLayout(false);
		}

		public void ShowPopup(string dvsName, int portId)
		{
			// These forwarding methods do nothing, and IsInitialized returns false, while no DVS
			// tab exists.
			if (mDVSView == null)
				return;
			mDVSView.ShowPopup(dvsName, portId);
		}

		public void ShowDvsPopup(string dvsName)
		{
			if(mDVSView == null)
				return;
			mDVSView.ShowDvsPopup(dvsName);
		}

		public void ShowPortgroupPopup(string dvsName, string portgroupName)
		{
			if(mDVSView == null)
				return;
			mDVSView.ShowPortgroupPopup(dvsName, portgroupName);
		}

		public void ShowVnicPopup(String dvsName, String hostName, String vnicDevice) {
			if(mDVSView == null)
				return;
			mDVSView.ShowVnicPopup(dvsName, hostName, vnicDevice);
		}

		public void ShowVMPopup(String dvsName, String vmName, String device)
		{
			if(mDVSView == null)
				return;
			mDVSView.ShowVMPopup(dvsName, vmName, device);
		}

		public void ShowPnicPopup(String dvsName, String hostName, String pnicDevice)
		{
			if(mDVSView == null)
				return;
			mDVSView.ShowPnicPopup(dvsName, hostName, pnicDevice);
		}


		public bool IsInitialized(String dvsName)
		{
			if(mDVSView == null)
				return false;

			return mDVSView.IsInitialized(dvsName);
		}

		public void ExpandDvsDiagramItems(String dvsName)
		{
			if(mDVSView == null)
				return;
			mDVSView.ExpandDvsDiagramItems(dvsName);
		}

		public void ShowDvsDiagram(String dvsName)
		{
			if (mDVSView == null)
				return;

			mDVSView.ShowDvsDiagram(dvsName);
		}
        
        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Networking));
			this.SuspendLayout();
			// 
			// Networking
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "Networking";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
    }

	/// <summary>
	/// Snapshot of the host networking objects passed to both the vSwitch and DVS views; a new
	/// instance is built on every UpdateNetworkingData call, and only NetworkInfo is guaranteed
	/// non-null there.
	/// </summary>
	public class NetworkingData
	{
		public NetworkingData()
		{
		}
		public Vmomi.Host.NetworkSystem NetworkSystem;
		public Vmomi.Host.NetCapabilities Capabilities;
		public Vmomi.Host.VMotionSystem VmotionSystem;
		public Vmomi.Host.NetworkInfo NetworkInfo;
		public VmomiSupport.HostSystemNode HostNode;
		public Vmomi.Host.PciDeviceArray PciDevice;
		public Vmomi.Host.VirtualNicManager VnicManager;
	}
}
