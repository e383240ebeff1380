using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia.Utils;
using System.Drawing;
using EvteTo.CustomControls;
using Vmomi.Event;
using Vmomi;
using VpxClient.DVS;
using VpxClient.HostConfig.DVS;
using System.Diagnostics;

namespace VpxClient
{
   /// <summary>
   /// Shows a host's configuration issue events as rows in a flow panel, one row per distinct
   /// issue.
   /// </summary>
   public class ConfigIssueView : UserControl, ManagedVimComponent
   {
      #region Public methods

      public ConfigIssueView()
      {
         InitializeComponent();
         this.Location = new Point(8, 8);
         this.Size = new Size(712, 1);
      }

      public ConfigIssueView(FormatContext formatContext): this()
      {
         mFormatContext = formatContext;
      }

      public int NumIssues
      {
          get
          {
              return mNumIssues;
          }
      }

      public void SetEvents(EventArray issues)
      {
         ClearItems();
         if (issues != null)
         {
            foreach (Event issue in (QuabeVia.ArrayObject)issues)
            {
               AddIssue(issue);
            }
         }
         ResizeView();
      }

      public void ResizeView()
      {
         // Height tracks the row panel: its bottom edge plus 5 pixels.
         this.Size = new Size(this.Width, mCILayoutPanel.Bottom + 5);
      }

      public void UpdateConfigIssues(Control parent, int width, EventArray issues)
      {
         // A null array leaves the view as it is. An empty one detaches it and it stays detached.
         if (issues == null)
         {
            return;
         }

         try
         {
            SuspendLayout();

            // This detaches the control, so the Parent check below passes every time and the view
            // is re-attached to the given parent at the given width.
            RemoveConfigIssuesIfAny();

            if (issues != null && ((QuabeVia.ArrayObject)issues).Count > 0)
            {
               if (this.Parent == null)
               {
                  Width = width;
                  parent.Controls.Add(this);
                  this.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                  this.Location = new Point(0, 0);
               }
               this.SetEvents(issues);
            }
         }
         catch (Exception e)
         {
            // Failures, such as a null parent, are only logged, and the view may stay detached.
            Log.Trace(e.Message);
            Log.Trace(e.StackTrace);
         }
         finally
         {
            // Keeps SuspendLayout balanced even when an exception is swallowed.
            ResumeLayout();
         }
      }

      public void RemoveConfigIssuesIfAny()
      {
         // A detached view keeps its rows.
         if (this.Parent != null)
         {
            this.Parent.Controls.Remove(this);
            ClearItems();
         }
      }

      #endregion

      #region Private methods

      private void AddIssue(Vmomi.Event.Event issue)
      {
         // A type-specific row may reject the event, and then a default row shows it instead.
         IConfigIssueItem newItem = GetInitializedRow(issue, false);
         if (!newItem.SetConfigIssue(issue))
         {
             newItem = GetInitializedRow(issue, true);
             newItem.SetConfigIssue(issue);
         }

         // True here means no identical row was found. Only then is the row added to the list, the
         // panel and the count, so NumIssues counts shown rows, not events received.
         bool isDuplicated = true;
         foreach (IConfigIssueItem item in mConfigIssueItems)
         {
            if (newItem.IsIdenticalTo(item))
            {
               // Found b/c DvsOutOfSync event could be of two formats.  The more recent (containing a list of uplinks) contains
               // less information, but when event is constructed, we look for uplink names from DvsHostInfo.  If we are in a 
               // version where DvsOutOfSync event does not include uplink names, and error info has not been updated from host,
               // we have an DVS event.  If event was first, there is no information for uplinks.  If host was first, we eventually
               // get an event which is less detailed.  For this situation, we try to return to ignore the new event.
               isDuplicated = false;
               break;
            }
         }

         if (isDuplicated)
         {
            mConfigIssueItems.Add(newItem);
            mCILayoutPanel.Controls.Add(newItem.CurrentControl);
            mNumIssues++;
         }
      }

      private IConfigIssueItem CreateItem(Vmomi.Event.Event issue, bool forceDefaultItem)
      {
         IConfigIssueItem newItem;
         // Skips the type dispatch, so the fallback in AddIssue always gets a default row.
         if (forceDefaultItem)
         {
            // mFormatContext is null when the parameterless constructor was used.
            newItem = new ConfigIssueDefaultItem(mFormatContext);
         }
         else if (issue is OutOfSyncDvsHost)
         {
            // Check for warning or error.  General warning is displayed using the general item.
            newItem = new ConfigIssueDvsItem();
         }
         else if (issue is GhostDvsProxySwitchDetectedEvent)
         {
            // Check for proxy switch error.
            newItem = new ConfigIssueGhostProxySwitchItem();
         }
         else if (issue is DvsUpgradeAvailableEvent)
         {
            // DVS Virtual Switch vendor version update available.
            newItem = new ConfigIssueDvsUpdateItem();
         }
         else
         {
            newItem = new ConfigIssueDefaultItem(mFormatContext);
         }
         return newItem;
      }

      private IConfigIssueItem GetInitializedRow(Vmomi.Event.Event issue, bool forceDefaultItem)
      {
          IConfigIssueItem newItem = CreateItem(issue, forceDefaultItem);
         // Set before AddIssue calls SetConfigIssue.
         newItem.VimContext = VimContext;
         // Width and margins are copied from the designer's template row, so all rows line up.
         newItem.CurrentControl.Width = mConfigIssueTemplateRow.Width;
         if (newItem.CurrentControl.AutoSize)
         {
            // A maximum height of 0 means no limit, so auto-sized rows grow only downward at a
            // fixed width.
            newItem.CurrentControl.MinimumSize = new Size(mConfigIssueTemplateRow.Width, 0);
            newItem.CurrentControl.MaximumSize = new Size(mConfigIssueTemplateRow.Width, 0);
         }
         newItem.CurrentControl.Margin = new Padding(
            mConfigIssueTemplateRow.Margin.Left,
            mConfigIssueTemplateRow.Margin.Top,
            mConfigIssueTemplateRow.Margin.Right,
            mConfigIssueTemplateRow.Margin.Bottom);
         return newItem;
      }

      private void ClearItems()
      {
         mNumIssues = 0;
         mConfigIssueItems.Clear();
         // Walks backwards so that RemoveAt does not shift the indices still to be visited.
         for (int i = mCILayoutPanel.Controls.Count - 1; i >= 0; --i)
         {
            Control child = mCILayoutPanel.Controls[i];

            // This row is the template and will be reused.
            if (child != mConfigIssueTemplateRow)
            {
               // Later rows copy the template's size and margins. Removing a control does not
               // dispose it.
               mCILayoutPanel.Controls.RemoveAt(i);
               child.Dispose();
            }
         }
      }
      #endregion

      #region ManagedVimComponent Members

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigIssueView));
         this.staticInternalPanel = new System.Windows.Forms.Panel();
         this.staticHeaderText = new System.Windows.Forms.Label();
         this.mCILayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mConfigIssueTemplateRow = new VpxClient.ConfigIssueDefaultItem();
         this.staticInternalPanel.SuspendLayout();
         this.mCILayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticInternalPanel
         // 
         this.staticInternalPanel.BackColor = System.Drawing.Color.LightYellow;
         this.staticInternalPanel.Controls.Add(this.staticHeaderText);
         this.staticInternalPanel.Controls.Add(this.mCILayoutPanel);
         resources.ApplyResources(this.staticInternalPanel, "staticInternalPanel");
         this.staticInternalPanel.Name = "staticInternalPanel";
         // 
         // staticHeaderText
         // 
         resources.ApplyResources(this.staticHeaderText, "staticHeaderText");
         this.staticHeaderText.Name = "staticHeaderText";
         // 
         // mCILayoutPanel
         // 
         resources.ApplyResources(this.mCILayoutPanel, "mCILayoutPanel");
         this.mCILayoutPanel.Controls.Add(this.mConfigIssueTemplateRow);
         this.mCILayoutPanel.Name = "mCILayoutPanel";
         // 
         // mConfigIssueTemplateRow
         // 
         resources.ApplyResources(this.mConfigIssueTemplateRow, "mConfigIssueTemplateRow");
         this.mConfigIssueTemplateRow.Name = "mConfigIssueTemplateRow";
         // 
         // ConfigIssueView
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.Goldenrod;
         this.Controls.Add(this.staticInternalPanel);
         this.Name = "ConfigIssueView";
         this.staticInternalPanel.ResumeLayout(false);
         this.staticInternalPanel.PerformLayout();
         this.mCILayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      public void AddComponent(EvteTo.Vim.Ui.Framework.ManagedVimComponent child, DynamicPropertySet customizations)
      {
         throw new Exception("The method or operation is not implemented.");
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }

      public VimComponent Owner
      {
         get
         {
            throw new Exception("The method or operation is not implemented.");
         }
         set
         {
            throw new Exception("The method or operation is not implemented.");
         }
      }

      public bool RemoveComponent(EvteTo.Vim.Ui.Framework.ManagedVimComponent child)
      {
         throw new Exception("The method or operation is not implemented.");
      }

      private VimContext mVimContext;
      private System.Windows.Forms.Panel staticInternalPanel;
      private System.Windows.Forms.Label staticHeaderText;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.FlowLayoutPanel mCILayoutPanel;
      private ConfigIssueDefaultItem mConfigIssueTemplateRow;
      private int mNumIssues;
      private FormatContext mFormatContext;
      /// <summary>
      /// Same rows as the panel minus the template. mNumIssues always equals its count.
      /// </summary>
      private List<IConfigIssueItem> mConfigIssueItems = new List<IConfigIssueItem>();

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

      #endregion

      #region VimComponent Members

      public void BeforeAdded(ManagedVimComponent parent)
      {
         throw new Exception("The method or operation is not implemented.");
      }

      public object Content
      {
         get
         {
            throw new Exception("The method or operation is not implemented.");
         }
         set
         {
            throw new Exception("The method or operation is not implemented.");
         }
      }

      public bool AdmitsSubComponents
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }

      public string Id
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }

      public List<VimComponent> SubComponents
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }

      public DynamicPropertySpec VimContextSpec
      {
         get { throw new Exception("The method or operation is not implemented."); }
      }

      #endregion
   }
}
