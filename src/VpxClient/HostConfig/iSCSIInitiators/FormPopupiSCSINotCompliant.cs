using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// The pop-up that tells why an adapter's iSCSI port binding is not compliant: one warning
   /// per reason the host gave, next to the control it was opened from.
   /// </summary>
   public class FormPopupiSCSINotCompliant : FormPopupProperties
   {
      public FormPopupiSCSINotCompliant(Control invokedFromControl, List<string> reasons)
         : base(invokedFromControl)
      {
         HeaderText = Resource.GetString("HostConfig.FormPopupiSCSINotCompliant.Title");
         if (reasons != null)
         {
            foreach (string reason in reasons)
            {
               AddWarningMessage(reason);
            }
         }
      }
   }
}
