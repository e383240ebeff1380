/*
 * Fills a property popup with the switch-port data a host's network system reports for one
 * physical NIC. Init asks QueryNetworkHint about the NIC's device and picks the hint whose Device
 * matches. It passes that hint's ConnectedSwitchPort record to InitInfo and InitDeviceCapability,
 * which add headings and labelled rows through the base class. When the record is absent, or the
 * query yields null or throws, one message is added instead. Missing values still get a row,
 * showing a shared no-data text.
 */
using System;
using System.Windows.Forms;
using QuabeVia.Utils;
using QuabeVia;
using VpxClient.Common.Controls;
using Vmomi.Host;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class FormPopupCDP : FormPopupProperties
   {
      #region member vars
      /// <summary>
      /// Display texts are looked up once per instance. Field initializers run before any
      /// constructor body, so these are ready when Init runs.
      /// </summary>
      readonly string mStrTrue = Resource.GetString("true");
      readonly string mStrFalse = Resource.GetString("false");
      readonly string mStrNoData = Resource.GetString("vpxClient.NoData");
      readonly string mStrEnabled = Resource.GetString("enabled");
      readonly string mStrDisabled = Resource.GetString("disabled");
      readonly string mStrYes = Resource.GetString("DVS.Diagram.Popups.Yes");
      readonly string mStrNo = Resource.GetString("DVS.Diagram.Popups.No");
      /// <summary>
      /// Both are set only by the two positioning constructors and read by Init. The parameterless
      /// constructor leaves them null.
      /// </summary>
      readonly NetworkSystem mNetworkSystem;
      readonly PhysicalNic mPNic;
      #endregion

      #region ctor
      public FormPopupCDP() 
      {
         InitializeComponent();
      }

      /// <summary>
      /// The two positioning constructors differ only in how the base class is told where to place
      /// the popup: a control or a desktop point.
      /// </summary>
      public FormPopupCDP(Control invokedFromControl, NetworkSystem networkSystem, PhysicalNic pNic)
         : base(invokedFromControl)
      {
         InitializeComponent();

         // Both fields must be assigned before Init, which reads the NIC's device name and calls
         // the network system.
         mNetworkSystem = networkSystem;
         mPNic = pNic;

         Init();
      }

      public FormPopupCDP(System.Drawing.Point desiredDesktopLocation, NetworkSystem networkSystem, PhysicalNic pNic) 
         : base(desiredDesktopLocation)
      {
         InitializeComponent();

         mNetworkSystem = networkSystem;
         mPNic = pNic;

         Init();
      }
      #endregion

      #region helpers
      private void Init()
      {
         QuabeVia.StringArray devices = new QuabeVia.StringArray();
         devices.Append(mPNic.Device);

         // Any exception thrown by the query or while adding rows is traced and turned into the
         // cannot-be-retrieved message, so it does not escape the constructor.
         try
         {
            PhysicalNic.NetworkHintArray networkHint = mNetworkSystem.QueryNetworkHint(devices);

            if (networkHint != null)
            {
               // The result is searched for the entry whose Device equals this NIC's. If none
               // matches, the loop ends and the popup gets neither rows nor a message.
               foreach (PhysicalNic.NetworkHint pNicHint in networkHint)
               {
                  if (pNicHint.Device == mPNic.Device)
                  {
                     PhysicalNic.CdpInfo cdpInfo = pNicHint.ConnectedSwitchPort;
                     // A matching hint with no ConnectedSwitchPort record gets the not-available
                     // message. This differs from the cannot-be-retrieved message used when the
                     // query itself yields null or fails.
                     if (cdpInfo != null)
                     {
                        // Properties are added before capabilities, so their heading and rows come
                        // first.
                        InitInfo(cdpInfo);
                        InitDeviceCapability(cdpInfo);
                     }
                     else
                        ShowCdpNotAvailable();

                     break; // we need info only for one physical nic
                  }
               }
            }
            else
               ShowCdpCannotBeRetrieved();
         }
         catch (Exception exc)
         {
            Log.Trace(exc);
            ShowCdpCannotBeRetrieved();
         }
      }

      /// <summary>
      /// Adds one heading and 18 rows in a fixed order. Nullable numbers show their value via
      /// ToString, so a Ttl of 180 gives "180", and they show the no-data text when empty. Strings
      /// that are null or empty also get the no-data text. A null record adds nothing.
      /// </summary>
      private void InitInfo(PhysicalNic.CdpInfo cdpInfo)
      {
         if (cdpInfo != null)
         {
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Properties"));
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Version"), cdpInfo.CdpVersion.HasValue ? cdpInfo.CdpVersion.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Timeout"), cdpInfo.Timeout.HasValue ? cdpInfo.Timeout.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.TTL"), cdpInfo.Ttl.HasValue ? cdpInfo.Ttl.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Samples"), cdpInfo.Samples.HasValue ? cdpInfo.Samples.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.DeviceID"), !String.IsNullOrEmpty(cdpInfo.DevId) ? cdpInfo.DevId : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Address"), !String.IsNullOrEmpty(cdpInfo.Address) ? cdpInfo.Address : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.PortID"), !String.IsNullOrEmpty(cdpInfo.PortId) ? cdpInfo.PortId : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.SoftwareVersion"), !String.IsNullOrEmpty(cdpInfo.SoftwareVersion) ? cdpInfo.SoftwareVersion : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.HardwareVersion"), !String.IsNullOrEmpty(cdpInfo.HardwarePlatform) ? cdpInfo.HardwarePlatform : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.IPPrefix"), !String.IsNullOrEmpty(cdpInfo.IpPrefix) ? cdpInfo.IpPrefix : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.IPPrefixLength"), cdpInfo.IpPrefixLen.HasValue ? cdpInfo.IpPrefixLen.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.VLAN"), cdpInfo.Vlan.HasValue ? cdpInfo.Vlan.ToString() : mStrNoData);
            // FullDuplex has three outcomes: true gives the enabled text, false the disabled text,
            // and no value the no-data text.
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.FullDuplex"), cdpInfo.FullDuplex.HasValue ? (cdpInfo.FullDuplex.Value ? mStrEnabled : mStrDisabled) : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.MTU"), cdpInfo.Mtu.HasValue ? cdpInfo.Mtu.ToString() : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.SystemName"), !String.IsNullOrEmpty(cdpInfo.SystemName) ? cdpInfo.SystemName : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.SystemOID"), !String.IsNullOrEmpty(cdpInfo.SystemOID) ? cdpInfo.SystemOID : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.ManagementAddress"), !String.IsNullOrEmpty(cdpInfo.MgmtAddr) ? cdpInfo.MgmtAddr : mStrNoData);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Location"), !String.IsNullOrEmpty(cdpInfo.Location) ? cdpInfo.Location : mStrNoData);
         }
      }

      /// <summary>
      /// Adds the capability heading and seven yes/no rows only when the record carries a
      /// DeviceCapability object. These flags are plain booleans, so no row shows the no-data text,
      /// and a missing object leaves the whole section out.
      /// </summary>
      private void InitDeviceCapability(PhysicalNic.CdpInfo cdpInfo)
      {
         if (cdpInfo != null && cdpInfo.DeviceCapability != null)
         {
            AddHeading(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.CDPDevCap"));
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Router"), cdpInfo.DeviceCapability.Router ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.TransBridge"), cdpInfo.DeviceCapability.TransparentBridge ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.SrcRouteBridge"), cdpInfo.DeviceCapability.SourceRouteBridge ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.NetworkSwitch"), cdpInfo.DeviceCapability.NetworkSwitch ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Host"), cdpInfo.DeviceCapability.Host ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.IGMPEnabled"), cdpInfo.DeviceCapability.IgmpEnabled ? mStrYes : mStrNo);
            AddProperty(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.Repeater"), cdpInfo.DeviceCapability.Repeater ? mStrYes : mStrNo);
         }
      }

      private void ShowCdpNotAvailable()
      {
         this.AddMessage(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.CDPNotAvailable"));
      }

      private void ShowCdpCannotBeRetrieved()
      {
         this.AddMessage(Resource.GetString("HostConfig.EthernetVSwitches.FormPopupCDP.CDPCannotBeRetrieved"));
      }
      #endregion
   }
}
