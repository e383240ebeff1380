/*
 * A host configuration page whose controls are created, styled and placed from resources in
 * InitializeComponent, which the constructor runs before it records the minimum size. Its
 * modify-privilege check tests the Host.Config.Memory privilege on the current managed object, and
 * the context spec it hands out names the host system type. Refresh and cleanup of managed-object
 * data go straight to the base page, and Dispose releases the designer container before the base.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// Page with a header, two link buttons and location and policy rows. Both rows start at "--" as
   /// set in InitializeComponent.
   /// </summary>
   public class HostLocker : HostConfigPage
   {
      private HeaderLabel headerLabel1;
      private LinkButton mReconfigureBtn;
      private LinkButton mViewBtn;
      private HeaderLabel headerLabel2;
      private ConfigSummaryRow mRowLocation;
      private ConfigSummaryRow mRowPolicy;
      /// <summary>
      /// InitializeComponent never assigns this, so it stays null and Dispose skips it unless other
      /// code sets it.
      /// </summary>
      private System.ComponentModel.Container components;

      #region Properties
      /// <summary>
      /// False whenever no managed object is set, so it can be read before SetObject has run.
      /// </summary>
      public bool HasModifyPrivilege
      {
         get
         {
            // The object is cast with as, so an object that is not a ManagedEntity reaches the
            // helper as null; the privilege tested is Host.Config.Memory.
            return ManagedObject != null && Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.ManagedEntity,
                                                                          VmomiSupport.PrivilegeIds.Host.Config.Memory);
         }
      }

      #endregion
      public HostLocker()
      {
         // Required for Windows Form Designer support
         InitializeComponent();
         // Taken after InitializeComponent, so the minimum size is the size after resources were
         // applied.
         mMinSize = this.Size;
      }

      /// <summary>
      /// A new spec is built on every read, and it names only the host system type.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl propertySpecs = new DynamicPropertySpecImpl();
            propertySpecs.AddPropertyId(typeof(Vmomi.HostSystem));
            return propertySpecs;
         }
      }

      #region override methods
      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();
      }
      protected override void CleanupManagedObjectRelatedData()
      {
         base.CleanupManagedObjectRelatedData();
      }
      /// <summary>
      /// Each filter update is visited for its object set, but no row value is set from it, so
      /// location and policy keep the "--" from InitializeComponent.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate filterupdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectChanges = filterupdate.ObjectSet;
         }
      }
      private void UpdatePage()
      {
      }

      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The designer container may never have been created, so it is disposed only if present.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         // Runs whatever the disposing flag is, and after the designer container, so the base page
         // is always torn down last.
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostLocker));
         this.headerLabel1 = new VpxClient.HeaderLabel();
         this.mReconfigureBtn = new VpxClient.HostConfig.LinkButton();
         this.mViewBtn = new VpxClient.HostConfig.LinkButton();
         this.headerLabel2 = new VpxClient.HeaderLabel();
         this.mRowLocation = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowPolicy = new VpxClient.HostConfig.ConfigSummaryRow();
         this.SuspendLayout();
         // 
         // headerLabel1
         // 
         resources.ApplyResources(this.headerLabel1, "headerLabel1");
         this.headerLabel1.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.headerLabel1.Closed = false;
         this.headerLabel1.Name = "headerLabel1";
         // 
         // mReconfigureBtn
         // 
         resources.ApplyResources(this.mReconfigureBtn, "mReconfigureBtn");
         this.mReconfigureBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mReconfigureBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mReconfigureBtn.Name = "mReconfigureBtn";
         this.mReconfigureBtn.TabStop = true;
         this.mReconfigureBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mReconfigureBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mReconfigureBtn_LinkClicked);
         // 
         // mViewBtn
         // 
         resources.ApplyResources(this.mViewBtn, "mViewBtn");
         this.mViewBtn.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mViewBtn.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mViewBtn.Name = "mViewBtn";
         this.mViewBtn.TabStop = true;
         this.mViewBtn.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mViewBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mViewBtn_LinkClicked);
         // 
         // headerLabel2
         // 
         resources.ApplyResources(this.headerLabel2, "headerLabel2");
         this.headerLabel2.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.headerLabel2.Closed = false;
         this.headerLabel2.Name = "headerLabel2";
         // 
         // mRowLocation
         // 
         resources.ApplyResources(this.mRowLocation, "mRowLocation");
         this.mRowLocation.Name = "mRowLocation";
         this.mRowLocation.RowValue = "--";
         // 
         // mRowPolicy
         // 
         resources.ApplyResources(this.mRowPolicy, "mRowPolicy");
         this.mRowPolicy.Name = "mRowPolicy";
         this.mRowPolicy.RowValue = "--";
         // 
         // HostLocker
         // 
         this.Controls.Add(this.mRowPolicy);
         this.Controls.Add(this.mRowLocation);
         this.Controls.Add(this.headerLabel2);
         this.Controls.Add(this.mViewBtn);
         this.Controls.Add(this.mReconfigureBtn);
         this.Controls.Add(this.headerLabel1);
         this.Name = "HostLocker";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
      #endregion

      #region Event Handler

      private void mReconfigureBtn_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
      }

      private void mViewBtn_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
      }
      #endregion
   }
}
