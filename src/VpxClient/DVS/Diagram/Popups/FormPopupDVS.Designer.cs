using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using Dvs = Vmomi.Dvs;
using VpxClientGraphics.DVS.Diagram.Data;
using VpxClientCommon.Util;

namespace VpxClient.DVS.Diagram.Popups
{
	/// <summary>
	/// Class represents popups windows for DVS
	/// </summary>
	public class FormPopupDVS : FormPopupDetails
	{
      private System.ComponentModel.IContainer components;
      private DVSProperties mDVSProperties;
      private DVSDiagramAdapter mDVSDiagramAdapter;
      private bool mIsHostClient = false;

      /// <summary>
      /// VS generated constructor
      /// </summary>
      public FormPopupDVS()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="desiredDesktopLocation">Desired desktop location</param>
      /// <param name="dvsProperties">DVS porperties</param>
      /// <param name="dvsDiagramAdapter">diagram adapter</param>
      public FormPopupDVS( Point desiredDesktopLocation, DVSProperties dvsProperties, DVSDiagramAdapter dvsDiagramAdapter )
         : base( desiredDesktopLocation )
      {
         mDVSProperties = dvsProperties;
         mDVSDiagramAdapter = dvsDiagramAdapter;

         InitializeComponent();
			Init();
      }

      /// <summary>
      /// Init DVS information and HostMember information
      /// </summary>
      private void Init()
      {
         try
         {
            HeaderText = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mDVSProperties.Config.Name);
            InitDVSProperties();
            InitDVSHostMemebers();
         }
         catch ( Exception exception )
         {
            Dialogs.ShowException( exception );
         }
      }

      /// <summary>
      /// Initialize DVS properties
      /// </summary>
      private void InitDVSProperties()
      {
         mIsHostClient = ( null != mDVSDiagramAdapter && null != mDVSDiagramAdapter.VimContext
            && null != mDVSDiagramAdapter.VimContext.Service && mDVSDiagramAdapter.VimContext.Service.Inventory.IsSingleHost );

         AddHeading( DVS.Localization.Resource.GetString( "DVS.Diagram.Popups.Properties" ) );
         AddProperty(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.Name"), VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mDVSProperties.Config.Name));

			// If DVS is standalone - Vendor and Version are not relevant.
			if (!mIsHostClient && mDVSProperties.ProductInfo != null)
			{
				AddProperty( DVS.Localization.Resource.GetString( "DVS.Diagram.Popups.Vendor" ), mDVSProperties.ProductInfo.Vendor );
				AddProperty( DVS.Localization.Resource.GetString( "DVS.Diagram.Popups.Version" ), Util.GetDVSVersionDisplayString( mDVSProperties.ProductInfo ) );
      }

         int numPorts = 0;

         //for the view of port, property numPorts is not from DVS object
         //but from the DVSDiagramAdapter which is calculated based on the number of switch ports.
         //We need this number to be consistent with the number of ports actually shown in UI
         if (null != mDVSDiagramAdapter.DataReader)
         {
            numPorts = mDVSDiagramAdapter.DataReader.NumPorts;
         }
         else
         {
            numPorts = mDVSProperties.Config.NumPorts;
         }

         AddProperty(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.NumPorts"), numPorts.ToString());

         int? uplinkPortCount = null;
         int? configMaxProxySwitchPorts = null;
         bool isProxySwitchMaxPortsPending = false;

			if ( mDVSDiagramAdapter.DVSViewType == DVSViewType.PortsView )
			{
            if (null != mDVSDiagramAdapter.Host)
            {
               Dvs.HostMember hostMember = mDVSDiagramAdapter.GetDvsHostMember(mDVSDiagramAdapter.Host);
               if (null != hostMember)
               {
                  if (null != hostMember.UplinkPortKey)
                     uplinkPortCount = hostMember.UplinkPortKey.Count;
                  if (null != hostMember.Config)
                  {
                     configMaxProxySwitchPorts = hostMember.Config.MaxProxySwitchPorts;
                     if (null != hostMember.RuntimeState_)
                        isProxySwitchMaxPortsPending = (configMaxProxySwitchPorts != hostMember.RuntimeState_.CurrentMaxProxySwitchPorts);
                  }
               }
            }
			}
			else
			{
            DistributedVirtualSwitch.NameArrayUplinkPortPolicy uplinkPortPolicy =
                  mDVSProperties.Config.UplinkPortPolicy as DistributedVirtualSwitch.NameArrayUplinkPortPolicy;
            if (null != uplinkPortPolicy && null != uplinkPortPolicy.UplinkPortName && uplinkPortPolicy.UplinkPortName.Count > 0)
            {
               uplinkPortCount = uplinkPortPolicy.UplinkPortName.Count;
            }
			}

         if (configMaxProxySwitchPorts.HasValue)
         {
            AddProperty(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.FormPopupDVS.MaxNumPorts"), configMaxProxySwitchPorts.Value.ToString(), isProxySwitchMaxPortsPending);
         }
         if( uplinkPortCount.HasValue )
         {
            AddProperty( DVS.Localization.Resource.GetString( "DVS.Diagram.Popups.FormPopupDVS.NumUplinkPorts" ), uplinkPortCount.Value.ToString() );
         }

         // Network passthrough setting 
         DistributedVirtualSwitch.Capability dvsCap = mDVSProperties.Capability;
         if ( NetworkPassthrough.Util.IsNPTFeatureVisible() && ( mDVSProperties.ManagedObject as Dvs.EvtetoDistributedVirtualSwitch ) != null
            && dvsCap != null && NetworkPassthrough.Util.IsNPTInfoAvailable( dvsCap ) )
         {
            AddProperty( DVS.Localization.Resource.GetString( "NetworkPassthrough.Util.NetworkPassthroughProperty" ), NetworkPassthrough.Util.GetNPTDisplayStatus( dvsCap ) );
         }

		 // LR and NR
         if ( ResourceManagement.Util.IsNetworkResourceManagemementSupported( dvsCap ) )
         {
			AddProperty( DVS.Localization.Resource.GetString( "DVS.ResourceManagement.Title" ), ( mDVSProperties.Config.NetworkResourceManagementEnabled == true ) ? DVS.Localization.Resource.GetString( "DVS.ResourceManagement.Status.Enabled" ) : DVS.Localization.Resource.GetString( "DVS.ResourceManagement.Status.Disabled" ) );
         }

         // MTU
         if (mDVSProperties.Config as Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo != null)
         {
            AddHeading(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.Advanced"));
            Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo configInfo = (Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo) mDVSProperties.Config;
            if (configInfo != null)
            {
               AddProperty(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.MTU"), configInfo.MaxMtu.ToString());
            }
         }
      }

      /// <summary>
      /// Initialize DVS host members
      /// </summary>
      private void InitDVSHostMemebers()
      {
         if ( mDVSDiagramAdapter.DVSViewType == DVSViewType.HostView
            && null != mDVSProperties.HostMember && mDVSProperties.HostMember.Count > 0 )
         {
				AddHeading(DVS.Localization.Resource.GetString("DVS.Diagram.Popups.FormPopupDVS.HostMembers"));
				foreach (HostSystem hostMember in mDVSProperties.HostMember)
				{
               string hostName = mDVSDiagramAdapter.GetHostName(hostMember.Guid);
					if (null != hostName)
						AddProperty(hostName);
				}
			}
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

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupDVS));
         this.SuspendLayout();
         // 
         // FormPopupDVS
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupDVS";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion
   }
}
