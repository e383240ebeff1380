/*
 * Shows a host's virtual machine automatic start and stop settings: whether the feature is on, the
 * default startup and shutdown delays, and a startup order list. When the page gets its host, it
 * reads the host's auto-start manager and registers a property filter on that manager's
 * configuration. The update handler caches each configuration it receives and asks the page to
 * redraw. The redraw fills the summary rows and the order list. The properties link opens an
 * editing dialog on a copy of the cached configuration, and cleanup removes the filters registered
 * with the update handler.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Host;
using VmomiSupport;
using ManagedObject = QuabeVia.ManagedObject;
using Resource = VpxClient.Common.Localization.Resource;
using Format = EvteTo.CustomControls.Format;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.HostConfig
{
   public class VMStartupShutdown : HostConfigPage
   {
      public VMStartupShutdown()
      {
         InitializeComponent();
         staticHeader.Caption = Resource.GetString("HostConfig.ServiceConsoleResources.VMStartupandShutdown");
         mRowDefaultShutdownDelay.RowName = Resource.GetString("HostConfig.VMStartupShutdown.DefaultShutDown");
         mRowDefaultStartupDelay.RowName = Resource.GetString("HostConfig.VMStartupShutdown.DefaultStartUp");
         mRowStartStop.RowName = Resource.GetString("HostConfig.VMStartupShutdown.StartStopVM");
         // The link area spans the whole caption, so any part of the text is clickable.
         mPropertiesLinkButton.LinkArea = new LinkArea(0, mPropertiesLinkButton.Text.Length);

         // The link stays disabled until RefreshPageData sees a connected host, the AutoStart
         // privilege and a cached configuration.
         mPropertiesLinkButton.Enabled = false;

         // Register with the VMStartupShutdownList to receive callbacks from the List when it needs to refresh itself
         mStartupOrderList.List.DoRefreshList += this.OnDoRefreshList;
      }
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            var spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }
      /// <summary>
      /// Refreshes asked for by the order list are ignored until Updates has stored a
      /// configuration, because PopulateDetails reads mAutoStartCfg without a null check.
      /// </summary>
      private void OnDoRefreshList(Object obj)
      {
         if (mAutoStartCfg != null)
            PopulateDetails();
      }

      /// <summary>
      /// Passing a handler built on Updates removes filters tied to the same handler that
      /// CreateFilter registers, so configuration changes for the old host stop reaching this page.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         base.CleanupManagedObjectRelatedData();
         QuabeVia.UpdatesManager um = VimContext.Service.UpdatesManager;
         um.RemoveAssociatedFilters(new QuabeVia.UpdatesHandler(Updates));
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();

         try
         {
            ConfigManager hostConfigManager = HostConfigManager;

            // Without a config manager the page cannot reach the auto-start manager, so the link
            // is disabled and no filter is made.
            if (hostConfigManager == null)
            {
               mPropertiesLinkButton.Enabled = false;
               return;
            }

            mAutoStartManager = hostConfigManager.AutoStartManager;

            // A missing auto-start manager leaves the page without a filter, so no configuration
            // arrives and the rows keep their last values.
            if (mAutoStartManager == null)
            {
               return;
            }
            // The filter is registered before the order list is initialised; the configuration
            // itself arrives later through Updates.
            CreateFilter();
            mStartupOrderList.Init(base.ManagedObject as Vmomi.HostSystem, false);
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Builds a filter on one object, the auto-start manager, watching only its config property;
      /// matching changes are delivered to Updates.
      /// </summary>
      private void CreateFilter()
      {
         QuabeVia.UpdatesManager updatesMgr = mVimContext.Service.UpdatesManager;
         FilterSpec filter = FilterSpec.NewInstance();
         ObjectSpec objectSpec = ObjectSpec.NewInstance();
         objectSpec.Obj = mAutoStartManager;
         filter.ObjectSet.Append(objectSpec);
         PropertySpec propSpec = PropertySpec.NewInstance();
         propSpec.Type = typeof(AutoStartManager);
         propSpec.PathSet.Append(MetaTypes.Vmomi.Host.AutoStartManager.PropertyPath.Config_);
         filter.PropSet.Append(propSpec);

         updatesMgr.CreateFilter((QuabeVia.FilterCreationHandler)null, filter, false, new QuabeVia.UpdatesHandler(Updates));
      }
      /// <summary>
      /// Walks every change of every object in every filter update. For each change to the config
      /// path it replaces the cached configuration and redraws the page. The "as" cast stores null
      /// if the value is not a Config.
      /// </summary>
      void Updates(FilterUpdateArray fUpdates)
      {
         foreach (FilterUpdate fUpdate in fUpdates)
         {
            ObjectUpdateArray objectSet = fUpdate.ObjectSet;
            foreach (ObjectUpdate update in objectSet)
            {
               foreach (Change change in update.ChangeSet)
               {
                  if (change.Name == MetaTypes.Vmomi.Host.AutoStartManager.PropertyPath.Config_)
                  {
                     mAutoStartCfg = change.Val as AutoStartManager.Config;
                     RefreshPage();
                  }
               }
            }
         }
      }

      protected override void RefreshPageData()
      {
         // All three conditions must hold: a connected host, the AutoStart configuration privilege
         // on the host, and a received configuration.
         mPropertiesLinkButton.Enabled = IsHostConnected
            && VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(mManagedObject as Vmomi.HostSystem, VmomiSupport.PrivilegeIds.Host.Config.AutoStart)
             && mAutoStartCfg != null;

         // Details are filled only once both the manager and its configuration are known; the base
         // refresh runs afterwards.
         if (mAutoStartManager != null && mAutoStartCfg != null)
         {
            PopulateDetails();
         }

         base.RefreshPageData();
      }
      
      /// <summary>
      /// Method to populate the details to show to the user.
      /// </summary>
      private void PopulateDetails()
      {
         // The rows are first reset to Disabled and none, so values that are missing from the
         // defaults show these texts.
         mRowStartStop.RowValue = Resource.GetString("HostConfig.VMStartupShutdown.Disabled");
         mRowDefaultStartupDelay.RowValue = Resource.GetString("HostConfig.VMStartupShutdown.none");
         mRowDefaultShutdownDelay.RowValue = Resource.GetString("HostConfig.VMStartupShutdown.none");

         if (mAutoStartCfg.Defaults != null)
         {
            // Each field has its own try with an empty catch. A failing read, such as calling
            // .Value on an absent delay, keeps that row's reset text and does not stop the other
            // rows. Example: Enabled true, StartDelay set, StopDelay absent gives Enabled, the
            // formatted start delay, and none.
            try
            {
               if (mAutoStartCfg.Defaults.Enabled != null)
                  mRowStartStop.RowValue = (mAutoStartCfg.Defaults.Enabled.Value) ?
                     Resource.GetString("HostConfig.VMStartupShutdown.Enabled") :
                     Resource.GetString("HostConfig.VMStartupShutdown.Disabled");

            }
            catch { }

            try
            {
               mRowDefaultStartupDelay.RowValue = Format.Time(mAutoStartCfg.Defaults.StartDelay.Value);
            }
            catch { }

            try
            {
               mRowDefaultShutdownDelay.RowValue = Format.Time(mAutoStartCfg.Defaults.StopDelay.Value);
            }
            catch { }

            // The order list is refreshed only when the configuration carries defaults.
            mStartupOrderList.Refresh(mAutoStartCfg);
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Set in RefreshManagedObjectRelatedData from the host's config manager; null when the host
      /// has none.
      /// </summary>
      private Vmomi.Host.AutoStartManager mAutoStartManager;
      /// <summary>
      /// Filled by Updates from the server and replaced by the dialog's edited copy on OK; null
      /// until the first update.
      /// </summary>
      private Vmomi.Host.AutoStartManager.Config mAutoStartCfg;
      /// <summary>
      /// Designer layout: the summary rows start as "--" until PopulateDetails fills them, and the
      /// link click is wired to mPropertiesLinkButton_LinkClicked.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMStartupShutdown));
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mRowDefaultShutdownDelay = new ConfigSummaryRow();
         this.mRowDefaultStartupDelay = new ConfigSummaryRow();
         this.mRowStartStop = new ConfigSummaryRow();
         this.mPropertiesLinkButton = new LinkButton();
         this.staticHeader = new HeaderLabel();
         this.mBottomPanel = new System.Windows.Forms.Panel();
         this.mStartupOrderList = new VpxClient.HostConfig.VMStartupShutdownList();
         this.staticStartupOrder = new System.Windows.Forms.Label();
         this.mTopPanel.SuspendLayout();
         this.mBottomPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         this.mTopPanel.BackColor = System.Drawing.Color.White;
         this.mTopPanel.Controls.Add(this.mRowDefaultShutdownDelay);
         this.mTopPanel.Controls.Add(this.mRowDefaultStartupDelay);
         this.mTopPanel.Controls.Add(this.mRowStartStop);
         this.mTopPanel.Controls.Add(this.mPropertiesLinkButton);
         this.mTopPanel.Controls.Add(this.staticHeader);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mRowDefaultShutdownDelay
         // 
         resources.ApplyResources(this.mRowDefaultShutdownDelay, "mRowDefaultShutdownDelay");
         this.mRowDefaultShutdownDelay.Name = "mRowDefaultShutdownDelay";
         this.mRowDefaultShutdownDelay.NameWidth = 300;
         this.mRowDefaultShutdownDelay.RowValue = "--";
         // 
         // mRowDefaultStartupDelay
         // 
         resources.ApplyResources(this.mRowDefaultStartupDelay, "mRowDefaultStartupDelay");
         this.mRowDefaultStartupDelay.Name = "mRowDefaultStartupDelay";
         this.mRowDefaultStartupDelay.NameWidth = 300;
         this.mRowDefaultStartupDelay.RowValue = "--";
         // 
         // mRowStartStop
         // 
         resources.ApplyResources(this.mRowStartStop, "mRowStartStop");
         this.mRowStartStop.Name = "mRowStartStop";
         this.mRowStartStop.NameWidth = 300;
         this.mRowStartStop.RowValue = "--";
         // 
         // mPropertiesLinkButton
         // 
         resources.ApplyResources(this.mPropertiesLinkButton, "mPropertiesLinkButton");
         this.mPropertiesLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
         this.mPropertiesLinkButton.TabStop = true;
         this.mPropertiesLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mPropertiesLinkButton_LinkClicked);
         // 
         // staticHeader
         // 
         resources.ApplyResources(this.staticHeader, "staticHeader");
         this.staticHeader.BorderStyle_ = HeaderLabel.Style.Line;
         this.staticHeader.Closed = false;
         this.staticHeader.Name = "staticHeader";
         // 
         // mBottomPanel
         // 
         this.mBottomPanel.BackColor = System.Drawing.Color.White;
         this.mBottomPanel.Controls.Add(this.mStartupOrderList);
         this.mBottomPanel.Controls.Add(this.staticStartupOrder);
         resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
         this.mBottomPanel.Name = "mBottomPanel";
         // 
         // mStartupOrderList
         // 
         resources.ApplyResources(this.mStartupOrderList, "mStartupOrderList");
         this.mStartupOrderList.Name = "mStartupOrderList";
         // 
         // staticStartupOrder
         // 
         resources.ApplyResources(this.staticStartupOrder, "staticStartupOrder");
         this.staticStartupOrder.Name = "staticStartupOrder";
         // 
         // VMStartupShutdown
         // 
         this.Controls.Add(this.mBottomPanel);
         this.Controls.Add(this.mTopPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "VMStartupShutdown";
         this.mTopPanel.ResumeLayout(false);
         this.mBottomPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #region Class Members
      private System.Windows.Forms.Panel mTopPanel;
      private System.ComponentModel.IContainer components;
      private LinkButton mPropertiesLinkButton;
      private HeaderLabel staticHeader;
      private ConfigSummaryRow mRowStartStop;
      private ConfigSummaryRow mRowDefaultStartupDelay;
      private ConfigSummaryRow mRowDefaultShutdownDelay;
      private System.Windows.Forms.Panel mBottomPanel;
      private VMStartupShutdownList mStartupOrderList;
      private System.Windows.Forms.Label staticStartupOrder;
      #endregion

      #region Private Methods
      /// <summary>
      /// The using block disposes the dialog on every path. Any exception from building or showing
      /// it is reported through Dialogs.ShowException instead of propagating to the link event.
      /// </summary>
      private void mPropertiesLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            using (FormVMStartupShutdown dlg = new FormVMStartupShutdown())
            {
               VpxDebug.Assert(mAutoStartCfg != null, "Auto Start Configuration not set. It is set in Updates() by the server.");
               if (mAutoStartCfg != null)
               {
                  // The dialog edits a value clone, so Cancel leaves the cached configuration
                  // untouched; on OK the edited copy replaces it, and the server's update of the
                  // configuration redraws the page (a redraw here too would fill the startup
                  // order list twice at once).
                  AutoStartManager.Config newAutoStartCfg = mAutoStartCfg.ValueClone() as AutoStartManager.Config;
                  dlg.Init(mManagedObject as Vmomi.HostSystem, mAutoStartManager, newAutoStartCfg);
                  if (dlg.ShowDialog() == DialogResult.OK)
                  {
                     mAutoStartCfg = newAutoStartCfg;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }
      #endregion

   }
}
