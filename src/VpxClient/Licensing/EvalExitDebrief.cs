/*
 * Shows an end-of-evaluation notice in a fixed dialog. Its texts come from the form's resources,
 * and the caller can replace them through EvalDebrief, PurchaseInfoText and PurchaseInfoUrl. The
 * URL is both the link's visible text and the address it opens. OK and Cancel close the dialog
 * with their own DialogResult, which the caller reads from ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using VpxClient.Common.Util;

namespace VpxClient.Licensing
{
   /// <summary>
   /// Tells that an evaluation period ends or has ended, with where to purchase a license. OK
   /// goes on (for example out of evaluation), Cancel stays.
   /// </summary>
   public class EvalExitDebrief : Form
   {
      private Container components = null;
      private Label mLabelDebrief;
      private Label mLabelPurchaseInfo;
      private LinkLabel mLinkPurchase;
      private Panel mPanelButtons;
      private Button mBtnOK;
      private Button mBtnCancel;

      public EvalExitDebrief()
      {
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      public string EvalDebrief
      {
         get { return mLabelDebrief.Text; }
         set { mLabelDebrief.Text = value; }
      }

      public string PurchaseInfoText
      {
         get { return mLabelPurchaseInfo.Text; }
         set { mLabelPurchaseInfo.Text = value; }
      }

      /// <summary>
      /// The address the link opens; no link shows without one.
      /// </summary>
      public string PurchaseInfoUrl
      {
         get { return mLinkPurchase.Text; }
         set
         {
            mLinkPurchase.Text = value;
            // Null or an empty string hides the link, so the purchase text stands alone; any other
            // value shows the link again.
            mLinkPurchase.Visible = !string.IsNullOrEmpty(value);
         }
      }

      /// <summary>
      /// Opens the address in the system's browser; where there is none, nothing opens.
      /// </summary>
      private void mLinkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // The visible link text is what is handed to the shell, so whatever PurchaseInfoUrl
            // was set to is what opens.
            Process.Start(mLinkPurchase.Text);
         }
         catch (Exception ex)
         {
            VpxDebug.Log.Trace("Cannot open " + mLinkPurchase.Text + ": " + ex.Message);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The debrief label is added first with Fill, so it takes whatever space the purchase text,
      /// the link and the button panel leave at the bottom.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(EvalExitDebrief));
         mLabelDebrief = new Label();
         mLabelPurchaseInfo = new Label();
         mLinkPurchase = new LinkLabel();
         mPanelButtons = new Panel();
         mBtnOK = new Button();
         mBtnCancel = new Button();
         mPanelButtons.SuspendLayout();
         SuspendLayout();

         mLabelDebrief.Dock = DockStyle.Fill;
         resources.ApplyResources(mLabelDebrief, "mLabelDebrief");
         mLabelDebrief.Name = "mLabelDebrief";

         mLabelPurchaseInfo.AutoSize = true;
         mLabelPurchaseInfo.Dock = DockStyle.Bottom;
         resources.ApplyResources(mLabelPurchaseInfo, "mLabelPurchaseInfo");
         mLabelPurchaseInfo.Name = "mLabelPurchaseInfo";

         mLinkPurchase.AutoSize = true;
         mLinkPurchase.Dock = DockStyle.Bottom;
         resources.ApplyResources(mLinkPurchase, "mLinkPurchase");
         mLinkPurchase.Name = "mLinkPurchase";
         mLinkPurchase.LinkClicked += new LinkLabelLinkClickedEventHandler(mLinkPurchase_LinkClicked);

         mBtnOK.DialogResult = DialogResult.OK;
         mBtnOK.Dock = DockStyle.Right;
         resources.ApplyResources(mBtnOK, "mBtnOK");
         mBtnOK.Name = "mBtnOK";

         mBtnCancel.DialogResult = DialogResult.Cancel;
         mBtnCancel.Dock = DockStyle.Right;
         resources.ApplyResources(mBtnCancel, "mBtnCancel");
         mBtnCancel.Name = "mBtnCancel";

         mPanelButtons.Controls.Add(mBtnOK);
         mPanelButtons.Controls.Add(mBtnCancel);
         mPanelButtons.Dock = DockStyle.Bottom;
         mPanelButtons.Height = mBtnOK.Height;
         mPanelButtons.Name = "mPanelButtons";

         AcceptButton = mBtnOK;
         CancelButton = mBtnCancel;
         Controls.Add(mLabelDebrief);
         Controls.Add(mLabelPurchaseInfo);
         Controls.Add(mLinkPurchase);
         Controls.Add(mPanelButtons);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "EvalExitDebrief";
         resources.ApplyResources(this, "$this");
         mPanelButtons.ResumeLayout(false);
         ResumeLayout(false);
      }
   }
}
