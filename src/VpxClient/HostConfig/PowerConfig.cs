/*
 * Shows a host's active power policy and its CPU power-management technology name, and opens a
 * dialog for changing the policy. When an object is set or refreshed, the page registers a
 * property filter on the host's power system and CPU power-management info. OnUpdates then sends
 * each changed property either to UpdatePage, which fills the policy row and decides whether the
 * Properties link is enabled, or to UpdatePowerManagementTechnology. mPowerInfo holds the latest
 * power system and is shared by UpdatePage and the Properties dialog. catalogManager is set in
 * SetObject and must exist before UpdatePage localizes the policy name.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.HostConfig;

using VirtualInfrastructure = global::QuabeVia;

using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   public class PowerConfig
      : HostConfigPage
   {
      #region Public Properties
      /// <summary>
      /// Which permissions allow the user access to parts of
      /// this page?
      /// </summary>
      public bool HasModifyPrivilege
      {
         get
         {
            // False when no object is set; otherwise the result of the Host.Config.Power privilege
            // check on the object.
            return null != ManagedObject &&
                  Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity,
                  VmomiSupport.PrivilegeIds.Host.Config.Power);
         }
      }
      #endregion
      /// <summary>
      /// Placeholder for both rows when there is no data; it matches the RowValue the designer sets
      /// at start.
      /// </summary>
      private const string NO_DATA = "--";

      #region Private Members
      /// <summary>
      /// Latest power system of the host, set by refresh and by updates; null means no data, which
      /// disables the Properties link.
      /// </summary>
      private Vmomi.Host.PowerSystem mPowerInfo;
      /// <summary>
      /// Turns the current policy name into display text in UpdatePage; assigned in SetObject.
      /// </summary>
      private VirtualInfrastructure.CatalogManager catalogManager;
      #endregion

      #region Constructor
      public PowerConfig()
         : base()
      {
         InitializeComponent();

         headerLabelPowerMngt.Caption =
            Resource.GetString("HostConfig.PowerConfig.PowerManagement");
         mRowPolicy.RowName =
            Resource.GetString("HostConfig.PowerConfig.ActivePolicy");
         // Makes the whole link text clickable.
         mPropertiesLinkButton.LinkArea =
            new LinkArea(0, mPropertiesLinkButton.Text.Length);
         // Stays disabled until UpdatePage finds power info, the privilege, a connected host and a
         // choice of policies.
         mPropertiesLinkButton.Enabled = false;

         // min size specified by designer allows really small for this page
         mMinSize = Size;
      }
      #endregion

      #region Overrides

      /// <summary>
      /// Re-reads the power system, re-registers the filter and redraws the page; without a config
      /// manager it only disables the link and leaves the rows as they were. Errors are shown to
      /// the user, and the base refresh runs in every case.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // Cleared first so that a missing config manager or a throwing call leaves no power
         // system from an earlier read.
         mPowerInfo = null;
         try
         {
            Vmomi.Host.ConfigManager configMgr = HostConfigManager;
            if (null != configMgr)
            {
               mPowerInfo = configMgr.PowerSystem;

               VirtualInfrastructure.PropertyPathArray paths = new
                  VirtualInfrastructure.PropertyPathArray();

               paths.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.PowerSystem);
               paths.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.CpuPowerManagementInfo);

               // Same two paths as in SetObject, so changes to both properties reach OnUpdates.
               CreateFilter(ManagedObject, paths);

               UpdatePage();
            }
            else
            {
               mPropertiesLinkButton.Enabled = false;
            }
         }
         catch (Exception err)
         {
            Dialogs.ShowException(err);
         }
         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // Resets the cached data and both rows to the placeholder.
         mPowerInfo = null;
         mRowPolicy.RowValue = NO_DATA;
         mTechnologyNameRow.RowValue = NO_DATA;

         VirtualInfrastructure.UpdatesManager updMgr =
                  mVimContext.Service.UpdatesManager;
         // Drops the filters tied to OnUpdates, so changes for the old object stop reaching this
         // page.
         updMgr.RemoveAssociatedFilters(
            new VirtualInfrastructure.UpdatesHandler(OnUpdates));

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// The same object is ignored; null only goes to the base; otherwise the catalog manager is
      /// cached and a filter is created on the new object.
      /// </summary>
      protected override void SetObject(VirtualInfrastructure.ManagedObject obj)
      {
         if (obj == ManagedObject)
         {
            return;
         }

         base.SetObject(obj);

         if (obj == null)
         {
            return;
         }

         // Must be set before UpdatePage, which calls LocalizedMessageFor on it.
         catalogManager = mManagedObject.Service.CatalogManager;
         try
         {
            VirtualInfrastructure.PropertyPathArray paths = new
               VirtualInfrastructure.PropertyPathArray();

            paths.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.PowerSystem);
            paths.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.CpuPowerManagementInfo);

            CreateFilter(obj, paths);
         }
         catch (Exception err)
         {
            Dialogs.ShowException(err);
         }
      }

      /// <summary>
      /// Changes are matched by property path name. A power system change replaces mPowerInfo and
      /// redraws the page, a CPU info change touches only the technology row, and other names are
      /// ignored.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpd in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fUpd.ObjectSet;
            for (int i = 0; i < oUpdates.Count; ++i)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdate objUpd = oUpdates[i];
               foreach (Vmomi.Core.PropertyCollector.Change change in
                  objUpd.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.PowerSystem)
                  {
                     mPowerInfo = (Vmomi.Host.PowerSystem)change.Val;
                     UpdatePage();
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.CpuPowerManagementInfo)
                  {
                     // The as cast gives null for any other value type, and
                     // UpdatePowerManagementTechnology then leaves the row unchanged.
                     var cpuPowerManagementInfo = change.Val as Vmomi.Host.CpuPowerManagementInfo;
                     UpdatePowerManagementTechnology(cpuPowerManagementInfo);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Keeps the previous row value when the info is null or its hardware support text is empty
      /// after trimming; for example, "  X  " is shown as "X".
      /// </summary>
      private void UpdatePowerManagementTechnology(Vmomi.Host.CpuPowerManagementInfo cpuPowerManagementInfo)
      {
         if (cpuPowerManagementInfo != null)
         {
            string technologyName = cpuPowerManagementInfo.HardwareSupport.Trim();
            if (!string.IsNullOrEmpty(technologyName))
            {
               mTechnologyNameRow.RowValue = technologyName;
            }
         }
      }
      #endregion

      #region Help Functions

      private void UpdatePage()
      {
         try
         {
            if (mPowerInfo != null)
            {
               // Needs the privilege, a connected host and more than one available policy; with
               // one policy (Count 1) the link stays disabled.
               mPropertiesLinkButton.Enabled = HasModifyPrivilege &&
                  IsHostConnected &&
                  (mPowerInfo.GetCapability().AvailablePolicy.Count > 1);

               // The stored policy name is replaced by its localized message from the catalog.
               mRowPolicy.RowValue = catalogManager.LocalizedMessageFor(
                  mPowerInfo.GetInfo().CurrentPolicy.Name, null);
            }
            else
            {
               mRowPolicy.RowValue = NO_DATA;
               mPropertiesLinkButton.Enabled = false;
            }
         }
         catch (Exception err)
         {
            Dialogs.ShowException(err);
         }
      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Opens the modal dialog on the host and the cached power system; the page is not redrawn
      /// here.
      /// </summary>
      private void mPropertiesLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         VpxDebug.Assert(null != mManagedObject);

         FormPowerConfig dialog = new FormPowerConfig();
         dialog.Init((Vmomi.HostSystem)mManagedObject,
            mPowerInfo);
         dialog.ShowDialog();
      }

      private void mRefreshLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Redraws only from the cached mPowerInfo; nothing is fetched from the host.
         UpdatePage();
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager(typeof(PowerConfig));
         this.headerLabelPowerMngt = new VpxClient.HeaderLabel();
         this.mPropertiesLinkButton = new VpxClient.HostConfig.LinkButton();
         this.mRowPolicy = new VpxClient.HostConfig.ConfigSummaryRow();
         this.staticDividerheaderLabel = new VpxClient.HeaderLabel();
         this.mRefreshLinkButton = new VpxClient.HostConfig.LinkButton();
         this.mTechnologyNameRow = new VpxClient.HostConfig.ConfigSummaryRow();
         this.SuspendLayout();
         // 
         // headerLabelPowerMngt
         // 
         resources.ApplyResources(this.headerLabelPowerMngt, "headerLabelPowerMngt");
         this.headerLabelPowerMngt.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.headerLabelPowerMngt.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabelPowerMngt.Closed = false;
         this.headerLabelPowerMngt.Name = "headerLabelPowerMngt";
         // 
         // mPropertiesLinkButton
         // 
         resources.ApplyResources(this.mPropertiesLinkButton, "mPropertiesLinkButton");
         this.mPropertiesLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
         this.mPropertiesLinkButton.TabStop = true;
         this.mPropertiesLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLinkButton_LinkClicked);
         // 
         // mRowPolicy
         // 
         resources.ApplyResources(this.mRowPolicy, "mRowPolicy");
         this.mRowPolicy.Name = "mRowPolicy";
         this.mRowPolicy.NameLeft = 16;
         this.mRowPolicy.NameWidth = 250;
         this.mRowPolicy.RowValue = "--";
         // 
         // staticDividerheaderLabel
         // 
         resources.ApplyResources(this.staticDividerheaderLabel, "staticDividerheaderLabel");
         this.staticDividerheaderLabel.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.staticDividerheaderLabel.Caption = null;
         this.staticDividerheaderLabel.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.staticDividerheaderLabel.Closed = false;
         this.staticDividerheaderLabel.Name = "staticDividerheaderLabel";
         this.staticDividerheaderLabel.TabStop = false;
         // 
         // mRefreshLinkButton
         // 
         resources.ApplyResources(this.mRefreshLinkButton, "mRefreshLinkButton");
         this.mRefreshLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRefreshLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLinkButton.Name = "mRefreshLinkButton";
         this.mRefreshLinkButton.TabStop = true;
         this.mRefreshLinkButton.UseCompatibleTextRendering = true;
         this.mRefreshLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshLinkButton_LinkClicked);
         // 
         // mTechnologyNameRow
         // 
         resources.ApplyResources(this.mTechnologyNameRow, "mTechnologyNameRow");
         this.mTechnologyNameRow.Name = "mTechnologyNameRow";
         this.mTechnologyNameRow.NameLeft = 16;
         this.mTechnologyNameRow.NameWidth = 250;
         this.mTechnologyNameRow.RowValue = "--";
         // 
         // PowerConfig
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mTechnologyNameRow);
         this.Controls.Add(this.mRefreshLinkButton);
         this.Controls.Add(this.staticDividerheaderLabel);
         this.Controls.Add(this.mRowPolicy);
         this.Controls.Add(this.mPropertiesLinkButton);
         this.Controls.Add(this.headerLabelPowerMngt);
         this.Name = "PowerConfig";
         this.ResumeLayout(false);

      }
      #endregion

      #region Private Members
      private System.ComponentModel.IContainer components;
      private VpxClient.HeaderLabel headerLabelPowerMngt;
      private VpxClient.HostConfig.LinkButton mPropertiesLinkButton;
      private VpxClient.HostConfig.ConfigSummaryRow mRowPolicy;
      private VpxClient.HeaderLabel staticDividerheaderLabel;
      private VpxClient.HostConfig.LinkButton mRefreshLinkButton;
      private VpxClient.HostConfig.ConfigSummaryRow mTechnologyNameRow;
      #endregion

   }
}
