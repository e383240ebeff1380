/*
 * Displays a distributed switch "host out of sync" issue as a user control. SetConfigIssue accepts
 * only OutOfSyncDvsHost events: it writes the issue message and fills a flow panel with labels for
 * each host and each of its config parameters. The show-details link toggles that panel and then
 * asks the nearest enclosing ConfigIssueView to resize. A bracketed id inside a parameter is
 * replaced by a switch or portgroup name found in the VimContext inventory, and that name is
 * cached. VimContext must be set before SetConfigIssue, because both the message and the name
 * lookup read it.
 */
namespace VpxClient.DVS {
   using System;
   using System.ComponentModel;
   using System.Collections.Generic;
   using System.Text.RegularExpressions;
   using System.Drawing;
   using System.Data;
   using System.Windows.Forms;
   using LinkBehavior = System.Windows.Forms.LinkBehavior;

   using QuabeVia.Utils;
   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;

   using Vmomi = Vmomi;
   using Event = Vmomi.Event;
   using VmomiSupport;

   public class ConfigIssueDvsItem : UserControl, IConfigIssueItem {
      #region Fields and Constants
      /// <summary>
      /// The match is greedy, so it runs from the first '[' to the last ']'. With two bracket pairs
      /// in one parameter, the resulting id spans both pairs.
      /// </summary>
      private const string REGEX_PORTGROUP_ID = @"\[(.*)\]";

      private VimContext mVimContext;
      private bool mShowDetails;
      /// <summary>
      /// Maps ids found in parameters to display names. It is filled only by FormatParameter and
      /// never cleared, so a name stays cached for the life of this control.
      /// </summary>
      private System.Collections.Generic.Dictionary<string, string> mMoidToNameCache;

      private IContainer components;
      private LabelEx mConfigIssueText;
      private VpxClient.HostConfig.LinkButton mShowDetailsLnk;
      private FlowLayoutPanel mDetailsPanel;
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
      public ConfigIssueDvsItem() {
         InitializeComponent();
         mMoidToNameCache = new Dictionary<string, string>();
      }

      /// <summary>
      /// For any other event type, returns false and leaves the control untouched. Each call
      /// appends labels to the details panel without removing earlier ones.
      /// </summary>
      public bool SetConfigIssue(Vmomi.Event.Event issue) {
         bool result = false;

         if (issue is Event.OutOfSyncDvsHost) {

            result = true;
            mConfigIssueText.Text = ConfigIssueDefaultItem.GetConfigIssueMessage(VimContext, issue);
            bool showCollapse = false;
            Event.OutOfSyncDvsHost dvsEvent = issue as Event.OutOfSyncDvsHost;
            // A host entry with a null host or an empty name is skipped along with its parameters.
            // The link is shown only if at least one host produced labels.
            foreach (Event.DvsOutOfSyncHostArgument host in dvsEvent.HostOutOfSync) {
               if (host.OutOfSyncHost != null && !string.IsNullOrEmpty(host.OutOfSyncHost.Name)) {
                  showCollapse = true;
                  // Row layout per host: the host caption with a 4px top gap, then the host name
                  // indented 10px. If parameters exist, a parameters caption follows, then each
                  // formatted parameter indented 10px.
                  LabelEx hostText = AddNewLabel(0, 4);
                  hostText.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.Dvs.Host");

                  LabelEx outOfSyncHost = AddNewLabel(10, 0);
                  outOfSyncHost.Text = host.OutOfSyncHost.Name;

                  if (host.ConfigParamters != null && host.ConfigParamters.Count > 0) {
                     LabelEx configParameter = AddNewLabel(0, 0);
                     configParameter.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.Dvs.Parameters");

                     foreach (string parameter in host.ConfigParamters) {
                        LabelEx parameterText = AddNewLabel(10, 0);
                        parameterText.Text = FormatParameter(parameter);
                     }
                  }
               }
            }
            mShowDetailsLnk.Visible = showCollapse;
         }

         return result;
      }

      public bool IsIdenticalTo(IConfigIssueItem configIssueItem) {
         // This class does not override Equals, so this is reference equality, and two items built
         // from the same event do not compare identical.
         return object.Equals(this, configIssueItem);
      }

      /// <summary>
      /// Each label copies this control's font and has auto-size off, so it keeps the size of the
      /// message label. The margin sets its indent and its gap above.
      /// </summary>
      private LabelEx AddNewLabel(int leftMargin, int topMargin) {
         LabelEx newLabel = new LabelEx();
         newLabel.Font = this.Font.Clone() as Font;
         newLabel.AutoSize = false;
         newLabel.AntiAliasedText = false;
         newLabel.Margin = new Padding(leftMargin, topMargin, 0, 0);
         newLabel.Size = new Size(this.mConfigIssueText.Width, this.mConfigIssueText.Height);
         mDetailsPanel.Controls.Add(newLabel);

         return newLabel;
      }

      private void ResizeParentView() {
         // Find the first parent with type ConfigIssueView
         Control parent = Parent;
         // Walks up the parent chain. If no ConfigIssueView ancestor exists, nothing is resized.
         while (parent != null && !(parent is ConfigIssueView)) {
            parent = parent.Parent;
         }

         if (parent is ConfigIssueView) {
            ConfigIssueView view = (ConfigIssueView)parent;
            view.ResizeView();
         }
      }

      private void mShowDetailsLnk_LinkClicked(
         object sender,
         LinkLabelLinkClickedEventArgs e) {
         // Panel visibility and link text follow the toggled flag. The enclosing view is then told
         // to resize so it can lay out again around the shown or hidden panel.
         mShowDetails = !mShowDetails;
         if (mShowDetails) {
            mShowDetailsLnk.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.Dvs.HideDetails");
            mDetailsPanel.Visible = true;
         } else {
            mShowDetailsLnk.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.ConfigIssue.Dvs.ShowDetails");
            mDetailsPanel.Visible = false;
         }
         ResizeParentView();
      }

      private string FormatParameter(string parameter) {
         string formatedParameter = parameter;
         Regex idRegex = new Regex(REGEX_PORTGROUP_ID, RegexOptions.Compiled);
         Match m = idRegex.Match(parameter);
         if (m.Success) {
            // Captures[0] is the whole match, brackets included. For example, "uplink
            // [dvportgroup-12]" gives "[dvportgroup-12]", and trimming the brackets leaves the id
            // "dvportgroup-12".
            string groupId = m.Captures[0].Value.TrimStart(new char[] { '[' });
            string id = groupId.TrimEnd(new char[] { ']' });
            if (!string.IsNullOrEmpty(id)) {
               if (mMoidToNameCache.ContainsKey(id)) {
                  // Replace substitutes every occurrence of the id in the parameter text, not just
                  // the bracketed one.
                  formatedParameter = formatedParameter.Replace(id, mMoidToNameCache[id]);
               } else if (VimContext.Data.Values != null && VimContext.Data.Values.Length > 0) {
                  Vmomi.DistributedVirtualSwitch vds = VimContext.Data.Values[0] as Vmomi.DistributedVirtualSwitch;
                  if (vds != null) {
                     VmomiSupport.DVSNode dvsNode = VimContext.Service.Inventory.GetNode(vds) as VmomiSupport.DVSNode;
                     if (dvsNode != null) {
                        // The id is compared first with the switch itself, then with portgroups
                        // among the switch node's siblings under its parent node.
                        if (id == vds.Id) {
                           formatedParameter = formatedParameter.Replace(id, dvsNode.Name);
                           mMoidToNameCache[id] = dvsNode.Name;
                        } else if (dvsNode.ParentNode != null && dvsNode.ParentNode.Children != null) {
                           foreach (VmomiSupport.TopologyNode node in dvsNode.ParentNode.Children) {
                              if (node.Entity is Vmomi.Dvs.DistributedVirtualPortgroup && node.Entity.Id == id) {
                                 formatedParameter = formatedParameter.Replace(id, node.Name);
                                 mMoidToNameCache[id] = node.Name;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         return formatedParameter;
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the message label, the details panel and the link from resources, with layout
      /// suspended while their properties are applied. It also wires the link click to the toggle
      /// handler.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigIssueDvsItem));
         this.mConfigIssueText = new LabelEx();
         this.mDetailsPanel = new FlowLayoutPanel();
         this.mShowDetailsLnk = new VpxClient.HostConfig.LinkButton();
         this.SuspendLayout();
         //
         // mConfigIssueText
         //
         resources.ApplyResources(this.mConfigIssueText, "mConfigIssueText");
         this.mConfigIssueText.AntiAliasedText = false;
         this.mConfigIssueText.Name = "mConfigIssueText";
         //
         // mDetailsPanel
         //
         resources.ApplyResources(this.mDetailsPanel, "mDetailsPanel");
         this.mDetailsPanel.Name = "mDetailsPanel";
         //
         // mShowDetailsLnk
         //
         resources.ApplyResources(this.mShowDetailsLnk, "mShowDetailsLnk");
         this.mShowDetailsLnk.LinkBehavior = LinkBehavior.NeverUnderline;
         this.mShowDetailsLnk.LinkColor = Color.FromArgb(0, 102, 255);
         this.mShowDetailsLnk.Name = "mShowDetailsLnk";
         this.mShowDetailsLnk.TabStop = true;
         this.mShowDetailsLnk.UseCompatibleTextRendering = true;
         this.mShowDetailsLnk.VisitedLinkColor = Color.FromArgb(0, 102, 255);
         this.mShowDetailsLnk.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mShowDetailsLnk_LinkClicked);
         //
         // ConfigIssueDvsItem
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mDetailsPanel);
         this.Controls.Add(this.mShowDetailsLnk);
         this.Controls.Add(this.mConfigIssueText);
         this.Name = "ConfigIssueDvsItem";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
