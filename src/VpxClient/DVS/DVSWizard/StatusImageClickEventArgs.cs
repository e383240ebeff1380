using System;
using System.Windows.Forms;

namespace VpxClient.DVS.DVSWizard
{
   /// <summary>
   /// A status image of the details pane was clicked: Sender is the image's control (popups open
   /// beside it).
   /// </summary>
   public class StatusImageClickEventArgs : EventArgs
   {
      public StatusImageClickEventArgs(Control sender)
      {
         Sender = sender;
      }

      public Control Sender { get; private set; }
   }
}
