/*
 * User control showing a link that opens the service manager view for the Service assigned to it.
 * When no Service is set, clicking the link does nothing.
 */
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Common;

namespace VpxClient.Ovf.OvfConsumer.vService.UI
{
   public partial class VsmNotAvailable : UserControl
   {
      /// <summary>
      /// Null until the Service property is assigned.
      /// </summary>
      private Service mService;

      public VsmNotAvailable()
      {
         InitializeComponent();
         mService = null;
      }

      public VmomiSupport.Service Service
      {
         get
         {
            return mService;
         }
         set
         {
            mService = value;
         }
      }

      private void staticLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if ( mService != null )
         {
            ( (Form1) Globals.TheApp ).NavigateToServiceManager( mService, null, EvteTo.CustomControls.ViewID.EvteToLeft, null );
         }
      }
   }
}
