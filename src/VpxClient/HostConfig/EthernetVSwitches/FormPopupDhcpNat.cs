/*
 * Shows a DHCP service's lease settings in a popup built from fixed designer labels. The
 * constructor stores the service and, only when it is a DhcpService, copies each Spec value into
 * the matching label.
 */
using System.Text;
using System.Windows.Forms;
using QuabeVia.Utils;
using QuabeVia;
using VpxClient.Common.Controls;
using Vmomi.Host;
using static VpxClient.Common.Constants;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   public partial class FormPopupDhcpNat : FormPopup
   {
      #region ctor

      public FormPopupDhcpNat() 
      {
         InitializeComponent();
      }

      public FormPopupDhcpNat(Control invokedFromControl, object service)
         : base(invokedFromControl)
      {
         InitializeComponent();

         mService = service;

         // Any other service type leaves the labels with the text applied from the form's
         // resources.
         if (mService is DhcpService)
            InitDhcp();
      }
      #endregion

      #region helpers
      private void InitDhcp()
      {
         DhcpService dhcp = mService as DhcpService;

         this.mDurationLabel.Text = dhcp.Spec.DefaultLeaseDuration.ToString();
         this.mSubnetLabel.Text = dhcp.Spec.IpSubnetAddr;
         this.mSubnetMaskLabel.Text = dhcp.Spec.IpSubnetMask;
         this.mBeginIPLabel.Text = dhcp.Spec.LeaseBeginIp;
         this.mEndIPLabel.Text = dhcp.Spec.LeaseEndIp;
         this.mMaxDurationLabel.Text = dhcp.Spec.MaxLeaseDuration.ToString();

         // UnlimitedLease is shown with the localized true or false text rather than the raw
         // boolean.
         if (dhcp.Spec.UnlimitedLease)
            this.mUnlimitedLabel.Text = Resource.GetString("true");
         else
            this.mUnlimitedLabel.Text = Resource.GetString("false");
      }
      #endregion
   }
}
