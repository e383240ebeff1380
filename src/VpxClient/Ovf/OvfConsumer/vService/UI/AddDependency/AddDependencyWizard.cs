/*
 * Collects the settings for a new vService dependency on one VM or vApp and builds the resulting
 * dependency record when the user finishes. The constructor queries the vService manager for its
 * providers and creates four pages, handing each this wizard. The pages read and write the
 * wizard's public properties as the user moves through them. Changing SelectedProvider raises
 * SelectedProviderChanged, which the bind page subscribes to so that a stale validation is
 * cleared. DoFinish then copies the accumulated properties into NewDependency.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClient.Common.Util;
using VpxClient.Common;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.AddDependency {

   public class AddDependencyWizard : TocWizard {
      // Pages
      private SelectTypePg mSelectTypePg;
      private NameAndDescPg mNameAndDescPg;
      private BindDependencyPg mBindDependencyPg;
      private SummaryPg mSummaryPg;

      // Properties set by pages
      private Vsm.DependencyInfo mNewDependency;
      private string mDependencyName;
      private string mDependencyDescription;
      private bool mRequired;
      private Vsm.ProviderInfo mSelectedProvider;
      /// <summary>
      /// Backing delegate for the SelectedProviderChanged event, whose add and remove accessors
      /// combine handlers into it.
      /// </summary>
      EventHandler mSelectedProviderChanged;
      /// <summary>
      /// Set by BindDependencyPg.ValidateData from its validation outcome; DoFinish reads it to
      /// decide whether the new dependency gets a bound provider.
      /// </summary>
      private bool mBindImmediately;

      // Properties possibly set by the client
      private Vmomi.ManagedEntity mTarget;

      // Private members
      private List<Vsm.ProviderInfo> mProviders;
      private Vsm.VServiceManager mVServiceManager;
      private System.ComponentModel.IContainer components;

      // Public property accessors
      public Vsm.DependencyInfo NewDependency {
         get {
            return mNewDependency;
         }
      }

      public string DependencyName {
         get {
            return mDependencyName;
         }
         set {
            mDependencyName = value;
         }
      }

      public string DependencyDescription {
         get {
            return mDependencyDescription;
         }
         set {
            mDependencyDescription = value;
         }
      }

      public bool Required {
         get {
            return mRequired;
         }
         set {
            mRequired = value;
         }
      }

      public Vsm.ProviderInfo SelectedProvider {
         get {
            return mSelectedProvider;
         }

         set {
            // The event fires only on an actual change, so re-selecting the same provider leaves
            // the bind page's validation intact.
            if (mSelectedProvider != value) {
               mSelectedProvider = value;
               if (mSelectedProviderChanged != null) {
                  mSelectedProviderChanged(this, EventArgs.Empty);
               }
            }
         }
      }

      public event System.EventHandler SelectedProviderChanged {
         add { mSelectedProviderChanged += value; }
         remove { mSelectedProviderChanged -= value; }
      }

      public bool BindImmediately {
         get {
            return mBindImmediately;
         }
         set {
            mBindImmediately = value;
         }
      }

      public Vmomi.ManagedEntity Target {
         get {
            return mTarget;
         }
      }

      public List<Vsm.ProviderInfo> Providers {
         get {
            return mProviders;
         }
      }

      public Vsm.VServiceManager vServiceManager {
         get {
            return mVServiceManager;
         }
      }

      public AddDependencyWizard(Vsm.VServiceManager vsm, Vmomi.ManagedEntity target) {
         // check we are set up properly
         VpxDebug.Assert(vsm != null, "The vService Manager instanc cannot be null");
         mVServiceManager = vsm;

         VpxDebug.Assert(target != null, "The target VM or vApp cannot be null");
         mTarget = target;

         // NewDependency stays null until DoFinish runs.
         mNewDependency = null;

         // Call designer generated method
         InitializeComponent();

         mHelpFileName = Constants.HELP_FILE_NAME;
         mWzContextHelpID = "IDH_VSERVICE_ADD_DEPENDENCY";

         // get all providers
         Vsm.ProviderInfoArray providerArray;
         // The provider query blocks on the server, so the wait cursor is shown until the using
         // block disposes it.
         using (HourglassCursor hc = new HourglassCursor()) {
            mProviders = new List<Vsm.ProviderInfo>();
            try {
               providerArray = vsm.QueryProviders(null);
               foreach (Vsm.ProviderInfo pInfo in providerArray) {
                  mProviders.Add(pInfo);
               }
            } catch (Exception e) {
               QuabeVia.Utils.Log.Trace(e);
            }
         }

         // Add the wizard pages
         mSelectTypePg = new SelectTypePg(this);
         // Each page takes this wizard as its parent, and BindDependencyPg subscribes to
         // SelectedProviderChanged here, so the pages must be created after the fields they read
         // are set.
         mNameAndDescPg = new NameAndDescPg(this);
         mBindDependencyPg = new BindDependencyPg(this);
         mSummaryPg = new SummaryPg(this);

         mTocWidth = 150;
      }

      // Methods overridden from parent
      public override void AddPages() {
         // The AddPage order is the page and TOC order; Initialize and RepopulateToc must follow
         // the last AddPage.
         mPages.Preallocate(4);
         mPages.AddPage(mSelectTypePg);
         mPages.AddPage(mNameAndDescPg);
         mPages.AddPage(mBindDependencyPg);
         mPages.AddPage(mSummaryPg);
         mPages.Initialize();
         RepopulateToc();
      }

      public override void AccumulateSummary(ListView list) {
         // BeginUpdate and EndUpdate suspend repainting while the list is cleared and refilled.
         list.BeginUpdate();
         list.Items.Clear();
         PageList.PageListDelegate sd = new PageList.PageListDelegate(Summarizer);
         // Walks the pages from the first one onward, passing the list to Summarizer for each
         // page.
         mPages.ForAllFrom(mSelectTypePg, sd, list);
         list.EndUpdate();
      }

      public override void DoFinish() {
         mNewDependency = new Vsm.DependencyInfo();
         mNewDependency.Name = DependencyName;
         mNewDependency.Required = Required;
         mNewDependency.Description = DependencyDescription;
         // The target's Suid is also the entity key that BindDependencyPg validates the binding
         // against.
         mNewDependency.EntityKey = Target.Suid;
         mNewDependency.VServiceType = SelectedProvider.VServiceType;
         // When the user did not bind, or binding validated Red, BoundProvider is left unset.
         if (BindImmediately) {
            mNewDependency.BoundProvider = SelectedProvider;
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources =
               new System.ComponentModel.ComponentResourceManager(typeof(AddDependencyWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // tocTOC
         // 
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         // 
         // pnlPage
         // 
         resources.ApplyResources(this.pnlPage, "pnlPage");
         // 
         // AddDependencyWizard
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "AddDependencyWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }
   }
}
