using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VmomiSDK = Vmomi;
using Vmomi;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.HostConfig;
using IscsiStatusCache = VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache;

using VmomiSDKHost = Vmomi.Host;
using VpxClient.Common.Localization;


namespace VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard
{
	public partial class SelectNetworkAdapter : TocWzPage
	{
		#region Member Variables
		private AddAdapterWizard mParent = null;
		private HostSystem mHost = null;
		private VmomiSDKHost.NetworkSystem mNetworkSystem = null;
		private VmomiSDKHost.VirtualSwitchArray mvSwitches = null;
		private VmomiSDKHost.VirtualSwitch mvSwitch = null;
		private VmomiSDKHost.PhysicalNicArray mPhysicalNics;
		List<VmomiSDKHost.PhysicalNic> mUnclaimedAdapters;
		System.Collections.ArrayList mSwitchAdapters;
		private VmomiSDKHost.VirtualSwitch.Specification mSpecOriginal;
		private VmomiSDKHost.VirtualSwitch.Specification mSpec;
		VmomiSDKHost.NetworkInfo mNetworkInfo;
		int mAdapterCount = 0;
		System.Collections.ArrayList mAdapters = null;
		System.Collections.Hashtable mPciDevices = null;
		private readonly IscsiStatusCache.IscsiStatusCache mIscsiStatusCache;
		private ValidatePageDataArgs mValidateDataArgs;
		private bool mIsFirstActivation = true;
		private const string SUBCATEGORY_FORMAT = "  {0}";

		#endregion

		#region Constructors
		public SelectNetworkAdapter()
		{
			InitializeComponent();
		}

		public SelectNetworkAdapter(TocWizard parent,
			VmomiSDK.HostSystem host,
			VmomiSDKHost.NetworkSystem networkSystem,
			VmomiSDKHost.NetworkInfo networkInfo,
			VmomiSDKHost.VirtualSwitch vSwitch,
			VmomiSDKHost.PhysicalNicArray pnics,
			VmomiSDKHost.VirtualSwitch.Specification spec,
			System.Collections.Hashtable pciDevices)
			: base(parent)
		{
			InitializeComponent();

			mParent = (AddAdapterWizard)parent;
			mGroupDepth = 0;
			mTitle = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.SelectNetworkAdapter");
			mSubtitle = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.NicsSelected");
			mTocEntry = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.Adapter");

			BeginValidateData += new ValidatePageDataEventHandler(SelectNetworkAdapter_BeginValidateData);

			mHost = host;
			mNetworkSystem = networkSystem;
			mNetworkInfo = networkInfo;
			mvSwitches = networkInfo.Vswitch;
			mvSwitch = vSwitch;
			// A deep copy of the incoming spec, kept so that every time the selection changes
			// ValidateData can rebuild mSpec from it instead of piling the new nics onto an
			// earlier result.
			mSpecOriginal = spec.ValueClone() as VmomiSDKHost.VirtualSwitch.Specification;
			mSpec = spec;
			mPhysicalNics = pnics;
			mPciDevices = pciDevices;
			mSwitchAdapters = new System.Collections.ArrayList();
			mAdapters = new System.Collections.ArrayList();
			mCheckColumnHeader.ColumnImage = (Bitmap)Resource.GetImage("buttons/checkboxes");
			mCheckColumnHeader.ColumnImageCount = 2;
			mCheckColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.ImageOnly;
			mAdapterColumnHeader.ColumnImage = (Bitmap)Resource.GetImage("hostConfig/vSwitch/iconNetworkAdapter");
			mAdapterColumnHeader.ColumnImageCount = 1;
			mNetworksColumnHeader.HasMultiLineText = true;
			mAdapterList.AutoSizeLastCol = true;

			staticDetails.Text = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.SelectNetworkAdapterStaticText");

			mIscsiStatusCache = IscsiStatusCache.IscsiStatusCache.InstanceOf(typeof(IscsiStatusCache.PnicStatusCache));
			mIscsiStatusCache.OnQueryStatusComplete += OnQueryIscsiStatusComplete;
		}

		#endregion class constructors

		#region Overridden methods
		public override void OnActivate()
		{
			// Do this only the first time after the page is loaded.
			if (mIsFirstActivation) {
				Init();
				mIsFirstActivation = false;
			}

			mParent.NextEnabled = (mAdapterCount > 0);

			base.OnActivate();
		}

		public override void AddSummaryItems(ListView list)
		{
			// Empty strings are set before the base call, so this page adds no option or value of
			// its own to the summary.
			mSummaryOption = "";
			mSummaryValue = "";
			base.AddSummaryItems(list);
		}
		#endregion Overridden methods

		#region Class methods
		public void Init()
		{
			mUnclaimedAdapters = new List<VmomiSDKHost.PhysicalNic>();
			foreach (VmomiSDKHost.PhysicalNic pnic in mPhysicalNics)
			{
				mUnclaimedAdapters.Add(pnic);
			}

			// Remove Adapters from list if they are
			// in use by a VSwitch
			foreach (VmomiSDKHost.VirtualSwitch vSwitch in mvSwitches)
			{
				SwitchAdapterList switchAdapterList = new SwitchAdapterList(vSwitch);
				mSwitchAdapters.Add(switchAdapterList);

				foreach (VmomiSDKHost.PhysicalNic vmnicKey in vSwitch.Pnic)
				{
					switchAdapterList.Adapters.Add(vmnicKey);

					// Only the first entry with a matching Device name is removed, and the loop
					// breaks right away because the list was changed and its enumerator can no
					// longer be used.
					foreach (VmomiSDKHost.PhysicalNic pnic in mUnclaimedAdapters)
					{
						if (pnic.Device.Equals(vmnicKey.Device))
						{
							mUnclaimedAdapters.Remove(pnic);
							break;
						}
					}
				}
			}

			// Remove Adapters from list if they are
			// used by a HostProxySwitch
			if (mNetworkInfo.ProxySwitch != null)
			{
				foreach (VmomiSDKHost.HostProxySwitch proxySwitch in mNetworkInfo.ProxySwitch)
				{
					foreach (VmomiSDKHost.PhysicalNic vmnicKey in proxySwitch.Pnic)
					{
						foreach (VmomiSDKHost.PhysicalNic pnic in mUnclaimedAdapters)
						{
							if (pnic.Device.Equals(vmnicKey.Device))
							{
								mUnclaimedAdapters.Remove(pnic);
								break;
							}
						}
					}
				}
			}

			// Display all unclaimed adapters
			String parentCategoryName = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.UnclaimedAdapters");
			AddPnicItems(parentCategoryName, null, mUnclaimedAdapters);

			// Add Adapters from switches
			foreach (SwitchAdapterList switchAdapterList in mSwitchAdapters)
			{
				// The switch being edited is skipped, since its own adapters are already attached
				// to it. Switches with no nics are skipped too, so no empty category appears.
				if (!mvSwitch.Equals(switchAdapterList.VSwitch)	// Do not include adapters of this vSwitch
					&& switchAdapterList.VSwitch.Pnic.Count > 0)
				{
					parentCategoryName = String.Format(Resource.GetString(
						"AddAdapterWizard.SelectNetworkAdapter.ParamsAdapters"),
						switchAdapterList.VSwitch.Name);
					AddPnicItems(parentCategoryName, switchAdapterList.VSwitch, switchAdapterList.Adapters);
				}
			}
		}

		// Sort pnics by vendor-model and display the vendor categories.
		private void AddPnicItems(
			string parentCategoryName,
			object parentCategoryTag,
			List<VmomiSDKHost.PhysicalNic> pnicList)
		{
			SortedDictionary<String, List<VmomiSDKHost.PhysicalNic>> vendorModelMap = GetPnicVendorModelMap(pnicList);

			// No vendor categories were found because there are no pnics in the list.
			if (vendorModelMap.Count == 0) {
				return;
			}

			// We have pnics to show
			ListViewItem categoryItem = mAdapterList.AddCategory(parentCategoryName);
			mAdapterList.SetItemTag(categoryItem, parentCategoryTag);

			StringArray deviceList = new StringArray();
			foreach (VmomiSDKHost.PhysicalNic pnic in pnicList) {
				deviceList.Append(pnic.Device);
			}

			VmomiSDKHost.PhysicalNic.NetworkHintArray networkHints = null;
			// Network hints are fetched only when the parent reports support for them. If the call
			// fails, the error is shown and every row is still added, with hints passed as null.
			if (mParent.NetCapabilities != null && mParent.NetCapabilities.SupportsNetworkHints) {
				try {
					networkHints = mNetworkSystem.QueryNetworkHint(deviceList);
				} catch (Exception e) {
					Dialogs.ShowException(e);
				}
			}

			// iterate through the Vendor list and add vendor-model categories for each Vendor
			foreach (KeyValuePair<string, List<VmomiSDKHost.PhysicalNic>> kvPair in vendorModelMap) {
				ListViewItem vendorCategoryItem = mAdapterList.AddCategory(String.Format(SUBCATEGORY_FORMAT, kvPair.Key));
				mAdapterList.SetItemTag(vendorCategoryItem, null);

				// iterate through pnics in each Vendor category and add to Vendor categories
				foreach (VmomiSDKHost.PhysicalNic pnic in kvPair.Value) {
					ListViewItem pnicItem = new ListViewItem();
					mAdapterList.SetItemTag(pnicItem, pnic);
					EvteTo.CustomControls.ImageObject imageObject = mAdapterList.AddImageSubItem(pnicItem, "", 0, 0);
					imageObject.CanToggle = true;
					imageObject.ImageClicked += new EvteTo.CustomControls.ImageClickedEventHandler(OnCheckBoxClicked);
					mAdapterList.AddSubItem(pnicItem, pnic.Device, 0);
					VmomiSDKHost.PhysicalNic.LinkSpeedDuplex speed = pnic.LinkSpeed;
					string speedString = Resource.GetString("AddAdapterWizard.SelectNetworkAdapter.down");
					// A null LinkSpeed is shown as the "down" text; otherwise the speed in Mb is
					// filled into the full or half duplex format, for example 1000 with duplex
					// true gives the full-duplex string with 1000.
					if (speed != null) {
						int speedMb = speed.SpeedMb;
						bool duplex = speed.Duplex;
						speedString = String.Format(duplex ? Resource.GetString(
							"AddAdapterWizard.SelectNetworkAdapter.ParamsFull") : Resource.GetString(
							"AddAdapterWizard.SelectNetworkAdapter.ParamsHalf"), speedMb);
					}
					mAdapterList.AddSubItem(pnicItem, speedString, 0);

					string vswitchAndPortgroup = Util.GetNetworkHints(pnic.Device, 
						networkHints, mParent.NetworkAddressType);
					mAdapterList.AddSubItem(pnicItem, vswitchAndPortgroup, 0);		

					mAdapterList.Items.Add(pnicItem);
					mAdapterList.SetParentItem(pnicItem, categoryItem);
				}
			}
		}

		// Create a map from Vendor Name to List of pnics of that vendor.
		private SortedDictionary<String, List<VmomiSDKHost.PhysicalNic>> GetPnicVendorModelMap(
			List<VmomiSDKHost.PhysicalNic> pnicAdapters) {
			SortedDictionary<String, List<VmomiSDKHost.PhysicalNic>> vendorModelMap =
				new SortedDictionary<String,List<VmomiSDKHost.PhysicalNic>>();

			if (pnicAdapters != null) {
				foreach (VmomiSDKHost.PhysicalNic pnic in pnicAdapters) {
					Util.AddPnicToVendorModelMap(pnic, mPciDevices, vendorModelMap);
				}
			}

			return vendorModelMap;
		}

		private void OnCheckBoxClicked(object sender)
		{
			EvteTo.CustomControls.ObjectEx obj = (EvteTo.CustomControls.ObjectEx) sender;
			ListViewItem item = this.mAdapterList.Items[obj.Row];
			string device = ((VmomiSDKHost.PhysicalNic) obj.TagRow).Device;

			if (obj.ImageIndex == 1) {
				if (!mAdapters.Contains(device)) {
					mAdapters.Add(device);
				}
				// The count moves on every toggle, while mAdapters holds each device at most once.
				// Next stays enabled only while the count is above zero.
				mAdapterCount++;

				// We show thorbber only for pnics that are already associated with
				// a vmkernel or a vswitch. pnics that have not been assigned to any
				// switch should not cause the wizard to wait until the read is complete.
				if (!IsUnclaimedAdapter(device)) {
					mIscsiStatusCache.QueryStatusAsync(mHost, device);
				}
			}
			else {
				if (mAdapters.Contains(device)) {
					mAdapters.Remove(device);
				}
				mAdapterCount--;
			}

			if (mAdapterCount > 0) {
				mParent.NextEnabled = true;
			}
			else {
				mParent.NextEnabled = false;
			}
		}

		private bool IsUnclaimedAdapter(string pnicDevice) {
			bool isUnclaimed = false;

			foreach (VmomiSDKHost.PhysicalNic pnic in mUnclaimedAdapters) {
				if (pnic.Device == pnicDevice) {
					isUnclaimed = true;
				}
			}

			return isUnclaimed;
		}

		public void UpdateAdapters()
		{
			try {
				// Add selected Adapters to work array
				mParent.pNicArr.Clear();
				VmomiSDKHost.PhysicalNicArray selectedAdapters = GetSelectedPhysicalNics();
				foreach (VmomiSDKHost.PhysicalNic pnic in selectedAdapters) {
					mParent.pNicArr.Append(pnic);
				}

				// With nothing selected, pNicArr is left empty and the spec and bridge are not
				// changed.
				if (selectedAdapters.Count == 0) {
					return;
				}

				// The new bridge is always a BondBridge. A SimpleBridge holds exactly one device,
				// so it is converted by copying that one device first and then appending each
				// selected adapter after it.
				VmomiSDKHost.VirtualSwitch.BondBridge bondBridge = VmomiSDKHost.VirtualSwitch.BondBridge.NewInstance();
				
				// Seed bridge with the original
				// Should either have a SimpleBridge i.e. just 1 nic_device, or a BondBridge
				if (mSpec.Bridge != null) {
					if (mSpec.Bridge is VmomiSDKHost.VirtualSwitch.SimpleBridge) {
						bondBridge.NicDevice.Append(((VmomiSDKHost.VirtualSwitch.SimpleBridge)mSpec.Bridge).NicDevice);
					}
					else {
						foreach (String device in ((VmomiSDKHost.VirtualSwitch.BondBridge) mSpec.Bridge).NicDevice) {
							bondBridge.NicDevice.Append(device);
						}
					}
				}

				VmomiSDKHost.PortGroup.Specification pgSpec;
				Dictionary<string, VmomiSDKHost.PortGroup.Specification> pgSpecs =
					new Dictionary<string, VmomiSDKHost.PortGroup.Specification>();
				foreach (VmomiSDKHost.PhysicalNic pnic in selectedAdapters) {
					String device = pnic.Device;
					bondBridge.NicDevice.Append(device);

					if (mSpec.Policy.NicTeaming.NicOrder == null) {
						mSpec.Policy.NicTeaming.NicOrder = VmomiSDKHost.NetworkPolicy.NicOrderPolicy.NewInstance();
					}
					// A selected device is taken off the standby list, and only its first
					// occurrence is removed, before it is appended to the active list, so it is
					// not listed as both.
					StringArray standbyList = mSpec.Policy.NicTeaming.NicOrder.StandbyNic;
					if (standbyList != null) {
						for (int j = 0; j < standbyList.Count; j++) {
							if (standbyList[j] == device) {
								standbyList.RemoveAt(j);
								break;
							}
						}
					}
					mSpec.Policy.NicTeaming.NicOrder.ActiveNic.Append(device);

					// Add to portgroups of this vswitch
					foreach (VmomiSDKHost.PortGroup pg in mvSwitch.Portgroup) {
						// Only port groups that define their own nic order are changed. Each
						// selected device is appended to one copy of that order per port group,
						// and the copy replaces any earlier entry in PgUpdates.
						if (pg.Spec.Policy.NicTeaming != null && pg.Spec.Policy.NicTeaming.NicOrder != null) {
							if (!pgSpecs.TryGetValue(pg.Spec.Name, out pgSpec)) {
								pgSpec = (VmomiSDKHost.PortGroup.Specification) pg.Spec.ValueClone();
								pgSpecs[pg.Spec.Name] = pgSpec;
							}
							pgSpec.Policy.NicTeaming.NicOrder.ActiveNic.Append(device);
							// If we already have specs for this pg, let's use that
							// so that new nic device isn't lost.
							if (!mParent.PgUpdates.Contains(pgSpec.Name)) {
								mParent.PgUpdates.Add(pgSpec.Name, pgSpec);
							}
							else {
								mParent.PgUpdates[pgSpec.Name] = pgSpec;
							}
						}
					}
				}
				mSpec.Bridge = bondBridge;
			} catch (Exception ex) {
				Dialogs.ShowException(ex);
			}
		}

		private bool Checked(ListViewItem item)
		{
			bool check = false;
			try {
				EvteTo.CustomControls.ImageObject o = mAdapterList.GetObject(item.SubItems[0]) as EvteTo.CustomControls.ImageObject;
				// Image index 0 means unchecked. If the first subitem has no ImageObject, the
				// exception is swallowed and the row counts as unchecked.
				check = o.ImageIndex > 0;
			}	
			catch (Exception) {
			}
			return check;
		}

		private void OnQueryIscsiStatusComplete(object sender, IscsiStatusCache.IscsiStatusCache.IscsiStatusEventArgs args)
		{
			// Ignore, "late duplicate", if we are done or have switched over to a different wizard page already.
			if (IsDisposed || !mParent.IsCurrentPage(this)) {
				return;
			}

			// Finish validation only after the last outstanding query has come back.
			// mValidateDataArgs is cleared before ValidateData runs, so a completion that arrives
			// later cannot close the same request twice.
			if (!mIscsiStatusCache.HasPendingQueries && mValidateDataArgs != null) {
				ValidatePageDataArgs validateDataArgs = mValidateDataArgs;
				mValidateDataArgs = null;
				PageValidationResult ret = this.ValidateData();
				mAdapterList.Enabled = true;
				mParent.StopThrobber();
				validateDataArgs.EndValidateData(ret);
			}
		}

		private bool SelectNetworkAdapter_BeginValidateData(ValidatePageDataArgs e)
		{
			// Returning true tells the framework that validation is deferred. The list is disabled
			// so the selection cannot change while the queries run, and OnQueryIscsiStatusComplete
			// ends the deferred validation later.
			if (mIscsiStatusCache.HasPendingQueries) {
				mAdapterList.Enabled = false;
				mValidateDataArgs = e;
				mParent.StartThrobber();
				return true;	// Can't validate right now, there are pending async queries.
			} else {
				return false;	// Carry on with validation.
			}
		}

		public override PageValidationResult ValidateData()
		{
			bool nicsChanged = false;

			// Simple check if there is a different number of nics selected
			if (mParent.Adapters.Count != mAdapters.Count) {
				nicsChanged = true;
			}
			else {
				for (int i = 0; i < mParent.Adapters.Count; i++) {
					// Simple check if there are different nics selected
					if (!mAdapters.Contains((String) mParent.Adapters[i])) {
						nicsChanged = true;
						break;
					}
				}
			}

			if (nicsChanged) {
				VmomiSDKHost.PhysicalNicArray selectedAdapters = GetSelectedPhysicalNics();
				
				// Check if the selected nics are already attached to vswitches
				if (mParent.NicsAlreadyAttachedToVSwitch(selectedAdapters)) {
					// Prompt user whether to continue with the selection
					if (DialogResult.No == Dialogs.ShowYesNoQs(
						Resource.GetString("EthernetVSwitches.AddAdapterWizard.SelectNetworkAdapter.ConfirmSelectedNetworkAdapters"),
						Resource.GetString("EthernetVSwitches.AddAdapterWizard.SelectNetworkAdapter.ConfirmSelectedNetworkAdaptersCaption")
						)) {
						// If the user declines, the page does not pass validation and nothing is
						// recorded, so mParent.Adapters stays as it was and the next attempt
						// compares against that again.
						return InValidateData();
					}
				}

				// Check if any of the selected nics can be part of an iSCSI network port binding
				bool boundNics = false;
				foreach (VmomiSDKHost.PhysicalNic pnic in selectedAdapters) {
					// query cache, it will have already returned results. because status was probed when selection was made
					VpxClient.HostConfig.iSCSIInitiators.IscsiStatusAdapter iscsiStatus = mIscsiStatusCache.QueryStatusSync(mHost, pnic.Device);
					if (iscsiStatus.IsBound) {
						boundNics = true;
						break;
					}
				}
				if (boundNics) {
					// Prompt user whether to continue with the selection
					if (DialogResult.No == Dialogs.ShowWarning(
						Resource.GetString("EthernetVSwitches.AddAdapterWizard.SelectNetworkAdapter.IscsiBoundNicsWarning"),
						Resource.GetString("EthernetVSwitches.AddAdapterWizard.SelectNetworkAdapter.IscsiBoundNicsCaption"),
						MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2)) {
						return InValidateData();
					}
				}

				// Re-seed the spec with the original information so that the
				// pnic is added once to the vswitch from the FinishPage.
				mSpec = mSpecOriginal.ValueClone() as VmomiSDKHost.VirtualSwitch.Specification;
				mParent.Spec = mSpec;

				// Add the selected pnics to work arrays
				UpdateAdapters();

				// Add to parent's list of adapters
				System.Collections.ArrayList newList = new System.Collections.ArrayList();
				foreach (String device in mAdapters) {
					newList.Add(device);
				}
				mParent.Adapters = newList;
			}

			return base.ValidateData();
		}

		private VmomiSDKHost.PhysicalNicArray GetSelectedPhysicalNics()
		{
			VmomiSDKHost.PhysicalNicArray selectedAdapters = new VmomiSDKHost.PhysicalNicArray();
			foreach (ListViewItem item in mAdapterList.Items) {
				EvteTo.CustomControls.ItemInfo itemInfo = (EvteTo.CustomControls.ItemInfo) item.Tag;
				// Only rows styled as controls are considered, which leaves out the category and
				// vendor heading rows. Their tag is either null or a switch, not a PhysicalNic.
				if (itemInfo != null && itemInfo.Style == EvteTo.CustomControls.ItemStyle.Control && Checked(item)) {
					VmomiSDKHost.PhysicalNic pnic = (VmomiSDKHost.PhysicalNic) mAdapterList.GetItemTag(item);
					selectedAdapters.Append(pnic);
				}
			}
			return selectedAdapters;
		}
		#endregion Class methods

		#region Nested types
		/// <summary>
		/// This pairs a switch with its physical nics, taken from the switch's Pnic list.
		/// </summary>
		public class SwitchAdapterList
		{
			protected VmomiSDKHost.VirtualSwitch mVSwitch;
			protected List<VmomiSDKHost.PhysicalNic> mAdapters;
			protected bool mbEdited;

			public VmomiSDKHost.VirtualSwitch VSwitch
			{
				get { return mVSwitch; }
			}

			public List<VmomiSDKHost.PhysicalNic> Adapters
			{
				get { return mAdapters; }
			}

			public bool Edited
			{
				get { return mbEdited; }
				set { mbEdited = value; }
			}

			public SwitchAdapterList(VmomiSDKHost.VirtualSwitch vSwitch)
			{
				mbEdited = false;
				mVSwitch = vSwitch;
				mAdapters = new List<VmomiSDKHost.PhysicalNic>();
			}
		}
		#endregion Nested types
	}
}
