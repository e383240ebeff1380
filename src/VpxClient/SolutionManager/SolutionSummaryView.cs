/*
 * Shows a selected solution's general details, an optional management link and its server-side
 * data storage usage in one Windows Forms view. SetSolution stores the solution, its extension and
 * service, then RefreshData fills the general panel and the commands panel, and starts an
 * asynchronous data-usage query. Health arrives through a callback that is posted back to the
 * synchronization context captured in the constructor. While the view is shown, a one-minute timer
 * repeats the data-usage query. mQueryDataUsage records the request in flight, so a new query is
 * skipped until the reply handler clears it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using VpxClientCommon.Util;
using static VpxClient.Common.Globals;
using VpxClient.Common.Localization;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using EvteTo.CustomControls;

namespace VpxClient.SolutionManager
{
   public class SolutionSummaryView : VpxClientCommon.ViewData
   {
      private VmomiSupport.Service mService;
      private Vmomi.Extension mSolution;
      private SolutionInfo mSolutionInfo;
      /// <summary>
      /// Request in flight, or null when none. OnQueryDataUsage clears it in its finally block,
      /// even after an error or a mismatched reply, so polling can resume.
      /// </summary>
      private QuabeVia.MethodInvocation mQueryDataUsage;
      private readonly SynchronizationContext mSyncContext;

      public SolutionSummaryView()
      {
         InitializeComponent();

         // ViewContainer will localize all the iVIEW's. Since this view is not an iVIEW, we need to specifically specify them here.
         // General Info
         mGeneralSlidePanel.HeaderText = Resource.GetString("SolutionSummaryView.General");
         // Commands
         mCommandsSlidePanel.HeaderText = Resource.GetString("SolutionSummaryView.Commands");
         mCommandsSlidePanel.Visible = false; // No optional commands for the time being
         // vCenter Database Storage
         mDataUsageSlidePanel.HeaderText = Resource.GetString("SolutionSummaryView.VCenterDatabaseStorage");
         mDataUsageSlidePanel.Visible = false; // initially hidden until we hear back from QueryExtensionDataUsage

         // Read after InitializeComponent has created controls, so on the UI thread the Windows
         // Forms context is already installed and RefreshHealth can post to it.
         mSyncContext = SynchronizationContext.Current;
      }

      public void SetSolution(SolutionInfo solutionInfo)
      {
         // Reference comparison: selecting the same SolutionInfo again issues no new health or
         // data-usage request.
         if (mSolutionInfo == solutionInfo)
         {
            return;
         }

         mSolutionInfo = solutionInfo;
         mSolution = solutionInfo.Solution;
         mService = solutionInfo.Service;

         RefreshData();
      }

      private void RefreshData()
      {
         VpxDebug.Assert(mSolution != null);

         // May be null; every panel refresh below accepts a null productInfo.
         Vmomi.Ext.ExtendedProductInfo productInfo = mSolution.ExtendedProductInfo;
         RefreshGeneralPanel(productInfo);
         RefreshCommandsPanel(productInfo);
         RefreshDataUsagePanel();
      }

      private void RefreshGeneralPanel(Vmomi.Ext.ExtendedProductInfo productInfo)
      {
         // A null URL makes RefreshLinkLabel show plain text with no link and an empty tooltip.
         RefreshLinkLabel(mProductLinkLabel, mSolution.Description.Label, (productInfo == null) ? null : productInfo.ProductUrl);
         RefreshLinkLabel(mVendorLinkLabel, mSolution.Company, (productInfo == null) ? null : productInfo.CompanyUrl);

         mVersionLabel.Text = mSolution.Version;

         // Placeholder shown until the RefreshHealth callback replaces it.
         mHealthPictureBox.Image = Health.Images.Unknown;
         mHealthLabel.Text = Health.Labels.Retrieving;
         mSolutionInfo.GetHealth(new HealthCallback(RefreshHealth));

         // provide server/self managed entity link
         RefreshSelf(productInfo);
      }

      private void RefreshSelf(Vmomi.Ext.ExtendedProductInfo productInfo)
      {
         // Only a VirtualMachine or VirtualApp Self gets a link; a null productInfo or any other
         // Self type hides both labels.
         bool shouldBeVisible = (productInfo != null) && ((productInfo.Self is Vmomi.VirtualMachine) || (productInfo.Self is Vmomi.VirtualApp));
         // initialize
         if (shouldBeVisible)
         {
            if (productInfo.Self is Vmomi.VirtualApp)
            {
               mStaticSelfLabel.Text = Resource.GetString("SolutionSummaryView.ServerVApp");
            } else
            {
               mStaticSelfLabel.Text = Resource.GetString("SolutionSummaryView.ServerVM");
            }

            mSelfLinkLabel.Links.Clear();
            mSelfLinkLabel.Text = mVimContext.Service.Inventory.GetName(productInfo.Self);
            // The link spans the whole inventory name, and Tag keeps the entity so
            // OnServerVmLinkClicked can navigate to it.
            mSelfLinkLabel.LinkArea = new LinkArea(0, mSelfLinkLabel.Text.Length);
            mSelfLinkLabel.Tag = productInfo.Self;
         }

         // In any case, the visiblity is known
         mStaticSelfLabel.Visible = shouldBeVisible;
         mSelfLinkLabel.Visible = shouldBeVisible;
      }

      private void RefreshDataUsagePanel()
      {
         // Before SetSolution has supplied a service and extension there is nothing to query.
         if ((mService == null) || (mSolution == null))
         {
            return;
         }

         // Check whether there is a request outstanding
         if (mQueryDataUsage != null)
         {
            return;
         }

         Vmomi.ExtensionManager extMgr = mService.ServiceInstanceContent.ExtensionManager;
         // Asks only for this solution's key, so the reply is read as having zero or one entry.
         QuabeVia.StringArray extensionKeys = new QuabeVia.StringArray(new string[] { mSolution.Key });
         // Returns at once with the request handle; OnQueryDataUsage receives the reply later.
         mQueryDataUsage = extMgr.QueryExtensionDataUsage(extensionKeys, new QuabeVia.MethodInvocationReturnHandler(OnQueryDataUsage));
      }

      private void OnQueryDataUsage(QuabeVia.MethodInvocation mi)
      {
         try
         {
            // A reply for a request other than the one recorded is dropped.
            if (mi != mQueryDataUsage)
            {
               Log.Trace("Async QueryExtensionDataUsage mismatch");
               return;
            }

            if (mi.Error != null)
            {
               Log.Trace(mi.Error, "Unable to query extension data usage");
               return;
            }

            Vmomi.ExtensionManager.ExtensionDataUsageArray extensionDataUsageInfo = (Vmomi.ExtensionManager.ExtensionDataUsageArray)mi.ReturnValue;
            long numKeys = 0;
            long size = 0;

            // An empty reply leaves size at 0, which hides the panel below.
            if (extensionDataUsageInfo.Count > 0)
            {
               // Server side should only return the requested or none.
               // Return the first if more than one returned.
               Vmomi.ExtensionManager.ExtensionDataUsage usage = extensionDataUsageInfo[0];
               numKeys =  usage.NumKeys;
               size = usage.Size;
            }

            // Ignore all results with usage below 1024 bytes
            bool aboveMinimumSize = (size >= (1024 * 1));
            mDataUsageSlidePanel.Visible = aboveMinimumSize;
            if (aboveMinimumSize)
            {
               FormatDataUsage(numKeys, size);
            }
         }
         finally
         {
            mQueryDataUsage = null;
         }
      }

      private void FormatDataUsage(long numKeys, long size)
      {
         string aText;
         // Only a count of exactly one uses the singular string; zero and larger counts go through
         // the plural format, e.g. 3 is passed into the Keys string.
         if (numKeys == 1)
         {
            aText = Resource.GetString("SolutionSummaryView.Key");
         } else
         {
            string fmt = Resource.GetString("SolutionSummaryView.Keys");
            aText = string.Format(fmt, numKeys);
         }

         mDataUsageKeysLabel.Text = aText;

         // One decimal place from 1048576 bytes up, none below; e.g. 2000000 gives 1 digit and
         // 500000 gives 0.
         int digits = (size >= (1024 * 1024)) ? 1 : 0;
         string formatedSize = Format.Storage(size, digits, null, null, "B", 1024);
         mDataUsageSizeLabel.Text = formatedSize;
      }

      private void RefreshHealth(string status, SolutionInfo solutionInfo)
      {
         // Cache interesting variables locally, since the closure will be executed aysnchronously on a different thread
         Image theImage = Health.GetImage(status);
         string theLabel = Health.GetLabel(status);

         VpxDebug.Assert(mSyncContext != null);
         mSyncContext.Post(
            delegate(object postObj)
            {
               // The delegate runs later; if another solution was selected in the meantime, this
               // stale result is discarded.
               if (solutionInfo != mSolutionInfo)
               {
                  return;
               }
               mHealthPictureBox.Image = theImage;
               mHealthLabel.Text = theLabel;
            },
            null);
      }

      private void RefreshCommandsPanel(Vmomi.Ext.ExtendedProductInfo productInfo)
      {
         // Trim is used only for the check; the untrimmed URL is stored as link data.
         bool showCommands = (productInfo != null)
                          && (productInfo.ManagementUrl != null)
                          && Uri.IsWellFormedUriString(productInfo.ManagementUrl.Trim(), UriKind.Absolute);

         if (showCommands)
         {
            mLaunchLinkLabel.Links.Clear();
            // The link covers the label's whole text, which comes from resources, and carries the
            // management URL for OnLinkClicked.
            LinkLabel.Link linkLabel = new LinkLabel.Link(0, mLaunchLinkLabel.Text.Length, productInfo.ManagementUrl);
            mLaunchLinkLabel.Links.Add(linkLabel);
         }

         // Overrides the hidden state set in the constructor.
         mCommandsSlidePanel.Visible = showCommands;
      }

      private void RefreshLinkLabel(LinkLabelEx linkLabel, string text, string url)
      {
         linkLabel.Text = text;
         linkLabel.Links.Clear();

         bool isUrlValid = true;
         // Null, or anything that is not a well-formed absolute URI after trimming, leaves the
         // text as plain text.
         if (url == null
          || !Uri.IsWellFormedUriString(url.Trim(), UriKind.Absolute))
         {
            isUrlValid = false;
         }

         if (isUrlValid)
         {
            LinkLabel.Link linkLabel1 = new LinkLabel.Link(0, linkLabel.Text.Length, url);
            linkLabel.Links.Add(linkLabel1);
            mToolTip.SetToolTip(linkLabel, url);
         }
         else
         {
            // Clears any tooltip left from a previously shown solution.
            mToolTip.SetToolTip(linkLabel, "");
         }
      }

      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // LinkData holds the URL stored by RefreshLinkLabel or RefreshCommandsPanel; any
            // exception from launching it is turned into an error dialog.
            VpxClient.Ovf.OvfUtils.LaunchUrl(e.Link.LinkData.ToString());
         }

         // Unable to launch url
         catch (Exception)
         {
            string messageFormat = Resource.GetString("vpxClient.ServiceSummary.UnableToOpenUrl");
            // The URL is wrapped in double quotes before it is inserted into the message.
            string message = string.Format(messageFormat, "\"" + e.Link.LinkData.ToString() + "\"");
            Dialogs.ShowError(message);
         }
      }

      private void OnServerVmLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         LinkLabel linkLabel = (LinkLabel) sender;
         // Tag holds the Self entity stored by RefreshSelf; null or any other value is ignored.
         if (!(linkLabel.Tag is Vmomi.ManagedEntity))
         {
            return;
         }

         Vmomi.ManagedEntity server = (Vmomi.ManagedEntity) linkLabel.Tag;

         // Purposefully avoiding launch/focus on remote console
         VpxClient.Common.Globals.TheApp.NavigateTo(server);
      }

      private void mQueryDataUsageTimer_Tick(object sender, EventArgs e)
      {
         // BaseView will call RefreshData as necessary.  In this case we need to call RefreshDataUsagePanel
         // so that the server will be polled again for the latest consumption of data
         RefreshDataUsagePanel();
      }

      private void SolutionSummaryView_ViewShown(ViewEx sender)
      {
         // Showing the view again while the timer runs keeps its current countdown.
         if (mQueryDataUsageTimer.Enabled)
         {
            return;
         }

         // 60 * 1 * 1000 = 60000 ms between polls.
         mQueryDataUsageTimer.Interval = 60 * 1 * 1000; // 60 secs  60s * 1mins * 1000ms
         mQueryDataUsageTimer.Enabled = true;
      }

      private void SolutionSummaryView_ViewHidden(ViewEx sender)
      {
         // Stops polling; a query already in flight still completes and can update the panel.
         mQueryDataUsageTimer.Enabled = false;
      }

      protected override void Dispose(bool disposing)
      {
         // The tooltip and the timer were created with components as their container, so disposing
         // it releases both and stops the timer.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Wires the timer Tick, the LinkClicked handlers and the ViewShown/ViewHidden events; the
      /// empty header texts set here are replaced by the constructor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SolutionSummaryView));
         mToolTip = new ToolTip(components);
         mQueryDataUsageTimer = new System.Windows.Forms.Timer(components);
         mDataUsageSlidePanel = new SlidePanel();
         mDeploymentTableLayoutPanel = new TableLayoutPanel();
         mDataUsageSizeLabel = new Label();
         mDataUsageKeysLabel = new Label();
         mStaticDataUsageLabel = new Label();
         mCommandsSlidePanel = new SlidePanel();
         mLaunchLinkLabel = new LinkLabelEx();
         mGeneralSlidePanel = new SlidePanel();
         mGeneralTableLayoutPanel = new TableLayoutPanel();
         mStaticProductLabel = new Label();
         mProductLinkLabel = new LinkLabelEx();
         mStaticVendorLabel = new Label();
         mVendorLinkLabel = new LinkLabelEx();
         mStaticVersionLabel = new Label();
         mVersionLabel = new Label();
         mStaticHealthLabel = new Label();
         mHealthPanel = new FlowLayoutPanel();
         mHealthPictureBox = new PictureBox();
         mHealthLabel = new Label();
         mSelfLinkLabel = new LinkLabelEx();
         mStaticSelfLabel = new Label();
         mDataUsageSlidePanel.SuspendLayout();
         mDeploymentTableLayoutPanel.SuspendLayout();
         mCommandsSlidePanel.SuspendLayout();
         mGeneralSlidePanel.SuspendLayout();
         mGeneralTableLayoutPanel.SuspendLayout();
         mHealthPanel.SuspendLayout();
         ((ISupportInitialize)mHealthPictureBox).BeginInit();
         SuspendLayout();
         //
         // mQueryDataUsageTimer
         //
         mQueryDataUsageTimer.Tick += new EventHandler(mQueryDataUsageTimer_Tick);
         //
         // mDataUsageSlidePanel
         //
         mDataUsageSlidePanel.BackColor = Color.White;
         mDataUsageSlidePanel.Controls.Add(mDeploymentTableLayoutPanel);
         mDataUsageSlidePanel.Cursor = Cursors.Default;
         mDataUsageSlidePanel.HeaderLink = null;
         mDataUsageSlidePanel.HeaderText = "";
         mDataUsageSlidePanel.Loading = false;
         resources.ApplyResources(mDataUsageSlidePanel, "mDataUsageSlidePanel");
         mDataUsageSlidePanel.Name = "mDataUsageSlidePanel";
         mDataUsageSlidePanel.SlideDownOnCollapse = false;
         //
         // mDeploymentTableLayoutPanel
         //
         resources.ApplyResources(mDeploymentTableLayoutPanel, "mDeploymentTableLayoutPanel");
         mDeploymentTableLayoutPanel.Controls.Add(mDataUsageSizeLabel, 1, 1);
         mDeploymentTableLayoutPanel.Controls.Add(mDataUsageKeysLabel, 1, 0);
         mDeploymentTableLayoutPanel.Controls.Add(mStaticDataUsageLabel, 0, 0);
         mDeploymentTableLayoutPanel.Name = "mDeploymentTableLayoutPanel";
         //
         // mDataUsageSizeLabel
         //
         mDataUsageSizeLabel.AutoEllipsis = true;
         resources.ApplyResources(mDataUsageSizeLabel, "mDataUsageSizeLabel");
         mDataUsageSizeLabel.Name = "mDataUsageSizeLabel";
         //
         // mDataUsageKeysLabel
         //
         mDataUsageKeysLabel.AutoEllipsis = true;
         resources.ApplyResources(mDataUsageKeysLabel, "mDataUsageKeysLabel");
         mDataUsageKeysLabel.Name = "mDataUsageKeysLabel";
         //
         // mStaticDataUsageLabel
         //
         resources.ApplyResources(mStaticDataUsageLabel, "mStaticDataUsageLabel");
         mStaticDataUsageLabel.Name = "mStaticDataUsageLabel";
         //
         // mCommandsSlidePanel
         //
         mCommandsSlidePanel.BackColor = Color.White;
         mCommandsSlidePanel.Controls.Add(mLaunchLinkLabel);
         mCommandsSlidePanel.Cursor = Cursors.Default;
         mCommandsSlidePanel.HeaderLink = null;
         mCommandsSlidePanel.HeaderText = "";
         mCommandsSlidePanel.Loading = false;
         resources.ApplyResources(mCommandsSlidePanel, "mCommandsSlidePanel");
         mCommandsSlidePanel.Name = "mCommandsSlidePanel";
         mCommandsSlidePanel.SlideDownOnCollapse = false;
         //
         // mLaunchLinkLabel
         //
         resources.ApplyResources(mLaunchLinkLabel, "mLaunchLinkLabel");
         mLaunchLinkLabel.Name = "mLaunchLinkLabel";
         mLaunchLinkLabel.TabStop = true;
         mLaunchLinkLabel.UseMnemonic = false;
         mLaunchLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
         //
         // mGeneralSlidePanel
         //
         mGeneralSlidePanel.BackColor = Color.White;
         mGeneralSlidePanel.Controls.Add(mGeneralTableLayoutPanel);
         mGeneralSlidePanel.Cursor = Cursors.Default;
         mGeneralSlidePanel.HeaderLink = null;
         mGeneralSlidePanel.HeaderText = "";
         mGeneralSlidePanel.Loading = false;
         resources.ApplyResources(mGeneralSlidePanel, "mGeneralSlidePanel");
         mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         mGeneralSlidePanel.SlideDownOnCollapse = false;
         //
         // mGeneralTableLayoutPanel
         //
         resources.ApplyResources(mGeneralTableLayoutPanel, "mGeneralTableLayoutPanel");
         mGeneralTableLayoutPanel.Controls.Add(mStaticProductLabel, 0, 0);
         mGeneralTableLayoutPanel.Controls.Add(mProductLinkLabel, 1, 0);
         mGeneralTableLayoutPanel.Controls.Add(mStaticVendorLabel, 0, 1);
         mGeneralTableLayoutPanel.Controls.Add(mVendorLinkLabel, 1, 1);
         mGeneralTableLayoutPanel.Controls.Add(mStaticVersionLabel, 0, 2);
         mGeneralTableLayoutPanel.Controls.Add(mVersionLabel, 1, 2);
         mGeneralTableLayoutPanel.Controls.Add(mStaticHealthLabel, 0, 3);
         mGeneralTableLayoutPanel.Controls.Add(mHealthPanel, 1, 3);
         mGeneralTableLayoutPanel.Controls.Add(mSelfLinkLabel, 1, 4);
         mGeneralTableLayoutPanel.Controls.Add(mStaticSelfLabel, 0, 4);
         mGeneralTableLayoutPanel.Name = "mGeneralTableLayoutPanel";
         //
         // mStaticProductLabel
         //
         resources.ApplyResources(mStaticProductLabel, "mStaticProductLabel");
         mStaticProductLabel.Name = "mStaticProductLabel";
         //
         // mProductLinkLabel
         //
         mProductLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(mProductLinkLabel, "mProductLinkLabel");
         mProductLinkLabel.Name = "mProductLinkLabel";
         mProductLinkLabel.UseMnemonic = false;
         mProductLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
         //
         // mStaticVendorLabel
         //
         resources.ApplyResources(mStaticVendorLabel, "mStaticVendorLabel");
         mStaticVendorLabel.Name = "mStaticVendorLabel";
         //
         // mVendorLinkLabel
         //
         mVendorLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(mVendorLinkLabel, "mVendorLinkLabel");
         mVendorLinkLabel.Name = "mVendorLinkLabel";
         mVendorLinkLabel.UseMnemonic = false;
         mVendorLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnLinkClicked);
         //
         // mStaticVersionLabel
         //
         resources.ApplyResources(mStaticVersionLabel, "mStaticVersionLabel");
         mStaticVersionLabel.Name = "mStaticVersionLabel";
         //
         // mVersionLabel
         //
         mVersionLabel.AutoEllipsis = true;
         resources.ApplyResources(mVersionLabel, "mVersionLabel");
         mVersionLabel.Name = "mVersionLabel";
         mVersionLabel.UseMnemonic = false;
         //
         // mStaticHealthLabel
         //
         resources.ApplyResources(mStaticHealthLabel, "mStaticHealthLabel");
         mStaticHealthLabel.Name = "mStaticHealthLabel";
         //
         // mHealthPanel
         //
         mHealthPanel.Controls.Add(mHealthPictureBox);
         mHealthPanel.Controls.Add(mHealthLabel);
         resources.ApplyResources(mHealthPanel, "mHealthPanel");
         mHealthPanel.Name = "mHealthPanel";
         //
         // mHealthPictureBox
         //
         resources.ApplyResources(mHealthPictureBox, "mHealthPictureBox");
         mHealthPictureBox.Name = "mHealthPictureBox";
         mHealthPictureBox.TabStop = false;
         //
         // mHealthLabel
         //
         resources.ApplyResources(mHealthLabel, "mHealthLabel");
         mHealthLabel.Name = "mHealthLabel";
         //
         // mSelfLinkLabel
         //
         mSelfLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(mSelfLinkLabel, "mSelfLinkLabel");
         mSelfLinkLabel.Name = "mSelfLinkLabel";
         mSelfLinkLabel.UseMnemonic = false;
         mSelfLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(OnServerVmLinkClicked);
         //
         // mStaticSelfLabel
         //
         resources.ApplyResources(mStaticSelfLabel, "mStaticSelfLabel");
         mStaticSelfLabel.Name = "mStaticSelfLabel";
         //
         // SolutionSummaryView
         //
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mDataUsageSlidePanel);
         Controls.Add(mCommandsSlidePanel);
         Controls.Add(mGeneralSlidePanel);
         Name = "SolutionSummaryView";
         ViewShown += new ViewShownEventHandler(SolutionSummaryView_ViewShown);
         ViewHidden += new ViewHiddenEventHandler(SolutionSummaryView_ViewHidden);
         mDataUsageSlidePanel.ResumeLayout(false);
         mDeploymentTableLayoutPanel.ResumeLayout(false);
         mDeploymentTableLayoutPanel.PerformLayout();
         mCommandsSlidePanel.ResumeLayout(false);
         mCommandsSlidePanel.PerformLayout();
         mGeneralSlidePanel.ResumeLayout(false);
         mGeneralTableLayoutPanel.ResumeLayout(false);
         mGeneralTableLayoutPanel.PerformLayout();
         mHealthPanel.ResumeLayout(false);
         ((ISupportInitialize)mHealthPictureBox).EndInit();
         ResumeLayout(false);
      }

      #endregion

      private IContainer components;
      private SlidePanel mGeneralSlidePanel;
      private TableLayoutPanel mGeneralTableLayoutPanel;
      private Label mStaticProductLabel;
      private LinkLabelEx mProductLinkLabel;
      private Label mStaticVendorLabel;
      private LinkLabelEx mVendorLinkLabel;
      private Label mStaticVersionLabel;
      private Label mVersionLabel;
      private ToolTip mToolTip;
      private SlidePanel mCommandsSlidePanel;
      private SlidePanel mDataUsageSlidePanel;
      private LinkLabelEx mLaunchLinkLabel;
      private TableLayoutPanel mDeploymentTableLayoutPanel;
      private Label mStaticSelfLabel;
      private LinkLabelEx mSelfLinkLabel;
      private Label mStaticHealthLabel;
      private FlowLayoutPanel mHealthPanel;
      private PictureBox mHealthPictureBox;
      private Label mHealthLabel;
      private Label mStaticDataUsageLabel;
      private Label mDataUsageKeysLabel;
      private Label mDataUsageSizeLabel;
      /// <summary>
      /// Interval and Enabled are set only in the ViewShown and ViewHidden handlers.
      /// </summary>
      private System.Windows.Forms.Timer mQueryDataUsageTimer;
   }
}
