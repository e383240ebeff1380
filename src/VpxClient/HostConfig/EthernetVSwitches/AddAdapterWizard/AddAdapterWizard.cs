/*
 * Wizard that adds physical NICs to a virtual switch. The constructor captures the host's network
 * info and capabilities, clones the target switch's spec, and builds three pages. The first page
 * receives the host data directly, and every page receives the wizard so it can reach the shared
 * state through its properties. On finish, the selected NICs are first detached from whichever
 * switches currently hold them. The queued switch and port group updates are then sent. This stops
 * if detaching would take away the only uplink of a switch backing the host's sole management
 * virtual NIC. Cancel discards the queued updates.
 */
namespace VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard
{
	using System;
	using System.ComponentModel;
	using EvteTo.CustomControls;
	using Vmomi;
	using Vmomi.Host;
	using VpxClientCommon.Util;
	using VpxClientCommon.WizardFramework;
	using VpxClient.Common;
	using QuabeVia;
	using VpxClient.Common.Localization;

	public class AddAdapterWizard : TocWizard
	{
		private System.ComponentModel.Container components = null;

		protected SelectNetworkAdapter mSelectNetworkAdapter;
		protected SelectNicOrder mSelectNicOrder;
		protected SummaryPg mSummaryPg;

		private Vmomi.Host.NetworkSystem mNetworkSystem;
		private Vmomi.Host.VirtualSwitchArray mvSwitches;

		// the vSwitch the adapters are added to
		private Vmomi.Host.VirtualSwitch mvSwitch;

		/// <summary>
		/// A copy of the target switch's spec, taken with ValueClone, so edits made through Spec do
		/// not alter vSwitch.Spec.
		/// </summary>
		private Vmomi.Host.VirtualSwitch.Specification mSpec;

		private Vmomi.Host.PhysicalNicArray mPhysicalNics;
		/// <summary>
		/// The NICs that RemoveNicFromVSwitch detaches from their current switches; it starts
		/// empty.
		/// </summary>
		private Vmomi.Host.PhysicalNicArray mPnicArr;
		private Vmomi.Host.NetworkInfo mNetworkInfo;
		private Vmomi.Host.NetCapabilities mNetCapabilities;

		private System.Collections.Hashtable mPciDevices;

		/// <summary>
		/// Switch name mapped to switch spec, sent by UpdatePg before any port group update.
		/// </summary>
		private System.Collections.Hashtable mVsUpdates;
		/// <summary>
		/// Port group key mapped to port group spec, sent by UpdatePg after all switch updates.
		/// </summary>
		private System.Collections.Hashtable mPgUpdates;
		/// <summary>
		/// Device names that the management-NIC check in RemoveNicFromVSwitch compares against each
		/// switch's single uplink.
		/// </summary>
		private System.Collections.ArrayList mAdapters;

		public Vmomi.Host.VirtualSwitchArray vSwitches
		{
			get {return mvSwitches;}
		}

		public Vmomi.Host.VirtualSwitch.Specification Spec
		{
			get {return mSpec;}
			set {mSpec = value;}
		}

		public Vmomi.Host.NetworkSystem NetworkSys
		{
    	    get {return mNetworkSystem;}
		}

		public Vmomi.Host.NetCapabilities NetCapabilities
		{
			get {return mNetCapabilities;}

		}

		public Vmomi.Host.VirtualSwitch vSwitch
		{
			get {return mvSwitch;}
		}

		public Vmomi.Host.PhysicalNicArray PhysicalNics
		{
			get {return mPhysicalNics;}
		}

		public Vmomi.Host.PhysicalNicArray pNicArr
		{
			get {return mPnicArr;}
			set {mPnicArr = value;}
		}

		public Vmomi.Host.NetworkInfo NetworkInfo
		{
			get {return mNetworkInfo;}
		}

		public System.Collections.Hashtable PgUpdates
		{
			get { return mPgUpdates; }
			set {mPgUpdates = value;}
		}

		public System.Collections.Hashtable VsUpdates
		{
			get {return mVsUpdates;}
			set {mVsUpdates = value;}
		}

		public System.Collections.ArrayList Adapters
		{
			get {return mAdapters;}
			set {mAdapters = value;}
		}

		/// <summary>
		/// Recomputed from the stored network info and capabilities on every read.
		/// </summary>
		public Util.NetworkAddressType NetworkAddressType
		{
			get { return Util.GetNetworkAddressType(mNetworkInfo, mNetCapabilities); }
		}

		/// <summary>
		/// Designer-only constructor; none of the wizard state is set up.
		/// </summary>
		public AddAdapterWizard()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public AddAdapterWizard(Vmomi.HostSystem host, Vmomi.Host.NetworkSystem networkSystem, Vmomi.Host.VirtualSwitch vSwitch, Vmomi.Host.NetworkInfo networkInfo, System.Collections.Hashtable pciDevices)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

			mGrayText.Text = String.Empty;

			mNetworkSystem = networkSystem;

			// Capabilities are fetched from the host once here and reused by the management NIC
			// checks.
			mNetCapabilities = mNetworkSystem.GetCapabilities();


			mvSwitches = networkInfo.Vswitch;
			mvSwitch = vSwitch;
			mPhysicalNics = networkInfo.Pnic;
			mNetworkInfo = networkInfo;
			mPciDevices = pciDevices;

			mPgUpdates = new System.Collections.Hashtable();
			mVsUpdates = new System.Collections.Hashtable();

			mPnicArr = new PhysicalNicArray();

			mAdapters = new System.Collections.ArrayList();


			mSpec = (Vmomi.Host.VirtualSwitch.Specification) vSwitch.Spec.ValueClone();

			mSelectNetworkAdapter = new SelectNetworkAdapter(this, host, mNetworkSystem, mNetworkInfo, mvSwitch, mPhysicalNics, mSpec, mPciDevices);
			mSelectNicOrder = new SelectNicOrder(this);
			mSummaryPg = new SummaryPg(this);

			mHelpFileName = Constants.HELP_FILE_NAME;

			mWzContextHelpID = "IDH_HOST_ADDADAPTER";

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		/// <summary>
		/// The order of the AddPage calls sets the page sequence.
		/// </summary>
		public override void AddPages()
		{
			mPages.AddPage(mSelectNetworkAdapter);
			mPages.AddPage(mSelectNicOrder);
			mPages.AddPage(mSummaryPg);
			mPages.Initialize();
		}

		public override void DoFinish()
		{
			try
			{

				// If RemoveNicFromVSwitch refuses, no queued update is sent, but base.DoFinish
				// still runs. An exception skips base.DoFinish and is shown with the add-adapter
				// title.
				if (RemoveNicFromVSwitch())
				{
					UpdatePg();
				}

				base.DoFinish();
			}
			catch (Exception e)
			{
				Dialogs.ShowException(e,
					Resource.GetString("AddAdapterWizard.AddAdapterWizard.AddAdapter"));

			}
		}

		public override void DoCancel(CancelEventArgs e)
		{
			// Clearing both queues makes sure a later finish sends nothing the user cancelled.
			mPgUpdates.Clear();
			mVsUpdates.Clear();
		}

		/// <summary>
		/// Matches by Device name against every switch's uplinks and returns true on the first
		/// match. It returns false when selectedPnics is empty.
		/// </summary>
		public bool NicsAlreadyAttachedToVSwitch(Vmomi.Host.PhysicalNicArray selectedPnics)
		{
			foreach (VirtualSwitch vSwitch in this.mvSwitches)
			{
				foreach (PhysicalNic pnic in vSwitch.Pnic)
				foreach (PhysicalNic sl in selectedPnics)
				{
					if( pnic.Device == sl.Device)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void UpdatePg()
		{
			foreach(string key in mVsUpdates.Keys)
			{
				this.mNetworkSystem.UpdateVirtualSwitch(key,(Vmomi.Host.VirtualSwitch.Specification)mVsUpdates[key]);
			}
			foreach (string key in mPgUpdates.Keys)
			{
				this.mNetworkSystem.UpdatePortGroup(key, (Vmomi.Host.PortGroup.Specification)mPgUpdates[key]); 			
			}
		}

		/// <summary>
		/// Remove the selected physical Nics from any VSwitch that currently holds them.
		/// </summary>
		private bool RemoveNicFromVSwitch()
		{
			// First pass: nothing is modified. It refuses when a switch's single uplink is in
			// mAdapters and that switch backs the only host management virtual NIC, because that
			// NIC would lose its link.
			foreach (Vmomi.Host.VirtualSwitch vSwitch in this.mvSwitches)
			{
				if (vSwitch.Pnic.Count == 1 && mAdapters.Contains(vSwitch.Pnic[0].Device))
				{
					Vmomi.Host.VirtualNic mgmtNic = 
						Util.GetTheOnlyHostManagementVnic(mNetworkInfo, mNetCapabilities);
					if ((mgmtNic != null) && Util.IsVSwitchBackingVnic(vSwitch, mgmtNic) )
					{
						string hostMgmtVnicTypeString = Util.GetHostManagementVnicTypeString(mNetCapabilities);

						string message = String.Format(Resource.GetString("EthernetVSwitches.Util.ErrorRemoveOnlyPnicFromVSwitchForMgmtVnic"),
							vSwitch.Name, hostMgmtVnicTypeString, vSwitch.Name);
						Dialogs.ShowError(message, Resource.GetString("Common.Util.Error"));
						return false;
					}
				}
			}

			// Second pass: for each switch holding a NIC in mPnicArr, the device is removed from
			// the bond bridge and from the teaming order, and emptied parts are set to null.
			// Example: bridge [vmnic0, vmnic1], active [vmnic0], standby [vmnic1]; removing vmnic1
			// leaves bridge [vmnic0], sets standby to null and keeps the order.
			foreach (Vmomi.Host.VirtualSwitch vSwitch in this.mvSwitches)
			{
				foreach (PhysicalNic pnic in vSwitch.Pnic)
				foreach (PhysicalNic sl in mPnicArr)
				{
					if( pnic.Device == sl.Device )
					{
						Vmomi.Host.VirtualSwitch.Specification spec;
						spec = (Vmomi.Host.VirtualSwitch.Specification) vSwitch.Spec;
						// The bridge is converted to a bond bridge so the NIC list can be edited;
						// the assert checks the conversion.
						Util.ToBondBridge(spec);
						VpxDebug.Assert(spec.Bridge is Vmomi.Host.VirtualSwitch.BondBridge);
						Vmomi.Host.VirtualSwitch.BondBridge bridge = 
							(Vmomi.Host.VirtualSwitch.BondBridge) spec.Bridge;
						bridge.NicDevice.Remove(pnic.Device);

						if (bridge.NicDevice.Count == 0)
						{
							spec.Bridge = null;
						}

						// The device is removed from the active list, or from the standby list
						// only if it is not active.
						if (    spec.Policy.NicTeaming.NicOrder != null
							 && spec.Policy.NicTeaming.NicOrder.ActiveNic != null
							 && spec.Policy.NicTeaming.NicOrder.ActiveNic.Contains(pnic.Device) )
						{
							spec.Policy.NicTeaming.NicOrder.ActiveNic.Remove(pnic.Device);
						}
						else if (    spec.Policy.NicTeaming.NicOrder != null 
								  && spec.Policy.NicTeaming.NicOrder.StandbyNic != null
							      && spec.Policy.NicTeaming.NicOrder.StandbyNic.Contains(pnic.Device))
						{
							spec.Policy.NicTeaming.NicOrder.StandbyNic.Remove(pnic.Device);
						}


						if (    spec.Policy.NicTeaming.NicOrder != null
							 && spec.Policy.NicTeaming.NicOrder.ActiveNic != null
							 && spec.Policy.NicTeaming.NicOrder.ActiveNic.Count == 0)
						{
							spec.Policy.NicTeaming.NicOrder.ActiveNic = null;
						}

						if (    spec.Policy.NicTeaming.NicOrder != null
							 && spec.Policy.NicTeaming.NicOrder.StandbyNic != null
							 && spec.Policy.NicTeaming.NicOrder.StandbyNic.Count == 0)
						{
							spec.Policy.NicTeaming.NicOrder.StandbyNic = null;
						}

						// With both lists null, the whole NIC order is dropped.
						if (    spec.Policy.NicTeaming.NicOrder != null
							 && spec.Policy.NicTeaming.NicOrder.ActiveNic == null
							 && spec.Policy.NicTeaming.NicOrder.StandbyNic == null)
						{
							spec.Policy.NicTeaming.NicOrder = null;
						}

						// One update is sent per matched NIC, so a switch losing two NICs is
						// updated twice.
						this.mNetworkSystem.UpdateVirtualSwitch(vSwitch.Name, spec);
					}
				}
			}

			return true;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddAdapterWizard));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.mPnlWait.SuspendLayout();
			this.SuspendLayout();
			// 
			// picWatermark
			// 
			resources.ApplyResources(this.picWatermark, "picWatermark");
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			resources.ApplyResources(this.tocTOC, "tocTOC");
			// 
			// pnlHeading
			// 
			resources.ApplyResources(this.pnlHeading, "pnlHeading");
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			// 
			// lblSubtitle
			// 
			resources.ApplyResources(this.lblSubtitle, "lblSubtitle");
			// 
			// mGrayText
			// 
			resources.ApplyResources(this.mGrayText, "mGrayText");
			// 
			// pnlButtons
			// 
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			// 
			// btnBack
			// 
			resources.ApplyResources(this.btnBack, "btnBack");
			// 
			// btnNext
			// 
			resources.ApplyResources(this.btnNext, "btnNext");
			// 
			// BtnCancel
			// 
			resources.ApplyResources(this.BtnCancel, "BtnCancel");
			// 
			// pnlPage
			// 
			resources.ApplyResources(this.pnlPage, "pnlPage");
			// 
			// mPnlWait
			// 
			resources.ApplyResources(this.mPnlWait, "mPnlWait");
			// 
			// AddAdapterWizard
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "AddAdapterWizard";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.mPnlWait.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
