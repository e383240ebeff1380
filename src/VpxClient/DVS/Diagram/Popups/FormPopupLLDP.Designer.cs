using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Host;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.Diagram.Popups
{
	/// <summary>
	/// Class represents popups windows for LLDP information
	/// of a physical network adapter
	/// </summary>
	public class FormPopupLLDP : VpxClient.Common.Controls.FormPopupProperties
	{
      private System.ComponentModel.IContainer components;

      private readonly NetworkSystem mNetworkSystem;
      private readonly PhysicalNic mPNic;
      private PhysicalNic.CdpDeviceCapability mDeviceCapability;

      private readonly string mStrTrue = Resource.GetString( "true");
      private readonly string mStrFalse = Resource.GetString( "false");
      private readonly string mStrNoData = Resource.GetString("vpxClient.NoData");
      private readonly string mStrYes = Resource.GetString("DVS.Diagram.Popups.Yes");
      private readonly string mStrNo = Resource.GetString("DVS.Diagram.Popups.No");

      /// <summary>
      /// VS generated constructor
      /// </summary>
      public FormPopupLLDP()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Construstor
      /// </summary>
      /// <param name="desiredDesktopLocation">Desired desktop location</param>
      public FormPopupLLDP( Point desiredDesktopLocation, NetworkSystem networkSystem, PhysicalNic pNic )
         : base( desiredDesktopLocation )
      {
         InitializeComponent();

         mNetworkSystem = networkSystem;
         mPNic = pNic;

         Init();
      }

      private void Init()
      {
         StringArray deviceList = new StringArray();
         deviceList.Append(mPNic.Device);
         try
         {
            PhysicalNic.NetworkHintArray networkHintList = mNetworkSystem.QueryNetworkHint( deviceList );
            if ( null != networkHintList )
            {
               foreach ( PhysicalNic.NetworkHint networkHint in networkHintList )
               {
                  if ( networkHint.Device == mPNic.Device )
                  {
                     PhysicalNic.LldpInfo lldpInfo = networkHint.LldpInfo;
                     if ( null != lldpInfo )
                     {
                        InitInfo( lldpInfo );
                        InitDeviceCapability( mDeviceCapability );
                        break;
                     }
                     else
                     {
                        ShowLldpNotAvailable();
                        break;
                     }
                  }
               }
            }
            else
            {
               ShowLldpCannotBeRetrieved();
            }
         }
         catch ( Exception ex )
         {
            Log.Trace( ex );
            ShowLldpCannotBeRetrieved();
         }
      }

      private void InitInfo( PhysicalNic.LldpInfo lldpInfo )
      {
         if ( null != lldpInfo )
         {
            AddHeading( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.Properties" ) );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.ChassisID" ),
               false == string.IsNullOrEmpty( lldpInfo.ChassisId ) ? lldpInfo.ChassisId : this.mStrNoData );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.PortID" ),
               false == string.IsNullOrEmpty( lldpInfo.PortId ) ? lldpInfo.PortId : this.mStrNoData );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.TTL" ), lldpInfo.TimeToLive.ToString() );

            if ( null != lldpInfo.Parameter )
            {
               foreach ( KeyAnyValue keyAnyValue in lldpInfo.Parameter )
               {
                  if ( null != keyAnyValue )
                  {
                     // System Capability
                    if ( false == ( keyAnyValue.Value is PhysicalNic.CdpDeviceCapability ) )
                     {
                        AddProperty( string.Format(Resource.GetString("DVS.Diagram.Popups.FormPopupLLDP.LLDPFormatPlaceHold"), keyAnyValue.Key), keyAnyValue.Value.ToString() );
                     }
                     else
                     {
                        mDeviceCapability = keyAnyValue.Value as PhysicalNic.CdpDeviceCapability;
                     }
                  }
               }
            }
         }
      }

      private void InitDeviceCapability( PhysicalNic.CdpDeviceCapability deviceCapabilityInfo )
      {
         if ( null != deviceCapabilityInfo )
         {
            AddHeading( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.LLDPDevCap" ) );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.Router" ), deviceCapabilityInfo.Router ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.TransBridge" ), deviceCapabilityInfo.TransparentBridge ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.SrcRouteBridge" ), deviceCapabilityInfo.SourceRouteBridge ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.NetworkSwitch" ), deviceCapabilityInfo.NetworkSwitch ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.Host" ), deviceCapabilityInfo.Host ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.IGMPEnabled" ), deviceCapabilityInfo.IgmpEnabled ? this.mStrYes : this.mStrNo );
            AddProperty( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.Repeater" ), deviceCapabilityInfo.Repeater ? this.mStrYes : this.mStrNo );
         }
      }

      private void ShowLldpNotAvailable()
      {
         AddMessage( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.LLDPNotAvailable" ) );
      }

      private void ShowLldpCannotBeRetrieved()
      {
         AddMessage( Resource.GetString( "DVS.Diagram.Popups.FormPopupLLDP.LLDPCannotBeRetrieved" ) );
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

      #region Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupLLDP));
         this.SuspendLayout();
         // 
         // FormPopupLLDP
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupLLDP";
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #endregion
   }
}
