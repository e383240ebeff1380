/*
 * Fills a popup with a distributed virtual port's link state and blocked status, adding a details
 * section when the port's runtime info has a status detail. The two-argument constructor stores
 * the port, builds the layout, then adds the rows. Any exception while adding rows is shown in a
 * dialog instead of propagating.
 */
using System;
using Vmomi.Dvs;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.DVS.Diagram.Popups
{
   public partial class FormPopupDVPortState : FormPopupDetails
   {
      private readonly DistributedVirtualPort mDvPort;

      public FormPopupDVPortState()
      {
         InitializeComponent();
      }

      public FormPopupDVPortState(System.Drawing.Point desiredDesktopLocation, DistributedVirtualPort dvPort)
         : base(desiredDesktopLocation)
      {
         mDvPort = dvPort;

         InitializeComponent();
         InitDVPortProperties();
      }

      private void InitDVPortProperties()
      {
         try
         {
            HeaderText = Resource.GetString("DVS.FormPopupDVPortState.Title");

            AddHeading(Resource.GetString("DvPort.General"));
            AddProperty(Resource.GetString("DVS.FormPopupDVPortState.State"), Util.GetPortLinkState(mDvPort));
            AddProperty(Resource.GetString("DVS.FormPopupDVPortState.Blocked"), Util.IsPortBlocked(mDvPort) ? mStrYes : mStrNo);

            // The details section appears only when every link of this chain is non-null and the
            // text is non-empty; otherwise the popup ends after the general rows.
            if (mDvPort != null && mDvPort.State_ != null && mDvPort.State_.RuntimeInfo != null && !String.IsNullOrEmpty(mDvPort.State_.RuntimeInfo.StatusDetail))
            {
               AddHeading(Resource.GetString("DvPort.Details"));
               AddProperty(mDvPort.State_.RuntimeInfo.StatusDetail);
            }
         }
         catch (Exception exception)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exception);
         }
      }
   }
}
