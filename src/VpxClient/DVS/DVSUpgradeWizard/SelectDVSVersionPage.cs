/*
 * Lets the user pick the version to upgrade a distributed virtual switch to. The first activation
 * disables Next and asks the server's switch manager for supported product specs asynchronously.
 * The reply handler keeps only specs from the same vendor that are newer than the wizard's
 * existing spec, adds one DVSVersionSelector per spec to the shared panel, and pre-selects the
 * last one. Each selection writes its spec and version onto the parent wizard, and validation
 * fails until at least one eligible selector exists.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using Vmomi.Dvs;
using QuabeVia;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSUpgradeWizard
{
   public class SelectDVSVersionPage : TocWzPage
   {
      /// <summary>
      /// Null when the owning wizard is not a DVSUpgradeWizard; OnActivate, the spec filter and
      /// SetProductSpec all read through it.
      /// </summary>
      private readonly DVSUpgradeWizard mParent = null;
      /// <summary>
      /// Makes the server query run only on the first activation; later visits keep the selectors
      /// already built.
      /// </summary>
      private bool mFirstActive = true;
      private bool mProductSpecsLoaded = false;

      public SelectDVSVersionPage()
      {
         this.InitializeComponent();
      }

      public SelectDVSVersionPage(TocWizard myBoss)
         : base(myBoss)
      {
         this.InitializeComponent();
         mParent = myBoss as DVSUpgradeWizard;

         this.mTocEntry = Resource.GetString("DVSUpgradeWizard.UpgradeConfigPage.TOCEntry");
         this.mTitle = Resource.GetString("DVSUpgradeWizard.UpgradeConfigPage.Title");
         this.mSubtitle = Resource.GetString("DVSUpgradeWizard.UpgradeConfigPage.Subtitle");
      }

      public override void OnActivate()
      {
         if (mFirstActive)
         {
            // Next stays off until a reply arrives without error; after a failed reply it stays
            // off, since the query is not repeated.
            mWizard.NextEnabled = false;
            mSpecsListGroup.Visible = true;
            mFirstActive  = false;

            DistributedVirtualSwitchManager mgr = mParent.VimContext.Service.ServiceInstanceContent.DvSwitchManager;
            mgr.QuerySupportedSwitchSpec(null, new MethodInvocationReturnHandler(OnRetrieveSupportedProductSpecs));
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
         if (mi == null) return;
         if (mi.Error == null)
         {
            BuildProductSpecsList(mi.ReturnValue as ProductSpecArray);
            // Enabled even when no spec passed the filter; ValidateData still returns Failure in
            // that case.
            mWizard.NextEnabled = true;
            mWizard.FocusNext();
         }
         else
         {
            Log.Trace(mi.Error);
         }
      }

      /// <summary>
      /// Create version list
      /// </summary>
      private void BuildProductSpecsList(ProductSpecArray productSpecs)
      {
         if (productSpecs == null || productSpecs.Count == 0)
         {
            mProductSpecsLoaded = false;
            return;
         }

         ProductSpecArray eligiblehostSpecs = new ProductSpecArray();
         foreach (ProductSpec spec in productSpecs)
         {
            // Version strings are compared with CompareTo; with an existing "4.1.0", the offers
            // "4.0", "4.1.0" and "5.0.0" reduce to just "5.0.0".
            if (spec.Vendor == mParent.ExistingProductSpec.Vendor && spec.Version.CompareTo(mParent.ExistingProductSpec.Version) > 0)
            {
               eligiblehostSpecs.Append(spec);
            }
         }
        
         DVSVersionSelector lastSelector = null;
         // With exactly one eligible spec, selectors show a plain version label instead of a radio
         // button.
         bool isSinleSpecAvail = (eligiblehostSpecs.Count == 1);

         foreach (ProductSpec hostSpec in eligiblehostSpecs)
         {
            // Create selector
            lastSelector = new DVSVersionSelector(mSpecsListPanel);
            lastSelector.SelectorChecked += new EventHandler(OnSelectorChanged);
            lastSelector.Init(hostSpec, false, isSinleSpecAvail);
            mProductSpecsLoaded = true;
         }

         // Set the last selector to be selected
         if (lastSelector != null)
         {
            // Checking the radio raises SelectorChecked, so OnSelectorChanged writes the last
            // eligible spec in reply order to the wizard as the default.
            lastSelector.Selected = true;
         }
      }

      /// <summary>
      /// Handle user selecting specific version
      /// </summary>
      private void OnSelectorChanged(object sender, EventArgs e)
      {
         // Unselect other selectors
         foreach (Control control in mSpecsListPanel.Controls)
         {
            if (control != sender && control is DVSVersionSelector)
            {
               (control as DVSVersionSelector).Selected = false;
            }
         }

         // Actual version to upgrade to
         SetProductSpec(sender as DVSVersionSelector);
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
      /// A null selector, as when the sender is not a DVSVersionSelector, leaves the wizard
      /// unchanged.
      /// </summary>
      private void SetProductSpec(DVSVersionSelector selector)
      {
         if (selector != null)
         {
            mParent.UpgradeProductSpec = selector.ProductSpec;
            mParent.Version = selector.ProductSpec.Version;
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
      /// <summary>
      /// Shared panel into which each selector moves its radio button and labels as three new rows.
      /// </summary>
      private System.Windows.Forms.TableLayoutPanel mSpecsListPanel;
   }
}
