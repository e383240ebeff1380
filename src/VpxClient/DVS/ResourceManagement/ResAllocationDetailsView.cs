/*
 * Shows one network resource pool as labels and links, and lets the user open a list of the port
 * groups that use it. Setting ResourcePool or IsPriorityTagSupported rewrites every label through
 * ShowResourcePool, and when the list is open, setting ResourcePool also refills it.
 * FillPortgroups builds the list on demand from the switch found through the view's context,
 * matching each port group's default pool key against the pool's key. The Edit settings and Delete
 * links only raise events, and the owner enables them.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using Vmomi.Dvs;

namespace VpxClient.DVS.ResourceManagement
{
   /// <summary>
   /// The details of the network resource pool selected in the resource allocation view: its
   /// name, description, shares, limit and (where the switch supports it) priority tag, the Edit
   /// settings and Delete commands of the view, and a list of the port groups assigned to the
   /// pool that the user shows or hides.
   /// </summary>
   public class ResAllocationDetailsView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// The height of the details without the port group list.
      /// </summary>
      private const int DETAILS_HEIGHT = 140;

      /// <summary>
      /// Null means no pool is shown: every value label is then empty and the port groups link is
      /// disabled.
      /// </summary>
      private NetworkResourcePool mResourcePool;
      /// <summary>
      /// Controls both whether the priority tag row is visible and whether its value is read from
      /// the pool.
      /// </summary>
      private bool mIsPriorityTagSupported;
      /// <summary>
      /// True while the port group list is open; the port groups link toggles it and
      /// CloseDetailsLists clears it.
      /// </summary>
      private bool mHasActiveDetailsList;

      public event EventHandler EditSettingsClick;
      public event EventHandler DeleteClick;
      /// <summary>
      /// Raised when the user shows or hides the port group list.
      /// </summary>
      public event EventHandler ShowHideDetailsList;

      public ResAllocationDetailsView()
      {
         InitializeComponent();
         // Runs once with no pool, so the labels start empty, the port groups link disabled and
         // the priority tag row hidden.
         ShowResourcePool();
      }

      public int MinimumHeight
      {
         // Fixed whether or not the list is open; the list sits in the last layout row, which
         // takes the remaining height.
         get { return DETAILS_HEIGHT; }
      }

      public bool IsPriorityTagSupported
      {
         get { return mIsPriorityTagSupported; }
         set
         {
            mIsPriorityTagSupported = value;
            // Redisplays at once, so a change hides the tag, or fills it in, without ResourcePool
            // being set again.
            ShowResourcePool();
         }
      }

      public bool EditSettingsEnabled
      {
         get { return mLinkEditSettings.Enabled; }
         set { mLinkEditSettings.Enabled = value; }
      }

      public bool DeleteEnabled
      {
         get { return mLinkDelete.Enabled; }
         set { mLinkDelete.Enabled = value; }
      }

      public bool HasActiveDetailsList
      {
         get { return mHasActiveDetailsList; }
      }

      /// <summary>
      /// The pool shown; null clears the details.
      /// </summary>
      public NetworkResourcePool ResourcePool
      {
         get { return mResourcePool; }
         set
         {
            mResourcePool = value;
            ShowResourcePool();
            // Only an open list is refilled; a closed list stays empty until it is next opened.
            if (mHasActiveDetailsList)
            {
               FillPortgroups();
            }
         }
      }

      /// <summary>
      /// Hides the port group list.
      /// </summary>
      public void CloseDetailsLists()
      {
         // Clears the items as well as hiding them, so the next open rebuilds the list from the
         // current pool.
         mHasActiveDetailsList = false;
         mListPortgroups.Visible = false;
         mListPortgroups.Items.Clear();
      }

      #region Private methods

      private void ShowResourcePool()
      {
         bool hasPool = mResourcePool != null;
         mLabelName.Text = hasPool ? Helper.UnescapeSpecialCharacters(mResourcePool.Name) : string.Empty;
         // A null description shows as empty text, while the name is unescaped for display.
         mValueDescription.Text = hasPool ? mResourcePool.Description ?? string.Empty : string.Empty;
         mValueShares.Text = hasPool ? Util.GetResourcePoolShares(mResourcePool) : string.Empty;
         mValueSharesValue.Text = hasPool ? Util.GetResourcePoolSharesValue(mResourcePool) : string.Empty;
         mValueLimit.Text = hasPool ? Util.GetResourcePoolLimits(mResourcePool, true) : string.Empty;
         // Both conditions are needed: without support the tag stays blank even when the pool has
         // one.
         mValuePriorityTag.Text = hasPool && mIsPriorityTagSupported ? Util.GetResourcePoolPriorityTag(mResourcePool) : string.Empty;
         mLabelPriorityTag.Visible = mIsPriorityTagSupported;
         mValuePriorityTag.Visible = mIsPriorityTagSupported;
         // Without a pool the list can't be opened, but a list that is already open stays visible
         // and is emptied by the refill.
         mLinkPortgroups.Enabled = hasPool;
      }

      /// <summary>
      /// Lists the port groups of the pool's switch whose ports are in the pool.
      /// </summary>
      private void FillPortgroups()
      {
         // BeginUpdate is paired with EndUpdate in the finally block, so redrawing resumes after
         // an early return or an exception.
         mListPortgroups.BeginUpdate();
         try
         {
            mListPortgroups.Items.Clear();
            // The as-cast yields null when the provider is not a distributed switch, and the list
            // is then left empty, as it is with no pool.
            Vmomi.DistributedVirtualSwitch dvs = LookupPropertyProvider(VimContext) as Vmomi.DistributedVirtualSwitch;
            if (mResourcePool == null || dvs == null)
            {
               return;
            }
            DistributedVirtualPortgroupArray portgroups = dvs.GetPortgroup();
            if (portgroups == null)
            {
               return;
            }
            foreach (DistributedVirtualPortgroup portgroup in portgroups)
            {
               DistributedVirtualPortgroup.ConfigInfo config = portgroup.GetConfig();
               // Port groups with no config, no default port config or no pool key are skipped. A
               // port group is listed only when its key value equals mResourcePool.Key.
               if (config != null && config.DefaultPortConfig != null
                   && config.DefaultPortConfig.NetworkResourcePoolKey != null
                   && config.DefaultPortConfig.NetworkResourcePoolKey.Value == mResourcePool.Key)
               {
                  mListPortgroups.Items.Add(Helper.UnescapeSpecialCharacters(config.Name));
               }
            }
         }
         catch (Exception e)
         {
            // A failure is shown to the user instead of being thrown, and any items added before
            // it stay in the list.
            Dialogs.ShowException(e);
         }
         finally
         {
            mListPortgroups.EndUpdate();
         }
      }

      private void mLinkEditSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (EditSettingsClick != null)
         {
            EditSettingsClick(this, EventArgs.Empty);
         }
      }

      private void mLinkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (DeleteClick != null)
         {
            DeleteClick(this, EventArgs.Empty);
         }
      }

      private void mLinkPortgroups_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Each click flips the state: the list is shown and filled, or it is hidden with its
         // items kept.
         mHasActiveDetailsList = !mHasActiveDetailsList;
         mListPortgroups.Visible = mHasActiveDetailsList;
         if (mHasActiveDetailsList)
         {
            FillPortgroups();
         }
         // Raised in both directions, after the list is filled or hidden, so handlers see the new
         // HasActiveDetailsList.
         if (ShowHideDetailsList != null)
         {
            ShowHideDetailsList(this, EventArgs.Empty);
         }
      }

      #endregion

      #region Designer Component
      private System.ComponentModel.IContainer components = null;
      private TableLayoutPanel mLayout;
      private Label mLabelName;
      private FlowLayoutPanel mPanelCommands;
      private LinkLabel mLinkEditSettings;
      private LinkLabel mLinkDelete;
      private LinkLabel mLinkPortgroups;
      private Label mLabelDescription;
      private Label mValueDescription;
      private Label mLabelShares;
      private Label mValueShares;
      private Label mLabelSharesValue;
      private Label mValueSharesValue;
      private Label mLabelLimit;
      private Label mValueLimit;
      private Label mLabelPriorityTag;
      private Label mValuePriorityTag;
      private ListBox mListPortgroups;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private static Label NewLabel(string name, string key)
      {
         Label label = new Label();
         label.AutoSize = true;
         label.Name = name;
         // A null key gives empty text; the value labels are created this way and ShowResourcePool
         // fills them later.
         label.Text = key != null ? Resource.GetString(key) : string.Empty;
         return label;
      }

      private static LinkLabel NewLink(string name, string key)
      {
         LinkLabel link = new LinkLabel();
         link.AutoSize = true;
         link.Name = name;
         link.Text = Resource.GetString(key);
         return link;
      }

      /// <summary>
      /// Builds a two-column table with eight rows. The name and the command links span both
      /// columns at the top, five label and value rows follow, and the port group list spans the
      /// last row, which takes all remaining height. Edit and Delete start disabled.
      /// </summary>
      private void InitializeComponent()
      {
         this.mLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mLabelName = NewLabel("mLabelName", null);
         this.mPanelCommands = new System.Windows.Forms.FlowLayoutPanel();
         this.mLinkEditSettings = NewLink("mLinkEditSettings", "DVS.ResourceManagement.Details.EditSettings");
         this.mLinkDelete = NewLink("mLinkDelete", "DVS.ResourceManagement.Details.Delete");
         this.mLinkPortgroups = NewLink("mLinkPortgroups", "DVS.ResourceManagement.Details.PortGroups");
         this.mLabelDescription = NewLabel("mLabelDescription", "DVS.ResourceManagement.Details.Description");
         this.mValueDescription = NewLabel("mValueDescription", null);
         this.mLabelShares = NewLabel("mLabelShares", "DVS.ResourceManagement.Details.Shares");
         this.mValueShares = NewLabel("mValueShares", null);
         this.mLabelSharesValue = NewLabel("mLabelSharesValue", "DVS.ResourceManagement.Details.SharesValue");
         this.mValueSharesValue = NewLabel("mValueSharesValue", null);
         this.mLabelLimit = NewLabel("mLabelLimit", "DVS.ResourceManagement.Details.Limit");
         this.mValueLimit = NewLabel("mValueLimit", null);
         this.mLabelPriorityTag = NewLabel("mLabelPriorityTag", "DVS.ResourceManagement.Details.PriorityTag");
         this.mValuePriorityTag = NewLabel("mValuePriorityTag", null);
         this.mListPortgroups = new System.Windows.Forms.ListBox();
         this.mLayout.SuspendLayout();
         this.mPanelCommands.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLayout
         // 
         this.mLayout.ColumnCount = 2;
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.mLayout.Controls.Add(this.mLabelName, 0, 0);
         this.mLayout.Controls.Add(this.mPanelCommands, 0, 1);
         this.mLayout.Controls.Add(this.mLabelDescription, 0, 2);
         this.mLayout.Controls.Add(this.mValueDescription, 1, 2);
         this.mLayout.Controls.Add(this.mLabelShares, 0, 3);
         this.mLayout.Controls.Add(this.mValueShares, 1, 3);
         this.mLayout.Controls.Add(this.mLabelSharesValue, 0, 4);
         this.mLayout.Controls.Add(this.mValueSharesValue, 1, 4);
         this.mLayout.Controls.Add(this.mLabelLimit, 0, 5);
         this.mLayout.Controls.Add(this.mValueLimit, 1, 5);
         this.mLayout.Controls.Add(this.mLabelPriorityTag, 0, 6);
         this.mLayout.Controls.Add(this.mValuePriorityTag, 1, 6);
         this.mLayout.Controls.Add(this.mListPortgroups, 0, 7);
         this.mLayout.SetColumnSpan(this.mLabelName, 2);
         this.mLayout.SetColumnSpan(this.mPanelCommands, 2);
         this.mLayout.SetColumnSpan(this.mListPortgroups, 2);
         this.mLayout.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mLayout.Name = "mLayout";
         this.mLayout.RowCount = 8;
         for (int row = 0; row < 7; row++)
         {
            this.mLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
         }
         this.mLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         // 
         // mLabelName
         // 
         this.mLabelName.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
         // 
         // mPanelCommands
         // 
         this.mPanelCommands.AutoSize = true;
         this.mPanelCommands.Controls.Add(this.mLinkEditSettings);
         this.mPanelCommands.Controls.Add(this.mLinkDelete);
         this.mPanelCommands.Controls.Add(this.mLinkPortgroups);
         this.mPanelCommands.Name = "mPanelCommands";
         this.mLinkEditSettings.Enabled = false;
         this.mLinkEditSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkEditSettings_LinkClicked);
         this.mLinkDelete.Enabled = false;
         this.mLinkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkDelete_LinkClicked);
         this.mLinkPortgroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkPortgroups_LinkClicked);
         // 
         // mListPortgroups
         // 
         this.mListPortgroups.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mListPortgroups.IntegralHeight = false;
         this.mListPortgroups.Name = "mListPortgroups";
         this.mListPortgroups.Visible = false;
         // 
         // ResAllocationDetailsView
         // 
         this.Controls.Add(this.mLayout);
         this.Name = "ResAllocationDetailsView";
         this.mPanelCommands.ResumeLayout(false);
         this.mPanelCommands.PerformLayout();
         this.mLayout.ResumeLayout(false);
         this.mLayout.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
