using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.DVS.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClientCommon.Util;
using Vmomi.Host;

namespace VpxClient.DVS.Diagram.Popups
{
	/// <summary>
	/// Class represents popups windows for IP properties
	/// It can show IP settings of vmkernel or IP setting of new port
	/// </summary>
	public class FormPopupIPSettings : FormPopupDetails
	{
      private System.ComponentModel.IContainer components;

      private IpConfig mIpConfig;
      private string mDevice;

      private const int NAME_COLUMN_WIDTH = 120;

      /// <summary>
      /// New port or not
      /// </summary>
      private bool IsNewPort
      {
         get
         {
            return ( string.IsNullOrEmpty( mDevice ) );
         }
      }

      /// <summary>
      /// VS generated constructor
      /// </summary>
      public FormPopupIPSettings()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Construstor
      /// </summary>
      /// <param name="desiredDesktopLocation">Desired desktop location</param>
      /// <param name="ipConfig">Ip setting</param>
      public FormPopupIPSettings( Point desiredDesktopLocation, IpConfig ipConfig, string device )
         : base( desiredDesktopLocation )
      {
         mIpConfig = ipConfig;
         mDevice = device;

         InitializeComponent();

         mTemplateSummaryRow.NameWidth = NAME_COLUMN_WIDTH;

         InitVnicProperties();
      }

      /// <summary>
      /// Intilize vmkernel properties
      /// </summary>
      private void InitVnicProperties()
      {
         if ( null == mIpConfig )
            return;

         HeaderText = ( false == IsNewPort ) ? mDevice : Resource.GetString( "DVS.DVSDiagram.NewAdapter" );

			// Show IPv4 info if there are any IPv4 settings
			if ( HostConfig.EthernetVSwitches.Util.AnyIPv4SettingsSet( mIpConfig ) )
			{
				AddHeading( Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.IPSettings" ) );

				string ipAddress = mIpConfig.IpAddress;
				if ( string.IsNullOrEmpty( ipAddress ) )
				{
					if ( IsNewPort && mIpConfig.Dhcp )
					{
						ipAddress = Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.DHCPAssigned" );
					}
					else
					{
						ipAddress = Resource.GetString( "vpxClient.NoData" );
					}
				}
				AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.IPAddress" ), ipAddress );

				string subnetMask = mIpConfig.SubnetMask;
				if ( string.IsNullOrEmpty( subnetMask ) )
				{
					if ( IsNewPort && mIpConfig.Dhcp )
					{
						subnetMask = Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.DHCPAssigned" );
					}
					else
					{
						subnetMask = Resource.GetString( "vpxClient.NoData" );
					}
				}
				AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.SubnetMask" ), subnetMask );
			}

         // Show IPv6 info if there are any V6 settings
			if ( HostConfig.EthernetVSwitches.Util.AnyIPv6SettingsSet(mIpConfig) )
			{
				AddHeading(Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.IPv6Settings" ));

				string ipV6Address = Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.IPv6Address" );

				// Displays DHCP/ROUT assigned properties
				if ( IsNewPort )
				{
					if ( mIpConfig.IpV6Config.DhcpV6Enabled != null && (bool)mIpConfig.IpV6Config.DhcpV6Enabled )
					{
						AddProperty( ipV6Address, Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.DHCPv6Assigned" ) );
					}

					if ( mIpConfig.IpV6Config.AutoConfigurationEnabled != null )
					{
						if ( (bool) mIpConfig.IpV6Config.AutoConfigurationEnabled )
						{
							AddProperty( ipV6Address, Resource.GetString( "DVS.Diagram.Popups.FormPopupNewOrLegacyDVPort.ROUTAssigned" ) );
						}
					}
				}

				// Displays IP v6 addresses
				if ( null != mIpConfig.IpV6Config.IpV6Address && mIpConfig.IpV6Config.IpV6Address.Count > 0 )
				{
					var ipv6Addresses = HostConfig.EthernetVSwitches.Util.ReorderIPv6Addresses( mIpConfig.IpV6Config.IpV6Address );
					foreach ( IpConfig.IpV6Address v6Address in ipv6Addresses )
					{
						AddProperty( ipV6Address, HostConfig.EthernetVSwitches.Util.IPv6AddressToString( v6Address, true ) );
					}
				}
			}
      }

		#region Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupIPSettings));
         this.SuspendLayout();
         // 
         // FormPopupNewOrLegacyDVPort
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupNewOrLegacyDVPort";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      /// <summary>
      /// VS code genrated method
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( this.components != null ) 
            {
               this.components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #endregion

   }
}
