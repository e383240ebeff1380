namespace VpxClient.VMConfig
{
   using System.Collections.Generic;
   using System.Windows.Forms;

   using QuabeVia.Utils;
   using QuabeVia;

   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using VpxClientCommon.WizardFramework;
   using VpxClient.Ovf;
   using VpxClient.Ovf.OvfConsumer;
   using VpxClient.Ovf.OvfConsumer.vService;
   using VpxClient.Ovf.OvfConsumer.vService.Ui;

   /// <summary>
   /// This page is used in Import-Ovf wizard (under New VM). 
   /// </summary>
   public class NWzVServicePage : TocWzPage
   {
      #region Fields (16)

      NWz mNWz;
      List<vServiceDependencySection> mDependencies;
      OstNode mOvfVServiceOst;            // The VimServicePlugin section of mNWz.OvfParseInfo.Ost
      OstNode mImportSpecVServiceOst;     // The VimServicePlugin section of mNWz.OvfImporter.ImportSpec.InstantiationOst
      List<MethodFault> mOvfErrors;

      readonly List<SectionType> VSERVICE_SECTIONS;
      readonly string mSummaryName;
      readonly string mSummaryBound;
      readonly string mSummaryUnbound;

      // parameters for calll to IprepareDeployment 
      // This page will be repopulated, only if any of one of 
      // those parameters have changed 

      string paramName;
      bool paramVApp;
      Vmomi.Folder paramFolder;
      Vmomi.ResourcePool paramResourcePool;
      Vmomi.HostSystem paramHost;
      string paramDeploymentOption;
      Vmomi.OvfManager.NetworkMappingArray paramNetMapping;
      string paramIpPolicy;
      string paramIpProtocol;
      Vmomi.KeyValueArray paramPropertyValues;
      StorageSummaryInfo paramDatastore;
      Vmomi.OvfManager.CreateImportSpecParams.DiskProvisioningType paramDiskProvisioning;
      private System.ComponentModel.IContainer components;
      private vServiceDependencyList mDependencyList;
      private MultipleMessageControl mOvfMessageControl;

      #endregion Fields 

      #region Constructors (1)

      public NWzVServicePage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mOvfMessageControl.Visible = false;
         mNWz = (NWz)myBoss;
         mNWz.OvfParseInfoChanged += mNWz_OvfParseInfoChanged;
         mTitle = Resource.GetString("NWz.NWzVServicePage.Title");
         mSubtitle = Resource.GetString("NWz.NWzVServicePage.Subtitle");
         mTocEntry = Resource.GetString("NWz.NWzVServicePage.TOCentry");
         mSummaryName = Resource.GetString("NWz.NWzVServicePage.SummaryName");
         mSummaryBound = Resource.GetString("NWz.NWzVServicePage.SummaryBound");
         mSummaryUnbound = Resource.GetString("NWz.NWzVServicePage.SummaryUnbound");

         mOvfVServiceOst = null;
         mImportSpecVServiceOst = null;
         mOvfErrors = new List<MethodFault>();
         VSERVICE_SECTIONS = new List<SectionType>();
         VSERVICE_SECTIONS.Add(vServiceDependencySection.GetSectionType());
         mDependencyList.HideAutomaticallyBoundDependencies = true;
         mPageContextID = "IDH_IMPORTVM_BINDING";
      }

      #endregion Constructors 

      #region Methods (12)

      // Private Methods (9) 

      /// <summary>
      /// Extracts the vService:Dependency sections from OST 
      /// </summary>
      private void mNWz_OvfParseInfoChanged(object sender, System.EventArgs e)
      {
         mOvfVServiceOst = null;
         mImportSpecVServiceOst = null;
         if (mNWz.OvfParseInfo == null ||
             mNWz.OvfParseInfo.AnnotatedOst == null)
         {
            return;
         }

         mOvfVServiceOst = OstNode.FilterTree(
            mNWz.OvfParseInfo.AnnotatedOst,
            this.VSERVICE_SECTIONS);
      }

      /// <summary>
      /// Should we show this page
      /// </summary>
      /// <returns></returns>
      public bool ShowPageInWizard()
      {
         // A stale import spec and its errors are dropped here so the page does not skip or show
         // itself based on a previous set of parameters.
         if (HaveImportParametersChanged())
         {
            mImportSpecVServiceOst = null;
            mOvfErrors = new List<MethodFault>();
         }

         // If there are any errors, we want that this page will be displayed
         // to let the user know what happened.
         if (mOvfErrors.Count > 0)
         {
            return true;
         }

         // We will show the page in the wizard if any of the dependencies has an automatic
         // binding result that is not green.
         foreach (var dep in GetDependencies())
         {
            // Any dependency that was not automatically bound with a green result needs the user's
            // attention, so the page is shown.
            if (dep.IsAutomaticllyBoundAndGreen == false)
            {
               return true;
            }
         }

         return false;
      }

      List<vServiceDependencySection> GetDependencies()
      {
         List<vServiceDependencySection> ret = new List<vServiceDependencySection>();

         if (mOvfVServiceOst == null &&
             mImportSpecVServiceOst == null)
         {
            return ret;
         }

         // The import spec's section takes precedence once it exists; before PrepareDeployment
         // succeeds, the dependencies come straight from the parsed OVF.
         var ostNode = mImportSpecVServiceOst == null ? mOvfVServiceOst : mImportSpecVServiceOst;

         IEnumerable<vServiceDependencySection> dependencies =
            ostNode.GetSectionsByType<vServiceDependencySection>(true);

         ret.AddRange(dependencies);

         return ret;
      }

      private bool HaveImportParametersChanged()
      {
         StorageSummaryInfo curDataStore = null;
         if (mNWz.OutStoragePod != null)
         {
            curDataStore = mNWz.OutStoragePod;
         }
         else
         {
            curDataStore = mNWz.OutDatastore;
         }
         // Let check whether the parameters for the call the prepareImport have changed
         if (paramName != this.mNWz.OutConfig.Name
            || paramVApp != (this.mNWz.OvfParseInfo != null ? this.mNWz.OvfParseInfo.IsVirtualApp : false)
            || (! object.ReferenceEquals(paramFolder, mNWz.OutFolder))
            || (! object.ReferenceEquals(paramResourcePool, mNWz.OutResPool))
            || (! object.ReferenceEquals(paramHost, mNWz.DetermineHost()))
            || paramDeploymentOption != mNWz.DeploymentOption
            || (! object.ReferenceEquals(paramNetMapping, mNWz.ImportNetworkMapping))
            || paramIpPolicy != mNWz.ImportIpAllocationPolicy
            || paramIpProtocol != mNWz.ImportIpProtocol
            || (! object.ReferenceEquals(paramPropertyValues, mNWz.ImportPropertyValues))
            || (! object.ReferenceEquals(paramDatastore, curDataStore))
            || paramDiskProvisioning != mNWz.DiskProvisioning)
            {
               return true;
            }
         return false;
      }

      /// <summary>
      /// Creates an import spec.
      /// </summary>
      /// <returns>The errors that occurred; empty if none</returns>
      List<MethodFault> PrepareImportSpec()
      {
         // This local shadows the field of the same name; the caller assigns the returned list to
         // the field.
         List<MethodFault> mOvfErrors = new List<MethodFault>();
         List<MethodFault> warnings = new List<MethodFault>();

         // The parameters are recorded before the call, so even a failed attempt is not retried
         // until one of them changes.
         paramName = mNWz.OutConfig.Name;
         paramVApp = mNWz.OvfParseInfo.IsVirtualApp;
         paramFolder = this.mNWz.OutFolder;
         paramResourcePool = this.mNWz.OutResPool;
         paramHost = this.mNWz.DetermineHost();
         paramDeploymentOption = this.mNWz.DeploymentOption;
         paramNetMapping = this.mNWz.ImportNetworkMapping;
         paramIpPolicy = this.mNWz.ImportIpAllocationPolicy;
         paramIpProtocol = this.mNWz.ImportIpProtocol;
         paramPropertyValues = this.mNWz.ImportPropertyValues;
         if (mNWz.OutStoragePod != null)
         {
            paramDatastore = mNWz.OutStoragePod;
         }
         else
         {
            paramDatastore = mNWz.OutDatastore;
         }

         paramDiskProvisioning = mNWz.DiskProvisioning;
         // Call prepareDeployment
         try
         {
            mNWz.OvfImporter.PrepareDeployment(paramName,
                            paramVApp,
                            paramFolder,
                            paramResourcePool,
                            paramHost,
                            paramDeploymentOption,
                            paramNetMapping,
                            paramIpPolicy,
                            paramIpProtocol,
                            paramPropertyValues,
                            paramDatastore,
                            paramDiskProvisioning,
                            null,
                            out mOvfErrors,
                            out warnings);
         }
         catch (System.Exception e)
         {
            // Any exception becomes a single RuntimeFault, so the page shows it as an import error
            // instead of letting the wizard fail.
            mOvfErrors = new List<MethodFault>();
            mOvfErrors.Add(new RuntimeFault(e.Message));
         }

         return mOvfErrors;
      }

      private void Populate()
      {
         if (mOvfErrors.Count == 0)
         {
            mDependencyList.Visible = true;
            mOvfMessageControl.Visible = false;

            // Populate is reached only after a successful prepare in OnActivate, which sets
            // mImportSpecVServiceOst unless filtering threw; in that case an error was added and
            // this branch is not taken.
            VpxDebug.Assert(mImportSpecVServiceOst != null);
            mDependencies = GetDependencies();
            mDependencyList.Dependencies = mDependencies;

            mDependencyList.Visible = true;
            return;
         }

         mDependencyList.Visible = false;
         mOvfMessageControl.Visible = true;

         string errorMessage = ShowMultipleMessages.GetOvfImportErrorDescription(
            ( (TocWizard)mNWz).VimContext.Service,
            mOvfErrors);

         // Display the errors and warnings in the message control.
         mOvfMessageControl.Initialize(
            errorMessage,
            mOvfErrors,
            this.mNWz.OvfImporter.OvfDescriptor);
      }

      /// <summary>
      /// If the import parameters have changed, a new import spec is
      /// prepared and the page is repopulated.
      /// </summary>
      public override void OnActivate()
      {
         if (HaveImportParametersChanged())
         {
            using (HourglassCursor hg = new HourglassCursor())
            {
               mOvfErrors = PrepareImportSpec();
               // Cleared before filtering so that, if filtering fails, GetDependencies falls back
               // to the OVF section instead of using the previous spec's.
               mImportSpecVServiceOst = null;
               if (mOvfErrors.Count == 0)
               {
                  Vmomi.ImportSpec importSpec = mNWz.OvfImporter.ImportSpec;
                  VpxDebug.Assert(importSpec != null);
                  VpxDebug.Assert(importSpec.InstantiationOst != null);

                  try
                  {
                     // Filter the isntantiation OST for the VimService opaque section
                     OstNode rootNode = Ovf.OvfUtils.ToOstNode(importSpec.InstantiationOst);
                     mImportSpecVServiceOst = OstNode.FilterTree(
                        rootNode, VSERVICE_SECTIONS);

                     // Preset the Current Values of the dependencies
                     List<vServiceDependencySection> Dependencies;
                     Dependencies = GetDependencies();
                     foreach (vServiceDependencySection dependency in Dependencies)
                     {
                        // A dependency with exactly one provider and nothing chosen is bound to it
                        // when that provider is green, or when the dependency is required, even if
                        // the provider is not green.
                        if (dependency.CurrentProvider == null &&
                            1 == dependency.Providers.Count)
                        {
                           if (vServiceDependencySection.Provider.ValidationResult.Green == dependency.Providers[0].Validity ||
                               dependency.Required)
                           {
                              dependency.CurrentProvider = dependency.Providers[0];
                           }
                        }
                     }
                  }
                  catch (System.Exception exception)
                  {
                     // A failure while filtering or presetting is reported like a prepare error;
                     // Populate then shows the message control and Next stays disabled.
                     mOvfErrors.Add(new RuntimeFault(exception.Message));
                  }
               }
            }
            // The page is repopulated only when the parameters changed, so the user's provider
            // choices survive moving back and forth.
            Populate();
         }

         if (!ShowPageInWizard())
         {
            // When nothing needs attention the page skips itself, so the user never sees it.
            mNWz.SkipCurrentPage();
         }
         else
         {
            mWizard.NextEnabled = CanEnableNextButton();
            mWizard.FocusNext();
         }
      }

      private void OnProviderChanged(
         object sender,
         System.EventArgs e)
      {
         mWizard.NextEnabled = CanEnableNextButton();
      }

      /// <summary>
      /// Next can be enabled iff there are no errors and no dependency
      /// is bound to an invalid provider
      /// </summary>
      /// <returns></returns>
      private bool CanEnableNextButton()
      {
         // If we have errors, then we are not read to import
         if (mOvfErrors.Count > 0)
         {
            return false;
         }

         // For all the dependencies
         foreach (vServiceDependencySection dependency in mDependencyList.Dependencies)
         {
            // If the dependency is bound to an invalid provider
            // then we can't create the VM.
            if (dependency.CurrentProvider != null &&
                dependency.CurrentProvider.Validity == vServiceDependencySection.Provider.ValidationResult.Red)
            {
               return false;
            }
         }

         // If we got here then no dependency is bound to an invalid provider
         return true;
      }

      /// <summary>
      /// Called when the next button is clicked, populates the ImportSpec with
      /// the information that the user specified in the vService wizard.
      /// </summary>
      public void PopulateImportSpec()
      {
         Vmomi.ImportSpec importSpec = mNWz.OvfImporter.ImportSpec;
         VpxDebug.Assert(importSpec != null);
         VpxDebug.Assert(importSpec.InstantiationOst != null);
         VpxDebug.Assert(mImportSpecVServiceOst != null);

         // Copy the collapsed dependency list to the ImportSpec's OST
         try
         {
            OstNode rootNode = Ovf.OvfUtils.ToOstNode(importSpec.InstantiationOst);
            // The old vService sections are removed before the merge so they are not duplicated.
            rootNode.DeleteSectionsByType(this.VSERVICE_SECTIONS);
            rootNode = OstNode.MergeTrees(rootNode, mImportSpecVServiceOst);
            // The spec receives only the filtered vService tree; the merged rootNode is not used
            // afterwards.
            importSpec.InstantiationOst = Ovf.OvfUtils.ToVmomiOstNode(mImportSpecVServiceOst);
         }
         catch (System.Exception exception)
         {
            // Failures here are only traced, and the import spec keeps whatever state it had
            // before the failing step.
            QuabeVia.Utils.Log.Trace(exception);
         }
      }

      public override void AddSummaryItems(ListView list)
      {
         foreach (var dep in GetDependencies())
         {
            string name = this.mSummaryName;
            string value;
            // Unbound dependencies still appear in the summary, using a format that takes only the
            // dependency name.
            if (dep.CurrentProvider == null)
            {
               value = string.Format(this.mSummaryUnbound, dep.Name);
            }
            else
            {
               value = string.Format(this.mSummaryBound, dep.Name, dep.CurrentProvider.Name);
            }
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(value);
            list.Items.Add(item);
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

      #endregion Methods 

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzVServicePage));
         this.mOvfMessageControl = new VpxClient.Ovf.OvfConsumer.MultipleMessageControl();
         this.mDependencyList = new VpxClient.Ovf.OvfConsumer.vService.Ui.vServiceDependencyList();
         this.SuspendLayout();
         // 
         // mOvfMessageControl
         // 
         resources.ApplyResources(this.mOvfMessageControl, "mOvfMessageControl");
         this.mOvfMessageControl.Name = "mOvfMessageControl";
         // 
         // mDependencyList
         // 
         resources.ApplyResources(this.mDependencyList, "mDependencyList");
         this.mDependencyList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mDependencyList.Dependencies = null;
         this.mDependencyList.HideAutomaticallyBoundDependencies = false;
         this.mDependencyList.Name = "mDependencyList";
         this.mDependencyList.ProviderChanged += 
            new System.EventHandler(this.OnProviderChanged);
         // 
         // NWzVServicePage
         // 
         this.Controls.Add(this.mOvfMessageControl);
         this.Controls.Add(this.mDependencyList);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzVServicePage";
         this.ResumeLayout(false);
      }

      #endregion
   } // End of class NWzVServicePage
} // End if name space
