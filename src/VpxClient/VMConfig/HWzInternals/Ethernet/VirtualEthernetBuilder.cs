/*
 * Builds a virtual Ethernet card and its network backing from the device options and networks that
 * the VM context reports. Initialize must run first: it loads each adapter type's option, then
 * fills the DVS, named and legacy network lists from backing options found on the PCNet32 option,
 * and picks a default network type. SetupAdapterTypeComboBox fills and binds the adapter list,
 * which AdapterType reads afterwards. BuildDevice creates the card of the selected type and
 * records its option, which BuildConnectInfo then reuses. BuildBackingInfo turns the chosen
 * network type and the current list selection into backing info.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace VpxClient.VMConfig.HWzInternals.Ethernet {

internal class VirtualEthernetBuilder : VirtualDeviceBuilder {

   /// <summary>
   /// Adapter kinds are distinct powers of two, with -1 for Unknown; ComboBoxItem carries them and
   /// BuildDevice only compares them for equality.
   /// </summary>
   public enum AdapterTypeEnum {
      Unknown = -1,
      Vlance  = 1 << 1,
      Vmxnet  = 1 << 2,
      E1000   = 1 << 3,
      Vmxnet2 = 1 << 4,
      Vmxnet3 = 1 << 5,
      E1000e =  1 << 6,
   }

   /// <summary>
   /// Values are passed as ints to mNetworkTypeSwitch as its state keys, and NetworkType casts the
   /// stored choice back to this enum.
   /// </summary>
   public enum NetworkTypeEnum {
      Unknown = -1,
      Named  = 1 << 1,
      Legacy = 1 << 2,
      DVS    = 1 << 3,
   }

   public VirtualEthernetBuilder() : base() {
   }

   /// <summary>
   /// The adapter options must be loaded before the three Build*Connections calls, because each of
   /// them looks up its backing option on mVirtualPCNet32Option.
   /// </summary>
   public override void Initialize() {
      base.Initialize();
      InitializeAdapterTypeSwitch();
      BuildDVSConnections();
      BuildNetworkConnections();
      BuildLegacyNetworkConnections();

      // Named and Legacy are both enabled when mNetworkBackingOption was found, and DVS is enabled
      // when mDVSOption was found.
      mNetworkTypeSwitch.AddState( (int)NetworkTypeEnum.Named , mNetworkBackingOption != null );
      mNetworkTypeSwitch.AddState( (int)NetworkTypeEnum.Legacy , mNetworkBackingOption != null );
      mNetworkTypeSwitch.AddState( (int)NetworkTypeEnum.DVS, mDVSOption != null );

      // The default is chosen by priority DVS, then Named, then Legacy; if none is enabled,
      // SetChoice is never called here.
      if (mNetworkTypeSwitch.IsEnabled( (int)NetworkTypeEnum.DVS )) {
         mNetworkTypeSwitch.SetChoice( (int)NetworkTypeEnum.DVS );
      }else if (mNetworkTypeSwitch.IsEnabled( (int)NetworkTypeEnum.Named )) {
         mNetworkTypeSwitch.SetChoice( (int)NetworkTypeEnum.Named );
      }else if (mNetworkTypeSwitch.IsEnabled( (int)NetworkTypeEnum.Legacy )) {
         mNetworkTypeSwitch.SetChoice( (int)NetworkTypeEnum.Legacy );
      }
   }
 

   /// <summary>
   /// Each lookup walks the returned collection and keeps the last option in it; an empty
   /// collection leaves that field null, and a null field keeps the adapter out of the combo box.
   /// </summary>
   private void InitializeAdapterTypeSwitch() {
      ICollection deviceOptions;

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualPCNet32Option));
      foreach (Vmomi.Vm.Device.VirtualPCNet32Option option in deviceOptions) {
         mVirtualPCNet32Option = option;
      }

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualVmxnetOption));
      foreach (Vmomi.Vm.Device.VirtualVmxnetOption option in deviceOptions) {
         mVirtualVmxnetOption = option;
      }

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualE1000Option));
      foreach (Vmomi.Vm.Device.VirtualE1000Option option in deviceOptions) {
         mVirtualE1000Option = option;
      }

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualVmxnet2Option));
      foreach (Vmomi.Vm.Device.VirtualVmxnet2Option option in deviceOptions) {
         mVirtualVmxnet2Option = option;
      }

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualVmxnet3Option));
      foreach (Vmomi.Vm.Device.VirtualVmxnet3Option option in deviceOptions) {
         mVirtualVmxnet3Option = option;
      }

      deviceOptions = this.VirtualContext.GetDeviceOptions(typeof(Vmomi.Vm.Device.VirtualE1000eOption));
      foreach (Vmomi.Vm.Device.VirtualE1000eOption option in deviceOptions) {
         mVirtualE1000eOption = option;
      }

      this.VirtualContext.GetGuestOsDescriptor();
   }

   /// <summary>
   /// Casts the bound selection back to ComboBoxItem, so it is only meaningful after
   /// SetupAdapterTypeComboBox has filled and selected the list.
   /// </summary>
   public AdapterTypeEnum AdapterType {
      get {
         return ((ComboBoxItem)mAdapterTypeSelectionOptions.SelectedItem).AdapterType;
      }
   }

   /// <summary>
   /// Adds one entry for each adapter whose option exists and whose card type the guest OS lists as
   /// supported, in the order PCNet32, Vmxnet, E1000, Vmxnet2, Vmxnet3, E1000e. Any entry matching
   /// the guest's recommended card becomes selected, and the list is then bound to the combo box.
   /// </summary>
   public void SetupAdapterTypeComboBox( ComboBox comboBox,
                                         VpxClient.Common.ControlBinding.ControlBinder mediator ) {
      Vmomi.Vm.GuestOsDescriptor desc = this.VirtualContext.GetGuestOsDescriptor();

      Type recommendedEthernetCardType = desc.RecommendedEthernetCard;
      VpxDebug.Assert( desc.SupportedEthernetCard.Contains(recommendedEthernetCardType) );

      if (mVirtualPCNet32Option != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualPCNet32))) {

         ComboBoxItem item;
         // The PCNet32 entry carries AdapterTypeEnum.Vlance in both cases; only its label changes
         // when the option reports morphing support.
         if (HasMorphingSupport()) {
            item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeMorphing" ),
                                    AdapterTypeEnum.Vlance);
         }else {
            item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypePCNet32" ),
                                    AdapterTypeEnum.Vlance);
         }

         mAdapterTypeSelectionOptions.Add( item );

         if (typeof(Vmomi.Vm.Device.VirtualPCNet32) == recommendedEthernetCardType) {
            mAdapterTypeSelectionOptions.SelectedItem = item;
         }
      }

      if (mVirtualVmxnetOption != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualVmxnet))) {
         // Vmxnet is left out exactly when the morphing entry was added above: PCNet32 option
         // present, morphing supported and PCNet32 supported by the guest. In that case a Vmxnet
         // recommendation selects nothing.
         if (mVirtualPCNet32Option == null || !mVirtualPCNet32Option.SupportsMorphing || !desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualPCNet32))) {
            ComboBoxItem item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeVmxnet" ),
                                                 AdapterTypeEnum.Vmxnet);
            mAdapterTypeSelectionOptions.Add( item );

            if (typeof(Vmomi.Vm.Device.VirtualVmxnet) == recommendedEthernetCardType) {
               mAdapterTypeSelectionOptions.SelectedItem = item;
            }
         }
      }

      if (mVirtualE1000Option != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualE1000))) {
         ComboBoxItem item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeE1000" ),
                                              AdapterTypeEnum.E1000);
         mAdapterTypeSelectionOptions.Add( item );

         if (typeof(Vmomi.Vm.Device.VirtualE1000) == recommendedEthernetCardType) {
             mAdapterTypeSelectionOptions.SelectedItem = item;
         }            
      }

      if (mVirtualVmxnet2Option != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualVmxnet2))) {
         ComboBoxItem item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeVmxnet2" ),
                                              AdapterTypeEnum.Vmxnet2);
         mAdapterTypeSelectionOptions.Add( item );

         if (typeof(Vmomi.Vm.Device.VirtualVmxnet2) == recommendedEthernetCardType) {
             mAdapterTypeSelectionOptions.SelectedItem = item;
         }            
      }

      if (mVirtualVmxnet3Option != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualVmxnet3))) {
         ComboBoxItem item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeVmxnet3" ),
                                              AdapterTypeEnum.Vmxnet3);
         mAdapterTypeSelectionOptions.Add( item );

         if (typeof(Vmomi.Vm.Device.VirtualVmxnet3) == recommendedEthernetCardType) {
             mAdapterTypeSelectionOptions.SelectedItem = item;
         }            
      }
      if (mVirtualE1000eOption != null && desc.SupportedEthernetCard.Contains(typeof(Vmomi.Vm.Device.VirtualE1000e))) {
         ComboBoxItem item = new ComboBoxItem(VpxClient.Common.Localization.Resource.GetString( "HWz.EthernetConnectionPage.TypeE1000e" ),
                                              AdapterTypeEnum.E1000e);
         mAdapterTypeSelectionOptions.Add( item );

         if (typeof(Vmomi.Vm.Device.VirtualE1000e) == recommendedEthernetCardType) {
             mAdapterTypeSelectionOptions.SelectedItem = item;
         }            
      }

      // When the recommended card produced no entry, the first added entry is used. For example,
      // if the guest recommends Vmxnet but the morphing entry replaced it, index 0 is that
      // morphing entry.
      if (mAdapterTypeSelectionOptions.SelectedItem == null) {
         mAdapterTypeSelectionOptions.SelectedIndex = 0;
      }

      mediator.Bind( mAdapterTypeSelectionOptions , comboBox );
   }

   public VpxClient.Common.ControlBinding.IEnum NetworkTypeSwitch {
      get {
         return mNetworkTypeSwitch;
      }
   }

   /// <summary>
   /// Reads and writes the shared network-type switch that Initialize set up; BuildBackingInfo
   /// decides which backing to build from this value.
   /// </summary>
   public NetworkTypeEnum NetworkType {
      get {
         return (NetworkTypeEnum)mNetworkTypeSwitch.GetChoice();
      }
      set {
         mNetworkTypeSwitch.SetChoice( (int)value );
      }
   }

   public VpxClient.Common.ControlBinding.ISingleSelection GetNetworkConnections() {
      return mNetworkConnections;
   }

   public VpxClient.Common.ControlBinding.ISingleSelection GetLegacyNetworkConnections() {
      return mLegacyNetworkConnections;
   }

   private void BuildNetworkConnections() {
      // The named-network backing option is looked up on the PCNet32 option, not on the adapter
      // the user finally selects.
      mNetworkBackingOption = FindBackingOption(mVirtualPCNet32Option,typeof(Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption)) as Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption;

      if ( null != mNetworkBackingOption ) {
         ICollection relevantNetworks = this.VirtualContext.GetNetworks();
         foreach( Object obj in relevantNetworks ) {
            // Only Network.Summary entries are kept, and only those whose network passes the
            // Network.Assign privilege check; other objects in the collection are ignored.
            if ( obj is Vmomi.Network.Summary ) {
               Vmomi.Network.Summary summary = obj as Vmomi.Network.Summary;

               if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(summary.Network, VmomiSupport.PrivilegeIds.Network.Assign)) {
                  mNetworkConnections.Add( new NetworkConnection(summary) );
               }
            }
         }
         // The sort uses NetworkConnection.CompareTo, which orders entries by their display text.
         mNetworkConnections.Sort();
      }
   }

   private void BuildLegacyNetworkConnections() {
      mLegacyNetworkBackingOption = FindBackingOption(mVirtualPCNet32Option, typeof(Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption)) as Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption;

      if ( null != mLegacyNetworkBackingOption ) {
         // The full type name is only tested for null; it does not affect the list contents.
         String networkType = mLegacyNetworkBackingOption.Type.FullName;
         ICollection networks = this.VirtualContext.GetLegacyNetworks();

         if ( networkType != null ) {
            foreach(string networkName in networks ) {
               // Each legacy network name is used as both the network type and the description, so
               // the list shows the raw name and BuildLegacyNetworkBackingInfo sends that same
               // name.
               LegacyNetwork network = new LegacyNetwork(networkName, networkName);
               mLegacyNetworkConnections.Add( network );
            }
         }
      }
   }

   public Vmomi.VirtualMachine VirtualMachine {
      get {
         return this.VirtualContext.GetVirtualMachine();
      }
   }

   public VpxClient.Common.ControlBinding.ISingleSelection GetDVPortGroupConnections() {
      return mDVPortGroupConnections;
   }

   public VpxClient.Common.ControlBinding.ISingleSelection GetDVSwitchInfoConnections() {
      return mDVSwitchConnections;
   }

   /// <summary>
   /// Defaults to false; BuildDVSBackingInfo only uses the port group selection while this is true.
   /// </summary>
   public Boolean UseDVPortGroupBacking {
      get {
         return mUseDVPortGroupBacking;
      }
      set {
         mUseDVPortGroupBacking = value;
      }
   }

   private void BuildDVSConnections() {
      // As with the other network lists, the DVS backing option is looked up on the PCNet32
      // option, and the lists stay empty when it is absent.
      mDVSOption = FindBackingOption(mVirtualPCNet32Option, typeof(Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption)) as Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption;

      if ( null != mDVSOption ) {
         ICollection portgroupInfo = this.VirtualContext.GetDVPortGroupInfo();
         foreach( Object obj in portgroupInfo ) {
            // Port groups are added without a privilege check, while switches below must pass the
            // Network.Assign check on their switch entity.
            if ( obj is Vmomi.Dvs.DistributedVirtualPortgroupInfo ) {
               Vmomi.Dvs.DistributedVirtualPortgroupInfo portgroupSummary = (Vmomi.Dvs.DistributedVirtualPortgroupInfo)obj;
               mDVPortGroupConnections.Add( portgroupSummary );
            }
         }
         mDVPortGroupConnections.Sort(VpxClient.DVS.Util.PortgroupInfoComparer);

         ICollection switchInfo = this.VirtualContext.GetDVSwitchInfo();
         foreach( Object obj in switchInfo ) {
            if ( obj is Vmomi.Dvs.DistributedVirtualSwitchInfo ) {
               Vmomi.Dvs.DistributedVirtualSwitchInfo dvsInfo = (Vmomi.Dvs.DistributedVirtualSwitchInfo)obj;
               if (VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(dvsInfo.DistributedVirtualSwitch, VmomiSupport.PrivilegeIds.Network.Assign)) {
                  mDVSwitchConnections.Add( dvsInfo );
               }
            }
         }
         mDVSwitchConnections.Sort(VpxClient.DVS.Util.DvsInfoComparer);
      }
   }

   /// <summary>
   /// Runs BuildDVSBackingInfo only for its side effect on mDVSNetworkName and discards the backing
   /// it builds. If neither branch there matches, the previous name, or null, is returned.
   /// </summary>
   public String DVSNetworkName {
      get {
         BuildDVSBackingInfo();
         return mDVSNetworkName;
      }
   }

   /// <summary>
   /// A selected port group, when port-group backing is on, yields a DVS port backing with its key
   /// and switch UUID. Otherwise a selected standard network yields a named-network backing
   /// instead.
   /// </summary>
   private Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildDVSBackingInfo() {
      Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo backingInfo = Vmomi.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo.NewInstance();

      // if "connect to network using defined port groups" is selected and valid dvportgroup is selected
      if ( UseDVPortGroupBacking && (Vmomi.Dvs.DistributedVirtualPortgroupInfo)GetDVPortGroupConnections().SelectedItem != null ) {
         backingInfo.Port.PortgroupKey = ((Vmomi.Dvs.DistributedVirtualPortgroupInfo)GetDVPortGroupConnections().SelectedItem).PortgroupKey;
         backingInfo.Port.SwitchUuid = ((Vmomi.Dvs.DistributedVirtualPortgroupInfo)GetDVPortGroupConnections().SelectedItem).SwitchUuid;
         mDVSNetworkName = ((Vmomi.Dvs.DistributedVirtualPortgroupInfo)GetDVPortGroupConnections().SelectedItem).PortgroupName;
      // if "connect to network using standard port groups" is selected
      }else if (GetNetworkConnections().SelectedItem != null ) {
         // This branch returns a NetworkBackingInfo rather than DVS port backing; the network's
         // name becomes both its device name and the reported network name.
         Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo networkBackingInfo = new Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo();
         networkBackingInfo.DeviceName = ((NetworkConnection)GetNetworkConnections().SelectedItem).GetDeviceName();
         mDVSNetworkName = networkBackingInfo.DeviceName;
         return networkBackingInfo;
      }
      // Reached when neither selection applies; it returns the DVS backing with no port group key
      // or switch UUID assigned.
      return backingInfo;
   }

   /// <summary>
   /// Maps the selected adapter kind to its matching builder and records that kind's option in
   /// mVirtualEthernetCardOption. BuildConnectInfo reads this field later, so this method has to
   /// run first.
   /// </summary>
   protected override Vmomi.Vm.Device.VirtualDevice BuildDevice() {
      Vmomi.Vm.Device.VirtualEthernetCard device = null;

      if ( AdapterTypeEnum.Vlance == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualPCNet32Option;
         device = BuildPCNet32Device();
      } else if ( AdapterTypeEnum.Vmxnet == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualVmxnetOption;
         device = BuildVmxnetDevice();
      } else if ( AdapterTypeEnum.E1000 == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualE1000Option;
         device = BuildE1000Device();
      } else if ( AdapterTypeEnum.Vmxnet2 == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualVmxnet2Option;
         device = BuildVmxnet2Device();
      } else if ( AdapterTypeEnum.Vmxnet3 == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualVmxnet3Option;
         device = BuildVmxnet3Device();
      } else if ( AdapterTypeEnum.E1000e == AdapterType ) {
         mVirtualEthernetCardOption = mVirtualE1000eOption;
         device = BuildE1000eDevice();
      }else {
         VpxDebug.Assert( false , "Unknown adapter type" );
      }

      if (device != null && mVirtualEthernetCardOption != null) {
         // Wake-on-LAN is cleared first and set to the option's default only when the option
         // reports it as supported.
         device.WakeOnLanEnabled = null;
         if (mVirtualEthernetCardOption.WakeOnLanEnabled != null &&
            mVirtualEthernetCardOption.WakeOnLanEnabled.Supported) {
            device.WakeOnLanEnabled = mVirtualEthernetCardOption.WakeOnLanEnabled.DefaultValue;
         }
      }

      // Publishes the chosen option to the base builder before AssignDeviceKey runs on the new
      // device.
      VirtualDeviceOption = mVirtualEthernetCardOption;
      AssignDeviceKey( device );

      device.AddressType = GENERATED; //mac address will be automatically generated

      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildPCNet32Device() {
      Vmomi.Vm.Device.VirtualPCNet32 device = Vmomi.Vm.Device.VirtualPCNet32.NewInstance();
      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildE1000Device() {
      Vmomi.Vm.Device.VirtualE1000 device = Vmomi.Vm.Device.VirtualE1000.NewInstance();
      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildVmxnetDevice() {
      Vmomi.Vm.Device.VirtualVmxnet device = Vmomi.Vm.Device.VirtualVmxnet.NewInstance();
      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildVmxnet2Device() {
      Vmomi.Vm.Device.VirtualVmxnet2 device = Vmomi.Vm.Device.VirtualVmxnet2.NewInstance();
      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildVmxnet3Device() {
      Vmomi.Vm.Device.VirtualVmxnet3 device = Vmomi.Vm.Device.VirtualVmxnet3.NewInstance();
      return device;
   }

   private Vmomi.Vm.Device.VirtualEthernetCard BuildE1000eDevice() {
      Vmomi.Vm.Device.VirtualE1000e device = Vmomi.Vm.Device.VirtualE1000e.NewInstance();
      return device;
   }

   /// <summary>
   /// Dispatches on NetworkType; with Unknown or any other value it asserts and returns null.
   /// </summary>
   protected override Vmomi.Vm.Device.VirtualDevice.BackingInfo BuildBackingInfo() {
      if ( NetworkTypeEnum.DVS == NetworkType ) {
         return BuildDVSBackingInfo();
      } else if ( NetworkTypeEnum.Named == NetworkType ) {
         return BuildNetworkBackingInfo();
      } else if ( NetworkTypeEnum.Legacy == NetworkType ) {
         return BuildLegacyNetworkBackingInfo();
      } else {
         VpxDebug.Assert(false, "Incorrect network backing type");
      }
      return null;
   }

   /// <summary>
   /// Takes the selected NetworkConnection's summary name as the backing device name; it assumes
   /// the named list has a selection.
   /// </summary>
   private Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo BuildNetworkBackingInfo() {
      NetworkConnection connection = (NetworkConnection)GetNetworkConnections().SelectedItem;
      string networkName = connection.GetDeviceName();
      Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo info = Vmomi.Vm.Device.VirtualEthernetCard.NetworkBackingInfo.NewInstance();
      info.DeviceName = networkName;
      return info;
   }

   /// <summary>
   /// The legacy backing device name is the selected entry's NetworkType, which
   /// BuildLegacyNetworkConnections set to the raw legacy network name.
   /// </summary>
   private Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo BuildLegacyNetworkBackingInfo() {
      LegacyNetwork connection = (LegacyNetwork)GetLegacyNetworkConnections().SelectedItem;
      String networkType = connection.NetworkType;
      Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo info = Vmomi.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo.NewInstance();
      info.DeviceName = networkType;
      return info;
   }

   // legacy network backing deals with old ESX platform network names like "on the Vlan 32",
   // modern platforms no longer deal exclusively with network names (e.g. dvs), 
   // so this connectivity type is supported optionally and may be missing on newer platforms
   public Boolean HasLegacyNetworkSupport() {
      // Requires the legacy backing option plus a valid selection in the legacy list, so an empty
      // list also reports no support.
      return mLegacyNetworkBackingOption != null && mLegacyNetworkConnections != null && mLegacyNetworkConnections.HasValidSelection();
   }

   // morphing ethernet device is considered supported if VirtualPCNet32Option is present and is marked as supporting morphed adapter
   public Boolean HasMorphingSupport() {
      return mVirtualPCNet32Option != null && mVirtualPCNet32Option.SupportsMorphing;
   }

   /// <summary>
   /// Uses the option stored by the last BuildDevice call, so it reflects the adapter kind chosen
   /// then.
   /// </summary>
   protected override Vmomi.Vm.Device.VirtualDevice.ConnectInfo BuildConnectInfo() {
      return BuildConnectInfo(mVirtualEthernetCardOption);
   }

   /// <summary>
   /// Pairs a localized label with an adapter kind; ToString supplies the label shown for the
   /// entry.
   /// </summary>
   private class ComboBoxItem {
      public ComboBoxItem(string displayText, AdapterTypeEnum adapterType) {
         mDisplayText = displayText;
         mAdapterType = adapterType;
      }

      public AdapterTypeEnum AdapterType {
         get {
            return mAdapterType;
         }
      }

      public override string ToString() {
         return mDisplayText;
      }

      private string mDisplayText;
      private AdapterTypeEnum mAdapterType;
   }

   /// <summary>
   /// Wraps a Network.Summary for the named-network list; the summary's Name serves as the backing
   /// device name.
   /// </summary>
   class NetworkConnection : IComparable {
      public NetworkConnection(Vmomi.Network.Summary summary) {
         VpxDebug.Assert(!( null == summary ));
         mSummary = summary;
      }

      public String GetDeviceName() {
         return mSummary.Name;
      }

      /// <summary>
      /// A missing or empty name falls back to the summary's own ToString, and a null summary gives
      /// a localized placeholder.
      /// </summary>
      public override String ToString() {
         if ( null != mSummary ) {
            if ( null == mSummary.Name || String.Empty == mSummary.Name ) {
               return mSummary.ToString();
            }

            return mSummary.Name;
         }

         return VpxClient.Common.Localization.Resource.GetString( "Common.Rules.NullParen" );
      }

      /// <summary>
      /// Orders two connections by String.Compare on their display texts; any other object makes
      /// this entry compare as greater.
      /// </summary>
      public int CompareTo(object obj) {
         if (obj is NetworkConnection) {
            return String.Compare(ToString(), obj.ToString());
         }
         return 1;
      }

      private Vmomi.Network.Summary mSummary;
   }

   /// <summary>
   /// Holds a legacy network type and a description for display; the description falls back to the
   /// type when empty.
   /// </summary>
   private class LegacyNetwork {
      public LegacyNetwork(String networkType, String description) {
         VpxDebug.Assert(!(null == networkType));
         VpxDebug.Assert(String.Empty != networkType);
         mNetworkType = networkType;
         // Both null and empty descriptions are replaced, so Description is never empty when
         // networkType is not.
         if (null == description || String.Empty == description) {
            mDescription = networkType;
         }else {
            mDescription = description;
         }
      }

      public override String ToString() {
         if (null != mDescription && String.Empty != mDescription) {
            return mDescription;
         } else {
            return mNetworkType;
         }
      }

      public String NetworkType {
         get {
            return mNetworkType;
         }
      }

      public String Description {
         get {
            return mDescription;
         }
      }

      private String mNetworkType;
      private String mDescription;
   }

   private const string GENERATED  = "generated"; // mac address will automatically be generated

   /// <summary>
   /// Holds ComboBoxItem entries; SetupAdapterTypeComboBox fills it and binds it, and AdapterType
   /// reads its selection.
   /// </summary>
   private VpxClient.Common.ControlBinding.ISingleSelection mAdapterTypeSelectionOptions = new VpxClient.Common.ControlBinding.SimpleSingleSelection( typeof(ComboBoxItem) );

   /// <summary>
   /// Starts at Unknown; Initialize adds the three network-type states and picks a default.
   /// </summary>
   private VpxClient.Common.ControlBinding.IEnumImpl mNetworkTypeSwitch = new VpxClient.Common.ControlBinding.IEnumImpl( (int)NetworkTypeEnum.Unknown );

   private Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption mNetworkBackingOption; // legacy naming
   /// <summary>
   /// Filled by BuildNetworkConnections with NetworkConnection entries; its selection feeds both
   /// BuildNetworkBackingInfo and the standard-network branch of BuildDVSBackingInfo.
   /// </summary>
   private VpxClient.Common.ControlBinding.SimpleSingleSelection mNetworkConnections = new VpxClient.Common.ControlBinding.SimpleSingleSelection( typeof(NetworkConnection) ); // legacy naming
   private Vmomi.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption mLegacyNetworkBackingOption;
   private VpxClient.Common.ControlBinding.SimpleSingleSelection mLegacyNetworkConnections = new VpxClient.Common.ControlBinding.SimpleSingleSelection( typeof(LegacyNetwork) );
   private Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption mDVSOption;
   private VpxClient.Common.ControlBinding.SimpleSingleSelection mDVPortGroupConnections = new VpxClient.Common.ControlBinding.SimpleSingleSelection( typeof (Vmomi.Dvs.DistributedVirtualPortgroupInfo) );
   private VpxClient.Common.ControlBinding.SimpleSingleSelection mDVSwitchConnections = new VpxClient.Common.ControlBinding.SimpleSingleSelection( typeof (Vmomi.Dvs.DistributedVirtualSwitchInfo) );
   private String mDVSNetworkName;

   private Vmomi.Vm.Device.VirtualPCNet32Option mVirtualPCNet32Option;
   private Vmomi.Vm.Device.VirtualVmxnetOption mVirtualVmxnetOption;
   private Vmomi.Vm.Device.VirtualE1000Option mVirtualE1000Option;
   private Vmomi.Vm.Device.VirtualVmxnet2Option mVirtualVmxnet2Option;
   private Vmomi.Vm.Device.VirtualVmxnet3Option mVirtualVmxnet3Option;
   private Vmomi.Vm.Device.VirtualE1000eOption mVirtualE1000eOption;
   /// <summary>
   /// Set by BuildDevice to the option of the selected adapter kind, and stays null until
   /// BuildDevice runs.
   /// </summary>
   private Vmomi.Vm.Device.VirtualEthernetCardOption mVirtualEthernetCardOption; // used to set connect info

   /// <summary>
   /// Switches BuildDVSBackingInfo between the port group selection and the standard-network
   /// selection.
   /// </summary>
   private bool mUseDVPortGroupBacking = false;

};

}// ns
