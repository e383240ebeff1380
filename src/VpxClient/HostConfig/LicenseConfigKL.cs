/*
 * A user control on a host configuration page that shows the licenses assigned to one host and
 * lets the user reassign them or switch the host to an evaluation license. The work splits on
 * whether the client is connected directly to a single host: a direct connection goes through a
 * host license editor and its callback, while other connections fetch the entity license
 * asynchronously and, with the license privilege, subscribe to the license manager's Licenses
 * property so later changes refresh the view. Every read path ends in PopulateLicenseInfoControls,
 * which rebuilds the license panel. Dispose removes the update subscription.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using VmomiSupport;
using QuabeVia.Utils;
using Vim = Vmomi;
using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VmomiSupport.MetaTypes;
using VpxClientCommon.Util;
using EvteTo.Vim.Ui.Framework;
using static Vmomi.Core.PropertyCollector;
using Vmomi;
using VpxClient.Licensing;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClient.Licensing.HostConnection;
using VpxClient.Licensing.InMemoryModel;


namespace VpxClient.HostConfig
{
   internal class LicenseConfigKL : System.Windows.Forms.UserControl
   {
        private System.Windows.Forms.Panel mMainControlPanel;
        private EvteTo.CustomControls.LinkLabelEx mEditLicenseType;
        private HeaderLabel staticEsxServerLicenseType;
        private System.Windows.Forms.Panel mPanelLicenses;
        private HeaderLabel mLicensedFeaturesHeader;
        private System.Windows.Forms.Panel mPanelHeader;
        private VpxClient.Licensing.OfferEvaluationPanel mOfferEvalPanel;
        private System.Windows.Forms.Panel mPanelBottom;

        /// <summary>
        /// Owning page; every handler gets the host from its ManagedObject and returns early unless
        /// that is a connected HostSystem.
        /// </summary>
        private HostConfigPage mParent;

        /// <summary>
        /// Only one of the two editors is created, chosen by the connection type. The other stays
        /// null, so any code that uses them must branch on mIsSingleHostConnection first.
        /// </summary>
        private LicenseEditorImpl mLicenseEditor;
        private HostLicenseEditor mHostLicenseEditor;

        private VmomiSupport.Service mService;
        
        /// <summary>
        /// Captured once in the constructor; Dispose re-reads Inventory.IsSingleHost instead of
        /// using this field.
        /// </summary>
        private bool mIsSingleHostConnection;

        /// <summary>
        /// Cleared by the first Licenses change OnUpdates receives, so only that first change is
        /// skipped.
        /// </summary>
        bool mIsFirstUpdate = true;

        public LicenseConfigKL(EvteTo.Vim.Ui.Framework.VimContext vimContext, HostConfigPage parent)
        {
            mService = vimContext.Service;
            mIsSingleHostConnection = mService.Inventory.IsSingleHost;

            mParent = parent;

            // Must run before the captions and the click handler are set, because it creates the
            // controls they use.
            InitializeComponent();

            // set labels
            this.mLicensedFeaturesHeader.Caption = 
                VpxClient.Common.Localization.Resource.GetString("HostConfig.LicenseConfig.LicensedFeatures");
            this.staticEsxServerLicenseType.Caption = 
                VpxClient.Common.Localization.Resource.GetString("HostConfig.LicenseConfig.ESXServerLicenseType");

            // clicking on mEditLicenseType link shows the Assign licenses form
            this.mEditLicenseType.Click += new EventHandler(EditLicenseType_Click);

            // see if the connection to the host is a direct connection
            if (mIsSingleHostConnection)
            {
                // create the host license editor for a direct connection
                mHostLicenseEditor = new HostLicenseEditorImpl(mService.ServiceInstanceContent.LicenseManager);
            } 
            else
            {
                // create editor
                mLicenseEditor = new LicenseEditorImpl(mService);

                if (VpxClient.Licensing.Util.HasLicensePrivilege(vimContext))
                {
                    // subscribe for updates
                    CreateLicenseFilter();
                }
                else
                {
                    // read the currently assigned license
                    RefreshLicenses();
                }
            }
        } // ctor

        protected override void Dispose(bool disposing)
        {
            // base class
            base.Dispose(disposing);

            // Matches the only case in which the constructor could have created a filter. Filters
            // are found by the OnUpdates delegate they were registered with.
            if (disposing && (mService != null) &&
              (!mService.Inventory.IsSingleHost) &&
              (mService.UpdatesManager != null))
            {
                // universal UM dispose
                mService.UpdatesManager.RemoveAssociatedFilters(OnUpdates);
            }
        } // Dispose


        /// <summary>
        /// Public entry point for re-reading the assigned license; it runs the same path as the
        /// update handler.
        /// </summary>
        public void RefreshLicenses()
        {
            GetLicenseInfo();
        }

        /// <summary>
        /// Layout, text and sizes come from the resource file. mPanelHeader holds the evaluation
        /// offer and mPanelBottom holds the main panel with the license list.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseConfigKL));
            this.mMainControlPanel = new System.Windows.Forms.Panel();
            this.mPanelLicenses = new System.Windows.Forms.Panel();
            this.mEditLicenseType = new EvteTo.CustomControls.LinkLabelEx();
            this.staticEsxServerLicenseType = new HeaderLabel();
            this.mLicensedFeaturesHeader = new HeaderLabel();
            this.mPanelHeader = new System.Windows.Forms.Panel();
            this.mOfferEvalPanel = new VpxClient.Licensing.OfferEvaluationPanel();
            this.mPanelBottom = new System.Windows.Forms.Panel();
            this.mMainControlPanel.SuspendLayout();
            this.mPanelHeader.SuspendLayout();
            this.mPanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMainControlPanel
            // 
            resources.ApplyResources(this.mMainControlPanel, "mMainControlPanel");
            this.mMainControlPanel.Controls.Add(this.mPanelLicenses);
            this.mMainControlPanel.Controls.Add(this.mEditLicenseType);
            this.mMainControlPanel.Controls.Add(this.staticEsxServerLicenseType);
            this.mMainControlPanel.Controls.Add(this.mLicensedFeaturesHeader);
            this.mMainControlPanel.Name = "mMainControlPanel";
            // 
            // mPanelLicenses
            // 
            resources.ApplyResources(this.mPanelLicenses, "mPanelLicenses");
            this.mPanelLicenses.Name = "mPanelLicenses";
            // 
            // mEditLicenseType
            // 
            resources.ApplyResources(this.mEditLicenseType, "mEditLicenseType");
            this.mEditLicenseType.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.mEditLicenseType.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
            this.mEditLicenseType.Name = "mEditLicenseType";
            this.mEditLicenseType.TabStop = true;
            this.mEditLicenseType.UseCompatibleTextRendering = true;
            this.mEditLicenseType.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
            // 
            // staticEsxServerLicenseType
            // 
            resources.ApplyResources(this.staticEsxServerLicenseType, "staticEsxServerLicenseType");
            this.staticEsxServerLicenseType.BorderStyle_ = HeaderLabel.Style.DottedLine;
            this.staticEsxServerLicenseType.Caption = null;
            this.staticEsxServerLicenseType.CaptionTextAlign = HeaderLabel.TextAlign.Left;
            this.staticEsxServerLicenseType.Closed = false;
            this.staticEsxServerLicenseType.Name = "staticEsxServerLicenseType";
            // 
            // mLicensedFeaturesHeader
            // 
            resources.ApplyResources(this.mLicensedFeaturesHeader, "mLicensedFeaturesHeader");
            this.mLicensedFeaturesHeader.BorderStyle_ = HeaderLabel.Style.Line;
            this.mLicensedFeaturesHeader.Caption = null;
            this.mLicensedFeaturesHeader.CaptionTextAlign = HeaderLabel.TextAlign.Left;
            this.mLicensedFeaturesHeader.Closed = false;
            this.mLicensedFeaturesHeader.Name = "mLicensedFeaturesHeader";
            // 
            // mPanelHeader
            // 
            this.mPanelHeader.Controls.Add(this.mOfferEvalPanel);
            resources.ApplyResources(this.mPanelHeader, "mPanelHeader");
            this.mPanelHeader.Name = "mPanelHeader";
            // 
            // mOfferEvalPanel
            // 
            resources.ApplyResources(this.mOfferEvalPanel, "mOfferEvalPanel");
            this.mOfferEvalPanel.BackColor = System.Drawing.Color.Goldenrod;
            this.mOfferEvalPanel.Name = "mOfferEvalPanel";
            this.mOfferEvalPanel.EvalActivationClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OfferEvalPanel_EvalActivationClicked);
            // 
            // mPanelBottom
            // 
            this.mPanelBottom.Controls.Add(this.mMainControlPanel);
            resources.ApplyResources(this.mPanelBottom, "mPanelBottom");
            this.mPanelBottom.Name = "mPanelBottom";
            // 
            // LicenseConfigKL
            // 
            this.Controls.Add(this.mPanelBottom);
            this.Controls.Add(this.mPanelHeader);
            this.Name = "LicenseConfigKL";
            resources.ApplyResources(this, "$this");
            this.mMainControlPanel.ResumeLayout(false);
            this.mPanelHeader.ResumeLayout(false);
            this.mPanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void EditLicenseType_Click(object sender, EventArgs e)
        {
            Vmomi.HostSystem host = mParent.ManagedObject as Vmomi.HostSystem;
            if (host == null || !mParent.IsHostConnected)
            {
                return;
            }

            VmomiSupport.InventoryTreeNode hostNode = mParent.VimContext.Service.Inventory.GetNode(host);
            // Stays empty when the host has no inventory node; only the direct-connection dialog
            // uses the name.
            string hostName = "";
            if (hostNode != null)
            {
                hostName = hostNode.Name;
            }

            // Through a server, the dialog result is not checked here. A changed assignment
            // reaches the view only through the Licenses update subscription, if one was created.
            if (!mIsSingleHostConnection)
            {
                using (LicenseAssignmentForm form = new LicenseAssignmentForm(mParent.VimContext, host))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                using (LicenseAssignmentForm form = new LicenseAssignmentForm(mParent.VimContext, hostName))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // On a direct connection nothing else reports the change, so the view is
                        // re-read only when the dialog returns OK.
                        GetLicenseInfo();
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes to changes of the Licenses property of the license manager alone. If there is
        /// no license manager, or any step throws, no subscription exists: the exception is only
        /// logged and the view is never refreshed automatically.
        /// </summary>
        private void CreateLicenseFilter()
        {
            try
            {
                if (mService.ServiceInstanceContent.LicenseManager != null)
                {
                    Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
                    Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
                    objectSpec.Obj = mService.ServiceInstanceContent.LicenseManager;

                    Vmomi.Core.PropertyCollector.PropertySpec propertySpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
                    propertySpec.Type = typeof(Vmomi.LicenseManager);
                    propertySpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses);

                    filterSpec.ObjectSet.Append(objectSpec);
                    filterSpec.PropSet.Append(propertySpec);

                    mService.UpdatesManager.CreateFilter(filterSpec, false, OnUpdates);
                }
            }
            catch (Exception ex)
            {
                QuabeVia.Utils.Log.Trace(ex);
            }
        }

        /// <summary>
        /// Only the first filter update in the array is examined. Within it, each change named
        /// Licenses triggers a refresh, except the very first one received.
        /// </summary>
        private void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
        {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objectUpdate in fUpdates[0].ObjectSet)
            {
                foreach (Vmomi.Core.PropertyCollector.Change change in objectUpdate.ChangeSet)
                {
                    if (change.Name == VmomiSupport.MetaTypes.Vmomi.LicenseManager.PropertyPath.Licenses)
                    {
                        // the first update only reports the initial state
                        if (!mIsFirstUpdate)
                        {
                            RefreshLicenses();
                        }
                        mIsFirstUpdate = false;
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the license and rebuilds the panel. The edit link is re-enabled or disabled on
        /// every call, so privilege changes show up on refresh.
        /// </summary>
        private void GetLicenseInfo()
        {
            try
            {
                Vmomi.HostSystem host = mParent.ManagedObject as Vmomi.HostSystem;
                if (host == null || !mParent.IsHostConnected)
                {
                    return;
                }

                mEditLicenseType.Enabled = VpxClient.Licensing.Util.HasLicensePrivilege(host.Service);

                if (mIsSingleHostConnection)
                {
                    // The editor reports through OnHostLicenseUpdate, which wraps the single
                    // license in an array.
                    mHostLicenseEditor.GetLicense(OnHostLicenseUpdate);
                }
                else
                {
                    QuabeVia.Utils.Log.Trace("LicenseConfigKL: [Licensing] Get license.",
                        QuabeVia.Utils.Log.TraceType.Licensing | QuabeVia.Utils.Log.TraceType.Info);

                    // The lambda runs when the asynchronous call completes; the catch below only
                    // sees exceptions raised before that.
                    VpxClient.Licensing.Util.GetEntityLicenseAsync(host.Service, host,
                        (bool success, object entity, LicenseData assignedLicense, string dlfFileVersion) =>
                        {
                            if (assignedLicense != null)
                            {
                                // Converts the license to the form matching the returned file
                                // version before display.
                                PopulateLicenseInfoControls(new LicenseData[] {
                                    VpxClient.Licensing.Util.GetSpecificLicenseDataVersion(assignedLicense, dlfFileVersion) });
                            }
                            else
                            {
                                // An empty array makes the panel empty and can show the evaluation
                                // offer.
                                PopulateLicenseInfoControls(new LicenseData[0]);
                            }
                        });
                }
            }
            catch (Exception ex)
            {
                VpxClientCommon.Util.Dialogs.ShowException(ex);
            }
        }

        private void OnHostLicenseUpdate(LicenseData licenseData)
        {
            PopulateLicenseInfoControls(new LicenseData[] { licenseData });
        }

        private void PopulateLicenseInfoControls(LicenseData[] assignedLicenses)
        {
            // Unset entries are dropped first, so the offer test below counts only real licenses.
            assignedLicenses = VpxClient.Licensing.Util.RemoveUnsetLicenses(assignedLicenses);

            // offer the evaluation only when nothing is assigned and the user may change it
            mPanelHeader.Visible = assignedLicenses.Length == 0 &&
                VpxClient.Licensing.Util.HasLicensePrivilege(mParent.VimContext);

            // Hidden and suspended while controls are rebuilt; the finally block restores both
            // even if building a control throws.
            mPanelLicenses.Visible = false;
            mPanelLicenses.SuspendLayout();
            try
            {
                mPanelLicenses.Controls.Clear();

                bool isFirst = true;
                foreach (LicenseData license in assignedLicenses)
                {
                    if (!isFirst)
                    {
                        // separator line between licenses
                        System.Windows.Forms.Panel separator = new System.Windows.Forms.Panel();
                        separator.BackColor = System.Drawing.Color.Gray;
                        separator.Height = 1;
                        separator.Dock = DockStyle.Top;
                        mPanelLicenses.Controls.Add(separator);
                        // Docked-top controls are laid out from the highest child index down, so
                        // putting each new control at index 0 places it below the earlier ones.
                        // For licenses A and B the order is A, separator, B, the same as the
                        // array.
                        mPanelLicenses.Controls.SetChildIndex(separator, 0);
                    }
                    isFirst = false;

                    // Null when the host is not in the inventory as a HostSystemNode; the info
                    // control then gets no summary.
                    Vmomi.Host.Summary hostSummary = null;
                    Vmomi.HostSystem host = mParent.ManagedObject as Vmomi.HostSystem;
                    if (host != null)
                    {
                        VmomiSupport.HostSystemNode hostNode =
                            mParent.VimContext.Service.Inventory.GetNode(host) as VmomiSupport.HostSystemNode;
                        if (hostNode != null)
                        {
                            hostSummary = hostNode.Summary;
                        }
                    }

                    LicenseInfoControl infoControl = new LicenseInfoControl();
                    infoControl.IsHostConnection = mIsSingleHostConnection;
                    infoControl.Initialize(license, hostSummary);
                    infoControl.FixedHeight = false;
                    infoControl.Dock = DockStyle.Top;
                    infoControl.TopOffset = 6;
                    infoControl.BottomOffset = 6;
                    infoControl.LeftOffset = 10;
                    mPanelLicenses.Controls.Add(infoControl);
                    mPanelLicenses.Controls.SetChildIndex(infoControl, 0);
                }
            }
            finally
            {
                mPanelLicenses.Visible = true;
                mPanelLicenses.ResumeLayout();
            }
        }

        /// <summary>
        /// Assigns the evaluation license to the current host.
        /// </summary>
        private void OfferEvalPanel_EvalActivationClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Vmomi.HostSystem host = mParent.ManagedObject as Vmomi.HostSystem;
            if (host == null || !mParent.IsHostConnected)
            {
                return;
            }

            Vmomi.Host.ConfigInfo config = host.GetConfig();
            // Product is null when the host returns no config.
            Vmomi.AboutInfo product = config != null ? config.Product : null;

            if (mIsSingleHostConnection)
            {
                // A direct connection updates the host license at once, and the callback repaints
                // the panel.
                mHostLicenseEditor.UpdateLicense(VpxClient.Licensing.Util.EVALUATION_LICENSE, OnHostLicenseUpdate);
                return;
            }

            // Builds an entity for the current host with its product and a connected state; the
            // other values are empty or zero.
            HostLicenseEntity licenseEntity = new HostLicenseEntityImpl(mService, host, string.Empty, 0, 0, 0L, 0,
                null, product, null, Vmomi.HostSystem.ConnectionState.connected);

            // The assignment is set only after the editor has loaded its licenses, and Commit then
            // saves it. The view itself is refreshed by the Licenses update subscription, if one
            // exists.
            mLicenseEditor.LoadLicensesAsync((IList<LicenseEditorFault> faults) =>
            {
                mLicenseEditor.LicenseAssignmentEditor.SetAssignedLicense(licenseEntity, VpxClient.Licensing.Util.EVALUATION_LICENSE);
                mLicenseEditor.Commit();
            });
        }
    } // class LicenseConfigKL
} // namespace
