/*
 * A user control that shows one configuration issue: a host reporting ghost proxy switches for
 * distributed virtual switches. SetConfigIssue accepts only a GhostDvsProxySwitchDetectedEvent,
 * and VimContext must be set before the call. It first rebuilds a map from switch UUID to
 * inventory DVS node, then fills the description label with the shared issue message. The note
 * label gets either a general warning or a rejoin warning that lists the names of the matched
 * switches. The map is instance state and is cleared and refilled on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VmomiSupport.Inventory;

namespace VpxClient.HostConfig.DVS
{
   public class ConfigIssueGhostProxySwitchItem : UserControl, IConfigIssueItem
   {
      #region Private members
      private VimContext mVimContext;
      /// <summary>
      /// Keyed by switch UUID and holding only DVS nodes whose UUID appears in the current event;
      /// BuildDvsNodeMap refills it on each SetConfigIssue.
      /// </summary>
      private readonly Dictionary<string, DVSNode> mDVSNodeMap;
      private IContainer components;
      private TableLayoutPanel tableLayoutPanel1;
      private Label mConfigIssueDescription;
      private Label mConfigIssueNote;
      #endregion

      #region Public properties
      public VimContext VimContext
      {
         get
         {
            return mVimContext;
         }
         set
         {
            mVimContext = value;
         }
      }

      public UserControl CurrentControl
      {
         get
         {
            return this;
         }
      }
      #endregion

      #region Public methods
      public ConfigIssueGhostProxySwitchItem()
      {
         InitializeComponent();
         mDVSNodeMap = new Dictionary<string, DVSNode>();
      }

      /// <summary>
      /// Returns false without touching either label when the event is of another type or
      /// VimContext is unset, so the context has to be assigned first.
      /// </summary>
      public bool SetConfigIssue(Vmomi.Event.Event issue)
      {
         if (!(issue is Vmomi.Event.GhostDvsProxySwitchDetectedEvent) || VimContext == null)
         {
            return false;
         }
         BuildDvsNodeMap(issue);
         mConfigIssueDescription.Text = ConfigIssueDefaultItem.GetConfigIssueMessage(VimContext, issue);
         DVSNode dvsNode;
         // An empty map means none of the event's UUIDs matched a DVS node in the inventory, so no
         // switch names can be listed.
         if (mDVSNodeMap.Count == 0)
         {
            mConfigIssueNote.Text = VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.ConfigIssue.GhostDvsWarningGeneral");
         }
         else
         {
            var warning = VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.ConfigIssue.GhostDvsWarningRejoinDVS");
            Vmomi.Event.GhostDvsProxySwitchDetectedEvent ghostDvsEvent = (Vmomi.Event.GhostDvsProxySwitchDetectedEvent)issue;
            System.Text.StringBuilder dvsNames = new System.Text.StringBuilder();
            // Walks the event's UUIDs rather than the map, so names keep event order and unmatched
            // UUIDs are skipped; UUIDs a, b, c with only a and c matched give "A; C".
            foreach (string switchUuid in ghostDvsEvent.SwitchUuid)
            {
               mDVSNodeMap.TryGetValue(switchUuid, out dvsNode);
               if (dvsNode != null)
               {
                  if (dvsNames.Length > 0)
                  {
                     dvsNames.Append("; ");
                  }
                  dvsNames.Append(dvsNode.Name);
               }
            }
            // The StringBuilder is passed as the format argument, and string.Format turns it into
            // text through ToString.
            mConfigIssueNote.Text = string.Format(warning, dvsNames);
         }

         return true;
      }

      public bool IsIdenticalTo(IConfigIssueItem configIssueItem)
      {
         // This class defines no Equals override, so this is a reference comparison: two items
         // showing the same event are not identical.
         return Object.Equals(this, configIssueItem);
      }
      #endregion

      #region Private methods
      private void BuildDvsNodeMap(Vmomi.Event.Event issue)
      {
         mDVSNodeMap.Clear();
         if (issue is Vmomi.Event.GhostDvsProxySwitchDetectedEvent && VimContext != null)
         {
            QuabeVia.StringArray switchUuid = (issue as Vmomi.Event.GhostDvsProxySwitchDetectedEvent).SwitchUuid;
            ICollection<Vmomi.DistributedVirtualSwitch> dvsCollection = VmomiSupport.Inventory.Utils.AllEntitiesOfType<Vmomi.DistributedVirtualSwitch>(VimContext.Service);
            // Every DVS in the inventory is copied into an array so the tree nodes for all of them
            // come back from a single GetNodes call.
            ManagedObject[] mos = new ManagedObject[dvsCollection.Count];
            int i = 0;
            foreach (Vmomi.DistributedVirtualSwitch dvs in dvsCollection)
            {
               mos[i++] = dvs;
            }
            InventoryTreeNode[] treeNodes = VimContext.Service.Inventory.GetNodes(mos);
            foreach (InventoryTreeNode node in treeNodes)
            {
               if (node is DVSNode)
               {
                  DVSNode dvsNode = (DVSNode)node;
                  // Nodes without a UUID are skipped; Dictionary.Add throws if two nodes report
                  // the same UUID.
                  if (!string.IsNullOrEmpty(dvsNode.Uuid) && switchUuid.Contains(dvsNode.Uuid))
                  {
                     mDVSNodeMap.Add(dvsNode.Uuid, dvsNode);
                  }
               }
            }
         }
      }
      #endregion

      #region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigIssueGhostProxySwitchItem));
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.mConfigIssueDescription = new System.Windows.Forms.Label();
         this.mConfigIssueNote = new System.Windows.Forms.Label();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.mConfigIssueDescription, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.mConfigIssueNote, 0, 2);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // mConfigIssueDescription
         // 
         resources.ApplyResources(this.mConfigIssueDescription, "mConfigIssueDescription");
         this.mConfigIssueDescription.Name = "mConfigIssueDescription";
         // 
         // mConfigIssueNote
         // 
         resources.ApplyResources(this.mConfigIssueNote, "mConfigIssueNote");
         this.mConfigIssueNote.Name = "mConfigIssueNote";
         // 
         // ConfigIssueGhostProxySwitchItem
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.MaximumSize = new System.Drawing.Size(300, 0);
         this.MinimumSize = new System.Drawing.Size(300, 14);
         this.Name = "ConfigIssueGhostProxySwitchItem";
         this.tableLayoutPanel1.ResumeLayout(false);
         this.tableLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
