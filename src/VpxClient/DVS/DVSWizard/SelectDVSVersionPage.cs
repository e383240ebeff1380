/*
 * Lets the user pick the product spec version for the DVS wizard. As on the upgrade page, the
 * first activation disables Next and asynchronously queries the server's switch manager. The reply
 * builds one DVSVersionSelector per spec and pre-selects the last one, but here every returned
 * spec is listed. A chosen spec goes both to the parent wizard and to the mediator's
 * configuration. The selector is remembered so that each later activation, after the mediator
 * resets this page's configuration, writes it again.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using Vmomi.Dvs;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;
using VpxClient.DVS.DVSWizard.Engine;

namespace VpxClient.DVS.DVSWizard
{
   public class SelectDVSVersionPage : TocWzPage, IDvsWizardColleague
   {
      #region Private Fields
      private DVSWizard mParent = null;
      private bool mFirstActive = true;
      private bool mProductSpecsLoaded = false;

      /// <summary>
      /// Last selector that raised SelectorChecked; stays null if the reply failed or held no
      /// specs.
      /// </summary>
      private DVSVersionSelector mSelectedSelector = null;
      
      /// <summary>
      /// Set through the property by the caller; neither constructor assigns it, yet OnActivate
      /// uses it on every activation.
      /// </summary>
      private IDvsWizardMediator mDvsWizardMediator;
      #endregion

      #region Public Properties
      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }
      #endregion

      public SelectDVSVersionPage()
      {
         this.InitializeComponent();
      }

      public SelectDVSVersionPage(TocWizard myBoss)
         : base(myBoss)
      {
         this.InitializeComponent();
         this.mParent = myBoss as DVSWizard;

         this.mTocEntry = Resource.GetString("DVSWizard.SelectVersionPage.TOCEntry");
         this.mTitle = Resource.GetString("DVSWizard.SelectVersionPage.Title");
         this.mSubtitle = Resource.GetString("DVSWizard.SelectVersionPage.Subtitle");
      }

      public override void OnActivate()
      {
         // Runs on every activation, before the stored choice is written back below.
         DvsWizardMediator.ResetPageConfiguration(this);

         if (this.mFirstActive)
         {
            mWizard.NextEnabled = false;
            mSpecsListGroup.Visible = true;
            this.mFirstActive  = false;

            DistributedVirtualSwitchManager mgr = mParent.VimContext.Service.ServiceInstanceContent.DvSwitchManager;
            mgr.QuerySupportedSwitchSpec(null, new MethodInvocationReturnHandler(this.OnRetrieveSupportedProductSpecs));
         }
         else
         {
            // If the reply failed or was empty this is null, and SetProductSpec then writes
            // nothing.
            VpxDebug.Assert(mSelectedSelector != null, "No DVS product spec set. DVS produt spec must be set at this stage.");
            this.SetProductSpec(mSelectedSelector);
         }

         base.OnActivate();
      }

      public override PageValidationResult ValidateData()
      {
         if (!mProductSpecsLoaded)
         {
            return PageValidationResult.Failure;
         }

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Handles the result of the query for the supported switch product specs.
      /// </summary>
      private void OnRetrieveSupportedProductSpecs(MethodInvocation mi)
      {
         // A null invocation is only logged, and Next stays disabled.
         if (mi == null)
         {
            Log.Trace("MethodInvocation is null");
            return;
         }

         if (mi.Error == null)
         {
            BuidProductSpecsList(mi.ReturnValue as ProductSpecArray);
            // Enabled even for an empty reply; ValidateData still blocks leaving the page in that
            // case.
            mWizard.NextEnabled = true;
            mWizard.FocusNext();
         }
         else
         {
            // On error Next stays disabled, and no new query is made on later visits.
            Log.Trace(mi.Error);
         }
      }

      /// <summary>
      /// Create version list
      /// </summary>
      private void BuidProductSpecsList(ProductSpecArray productSpecs)
      {
         if (productSpecs == null || productSpecs.Count == 0)
         {
            mProductSpecsLoaded = false;
            return;
         }
         else
         {
            DVSVersionSelector lastSelector = null;
            // There is no filtering here, so the count covers every returned spec; a single spec
            // is shown as a label.
            bool isSinleSpecAvail = (productSpecs.Count == 1);

            foreach (ProductSpec hostSpec in productSpecs)
            {
               // Create selector
               lastSelector = new DVSVersionSelector(mSpecsListPanel);
               lastSelector.SelectorChecked += new EventHandler(this.OnSelectorChanged);
               lastSelector.Init(hostSpec, false, isSinleSpecAvail);
            }

            // Set the last selector to be selected
            if (lastSelector != null)
            {
               // Checking the radio button raises SelectorChecked, so OnSelectorChanged stores and
               // applies the last spec as the default choice.
               lastSelector.Selected = true;
            }
            // Any non-empty reply counts as loaded, even before the user picks a version.
            this.mProductSpecsLoaded = true;
         }
      }

      /// <summary>
      /// Handle user selecting specific version
      /// </summary>
      private void OnSelectorChanged(object sender, EventArgs e)
      {
         // A sender that is not a DVSVersionSelector sets this to null, and nothing is written.
         this.mSelectedSelector = sender as DVSVersionSelector;
         this.SetProductSpec(mSelectedSelector);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Writes the version string to the wizard and the whole spec object to the mediator's
      /// configuration.
      /// </summary>
      private void SetProductSpec(DVSVersionSelector selector)
      {
         if (selector != null)
         {
            mParent.ProductSpecVersion = selector.ProductSpec.Version;
            this.DvsWizardMediator.DvsWizardConfiguration.ProductSpec = selector.ProductSpec;
         }
      }

      #region Designer generated code
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary> 
      /// Required method for Designer support
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDVSVersionPage));
         this.mSpecsListGroup = new System.Windows.Forms.GroupBox();
         this.mSpecsListPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mSpecsListGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // mSpecsListGroup
         // 
         resources.ApplyResources(this.mSpecsListGroup, "mSpecsListGroup");
         this.mSpecsListGroup.Controls.Add(this.mSpecsListPanel);
         this.mSpecsListGroup.Name = "mSpecsListGroup";
         this.mSpecsListGroup.TabStop = false;
         // 
         // mSpecsListPanel
         // 
         resources.ApplyResources(this.mSpecsListPanel, "mSpecsListPanel");
         this.mSpecsListPanel.Name = "mSpecsListPanel";
         // 
         // SelectDVSVersionPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mSpecsListGroup);
         this.Name = "SelectDVSVersionPage";
         this.mSpecsListGroup.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      private System.Windows.Forms.GroupBox mSpecsListGroup;
      #endregion
      private System.Windows.Forms.TableLayoutPanel mSpecsListPanel;
   }
}
