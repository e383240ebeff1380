/*
 * Shows on a host configuration page whether background snapshots are enabled, and offers a link
 * to a snapshot properties dialog. Each data refresh registers a property-collector filter for the
 * host's config flags, with Updates as its handler. Updates stores the received flags in mFlags,
 * and UpdatePage then redraws the row and the link from that field. Cleanup removes the filters
 * tied to the handler before the base cleanup runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using MetaTypes = VmomiSupport.MetaTypes;
using ViCore = global::Vmomi.Core;
using VirtualInfrastructure = global::QuabeVia;

using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig {
   public class Snapshot : HostConfigPage {

      # region Constructor
      public Snapshot () {
         InitializeComponent();
      }
      # endregion

      #region Methods
      /// <summary>
      /// The filter is registered before the base refresh. If registration fails, the exception is
      /// shown in a dialog instead of being thrown, so the base refresh still runs.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         try {
            CreateSnapshotFilter();
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// While mFlags is null, the link is disabled and the row keeps its current text, which is
      /// "--" before the first update. Otherwise the link follows IsHostConnected and the row shows
      /// a localized "enabled" or "disabled".
      /// </summary>
      void UpdatePage () {
         if (mFlags != null) {
            this.mButtonProperties.Enabled = IsHostConnected;
            if (mFlags.BackgroundSnapshotsEnabled.Value) {
               this.mRowBackgroundSnapshot.RowValue = VpxClient.Common.Localization.Resource.GetString("enabled");
            } else {
               this.mRowBackgroundSnapshot.RowValue = VpxClient.Common.Localization.Resource.GetString("disabled");
            }
         } else {
            this.mButtonProperties.Enabled = false;
         }
      }

      /// <summary>
      /// Undoes the registration made in CreateSnapshotFilter by passing a handler that wraps the
      /// same Updates method.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData() {
         VirtualInfrastructure.UpdatesManager updatesManager = mVimContext.Service.UpdatesManager;
         updatesManager.RemoveAssociatedFilters(new VirtualInfrastructure.UpdatesHandler(this.Updates));
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// The filter covers one object, the page's managed object, and one property path on
      /// HostSystem, config flags, so Updates only receives changes to the flags.
      /// </summary>
      void CreateSnapshotFilter() {
         VirtualInfrastructure.UpdatesManager updatesManager = mVimContext.Service.UpdatesManager;
         ViCore.PropertyCollector.FilterSpec spec = ViCore.PropertyCollector.FilterSpec.NewInstance();
         ViCore.PropertyCollector.ObjectSpec objSpec = 
            ViCore.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = this.mManagedObject;

         ViCore.PropertyCollector.PropertySpec propSpec = 
            ViCore.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.HostSystem);
         propSpec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Flags);

         spec.ObjectSet.Append(objSpec);
         spec.PropSet.Append(propSpec);
         updatesManager.CreateFilter(null, spec, false, 
                                     new VirtualInfrastructure.UpdatesHandler(this.Updates));
      }

      /// <summary>
      /// Walks every filter update, object update and change in the batch. Each change to the flags
      /// path replaces mFlags and redraws the page, so the last match wins. The "as" cast leaves
      /// mFlags null when the value is not a FlagInfo.
      /// </summary>
      void Updates (ViCore.PropertyCollector.FilterUpdateArray fUpdates) {
         foreach (ViCore.PropertyCollector.FilterUpdate fu in fUpdates) {
            ViCore.PropertyCollector.ObjectUpdateArray ou = fu.ObjectSet;
            foreach (ViCore.PropertyCollector.ObjectUpdate or in ou) {
               ViCore.PropertyCollector.ChangeArray chgArr = or.ChangeSet;
               foreach (ViCore.PropertyCollector.Change change in chgArr) {
                  if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Flags) {
                     mFlags = change.Val as Vmomi.Host.FlagInfo;
                     UpdatePage();
                  }
               }
            }
         }
      }

      /// <summary>
      /// The dialog is modal and is disposed when it closes. UpdatePage enables the link only once
      /// mFlags is set.
      /// </summary>
      void mButtonProperties_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e) {
         using (FormSnapshot snapshotDlg = new FormSnapshot(this.ManagedObject as Vmomi.HostSystem, mFlags)) {
            snapshotDlg.ShowDialog();
         }
      }
      # endregion

      #region Protected Methods
      protected override void Dispose (bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Snapshot));
         this.headerLabel1 = new VpxClient.HeaderLabel();
         this.mRowBackgroundSnapshot = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mButtonProperties = new VpxClient.HostConfig.LinkButton();
         this.SuspendLayout();
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.headerLabel1.Caption = "Snaphot";
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // mRowBackgroundSnapshot
         // 
         resources.ApplyResources(this.mRowBackgroundSnapshot, "mRowBackgroundSnapshot");
         this.mRowBackgroundSnapshot.Name = "mRowBackgroundSnapshot";
         this.mRowBackgroundSnapshot.RowName = "Background Snapshots ";
         this.mRowBackgroundSnapshot.RowValue = "--";
         // 
         // mButtonProperties
         // 
         resources.ApplyResources(this.mButtonProperties, "mButtonProperties");
         this.mButtonProperties.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mButtonProperties.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonProperties.Name = "mButtonProperties";
         this.mButtonProperties.TabStop = true;
         this.mButtonProperties.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mButtonProperties_LinkClicked);
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mButtonProperties);
         this.Controls.Add(this.mRowBackgroundSnapshot);
         this.Controls.Add(this.headerLabel1);
         this.Name = "Snapshot";
         this.ResumeLayout(false);

      }
      #endregion

      #region Fields
      /// <summary>
      /// The last flags received from the filter, or null before the first update arrives.
      /// </summary>
      Vmomi.Host.FlagInfo mFlags;
      private System.ComponentModel.IContainer components;
      private VpxClient.HeaderLabel headerLabel1;
      private VpxClient.HostConfig.ConfigSummaryRow mRowBackgroundSnapshot;
      private VpxClient.HostConfig.LinkButton mButtonProperties;
      # endregion

   }
}
