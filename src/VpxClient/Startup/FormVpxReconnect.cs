/*
 * Shows a modal dialog while a lost connection is being re-established and closes it when
 * reconnection succeeds. DoShowDialog holds a static lock and creates the form. It then subscribes
 * OnServiceEvent to every service in the given service's multi-service group and shows the form
 * modally, removing the subscriptions in a finally block. A ServiceConnected event closes the
 * dialog with OK. The Cancel button closes it with Cancel. The wait animation starts on load and
 * on activation and is stopped before either close.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VmomiSupport;

namespace VpxClient.Startup
{
   public class FormVpxReconnect : System.Windows.Forms.Form
   {
      private System.ComponentModel.IContainer components;
      private Button m_cancel;
      private VpxClientCommon.ImageAnimator mWait;
      private Panel mPanelBanner;
      private Button mHelpButton;
      private PictureBox mPictureBanner;
      private Label mStatus;
      private Label mLabel;
      private Panel mPanelBack;
      private PictureBox mPictureConnLost;
      private Panel mPanelBottom;

      /// <summary>
      /// Private, so DoShowDialog is the only way to create the form. The title comes from a
      /// localized resource.
      /// </summary>
      private FormVpxReconnect()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         this.Text = Resource.GetString("vpxClient.Main.ConnectionError");
      }

      /// <summary>
      /// The static lock makes callers on other threads wait until the current dialog closes.
      /// Because C# locks are reentrant, a nested call from the same thread is not blocked. The
      /// finally block removes the handlers even if ShowDialog throws.
      /// </summary>
      public static DialogResult DoShowDialog(Form owner, Service service)
      {
         lock (mReconnectLock)
         {
            using (var form = new FormVpxReconnect())
            {
               try
               {
                  form.HookServiceEvents(service);

                  form.WindowState = FormWindowState.Normal;
                  form.StartPosition = FormStartPosition.CenterParent;
                  
                  return form.ShowDialog(owner);
               }
               finally
               {
                  form.UnHookServiceEvents(service);
               }
            }
         }
      }

      private void HookServiceEvents(Service service)
      {
         // Both hooking and unhooking look up the group through ServiceManager, so the handler
         // reaches whichever participating service reports the reconnection.
         MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);

         // Receive events from any of the participating services
         foreach (Service s in group.ParticipatingServices)
         {
            s.EventListeners += OnServiceEvent;
         }
      }

      private void UnHookServiceEvents(Service service)
      {
         MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);

         // Disable receive events from all participating services
         foreach (Service s in group.ParticipatingServices)
         {
            s.EventListeners -= OnServiceEvent;
         }
      }

      protected override void OnActivated(EventArgs e)
      {
         base.OnActivated(e);

         // Until the form is actually activated, the mWait image
         // doesn't animate.  Wait for the right moment!
         mWait.Start();
      }

      private void OnServiceEvent(ServiceEventArgs args)
      {
         // Other event types are ignored. Setting DialogResult on the modal form closes it and
         // makes ShowDialog return OK.
         if (args.EventType == ServiceEventType.ServiceConnected)
         {
            mWait.Stop();
            DialogResult = DialogResult.OK;
         }
      }

      public string StatusText
      {
         get
         {
            return mStatus.Text;
         }
         set
         {
            mStatus.Text = value;
         }
      }

         #region Windows Form Designer generated code


      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
         {
            components.Dispose();
         }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVpxReconnect));
         this.m_cancel = new System.Windows.Forms.Button();
         this.mPanelBanner = new System.Windows.Forms.Panel();
         this.mPictureBanner = new System.Windows.Forms.PictureBox();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mStatus = new System.Windows.Forms.Label();
         this.mLabel = new System.Windows.Forms.Label();
         this.mPanelBack = new System.Windows.Forms.Panel();
         this.mPanelBottom = new System.Windows.Forms.Panel();
         this.mWait = new VpxClientCommon.ImageAnimator();
         this.mPictureConnLost = new System.Windows.Forms.PictureBox();
         this.mPanelBanner.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBanner)).BeginInit();
         this.mPanelBack.SuspendLayout();
         this.mPanelBottom.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureConnLost)).BeginInit();
         this.SuspendLayout();
         // 
         // m_cancel
         // 
         resources.ApplyResources(this.m_cancel, "m_cancel");
         this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.m_cancel.Name = "m_cancel";
         this.m_cancel.Tag = "Close";
         this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
         // 
         // mPanelBanner
         // 
         this.mPanelBanner.Controls.Add(this.mPictureBanner);
         resources.ApplyResources(this.mPanelBanner, "mPanelBanner");
         this.mPanelBanner.Name = "mPanelBanner";
         // 
         // mPictureBanner
         // 
         resources.ApplyResources(this.mPictureBanner, "mPictureBanner");
         this.mPictureBanner.InitialImage = null;
         this.mPictureBanner.Name = "mPictureBanner";
         this.mPictureBanner.TabStop = false;
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // mStatus
         // 
         resources.ApplyResources(this.mStatus, "mStatus");
         this.mStatus.Name = "mStatus";
         // 
         // mLabel
         // 
         resources.ApplyResources(this.mLabel, "mLabel");
         this.mLabel.MaximumSize = new System.Drawing.Size(260, 0);
         this.mLabel.Name = "mLabel";
         // 
         // mPanelBack
         // 
         this.mPanelBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.mPanelBack.Controls.Add(this.mPanelBottom);
         this.mPanelBack.Controls.Add(this.mPanelBanner);
         this.mPanelBack.Controls.Add(this.mLabel);
         this.mPanelBack.Controls.Add(this.mPictureConnLost);
         resources.ApplyResources(this.mPanelBack, "mPanelBack");
         this.mPanelBack.Name = "mPanelBack";
         // 
         // mPanelBottom
         // 
         this.mPanelBottom.Controls.Add(this.mStatus);
         this.mPanelBottom.Controls.Add(this.mWait);
         this.mPanelBottom.Controls.Add(this.mHelpButton);
         this.mPanelBottom.Controls.Add(this.m_cancel);
         resources.ApplyResources(this.mPanelBottom, "mPanelBottom");
         this.mPanelBottom.Name = "mPanelBottom";
         // 
         // mWait
         // 
         this.mWait.DitherOffset = 1;
         this.mWait.FrameWidth = 16;
         this.mWait.Image = null;
         resources.ApplyResources(this.mWait, "mWait");
         this.mWait.Name = "mWait";
         this.mWait.NumFrames = 7;
         this.mWait.TimerInterval = 100;
         // 
         // mPictureConnLost
         // 
         resources.ApplyResources(this.mPictureConnLost, "mPictureConnLost");
         this.mPictureConnLost.Name = "mPictureConnLost";
         this.mPictureConnLost.TabStop = false;
         // 
         // FormVpxReconnect
         // 
         resources.ApplyResources(this, "$this");
         this.ControlBox = false;
         this.Controls.Add(this.mPanelBack);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormVpxReconnect";
         this.ShowInTaskbar = false;
         this.mPanelBanner.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBanner)).EndInit();
         this.mPanelBack.ResumeLayout(false);
         this.mPanelBack.PerformLayout();
         this.mPanelBottom.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureConnLost)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion


      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         mPictureBanner.BackgroundImage = Resource.GetImage("misc/login-splash");
         mPictureConnLost.BackgroundImage = Resource.GetImage("misc/conn-lost");         
         
         mWait.Image = Resource.GetImage("misc/login-wait");
         mWait.Visible = true;
         mWait.Start();

         // The wait cursor covers the form, while the two buttons keep an arrow so they still look
         // clickable.
         Cursor = Cursors.WaitCursor;
         m_cancel.Cursor = Cursors.Arrow;
         mHelpButton.Cursor = Cursors.Arrow;
      }

      protected override void OnClosed(EventArgs e)
      {
         base.OnClosed(e);
      }

      /// <summary>
      /// Static, so a single lock is shared by every call to DoShowDialog.
      /// </summary>
      private static readonly object mReconnectLock = new object();

      private void m_cancel_Click(object sender, EventArgs e)
      {
         DoCancel(DialogResult.Cancel);
      }

      private void DoCancel(DialogResult result)
      {
         // The animation is stopped before DialogResult is set, because setting it closes the
         // modal form.
         mWait.Stop();

         DialogResult = result;
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_RECONNECT");
      }
   }
}
