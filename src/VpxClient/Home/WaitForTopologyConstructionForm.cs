/*
 * Polls the service every quarter second, from the moment the form is shown, until the service
 * reports its topology built. It then closes with OK and calls back with false. The cancel button
 * instead stops the poll, closes with Cancel and calls back with true. Both paths stop the timer
 * before closing, and the callback runs once Close has been requested.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.Home
{
   /// <summary>
   /// A modal wait while a service builds the topology of its inventory: it closes by itself once
   /// the topology stands, telling its caller false, or when the user cancels, telling it true.
   /// </summary>
   public class WaitForTopologyConstructionForm : Form
   {
      public delegate void TopologyConstructedDelegate(bool canceled);

      /// <summary>
      /// 250 ms between checks gives four checks a second.
      /// </summary>
      private const int POLL_INTERVAL_MS = 250;

      private readonly Service mService;
      private readonly TopologyConstructedDelegate mCallback;
      private readonly Timer mTimer;
      private Label mMessage;
      private Button mCancel;

      public WaitForTopologyConstructionForm(Service service, string message, TopologyConstructedDelegate callback)
      {
         mService = service;
         mCallback = callback;
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         mMessage.Text = message;
         mCancel.Text = Resource.GetString("Common.Cancel");
         mTimer = new Timer();
         mTimer.Interval = POLL_INTERVAL_MS;
         mTimer.Tick += new EventHandler(OnTick);
      }

      protected override void OnShown(EventArgs e)
      {
         base.OnShown(e);
         mTimer.Start();
         // Checks once right away, so a topology that is already built closes the form without
         // waiting for the first tick.
         OnTick(this, EventArgs.Empty);
      }

      private void OnTick(object sender, EventArgs e)
      {
         if (!VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(mService))
         {
            return;
         }
         // Stops the timer first, so no later tick closes the form and calls back a second time.
         mTimer.Stop();
         DialogResult = DialogResult.OK;
         Close();
         if (mCallback != null)
         {
            mCallback(false);
         }
      }

      private void OnCancelClick(object sender, EventArgs e)
      {
         mTimer.Stop();
         DialogResult = DialogResult.Cancel;
         Close();
         if (mCallback != null)
         {
            mCallback(true);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // The timer is not held by a components container, so it is disposed here.
            mTimer.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The message sits over a cancel button at its right. Escape is mapped to that button, so it
      /// takes the same cancel path, and the control box is hidden.
      /// </summary>
      private void InitializeComponent()
      {
         mMessage = new Label();
         mCancel = new Button();
         SuspendLayout();
         mMessage.Location = new Point(12, 12);
         mMessage.Size = new Size(300, 40);
         mMessage.Name = "mMessage";
         mCancel.Location = new Point(237, 60);
         mCancel.Size = new Size(75, 23);
         mCancel.Name = "mCancel";
         mCancel.Click += new EventHandler(OnCancelClick);
         CancelButton = mCancel;
         ClientSize = new Size(324, 95);
         Controls.Add(mMessage);
         Controls.Add(mCancel);
         ControlBox = false;
         FormBorderStyle = FormBorderStyle.FixedDialog;
         Name = "WaitForTopologyConstructionForm";
         ShowInTaskbar = false;
         ResumeLayout(false);
      }
   }
}
