/*
 * Shows an available distributed switch upgrade as a config issue item with accept and reject
 * links. SetConfigIssue must succeed first: it checks the event and VimContext, resolves the
 * switch, checks the Modify privilege, keeps the offered product spec and fills in the
 * description. The two link handlers then act on that stored switch and spec. Until a switch is
 * resolved, both handlers do nothing.
 */
namespace VpxClient.DVS {
   using System;
   using System.ComponentModel;
   using System.Data;
   using System.Windows.Forms;
   using LinkBehavior = System.Windows.Forms.LinkBehavior;

   using QuabeVia.Utils;
   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;

   using Vmomi = Vmomi;
   using Event = Vmomi.Event;
   using Dvs = Vmomi.Dvs;

   /// <summary>
   /// Offers accept and reject links for an available switch upgrade.
   /// </summary>
   public class ConfigIssueDvsUpdateItem : System.Windows.Forms.UserControl, IConfigIssueItem
   {
      #region Fields and Constants
      private VimContext mVimContext;
      /// <summary>
      /// Assigned by SetConfigIssue before the privilege check, so it can hold a switch even when
      /// SetConfigIssue returns false.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch mDvs;
      private Dvs.ProductSpec mDvsProductSpec;

      private IContainer components;
      private TableLayoutPanel tableLayoutPanel1;
      private Label mConfigIssueDescription;
      private VpxClient.HostConfig.LinkButton mAcceptLnk;
      private VpxClient.HostConfig.LinkButton mRejectLnk;
      #endregion

      public VimContext VimContext {
         get {
            return mVimContext;
         }
         set {
            mVimContext = value;
         }
      }
      public UserControl CurrentControl {
         get {
            return this;
         }
      }
      public ConfigIssueDvsUpdateItem() {
         InitializeComponent();
      }

      public bool SetConfigIssue(Vmomi.Event.Event issue) {
         // False hides the item. It needs an upgrade event, a VimContext, a resolvable switch, and
         // DVSwitch.Modify on that switch, so users without that privilege get no links.
         if (!(issue is Event.DvsUpgradeAvailableEvent) ||
             VimContext == null) {
            return false;
         }

         mDvs = GetDvs(issue);
         if (mDvs == null) {
            return false;
         }

         if (!VpxClientCommon.Util.Helper.CheckPrivilegeOnEntity(mDvs, VmomiSupport.PrivilegeIds.DVSwitch.Modify)) {
            return false;
         }

         // Kept so that accepting sends back the product spec this event offered.
         mDvsProductSpec = (issue as Event.DvsUpgradeAvailableEvent).ProductInfo;

         string eventDescription = ConfigIssueDefaultItem.GetConfigIssueMessage(VimContext, issue);
         // Only a non-empty message is trimmed. A null message is assigned to the label as it is.
         if (!string.IsNullOrEmpty(eventDescription)) {
            eventDescription = eventDescription.Trim();
         }
         mConfigIssueDescription.Text = eventDescription;

         return true;
      }

      /// <summary>
      /// No Equals override exists here, so only the same instance counts as identical.
      /// </summary>
      public bool IsIdenticalTo(IConfigIssueItem configIssueItem) {
         return object.Equals(this, configIssueItem);
      }

      /// <summary>
      /// Prefers the switch named in the event. Otherwise it falls back to the property provider of
      /// VimContext, and a provider that is not a switch gives null, which makes SetConfigIssue
      /// return false.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch GetDvs(Event.Event issue) {
         if (issue.Dvs != null &&
             issue.Dvs.Dvs != null) {
            return issue.Dvs.Dvs;
         }

         //if dvs not specified in the event, use the dvs in vimContext.Data.
         return VpxClientCommon.ViewData.LookupPropertyProvider(VimContext) as Vmomi.DistributedVirtualSwitch;
      }

      /// <summary>
      /// Sends the operation with the product spec stored by SetConfigIssue. Like the reject
      /// handler, it catches and only traces any failure.
      /// </summary>
      private void mAcceptLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (mDvs != null) {
            try {
               mDvs.PerformProductSpecOperation(
                  TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.ProductSpecOperationType.proceedWithUpgrade),
                  mDvsProductSpec);
            } catch (Exception ex) {
               // Failures are only traced. The user gets no message.
               Log.Trace(ex);
            }
         }
      }

      /// <summary>
      /// Only a Yes answer sends the operation, and it passes null instead of the stored product
      /// spec. Failures are traced, as in the accept handler.
      /// </summary>
      private void mRejectLnk_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (mDvs != null) {
            try {
               string message =
               VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.DvsUpgrade.RejectWarning");
               string title =
               VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.DvsUpgrade.RejectCaption");
               // No is the default button, so pressing Enter does not confirm the rejection.
               if (VpxClientCommon.Util.Dialogs.ShowWarning(message, title, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2)
                  == DialogResult.Yes) {
                  mDvs.PerformProductSpecOperation(
                  TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.ProductSpecOperationType.proceedWithUpgrade), null);
               }
            } catch (Exception ex) {
               Log.Trace(ex);
            }
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The description spans both columns of row 0, and accept and reject sit side by side in row
      /// 2. Row and column sizes come from the resources. The minimum width of 300 keeps room for
      /// both links.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigIssueDvsUpdateItem));
         this.tableLayoutPanel1 = new TableLayoutPanel();
         this.mConfigIssueDescription = new Label();
         this.mRejectLnk = new VpxClient.HostConfig.LinkButton();
         this.mAcceptLnk = new VpxClient.HostConfig.LinkButton();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         //
         // tableLayoutPanel1
         //
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.mRejectLnk, 1, 2);
         this.tableLayoutPanel1.Controls.Add(this.mConfigIssueDescription, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.mAcceptLnk, 0, 2);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         //
         // mConfigIssueDescription
         //
         resources.ApplyResources(this.mConfigIssueDescription, "mConfigIssueDescription");
         this.tableLayoutPanel1.SetColumnSpan(this.mConfigIssueDescription, 2);
         this.mConfigIssueDescription.Name = "mConfigIssueDescription";
         //
         // mRejectLnk
         //
         resources.ApplyResources(this.mRejectLnk, "mRejectLnk");
         this.mRejectLnk.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mRejectLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mRejectLnk.Name = "mRejectLnk";
         this.mRejectLnk.TabStop = true;
         this.mRejectLnk.UseCompatibleTextRendering = true;
         this.mRejectLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mRejectLnk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mRejectLnk_LinkClicked);
         //
         // mAcceptLnk
         //
         resources.ApplyResources(this.mAcceptLnk, "mAcceptLnk");
         this.mAcceptLnk.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mAcceptLnk.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mAcceptLnk.Name = "mAcceptLnk";
         this.mAcceptLnk.TabStop = true;
         this.mAcceptLnk.UseCompatibleTextRendering = true;
         this.mAcceptLnk.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.mAcceptLnk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mAcceptLnk_LinkClicked);
         //
         // ConfigIssueDvsUpdateItem
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.MinimumSize = new System.Drawing.Size(300, 14);
         this.Name = "ConfigIssueDvsUpdateItem";
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
