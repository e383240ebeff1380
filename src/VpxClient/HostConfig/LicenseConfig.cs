/*
 * Shows and edits host licensing on a host configuration page, with one of two views chosen per
 * host by version: a lazily created LicenseConfigKL control, or an older panel built here from
 * LicenseManager data. For the older view, UpdateLicenseInfo starts up to two asynchronous queries
 * (usage and source availability). When the last query finishes, UpdateLicenseInfoInternal sorts
 * features into editions, optional add-ons and implicit features, picks the current edition, and
 * rebuilds the labels and link states. The three links open dialogs whose results go back to the
 * LicenseManager; ConfigureSource and SetEdition completions arrive in OnLicenseChangeCompleted,
 * which refreshes the page. mCurrentMethod tracks the pending call, so the cursor shows a wait
 * state and late callbacks can be silenced on cleanup or disposal.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util; 
using VpxClient.Licensing;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using VirtualInfrastructure = global::QuabeVia;

namespace VpxClient.HostConfig
{
   public class LicenseConfig : HostConfigPage
   {
      /// <summary>
      /// Sentinel compared with LocalLicense.LicenseKeys. A local source carrying exactly this text
      /// is shown as not installed, and the edit-edition link stays disabled for it.
      /// </summary>
      private const string NOT_CONFIGURED_KEY = "Unlicensed content";
      /// <summary>
      /// Cost unit values that GetLicenseLabel matches against FeatureInfo.CostUnit_ to pick CPU,
      /// host or VM wording.
      /// </summary>
      private const string CPU_PACKAGE = "cpuPackage";
      private const string HOST_PACKAGE = "host";
      private const string VM_PACKAGE = "VM";
      /// <summary>
      /// Version prefix. EditLicenseSource switches the source dialog to the old key format when
      /// the host version starts with it, so "3.0.2" matches but "3.5.0" does not.
      /// </summary>
      private const string ESX_30X = "3.0.";

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Asks the context for HostSystem properties of the page's object.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      /// <summary>
      /// Read again from the service instance on every UpdateLicenseInfo. The edit handlers call
      /// through it, so they rely on a load having run first.
      /// </summary>
      private Vmomi.LicenseManager mLicMgr;
      private Vmomi.LicenseManager.LicenseSource mLicenseSource;
      private Vmomi.Host.NetworkInfo mNetworkInfo = null;
      private Vmomi.Host.NetCapabilities mNetCapabilities = null;
      /// <summary>
      /// Filled by the queries in UpdateLicenseInfo. mAvailability stays null when the user lacks
      /// the license privilege or its query fails, and then the edit-edition and add-ons links stay
      /// disabled.
      /// </summary>
      private Vmomi.LicenseManager.LicenseUsageInfo mUsage;
      private Vmomi.LicenseManager.AvailabilityInfoArray mAvailability;
      /// <summary>
      /// Maps keyed by feature key, recreated on every UpdateLicenseInfo and filled by SortFeature.
      /// PareOptionalFeatures may replace mOptionalFeatures and mImplicitFeatures with filtered
      /// maps.
      /// </summary>
      private Hashtable mOptionalFeatures;
      private Hashtable mAvailableFeatures;
      private Hashtable mAvailableEditions;
      private Hashtable mImplicitFeatures;
      private Hashtable mReservations;
      private string mProductEdition = "";
      private string mSerialNumber = "";
      private bool mIsSourceAvailable = false;
      /// <summary>
      /// Set just before a ConfigureSource call whose new source is an evaluation. ShowEvalNotice
      /// clears it after the next reload, so the expiration notice appears only once per change.
      /// </summary>
      private bool mIsChangingToEval;
      private bool mHasLicensePrivilege = false;

      /// <summary>
      /// The pending ConfigureSource or SetEdition call. While it is non-null, the Cursor property
      /// reports a wait cursor; OnLicenseChangeCompleted clears it.
      /// </summary>
      private VirtualInfrastructure.MethodInvocation mCurrentMethod = null;

      private OfferEvaluationPanel mOfferEvalPanel;
      private System.Windows.Forms.Panel mMainControlPanel;
      private EvteTo.CustomControls.LinkLabelEx mEditSourceLink;
      private System.Windows.Forms.Panel panelAddOnFeatures;
      private System.Windows.Forms.Panel panelHostFeatures;
      private EvteTo.CustomControls.LinkLabelEx mAddOnsLink;
      private HeaderLabel mAddOnsHeader;
      private EvteTo.CustomControls.LinkLabelEx mEditEditionLink;
      private HeaderLabel staticHostEditionHeader;
      private ConfigSummaryRow mRowLicenseSource;
      private HeaderLabel staticLicenseSources;
      private HeaderLabel mLicensedFeaturesHeader;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mPanelOldLicenseView;

      public LicenseConfig()
         : base()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         // Setup Link Labels.
         mEditSourceLink.LinkArea = new LinkArea(0, mEditSourceLink.Text.Length);
         mEditEditionLink.LinkArea = new LinkArea(0, mEditEditionLink.Text.Length);
         mAddOnsLink.LinkArea = new LinkArea(0, mAddOnsLink.Text.Length);

         // Setup Header Texts.
         mLicensedFeaturesHeader.Caption = Resource.GetString("HostConfig.LicenseConfig.LicensedFeatures");
         staticLicenseSources.Caption = Resource.GetString("HostConfig.LicenseConfig.LicenseSources");
         mRowLicenseSource.RowName = Resource.GetString("HostConfig.LicenseConfig.HostLicFile");
         staticHostEditionHeader.Caption = Resource.GetString("HostConfig.LicenseConfig.HostEdition");
         mAddOnsHeader.Caption = Resource.GetString("HostConfig.LicenseConfig.AddOns");

         mLicenseSource = null;

         // Wire-up events.
         mEditSourceLink.LinkClicked += new LinkLabelLinkClickedEventHandler(mEditSourceLink_LinkClicked);
         mEditEditionLink.LinkClicked += new LinkLabelLinkClickedEventHandler(mEditEditionLink_LinkClicked);
         mAddOnsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(mAddOnsLink_LinkClicked);
         mOfferEvalPanel.EvalActivationClicked += new LinkLabelLinkClickedEventHandler(mOfferEvalPanel_EvalActivationClicked);

         // Keeps the size produced by InitializeComponent in mMinSize.
         mMinSize = base.Size;

         // No source is known yet, so the evaluation offer starts hidden and the main panel moves
         // up into the space it held.
         HideEvalOffer();
      }

      /// <summary>
      /// Switches the host to a new license source asynchronously; the result lands in
      /// OnLicenseChangeCompleted.
      /// </summary>
      private void SetLicenseSource(Vmomi.LicenseManager.LicenseSource src)
      {
         try
         {
            // Leaving an evaluation needs the user's confirmation. Util.ShowEvalExit receives the
            // server URL and the remaining hours and days, and a false result aborts with nothing
            // changed.
            if (mLicenseSource is Vmomi.LicenseManager.EvaluationLicense)
            {
               if (!Util.ShowEvalExit(true, mVimContext.Service.ConnectionInfo.Url, (mLicenseSource as Vmomi.LicenseManager.EvaluationLicense).RemainingHours.Value, Util.GetRemainingDays(mLicenseSource as Vmomi.LicenseManager.EvaluationLicense)))
               {
                  return;
               }
            }

            // Read by ShowEvalNotice once the reload after this change has run.
            mIsChangingToEval = src is Vmomi.LicenseManager.EvaluationLicense;

            Cursor.Current = Cursors.WaitCursor;
            // The links stay disabled until OnLicenseChangeCompleted re-enables them, so a second
            // change cannot start while this one runs.
            ForceLinkState(false);

            mCurrentMethod = mLicMgr.ConfigureSource(mManagedObject as Vmomi.HostSystem, src, new VirtualInfrastructure.MethodInvocationReturnHandler(OnLicenseChangeCompleted));
         }
         catch (Exception ex)
         {
            // If the call fails to start, no completion will arrive, so the links are re-enabled
            // here.
            Dialogs.ShowException(ex);
            ForceLinkState(true);
         }
      }

      void mOfferEvalPanel_EvalActivationClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Passes a fresh EvaluationLicense, which goes through the same path as a source chosen
         // in the dialog.
         SetLicenseSource(Vmomi.LicenseManager.EvaluationLicense.NewInstance());
      }

      private void HideEvalOffer()
      {
         // Whether the offer currently has space reserved is read from the layout, not from
         // Visible: the main panel sits below the offer's bottom edge only while room is left for
         // it.
         bool origVisible = (mMainControlPanel.Top > mOfferEvalPanel.Bottom);
         mOfferEvalPanel.Visible = false;
         // Shifts the main panel up by the offer's height only if space was reserved, so repeated
         // calls do not keep moving it.
         if(origVisible != mOfferEvalPanel.Visible)
         {
            Point point = mMainControlPanel.Location;
            point.Y = point.Y - mOfferEvalPanel.Height;
            mMainControlPanel.Location = point;
         }
      }

      private void SetEvalOfferVisible()
      {
         bool origVisible = (mMainControlPanel.Top > mOfferEvalPanel.Bottom);
         // The offer shows only when the host has no license source. For example, with an offer
         // height of 40 and a source present, a main panel at Y=50 below an offer ending at 40
         // moves to Y=10; with no source it moves back to Y=50.
         mOfferEvalPanel.Visible = (mLicenseSource == null);
         if(origVisible != mOfferEvalPanel.Visible)
         {
            Point point;
            if(!mOfferEvalPanel.Visible)
            {
               point = mMainControlPanel.Location;
               point.Y = point.Y - mOfferEvalPanel.Height;
               mMainControlPanel.Location = point;
            }
            else
            {
               point = mMainControlPanel.Location;
               point.Y = point.Y + mOfferEvalPanel.Height;
               mMainControlPanel.Location = point;
            }
         }
      }

      private void ShowEvalNotice()
      {
         // The flag is reset before the dialog, so later reloads do not repeat the notice.
         if (mIsChangingToEval)
         {
            mIsChangingToEval = false;
            Vmomi.LicenseManager.EvaluationLicense eval = mLicenseSource as Vmomi.LicenseManager.EvaluationLicense;
            string expiration = Util.GetExpirationDate(eval);
            // When Util.GetExpirationDate returns nothing, no notice is shown.
            if (!string.IsNullOrEmpty(expiration))
            {
               string sMessage = string.Format(Resource.GetString("vpxClient.EvaluationLicense.EsxEvaluationNotice"), expiration);
               Dialogs.ShowInfo(sMessage, Resource.GetString("Licensing.ConfirmEvaluation.Caption"));
            }
         }
      }
      
      /// <summary>
      /// Returns the text before the first dash, so "ABCDE-12345" gives "ABCDE"; a key with no dash
      /// gives an empty string.
      /// </summary>
      private string GetKeyPrefix(string sKey)
      {
         int nDash = sKey.IndexOf('-');
         if (-1 != nDash)
         {
            return sKey.Substring(0, nDash);
         }

         return "";
      }

      /// <summary>
      /// Every label is requested with a height of 16, and callers stack rows by adding the
      /// returned label's Height.
      /// </summary>
      private LabelEx AddLabel(Control conHost, String sLabelText, int nWidth, System.Drawing.Point ptLocation)
      {
         LabelEx lblNew = new LabelEx();
         lblNew.AntiAliasedText = false;
         lblNew.Text = sLabelText;
         lblNew.Size = new System.Drawing.Size(nWidth, 16);
         lblNew.Location = ptLocation;
         conHost.Controls.Add(lblNew);
         return lblNew;
      }

      /// <summary>
      /// Builds the status text for one feature from its reservation state. A missing reservation
      /// and the noLicenseServer state both read as not used; states not listed in the switch fall
      /// through to the bad-reservation text.
      /// </summary>
      private string GetLicenseLabel(string sFeatureKey, Hashtable hashFeatures, Hashtable hashReservations)
      {
         Vmomi.LicenseManager.FeatureInfo info = null;
         Vmomi.LicenseManager.ReservationInfo reservation = null;

         // Both lookups are guarded, so a key absent from either map leaves that variable null.
         if (hashFeatures.Contains(sFeatureKey))
         {
            info = hashFeatures[sFeatureKey] as Vmomi.LicenseManager.FeatureInfo;
         }

         if (hashReservations.Contains(sFeatureKey))
         {
            reservation = hashReservations[sFeatureKey] as Vmomi.LicenseManager.ReservationInfo;
         }

         if (null == reservation)
         {
            return Resource.GetString("HostConfig.LicenseConfig.NotUsed");
         }

         switch (reservation.State_)
         {
            case Vmomi.LicenseManager.ReservationInfo.State.noLicenseServer:
               return Resource.GetString("HostConfig.LicenseConfig.NotUsed");

            case Vmomi.LicenseManager.ReservationInfo.State.noLicense:
               return Resource.GetString("HostConfig.LicenseConfig.NoLic");

            case Vmomi.LicenseManager.ReservationInfo.State.unlicensedUse:
               return Resource.GetString("HostConfig.LicenseConfig.UnLicUse");

            case Vmomi.LicenseManager.ReservationInfo.State.ok:
            {
               string sKey = "";
               // Singular or plural wording depends on Required. For example, a cpuPackage feature
               // with Required = 2 uses LicensedForCPUs formatted with "2", and Required = 1 uses
               // LicensedForCPU. Unknown cost units use the generic LicensedFor text.
               if (CPU_PACKAGE == info.CostUnit_)
               {
                  if (1 < reservation.Required)
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForCPUs";
                  }
                  else
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForCPU";
                  }
               }
               else if (HOST_PACKAGE == info.CostUnit_)
               {
                  if (1 < reservation.Required)
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForHosts";
                  }
                  else
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForHost";
                  }
               }
               else if (VM_PACKAGE == info.CostUnit_)
               {
                  if (1 < reservation.Required)
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForVms";
                  }
                  else
                  {
                     sKey = "HostConfig.LicenseConfig.LicensedForVm";
                  }
               }
               else
               {
                  sKey = "HostConfig.LicenseConfig.LicensedFor";
               }

               return String.Format(Resource.GetString(sKey), reservation.Required.ToString());
            }
         }

         return Resource.GetString("HostConfig.LicenseConfig.BadReserv");
      }
      #region VirtualInfrastructure Routines.

      /// <summary>
      /// Ignores null and the object already shown, so repeated selection of one host does not
      /// reload. Otherwise it picks the view by host version and refreshes; errors are shown rather
      /// than thrown.
      /// </summary>
      protected override void SetObject(VirtualInfrastructure.ManagedObject obj)
      {
         if (obj == null)
         {
            return;
         }
         if(obj == ManagedObject)
         {
            return;
         }

         try
         {
            base.SetObject(obj);
            if (UseNewLicensing())
            {
               // The new view is created on first use by the LicenseConfigKL property.
               LicenseConfigKL.Visible = true;
               mPanelOldLicenseView.Visible = false;
            }
            else
            {
               LicenseConfigKL.Visible = false;
               mPanelOldLicenseView.Visible = true;

               // Clears cached network data from any previous host, so the next source edit
               // fetches it again for this host.
               mNetworkInfo = null;
               mNetCapabilities = null;
            }
            RefreshPage();
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      LicenseConfigKL mLicenseConfigKL = null;

      /// <summary>
      /// Created once, docked to fill the page and added to its controls hidden; SetObject decides
      /// its visibility.
      /// </summary>
      private LicenseConfigKL LicenseConfigKL
      {
         get
         {
            if (mLicenseConfigKL == null)
            {
               mLicenseConfigKL =
                  new LicenseConfigKL(mVimContext, this);
               mLicenseConfigKL.Visible = false;
               mLicenseConfigKL.Dock = DockStyle.Fill;
               this.Controls.Add(mLicenseConfigKL);
            }
            return mLicenseConfigKL;
         }
      }

      protected override void RefreshPageData()
      {
         base.RefreshPageData();

         // The new view reloads through LicenseConfigKL. The old view passes null to force a fresh
         // usage query. Both then update the host header.
         if (UseNewLicensing())
         {
            LicenseConfigKL.RefreshLicenses();
            RefreshHostHeaderText();
         }
         else
         {
            UpdateLicenseInfo(null);
            RefreshHostHeaderText();
         }
      }

      /// <summary>
      /// Files one feature under its key: editions and features with no state go to
      /// mAvailableEditions, disabled features to mImplicitFeatures, any other state to
      /// mOptionalFeatures. A later feature with the same key overwrites the earlier one. A null
      /// feature throws, which the reservation loop in UpdateLicenseInfoInternal catches.
      /// </summary>
      private void SortFeature(Vmomi.LicenseManager.FeatureInfo feature)
      {
         if (feature.Edition == true)
         {
            mAvailableEditions[feature.Key] = feature;
         }
         else
         {
            if (feature.State_ != null)
            {
               if (feature.State_ == Vmomi.LicenseManager.FeatureInfo.State.disabled)
               {
                  mImplicitFeatures[feature.Key] = feature;
               }
               else
               {
                  mOptionalFeatures[feature.Key] = feature;
               }
            }
            else
            {
               mAvailableEditions[feature.Key] = feature;
            }
         }
      }

      /// <summary>
      /// Sets all three links at once without checking the privilege; callers use it to lock the
      /// links around a pending change and to unlock them after.
      /// </summary>
      private void ForceLinkState(bool bEnabled)
      {
         mEditSourceLink.Enabled = bEnabled;
         mEditEditionLink.Enabled = bEnabled;
         mAddOnsLink.Enabled = bEnabled;
      }

      private void DisableLinks()
      {
         mEditSourceLink.Enabled = false;
         mEditEditionLink.Enabled = false;
         mAddOnsLink.Enabled = false;
      }

      /// <summary>
      /// Applies the link rules after a load. Without the license privilege all links are disabled.
      /// Otherwise the source link is enabled, and the edition and add-ons links also need an
      /// available source.
      /// </summary>
      private void EnableLinks(bool bSourceAvailable)
      {
         if (!mHasLicensePrivilege)
         {
            DisableLinks();
            return;
         }

         mEditSourceLink.Enabled = true;
         mEditEditionLink.Enabled = true;
         mAddOnsLink.Enabled = true;

         Vmomi.LicenseManager.LocalLicense licensed = mLicenseSource as Vmomi.LicenseManager.LocalLicense;
         if (licensed != null)
         {
            if (licensed.LicenseKeys == NOT_CONFIGURED_KEY)
            {
               mEditEditionLink.Enabled = false;
            }
         }

         // Add-ons need at least one optional feature left after PareOptionalFeatures and a source
         // that is not an evaluation; for example, an evaluation host with three optional features
         // still gets a disabled add-ons link.
         mAddOnsLink.Enabled = (0 < mOptionalFeatures.Count) && !(mLicenseSource is Vmomi.LicenseManager.EvaluationLicense);

         if (!bSourceAvailable)
         {
            mEditEditionLink.Enabled = false;
            mAddOnsLink.Enabled = false;
         }
      }

      /// <summary>
      /// Empties the source row and both feature panels before a reload, so stale values do not
      /// remain when the load exits early.
      /// </summary>
      private void ClearLicensePanels()
      {
         mRowLicenseSource.RowName = "";
         mRowLicenseSource.RowValue = "";
         panelHostFeatures.Controls.Clear();
         panelAddOnFeatures.Controls.Clear();
      }

      /// <summary>
      /// Reads license data from the licensing service.  If license usage data is already available locally,
      /// it should be provided.
      /// </summary>
      /// <param name="licenseUsage">Use provided license data.  If null, refer to licensing service.</param>
      public void UpdateLicenseInfo(Vmomi.LicenseManager.LicenseUsageInfo licenseUsage)
      {
         try
         {
            ClearLicensePanels();
            DisableLinks();

            // Returns quietly with the panels cleared and links disabled when there is no license
            // manager, no host, or the host is disconnected.
            mLicMgr = mVimContext.Service.ServiceInstanceContent.LicenseManager;
            if (mLicMgr == null)
            {
               return;
            }

            Vmomi.HostSystem hostSystem = mManagedObject as Vmomi.HostSystem;
            if (hostSystem == null || !IsHostConnected)
            {
               return;
            }

            mAvailableFeatures = new Hashtable();
            mAvailableEditions = new Hashtable();
            mOptionalFeatures = new Hashtable();
            mImplicitFeatures = new Hashtable();
            mReservations = new Hashtable();
            // Decides both whether source availability is queried and whether the links can be
            // enabled later.
            mHasLicensePrivilege = Util.HasLicensePrivilege(mVimContext);

            mUsage = licenseUsage;
            mAvailability = null;

            // With usage supplied and no privilege, nothing needs fetching, so the page renders at
            // once.
            if (mUsage != null && !mHasLicensePrivilege)
            {
               UpdateLicenseInfoInternal();
               return;
            }

            // Start continuation for early exit
            int pendingLoadJobs = 0;
            pendingLoadJobs += mUsage == null ? 1 : 0;
            pendingLoadJobs += mHasLicensePrivilege ? 1 : 0;

            if (mUsage == null)
            {
               mLicMgr.QueryUsage(hostSystem,
                                  delegate(VirtualInfrastructure.MethodInvocation mi)
                                  {
                                     pendingLoadJobs--;
                                     
                                     // A failed usage query is logged and never triggers
                                     // rendering, even when it is the last to finish.
                                     if (mi.Error != null)
                                     {
                                        Log.Trace(mi.Error);
                                     } 
                                     else
                                     {
                                        mUsage = (Vmomi.LicenseManager.LicenseUsageInfo)mi.ReturnValue;
                                      
                                        if (pendingLoadJobs == 0)
                                        {
                                           UpdateLicenseInfoInternal();
                                        }
                                     }
                                  });
            }
            if (mHasLicensePrivilege)
            {
               mLicMgr.QuerySourceAvailability(hostSystem, 
                                               delegate(VirtualInfrastructure.MethodInvocation mi)
                                               {
                                                  pendingLoadJobs--;

                                                  if (mi.Error != null)
                                                  {
                                                     Log.Trace(mi.Error);
                                                  }
                                                  else
                                                  {
                                                     mAvailability = (Vmomi.LicenseManager.AvailabilityInfoArray)mi.ReturnValue;
                                                  }

                                                  // Rendering runs whether or not the availability
                                                  // query failed; with mAvailability null the features
                                                  // are then sorted only from reservations, and the
                                                  // edition and add-ons links stay disabled.
                                                  if (pendingLoadJobs == 0)
                                                  {
                                                     UpdateLicenseInfoInternal();
                                                  }
                                               });
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Applies the license usage to the UI controls.
      /// </summary>
      private void UpdateLicenseInfoInternal()
      {
         // Query callbacks can arrive after the page has been disposed or pointed at another
         // object, so both cases end here without touching controls.
         if (this.IsDisposed)
         {
            return;
         }

         if ((mManagedObject is Vmomi.HostSystem) == false || mUsage == null)
         {
            return;
         }

         Vmomi.HostSystem hostSystem = (Vmomi.HostSystem)mManagedObject;

         // Local map of every feature in the usage data, passed to the panel builders;
         // mAvailableFeatures holds only the features passing the availability filter.
         Hashtable available = new Hashtable();
         mLicenseSource = mUsage.Source;
         mIsSourceAvailable = mUsage.SourceAvailable;

         // Both calls read mLicenseSource, so they must follow its assignment.
         SetEvalOfferVisible();
         ShowEvalNotice();

         foreach (Vmomi.LicenseManager.FeatureInfo feature in mUsage.FeatureInfo)
         {
            available[feature.Key] = feature;
         }
         foreach (Vmomi.LicenseManager.ReservationInfo reservation in mUsage.ReservationInfo)
         {
            mReservations[reservation.Key] = reservation;
         }

         if (mAvailability != null)
         {
            foreach (Vmomi.LicenseManager.AvailabilityInfo info in mAvailability)
            {
               // Keeps features with a positive availability count. When the source is
               // unavailable, every listed feature is kept, because counts cannot be trusted then.
               if (0 < info.Available || !mIsSourceAvailable)
               {
                  mAvailableFeatures[info.Feature.Key] = info.Feature;
                  if (available.Contains(info.Feature.Key))
                  {
                     Vmomi.LicenseManager.FeatureInfo feature = (Vmomi.LicenseManager.FeatureInfo)available[info.Feature.Key];
                     SortFeature(feature);
                  }
               }
            }
         }

         // Every reserved feature is also sorted. A reservation key missing from the usage
         // features gives null, and the exception from SortFeature is swallowed so that
         // reservation is skipped.
         foreach (Vmomi.LicenseManager.ReservationInfo info in mUsage.ReservationInfo)
         {
            try
            {
               Vmomi.LicenseManager.FeatureInfo feature = available[info.Key] as Vmomi.LicenseManager.FeatureInfo;
               SortFeature(feature);
            }
            catch
            {
            }
         }

         // Picks the current edition. An evaluation with remaining hours uses "esxFull". Otherwise
         // the first edition holding a reservation not in the noLicenseServer state is used, or,
         // with no reservations at all, the first edition that mLicMgr.CheckFeature accepts.
         // Hashtable key order is not sorted, so the first match depends on hashing.
         mProductEdition = "";
         if (mLicenseSource is Vmomi.LicenseManager.EvaluationLicense)
         {
            Vmomi.LicenseManager.EvaluationLicense eval = mLicenseSource as Vmomi.LicenseManager.EvaluationLicense;
            if (eval.RemainingHours > 0)
            {
               mProductEdition = "esxFull";
            }
         }
         else if (0 < mReservations.Count)
         {
            foreach (string sKey in mAvailableEditions.Keys)
            {
               if (mReservations.ContainsKey(sKey))
               {
                  Vmomi.LicenseManager.ReservationInfo reservation = mReservations[sKey] as Vmomi.LicenseManager.ReservationInfo;
                  if (reservation.State_ != Vmomi.LicenseManager.ReservationInfo.State.noLicenseServer)
                  {
                     mProductEdition = sKey;
                     break;
                  }
               }
            }
         }
         else
         {
            foreach (string sKey in mAvailableEditions.Keys)
            {
               if (mLicMgr.CheckFeature(hostSystem, sKey))
               {
                  mProductEdition = sKey;
                  break;
               }
            }
         }            
         
         mSerialNumber = GetSerialNumber();

         // Order matters: pruning must precede EnableLinks, which counts optional features, and
         // the host edition panel must be built before the add-ons panel, because it repositions
         // the add-ons header and panel.
         PareOptionalFeatures();
         EnableLinks(mIsSourceAvailable && mAvailability != null);
         PopulateHostEditionPanel(available, mReservations);
         PopulateAddOnsPanel(available, mReservations);

         // Fills the source row by source type: none, license server (marked not found when
         // unavailable), local keys shown as a serial number when they look like one, or
         // evaluation time remaining.
         if (mLicenseSource == null)
         {
            mRowLicenseSource.RowName = "";
            mRowLicenseSource.RowValue = Resource.GetString("HostConfig.LicenseConfig.NotInstalled");
         }
         else if (mLicenseSource is Vmomi.LicenseManager.LicenseServer)
         {
            string sLicServer = ((Vmomi.LicenseManager.LicenseServer)mLicenseSource).LicenseServer_;
            mRowLicenseSource.RowName = Resource.GetString("HostConfig.LicenseConfig.LicServer");
            mRowLicenseSource.RowValue = Format.LicenseServerFromFlexNet(sLicServer);
            if (!mIsSourceAvailable)
            {
               mRowLicenseSource.RowValue = String.Format(Resource.GetString("HostConfig.LicenseConfig.NotFound"), mRowLicenseSource.RowValue);
            }
         }
         else if (mLicenseSource is Vmomi.LicenseManager.LocalLicense)
         {
            if (((Vmomi.LicenseManager.LocalLicense)mLicenseSource).LicenseKeys == NOT_CONFIGURED_KEY)
            {
               mRowLicenseSource.RowName = "";
               mRowLicenseSource.RowValue = Resource.GetString("HostConfig.LicenseConfig.NotInstalled");
            }
            else if (mSerialNumber.Length > 0)
            {
               mRowLicenseSource.RowName = Resource.GetString("HostConfig.LicenseConfig.HostSerNum");
               mRowLicenseSource.RowValue = mSerialNumber;
            }
            else
            {
               mRowLicenseSource.RowName = Resource.GetString("HostConfig.LicenseConfig.HostLicFile");
               mRowLicenseSource.RowValue = Resource.GetString("HostConfig.LicenseConfig.Installed");
            }
         }
         else if (mLicenseSource is Vmomi.LicenseManager.EvaluationLicense)
         {
            mRowLicenseSource.RowName = Resource.GetString("VC.EvaluationLicense.EvaluationMode");
            mRowLicenseSource.RowValue = Util.GetEvalString((Vmomi.LicenseManager.EvaluationLicense)mLicenseSource);
         }
      }

      /// <summary>
      /// Returns the trimmed local license keys when they start with five uppercase letters or
      /// digits and a dash, for example "  AB12C-XYZ " gives "AB12C-XYZ"; any other source or key
      /// form returns an empty string.
      /// </summary>
      protected string GetSerialNumber()
      {
         Vmomi.LicenseManager.LocalLicense licensed = mLicenseSource as Vmomi.LicenseManager.LocalLicense;
         if (licensed != null)
         {
            string sPossibleKeys = licensed.LicenseKeys;
            sPossibleKeys = sPossibleKeys.Trim();
            Regex rx = new Regex("^[A-Z0-9]{5}-");
            if (rx.IsMatch(sPossibleKeys))
            {
               return sPossibleKeys;
            }
         }
         return "";
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (mCurrentMethod != null)
            {
               // Stops the pending change from calling OnLicenseChangeCompleted on a disposed
               // page.
               mCurrentMethod.ReturnNotificationEnabled = false;
            }
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }


      /// <summary>
      /// Lists the current edition with its status at X=250, then each implicit feature indented at
      /// X=8, one 16-pixel row at a time. With two implicit features nY reaches 48, the panel
      /// becomes 48 high, the add-ons header and link go 56 below the panel's top, and the add-ons
      /// panel goes 26 below the header.
      /// </summary>
      private void PopulateHostEditionPanel(Hashtable hashFeatures, Hashtable hashReservations)
      {
         LabelEx lblNew;
         int nY = 0;

         panelHostFeatures.Controls.Clear();

         // With no edition, only the unlicensed label is added, and the add-ons layout is left
         // where it was.
         if (mProductEdition.Length == 0)
         {
            AddLabel(panelHostFeatures, Resource.GetString("HostConfig.LicenseConfig.Unlicensed"), 180, new System.Drawing.Point(0, 0));
            return;
         }

         Vmomi.LicenseManager.FeatureInfo featCurrent = (Vmomi.LicenseManager.FeatureInfo)mAvailableEditions[mProductEdition];
         lblNew = AddLabel(panelHostFeatures, featCurrent.FeatureName, 180, new System.Drawing.Point(0, nY));
         // The status label is placed at Y=0 on purpose, on the same row as the edition name.
         lblNew = AddLabel(panelHostFeatures, GetLicenseLabel(featCurrent.Key, hashFeatures, hashReservations), panelHostFeatures.Width - 250, new System.Drawing.Point(250, 0));
         nY += lblNew.Height;

         foreach (Vmomi.LicenseManager.FeatureInfo feat in mImplicitFeatures.Values)
         {
            lblNew = AddLabel(panelHostFeatures, feat.FeatureName, 240, new System.Drawing.Point(8, nY));
            nY += lblNew.Height;
         }

         panelHostFeatures.Height = nY;
         mAddOnsHeader.Location = new System.Drawing.Point(mAddOnsHeader.Location.X, panelHostFeatures.Location.Y + nY + 8);
         mAddOnsLink.Location = new System.Drawing.Point(mAddOnsLink.Location.X, panelHostFeatures.Location.Y + nY + 8);
         panelAddOnFeatures.Location = new System.Drawing.Point(panelAddOnFeatures.Location.X, mAddOnsHeader.Location.Y + 26);
      }

      /// <summary>
      /// Lists each optional feature with its status on one row; nothing is shown when no edition
      /// was found, matching the early return of the host edition panel.
      /// </summary>
      private void PopulateAddOnsPanel(Hashtable hashFeatures, Hashtable hashReservations)
      {
         LabelEx lblNew;
         int nY = 0;

         panelAddOnFeatures.Controls.Clear();

         if (mProductEdition.Length == 0)
         {
            return;
         }

         foreach (Vmomi.LicenseManager.FeatureInfo feat in mOptionalFeatures.Values)
         {
            lblNew = AddLabel(panelAddOnFeatures, feat.FeatureName, 180, new System.Drawing.Point(0, nY));
            lblNew = AddLabel(panelAddOnFeatures, GetLicenseLabel(feat.Key, hashFeatures, hashReservations), panelAddOnFeatures.Width - 250, new System.Drawing.Point(250, nY));
            nY += lblNew.Height;
         }

         panelAddOnFeatures.Height = nY;
      }

      /// <summary>
      /// Cleans up any managed object related data when the manage object gets removed, cleared, or 
      /// changed.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mCurrentMethod != null)
         {
            // Same silencing as in Dispose, so a change started for the previous object cannot
            // update the page after the object changes.
            mCurrentMethod.ReturnNotificationEnabled = false;
         }

         base.CleanupManagedObjectRelatedData();
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// This method is required for Windows.Forms Designer support.
      /// Do not modify the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(LicenseConfig));
			this.mOfferEvalPanel = new VpxClient.Licensing.OfferEvaluationPanel();
			this.mMainControlPanel = new System.Windows.Forms.Panel();
			this.mEditSourceLink = new EvteTo.CustomControls.LinkLabelEx();
			this.panelAddOnFeatures = new System.Windows.Forms.Panel();
			this.panelHostFeatures = new System.Windows.Forms.Panel();
			this.mAddOnsLink = new EvteTo.CustomControls.LinkLabelEx();
			this.mAddOnsHeader = new VpxClient.HeaderLabel();
			this.mEditEditionLink = new EvteTo.CustomControls.LinkLabelEx();
			this.staticHostEditionHeader = new VpxClient.HeaderLabel();
			this.mRowLicenseSource = new VpxClient.HostConfig.ConfigSummaryRow();
			this.staticLicenseSources = new VpxClient.HeaderLabel();
			this.mLicensedFeaturesHeader = new VpxClient.HeaderLabel();
			this.mPanelOldLicenseView = new System.Windows.Forms.Panel();
			this.mMainControlPanel.SuspendLayout();
			this.mPanelOldLicenseView.SuspendLayout();
			this.SuspendLayout();
			// 
			// mOfferEvalPanel
			// 
			resources.ApplyResources(this.mOfferEvalPanel, "mOfferEvalPanel");
			this.mOfferEvalPanel.BackColor = System.Drawing.Color.Goldenrod;
			this.mOfferEvalPanel.Name = "mOfferEvalPanel";
			// 
			// mMainControlPanel
			// 
			resources.ApplyResources(this.mMainControlPanel, "mMainControlPanel");
			this.mMainControlPanel.Controls.Add(this.mEditSourceLink);
			this.mMainControlPanel.Controls.Add(this.panelAddOnFeatures);
			this.mMainControlPanel.Controls.Add(this.panelHostFeatures);
			this.mMainControlPanel.Controls.Add(this.mAddOnsLink);
			this.mMainControlPanel.Controls.Add(this.mAddOnsHeader);
			this.mMainControlPanel.Controls.Add(this.mEditEditionLink);
			this.mMainControlPanel.Controls.Add(this.staticHostEditionHeader);
			this.mMainControlPanel.Controls.Add(this.mRowLicenseSource);
			this.mMainControlPanel.Controls.Add(this.staticLicenseSources);
			this.mMainControlPanel.Controls.Add(this.mLicensedFeaturesHeader);
			this.mMainControlPanel.Name = "mMainControlPanel";
			// 
			// mEditSourceLink
			// 
			resources.ApplyResources(this.mEditSourceLink, "mEditSourceLink");
			this.mEditSourceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.mEditSourceLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			this.mEditSourceLink.Name = "mEditSourceLink";
			this.mEditSourceLink.TabStop = true;
			this.mEditSourceLink.UseCompatibleTextRendering = true;
			this.mEditSourceLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			// 
			// panelAddOnFeatures
			// 
			resources.ApplyResources(this.panelAddOnFeatures, "panelAddOnFeatures");
			this.panelAddOnFeatures.Name = "panelAddOnFeatures";
			// 
			// panelHostFeatures
			// 
			resources.ApplyResources(this.panelHostFeatures, "panelHostFeatures");
			this.panelHostFeatures.Name = "panelHostFeatures";
			// 
			// mAddOnsLink
			// 
			resources.ApplyResources(this.mAddOnsLink, "mAddOnsLink");
			this.mAddOnsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.mAddOnsLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			this.mAddOnsLink.Name = "mAddOnsLink";
			this.mAddOnsLink.TabStop = true;
			this.mAddOnsLink.UseCompatibleTextRendering = true;
			this.mAddOnsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			// 
			// mAddOnsHeader
			// 
			resources.ApplyResources(this.mAddOnsHeader, "mAddOnsHeader");
			this.mAddOnsHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.mAddOnsHeader.Caption = null;
			this.mAddOnsHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.mAddOnsHeader.Closed = false;
			this.mAddOnsHeader.Name = "mAddOnsHeader";
			// 
			// mEditEditionLink
			// 
			resources.ApplyResources(this.mEditEditionLink, "mEditEditionLink");
			this.mEditEditionLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.mEditEditionLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			this.mEditEditionLink.Name = "mEditEditionLink";
			this.mEditEditionLink.TabStop = true;
			this.mEditEditionLink.UseCompatibleTextRendering = true;
			this.mEditEditionLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
			// 
			// staticHostEditionHeader
			// 
			resources.ApplyResources(this.staticHostEditionHeader, "staticHostEditionHeader");
			this.staticHostEditionHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.staticHostEditionHeader.Caption = null;
			this.staticHostEditionHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticHostEditionHeader.Closed = false;
			this.staticHostEditionHeader.Name = "staticHostEditionHeader";
			// 
			// mRowLicenseSource
			// 
			resources.ApplyResources(this.mRowLicenseSource, "mRowLicenseSource");
			this.mRowLicenseSource.Name = "mRowLicenseSource";
			this.mRowLicenseSource.NameLeft = 16;
			this.mRowLicenseSource.NameWidth = 250;
			this.mRowLicenseSource.RowValue = "--";
			// 
			// staticLicenseSources
			// 
			resources.ApplyResources(this.staticLicenseSources, "staticLicenseSources");
			this.staticLicenseSources.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
			this.staticLicenseSources.Caption = null;
			this.staticLicenseSources.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.staticLicenseSources.Closed = false;
			this.staticLicenseSources.Name = "staticLicenseSources";
			// 
			// mLicensedFeaturesHeader
			// 
			resources.ApplyResources(this.mLicensedFeaturesHeader, "mLicensedFeaturesHeader");
			this.mLicensedFeaturesHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
			this.mLicensedFeaturesHeader.Caption = null;
			this.mLicensedFeaturesHeader.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
			this.mLicensedFeaturesHeader.Closed = false;
			this.mLicensedFeaturesHeader.Name = "mLicensedFeaturesHeader";
			// 
			// mPanelOldLicenseView
			// 
			resources.ApplyResources(this.mPanelOldLicenseView, "mPanelOldLicenseView");
			this.mPanelOldLicenseView.Controls.Add(this.mMainControlPanel);
			this.mPanelOldLicenseView.Controls.Add(this.mOfferEvalPanel);
			this.mPanelOldLicenseView.Name = "mPanelOldLicenseView";
			// 
			// LicenseConfig
			// 
			this.Controls.Add(this.mPanelOldLicenseView);
			resources.ApplyResources(this, "$this");
			this.Name = "LicenseConfig";
			this.mMainControlPanel.ResumeLayout(false);
			this.mPanelOldLicenseView.ResumeLayout(false);
			this.ResumeLayout(false);

      }
      #endregion


      /// <summary>
      /// Handles the end of a ConfigureSource or SetEdition call. mCurrentMethod is cleared first,
      /// so the cursor leaves its wait state.
      /// </summary>
      private void OnLicenseChangeCompleted(VirtualInfrastructure.MethodInvocation method)
      {
         mCurrentMethod = null;

         if (method.Error != null)
         {
            // Args[1] is the source passed to ConfigureSource, so the retry in OfferLicenseRelease
            // reuses it.
            if (method.Error is Vmomi.Fault.NotEnoughLicenses
                && method.MethodName == VmomiSupport.MetaTypes.Vmomi.LicenseManager.ConfigureSource)
            {
               // The host refused the license assignment because the server thinks
               // there aren't enough licenses.  It may be wrong but there's no
               // uninstalled license to assume.  Thus prompt about freeing up other hosts.
               if (!OfferLicenseRelease((Vmomi.LicenseManager.LicenseSource)method.Args[1]))
               {
                  // Links are re-enabled only if the user declined; on acceptance a new call is
                  // pending and the links stay locked.
                  EnableLinks(mIsSourceAvailable);
               }
            }
            else
            {
               Dialogs.ShowException(method.Error);
               EnableLinks(mIsSourceAvailable);
            }
         }
         else
         {
            // Only the old view updates the header here; the new view does so in RefreshPageData.
            if (!UseNewLicensing())
            {
               RefreshHostHeaderText();
            }
            // Unlocks all links, then refreshes the page, which reapplies the privilege and
            // availability rules.
            ForceLinkState(true);
            RefreshPage();
         }
      }

      private void RefreshHostHeaderText()
      {
         // The header can be updated only when the grandparent control is a HostPropView and the
         // inventory has a HostSystemNode for the object; otherwise it returns silently.
         if (Parent == null || Parent.Parent == null)
            return;
         if (!(Parent.Parent is HostPropView))
            return;
         HostPropView hostView = (HostPropView)Parent.Parent;
         VmomiSupport.HostSystemNode node = null;
         if (mManagedObject != null)
            node = mManagedObject.Service.Inventory.GetNode(mManagedObject) as VmomiSupport.HostSystemNode;
         if (hostView != null && node != null)
         {
            Log.Trace("LicenseConfig: [Licensing] Update host summary with the new VI3 license.", VirtualInfrastructure.Utils.Log.TraceType.InventoryModel);
            hostView.UpdateHeaderText(node.Summary);
         }
      }

      /// <summary>
      /// Asks whether to release the license. On Yes, SetEdition is called with an empty edition
      /// and no return handler, then ConfigureSource is retried with the same source and the same
      /// completion handler. Returns true only when a retry was started.
      /// </summary>
      private bool OfferLicenseRelease(Vmomi.LicenseManager.LicenseSource source)
      {
         // The host refused the license assignment because the host no longer has
         // an edition assigned.  Prompt about reverting to the default edition.
         string sMessage = Resource.GetString("HostConfig.LicensedFeatures.OfferLicenseRelease");
         string sLabel = Resource.GetString("HostConfig.LicensedFeatures.OfferLicenseReleaseLabel");
         DialogResult user = Dialogs.ShowYesNoQs(sMessage, sLabel);
         if (user == DialogResult.Yes)
         {
            Vmomi.HostSystem hostSystem = mManagedObject as Vmomi.HostSystem;
            mLicMgr.SetEdition(hostSystem, "");
            mCurrentMethod = mLicMgr.ConfigureSource(hostSystem, source, new VirtualInfrastructure.MethodInvocationReturnHandler(OnLicenseChangeCompleted));
            return true;
         }
         return false;
      }

      /// <summary>
      /// Reports a wait cursor while a license change is pending, whatever cursor was set.
      /// </summary>
      public override Cursor Cursor
      {
         get
         {
            if (mCurrentMethod == null)
            {
               return base.Cursor;
            }
            else
            {
               return Cursors.WaitCursor;
            }
         }
         set
         {
            base.Cursor = value;
         }

      }

      private void mEditSourceLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Network info and capabilities are fetched from the host once and cached, because the
         // source dialog needs both. The link is disabled while the fetches run.
         if (mNetworkInfo == null || mNetCapabilities == null)
         {
            /*
             * vCenter doesn't allow updates to host configs, so only support
             * editing if a local host is selected.
             */
            Vmomi.Host.ConfigManager hcm = HostConfigManager;
            if (hcm == null)
            {
               return;
            }

            // Start result continuation
            int pendingNetworkJobs = 0;
            // Counts the missing items, 1 or 2. Each callback decrements it and re-enables the
            // link when it reaches 0.
            pendingNetworkJobs += mNetworkInfo == null ? 1 : 0;
            pendingNetworkJobs += mNetCapabilities == null ? 1 : 0;

            mEditSourceLink.Enabled = false;
            if (mNetworkInfo == null)
            {
               hcm.NetworkSystem.GetNetworkInfo(delegate(VirtualInfrastructure.PropertyInvocation propertyNetworkInfo)
                                                {
                                                   pendingNetworkJobs--;
                                                   mEditSourceLink.Enabled = pendingNetworkJobs == 0;

                                                   /*
                                                    * Ignore failure.  Licensing can continue editing most license sources.
                                                    */
                                                   if (propertyNetworkInfo.Error != null)
                                                   {
                                                      Log.Trace(propertyNetworkInfo.Error);
                                                   }
                                                   else
                                                   {
                                                      mNetworkInfo = (Vmomi.Host.NetworkInfo)propertyNetworkInfo.ReturnValue;

                                                      // The dialog opens only from a callback that
                                                      // succeeds as the last one finishing. If the last
                                                      // fetch fails, nothing opens; a later click fetches
                                                      // only what is still missing.
                                                      if (pendingNetworkJobs == 0)
                                                      {
                                                         EditLicenseSource();
                                                      }
                                                   }
                                                });
            }
            if (mNetCapabilities == null)
            {
               hcm.NetworkSystem.GetCapabilities(delegate(VirtualInfrastructure.PropertyInvocation propertyNetCapabilities)
                                                {
                                                   pendingNetworkJobs--;
                                                   mEditSourceLink.Enabled = pendingNetworkJobs == 0;

                                                   /*
                                                    * Ignore failure.  Licensing can continue editing most license sources.
                                                    */
                                                   if (propertyNetCapabilities.Error != null)
                                                   {
                                                      Log.Trace(propertyNetCapabilities.Error);
                                                   }
                                                   else
                                                   {
                                                      mNetCapabilities = (Vmomi.Host.NetCapabilities)propertyNetCapabilities.ReturnValue;

                                                      if (pendingNetworkJobs == 0)
                                                      {
                                                         EditLicenseSource();
                                                      }
                                                   }
                                                });
            }
            return;
         }
         else
         {
            EditLicenseSource();
         }
      }

      /// <summary>
      /// Opens the source dialog once both network values are cached, and applies a newly chosen
      /// source through SetLicenseSource.
      /// </summary>
      private void EditLicenseSource()
      {
         if (mNetworkInfo == null || mNetCapabilities == null)
         {
            return;
         }

         using (FormSetLicenseSource frmSource = new FormSetLicenseSource())
         {
            frmSource.Init(mLicenseSource, mSerialNumber, mNetworkInfo, mNetCapabilities);

            /*
             * Assume new license format unless connecting to earlier hosts.
             */
            VmomiSupport.HostSystemNode node = mManagedObject.Service.Inventory.GetNode(mManagedObject) as VmomiSupport.HostSystemNode;
            string sVersion = String.Empty;
            if (node != null && node.AboutInfo != null)
            {
               sVersion = node.AboutInfo.Version;
            }
            // An empty version never starts with the prefix, so an unknown version uses the new
            // format.
            frmSource.UseOldFormat = sVersion.StartsWith(ESX_30X);

            DialogResult result = frmSource.ShowDialog(this);
            // Cancel, or OK without picking a new source, changes nothing.
            if (DialogResult.OK == result && frmSource.NewSourceSelected)
            {
               // Lets the closed dialog's area repaint before the wait cursor and the call start.
               Application.DoEvents();
               SetLicenseSource(frmSource.LicenseSource);
            }
         }
      }

      /// <summary>
      /// Lets the user pick an edition from mAvailableEditions and calls SetEdition only if the
      /// choice differs from the current edition.
      /// </summary>
      private void mEditEditionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (FormSelectLicenseEdition frmEdition = new FormSelectLicenseEdition())
         {
            frmEdition.AvailableEditions = mAvailableEditions;
            frmEdition.ProductEdition = mProductEdition;
            // The unlicensed choice is hidden while the host runs an evaluation.
            frmEdition.AllowUnlicensed = !(mLicenseSource is Vmomi.LicenseManager.EvaluationLicense);
            DialogResult result = frmEdition.ShowDialog(this);
            if (DialogResult.OK == result)
            {
               Application.DoEvents();

               if (frmEdition.ProductEdition != mProductEdition)
               {
                  try
                  {
                     ForceLinkState(false);
                     mCurrentMethod = mLicMgr.SetEdition(mManagedObject as Vmomi.HostSystem, frmEdition.ProductEdition, new VirtualInfrastructure.MethodInvocationReturnHandler(OnLicenseChangeCompleted));
                  }
                  catch (Exception ex)
                  {
                     Dialogs.ShowException(ex);
                     ForceLinkState(true);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Narrows the add-on list to the current edition. With no matching edition entry every
      /// optional feature is dropped; "esxVmx" stays only for the "esxVdi" edition.
      /// </summary>
      private void PareOptionalFeatures()
      {
         Vmomi.LicenseManager.FeatureInfo info = mAvailableEditions[mProductEdition] as Vmomi.LicenseManager.FeatureInfo;
         if (null == info)
         {
            mOptionalFeatures.Clear();
            return;
         }

         if (mOptionalFeatures.Contains("esxVmx") && mProductEdition != "esxVdi")
         {
            mOptionalFeatures.Remove("esxVmx");
         }
         // Without dependent keys, or with an inventory that is not a single host, the list stays
         // as it is.
         if (null == info.DependentKey)
         {
            return;
         }
         if (!mVimContext.Service.Inventory.IsSingleHost)
         {
            return;
         }

         // Keeps optional features whose key DependentKey.Contains accepts, and moves accepted
         // implicit features into the optional list. For example, optional {a, c} and implicit {b,
         // d} with a and b accepted give optional {a, b} and implicit {d}.
         Hashtable hash = new Hashtable();
         Hashtable implhash = mImplicitFeatures.Clone() as Hashtable;
         foreach (string s in mOptionalFeatures.Keys)
         {
            if (info.DependentKey.Contains(s))
            {
               hash.Add(s, mOptionalFeatures[s]);
            }
         }
         foreach (string s in mImplicitFeatures.Keys)
         {
            if (info.DependentKey.Contains(s))
            {
               hash.Add(s, mImplicitFeatures[s]);
               implhash.Remove(s);
            }
         }

         mOptionalFeatures = hash;
         mImplicitFeatures = implhash;
      }

      /// <summary>
      /// Picks the view for the current host. An unknown or empty version gives false, so the old
      /// view is used; otherwise Util.IsEsxVersion40 decides.
      /// </summary>
      private bool UseNewLicensing()
      {
         /*
          * Assume new license format unless connecting to earlier hosts.
          */
         VmomiSupport.HostSystemNode node = mManagedObject.Service.Inventory.GetNode(mManagedObject) as VmomiSupport.HostSystemNode;
         string sVersion = String.Empty;
         if (node != null && node.AboutInfo != null)
         {
            sVersion = node.AboutInfo.Version;
         }

         return !String.IsNullOrEmpty(sVersion) && Util.IsEsxVersion40(sVersion);
      }

      /// <summary>
      /// Applies the add-on choices from the dialog. Each feature is enabled or disabled by its own
      /// call, and a failure is shown and the loop goes on with the rest. The page is refreshed
      /// once at the end, whatever the outcome.
      /// </summary>
      private void mAddOnsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         using (FormSelectAddOns frmAddOns = new FormSelectAddOns())
         {
            frmAddOns.OptionalFeatures = mOptionalFeatures;
            frmAddOns.Reservations = mReservations;
            frmAddOns.InitForm();
            DialogResult result = frmAddOns.ShowDialog(this);
            if (DialogResult.OK == result)
            {
               ArrayList addfeatures = frmAddOns.EnabledFeatures;
               ArrayList rmfeatures = frmAddOns.DisabledFeatures;

               Vmomi.HostSystem hostSystem = mManagedObject as Vmomi.HostSystem;

               Application.DoEvents();
               Cursor.Current = Cursors.WaitCursor;

               // All enables run before any disable, in the order the dialog lists them.
               foreach (string sKey in addfeatures)
               {
                  try
                  {
                     mLicMgr.Enable(hostSystem, sKey);
                  }
                  catch (Exception ex)
                  {
                     Dialogs.ShowException(ex);
                  };
               }
               foreach (string sKey in rmfeatures)
               {
                  try
                  {
                     mLicMgr.Disable(hostSystem, sKey);
                  }
                  catch (Exception ex)
                  {
                     Dialogs.ShowException(ex);
                  };
               }
               RefreshPage();
               Cursor.Current = Cursors.Default;
            }
         }
      }
   }
}
