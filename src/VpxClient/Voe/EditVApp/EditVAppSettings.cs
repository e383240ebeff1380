/*
 * A dialog form that edits one virtual app's settings. The constructor reads the app's resource
 * config, vApp config, summary, networks and child links into original values and working values,
 * and the Load handler checks edit privileges before building the option tree. Each tree node's
 * Tag holds an options page; most pages receive this form and read or write the working values
 * through its public properties, and the Properties and IPAssignmentInfo setters notify
 * subscribers. The active page must pass ValidatePage before the user can switch pages or press
 * OK. On OK, vService dependency changes are applied first, then resource allocations, then the
 * vApp config, with each of the last two sent only when it differs from the original.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi;
using VApp = Vmomi.VApp;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.Voe.EditVApp
{
   /// <summary>
   /// The caller reads DialogResult, which is set to OK only after every needed server update has
   /// returned without throwing; the designer makes btCancel the form's CancelButton.
   /// </summary>
   public class EditVAppSettings : Form
   {
      #region Fields

      private Vmomi.VirtualApp mVirtualApp;
      Vmomi.VApp.VAppConfigInfo mVAppConfigInfo;
      Vmomi.ResourceConfigSpec mResourceConfigSpec;
      Vmomi.VirtualApp.Summary mSummary;
      Vmomi.VirtualApp.LinkInfoArray mChildLinks;

      System.Windows.Forms.TreeNode mAdvancedNode;
      System.Windows.Forms.TreeNode mLicenseAgreementsNode;
      System.Windows.Forms.TreeNode mIpAllocationNode;
      System.Windows.Forms.TreeNode mAdditionalMetadataNode;
      System.Windows.Forms.TreeNode mResourcesNode;
      System.Windows.Forms.TreeNode mPropertyNode;
      System.Windows.Forms.TreeNode mChildLinksNode;

      /// <summary>
      /// The options page currently docked in mOptionPanel. It is null until Populate shows the
      /// resources page, and afterwards it is always a node Tag that ShowPageForNode asserts
      /// implements IOptionsPage.
      /// </summary>
      private System.Windows.Forms.UserControl mActivePage = null;
      
      // Root flag
      private bool mIsRootVApp;
      /// <summary>
      /// Computed in the Load handler before Populate constructs the pages, so every page built
      /// there sees the final value.
      /// </summary>
      private bool mEditDisabled = false;

      // Resources
      Vmomi.ResourceAllocationInfo mOrigCpuAllocation;
      /// <summary>
      /// Orig holds the value read at construction, and New starts as the same reference. Pages
      /// assign New through the CpuAllocation and MemoryAllocation setters, and OK compares the two
      /// values with ResourceAllocationInfoDiff.
      /// </summary>
      Vmomi.ResourceAllocationInfo mNewCpuAllocation;
      Vmomi.ResourceAllocationInfo mOrigMemoryAllocation;
      Vmomi.ResourceAllocationInfo mNewMemoryAllocation;

      // Startup
      Vmomi.VApp.EntityConfigInfoArray mOrigEntityConfig;

      // Product
      Vmomi.VApp.ProductInfoArray mOrigProductInfoArray;
      /// <summary>
      /// The working product list, made with ValueClone of the original. OK passes both lists to
      /// VAppTools.ProductArrayDiff and sends only the specs that call returns.
      /// </summary>
      Vmomi.VApp.ProductInfoArray mNewProductInfoArray;
      
      // Eulas
      QuabeVia.StringArray mEulas;

      // Networks
      Vmomi.NetworkArray mNetworks;

      // Allocation
      public delegate void IpAssignmentChanged (Vmomi.VApp.IPAssignmentInfo iPAssignmentInfo);
      /// <summary>
      /// Backing delegate for IpAssignmentChangedEvent. The IPAssignmentInfo setter invokes it with
      /// the new value.
      /// </summary>
      private IpAssignmentChanged mIpAssignmentChangedEvent;

      Vmomi.VApp.IPAssignmentInfo mOrigIPAssignmentInfo;
      Vmomi.VApp.IPAssignmentInfo mNewIPAssignmentInfo;
      /// <summary>
      /// Set only for a non-root vApp. It holds the root vApp's IP assignment, which the
      /// IPAssignmentInfo getter returns in place of the null working value.
      /// </summary>
      Vmomi.VApp.IPAssignmentInfo mRootIPAssignmentInfo;

      // Properties
      public delegate void PropertiesChanged (Vmomi.VApp.PropertyInfoArray properties);
      /// <summary>
      /// Backing delegate for PropertiesChangedEvent. The Properties setter invokes it with the new
      /// array.
      /// </summary>
      private PropertiesChanged mPropertiesChangedEvent;

      Vmomi.VApp.PropertyInfoArray mOrigProperties;
      /// <summary>
      /// The working property array, diffed against mOrigProperties by VAppTools.PropertyArrayDiff
      /// when OK is pressed.
      /// </summary>
      Vmomi.VApp.PropertyInfoArray mNewProperties;

      // AdditionalMetadata
      Vmomi.VApp.OvfSectionInfoArray mAdditionalMetadata;
      private Button btCancel;
      private Button btOK;

      private System.ComponentModel.Container components = null;

      #endregion 
     
      public Vmomi.VirtualApp VirtualApp { get { return mVirtualApp; } }

      public bool IsRootVApp { get { return mIsRootVApp; } }

      public bool EditDisabled { get { return mEditDisabled; } }

      // Resources
      public ResourceAllocationInfo CpuAllocation { get { return mNewCpuAllocation; } set { mNewCpuAllocation = value; } }

      public ResourceAllocationInfo MemoryAllocation { get { return mNewMemoryAllocation; } set { mNewMemoryAllocation = value; } }

      // Startup
      public VApp.EntityConfigInfoArray EntityConfig { get { return mOrigEntityConfig; } set { mOrigEntityConfig = value; } }

      /// <summary>
      /// Exposes only the first entry of the working product list.
      /// </summary>
      public VApp.ProductInfo ProductInfo
      {
         get
         {
            // A null list and an empty list both read as no product.
            if (mNewProductInfoArray == null || mNewProductInfoArray.Count == 0)
               return null;
            return mNewProductInfoArray[0]; 
         }

         set
         {
            // With no list or an empty one, a new list holding only value replaces it.
            if (mNewProductInfoArray == null || mNewProductInfoArray.Count == 0)
            {
               mNewProductInfoArray = new VApp.ProductInfoArray();
               mNewProductInfoArray.Append(value);
            }
            else
            {
               // Otherwise entry 0 is swapped for value and any later entries stay in place. For
               // example, [A, B] set to C becomes [C, B].
               VApp.ProductInfo oldProduct = mNewProductInfoArray[0];
               mNewProductInfoArray.Remove(oldProduct);
               mNewProductInfoArray.Insert(0, value);
            }
         }
      }
      
      // Allocation
      public event IpAssignmentChanged IpAssignmentChangedEvent
      {
         add
         {
            mIpAssignmentChangedEvent += value;
         }
         remove 
         {
            mIpAssignmentChangedEvent -= value;
         }
      }
      public VApp.IPAssignmentInfo IPAssignmentInfo
      {
         get 
         {
            // A child vApp reports the root vApp's IP assignment, read once in the constructor.
            if (!this.IsRootVApp)
               return mRootIPAssignmentInfo;
            return mNewIPAssignmentInfo; 
         }
         set 
         {
            // Only the root vApp is meant to set this value, as the assertion checks. OK also
            // sends the IP assignment only for a root vApp.
            VpxDebug.Assert(this.IsRootVApp);
            mNewIPAssignmentInfo = value;

            // With no subscribers the delegate is null, so it is invoked only when at least one
            // handler is attached.
            if (mIpAssignmentChangedEvent != null)
            {
               mIpAssignmentChangedEvent(mNewIPAssignmentInfo);
            }
         }
      }

      // State of the vApp
      public VirtualApp.VAppState State { get { return mSummary.VAppState.Value; } }


      // Properties
      public event PropertiesChanged PropertiesChangedEvent
      {
         add
         {
            mPropertiesChangedEvent += value;
         }
         remove
         {
            mPropertiesChangedEvent -= value;
         }
      }

    
      public VApp.PropertyInfoArray Properties
      {
         get { return mNewProperties; }
         set 
         { 
            // Assigning the property raises PropertiesChangedEvent, so every subscribed page sees
            // the replacement array.
            mNewProperties = value;

            if (mPropertiesChangedEvent != null)
            {
               mPropertiesChangedEvent(mNewProperties);
            }
         }
      }



      // AdditionalMetadata
      public VApp.OvfSectionInfoArray AdditionalMetadata
      {
         get { return mAdditionalMetadata; }
      }


      public QuabeVia.StringArray Eulas
      {
         get { return mEulas; }
      }
      public Vmomi.NetworkArray Networks
      {
         get { return mNetworks; }
      }




      /// <summary>
      /// Reads all server state up front, so the pages and OK work from these snapshots. The
      /// controls are created only by InitializeComponent at the end, and the option tree is built
      /// later in Load.
      /// </summary>
      public EditVAppSettings(VirtualApp vApp)
      {
         mVirtualApp = vApp;
         mActivePage = null;
         // A vApp counts as root when VAppTools.GetRootVApp returns the same object.
         mIsRootVApp = (VAppTools.GetRootVApp(mVirtualApp) == mVirtualApp);

         // Resources
         mVAppConfigInfo = mVirtualApp.GetVAppConfig();
         mResourceConfigSpec = mVirtualApp.GetConfig();
         mOrigCpuAllocation = mResourceConfigSpec.CpuAllocation;
         // Because New starts as the same reference as Orig, ResourceAllocationInfoDiff reports no
         // change until a page assigns a different object.
         mNewCpuAllocation = mOrigCpuAllocation;
         mOrigMemoryAllocation = mResourceConfigSpec.MemoryAllocation;
         mNewMemoryAllocation = mOrigMemoryAllocation;

         // Startup
         mOrigEntityConfig = mVAppConfigInfo.EntityConfig;

         // Product
         mOrigProductInfoArray = mVAppConfigInfo.Product;
         mNewProductInfoArray = (VApp.ProductInfoArray) mOrigProductInfoArray.ValueClone();

         mEulas = mVAppConfigInfo.Eula;
         mNetworks = mVirtualApp.GetNetwork();

         // The IP assignment is editable only on the root vApp. For a child, both the original and
         // working values stay null and the root's value is fetched instead.
         if (this.IsRootVApp)
         {
            mOrigIPAssignmentInfo = mVAppConfigInfo.IpAssignment;
            mNewIPAssignmentInfo = mOrigIPAssignmentInfo;
            mRootIPAssignmentInfo = null;
         }
         else
         {
            mOrigIPAssignmentInfo = null;
            mNewIPAssignmentInfo = null;
            
            // Each call to GetRootVApp resolves the root again; the root's vApp config is read
            // here only to obtain its IpAssignment.
            VirtualApp rootVApp = VAppTools.GetRootVApp(mVirtualApp);
            mRootIPAssignmentInfo = rootVApp.GetVAppConfig().IpAssignment;
         }


         // Casting through object converts whatever static type GetSummary declares into
         // Vmomi.VirtualApp.Summary. The State property reads VAppState from this summary.
         mSummary = (Vmomi.VirtualApp.Summary)(object)mVirtualApp.GetSummary();

         // Properties
         mOrigProperties = mVAppConfigInfo.Property;
         // Properties get the same original and ValueClone pairing as products, so OK can diff the
         // two arrays.
         mNewProperties = (VApp.PropertyInfoArray)mOrigProperties.ValueClone();
         
         // AdditionalMetadata
         mAdditionalMetadata = mVAppConfigInfo.OvfSection;

         // ChildLinks
         mChildLinks = mVirtualApp.GetChildLink();


         // Overrides the designer's LabelEdit = true, so option node names cannot be edited
         // inline.
         InitializeComponent();
         mOptions.LabelEdit = false;
      }
		
      /// <summary>
      /// Rebuilds the option tree from scratch, and each node's Tag is the page shown when that
      /// node is selected. The EULA, IP allocation and metadata pages are always constructed, but
      /// their nodes are added only when they apply. The child links node and its page are created
      /// only when child links exist.
      /// </summary>
      private void Populate()
      {
         this.mOptions.Nodes.Clear();

         // ResourceAllocation pages
         String ResourceOptions = Resource.GetString("vpxClient.EditVApp.Resources");
         mResourcesNode = new TreeNode(ResourceOptions);
         mResourcesNode.Tag = new OPResources(this);
         mOptions.Nodes.Add(mResourcesNode);

         // Property Page
         String propertiesStr = Resource.GetString("vpxClient.EditVApp.Properties");
         mPropertyNode = new TreeNode(propertiesStr);
         mPropertyNode.Tag = new OPProperties(this);
         mOptions.Nodes.Add(mPropertyNode);
         
         // License Page
         String eulaStr = Resource.GetString("vpxClient.EditVApp.Eulas");
         mLicenseAgreementsNode = new TreeNode(eulaStr);

         OPEulaInfo eula = new OPEulaInfo(this);
         mLicenseAgreementsNode.Tag = eula;

         // The EULA node appears only when its page reports at least one license.
         if (eula.HasLicences())
         {
         mOptions.Nodes.Add(mLicenseAgreementsNode);
         }

         // Network allocation
         String networkStr = Resource.GetString("vpxClient.EditVApp.IPAllocation");
         mIpAllocationNode = new TreeNode(networkStr);

         OPNetworkConfiguration networkConfig = new OPNetworkConfiguration(this);
         mIpAllocationNode.Tag = networkConfig;

         // IP allocation is listed only for the root vApp, matching the root-only setter of
         // IPAssignmentInfo.
         if (this.IsRootVApp)
         {
            mOptions.Nodes.Add(mIpAllocationNode);
         }


         // AdditionalMetadata Page
         String additionalMetadataStr = Resource.GetString("vpxClient.EditVApp.AdditionalMetadata");
         mAdditionalMetadataNode = new TreeNode(additionalMetadataStr);

         OPAdditionalMetadata additionalMetadata = new OPAdditionalMetadata(this);
         mAdditionalMetadataNode.Tag = additionalMetadata;

         if (additionalMetadata.HasMetadata())
         {
         mOptions.Nodes.Add(mAdditionalMetadataNode);
         }

         // Child links page
         if (mChildLinks.Count != 0)
         {
            String childLinksStr = Resource.GetString("vpxClient.EditVApp.ChildLinks");
            mChildLinksNode = new TreeNode(childLinksStr);
            // This is the only page that receives the child link array instead of the form.
            OPChildLinks childLinks = new OPChildLinks(mChildLinks);
            mChildLinksNode.Tag = childLinks;

            mOptions.Nodes.Add(mChildLinksNode);
         }

         // Advanced page
         String itemStr = Resource.GetString("vpxClient.EditVApp.Advanced");
         mAdvancedNode = new TreeNode(itemStr);
         mAdvancedNode.Tag = new OPAdvanced(this);
         mOptions.Nodes.Add(mAdvancedNode);

         // ShowPageForNode is also called directly, so the resources page is shown even if setting
         // SelectedNode raises no AfterSelect. A second call for the same node removes the same
         // control and adds it again.
         mOptions.SelectedNode = mResourcesNode;
         this.ShowPageForNode(mResourcesNode);

         // Startup order
         mStartupOrder.Initialize(this);
      }

	
		#region Event Handlers 

      /// <summary>
      /// Editing is allowed only when Helper.HasPrivilege passes for both UpdateVAppConfig and
      /// UpdateConfig, the two server calls OK can make. The non-short-circuit &amp; evaluates both
      /// checks.
      /// </summary>
      private void EditVAppSettings_Load(object sender, System.EventArgs e)
      {
         // Check whether user can edit
         VmomiSupport.PermissionsManager permManager = this.VirtualApp.Service.PermissionsManager;
         Vmomi.ManagedEntity localVirtualApp = mVirtualApp; // cast for disambiguation.
         ReadOnlySet<MethodName> methodsDisabled = permManager.MethodsDisabledOnEntity(localVirtualApp);
         bool canEditVApp = Helper.HasPrivilege(localVirtualApp, methodsDisabled, VmomiSupport.MetaTypes.Vmomi.VirtualApp.UpdateVAppConfig, VmomiSupport.PrivilegeIds.System.Anonymous)
            & Helper.HasPrivilege(localVirtualApp, methodsDisabled, VmomiSupport.MetaTypes.Vmomi.VirtualApp.UpdateConfig, VmomiSupport.PrivilegeIds.System.Anonymous);
         mEditDisabled = !canEditVApp;
         // The dependency manager is initialized before Populate, and OK later calls its
         // ApplyChanges before any other update.
         mVServiceDependencyManager.Initialize(this.mVirtualApp);
         Populate();
      }

      
      
      private Vmomi.VApp.ProductSpecArray DiffProductInfoArrays(Vmomi.VApp.ProductInfoArray origArray, Vmomi.VApp.ProductInfoArray newArray)
      {
         VApp.ProductSpecArray productSpecArray = new Vmomi.VApp.ProductSpecArray();

         Vmomi.VApp.ProductSpec productSpec = new Vmomi.VApp.ProductSpec();

         
         return null;
      }

      /// <summary>
      /// Reports whether the new allocation differs from the original, field by field. OK uses this
      /// method for both CPU and memory despite the parameter names. Identical references return
      /// false at once. The share count matters only when the new level is custom: a level change
      /// from normal to high is caught by the Level_ check, while a change from 2000 to 4000 custom
      /// shares is caught by the last check.
      /// </summary>
      private bool ResourceAllocationInfoDiff(Vmomi.ResourceAllocationInfo mNewCpuAllocation, Vmomi.ResourceAllocationInfo mOrigCpuAllocation)
      {
         if (mNewCpuAllocation != mOrigCpuAllocation)
         {
            if (mNewCpuAllocation.Limit != mOrigCpuAllocation.Limit)
               return true;
            if (mNewCpuAllocation.OverheadLimit != mOrigCpuAllocation.OverheadLimit)
               return true;
            if (mNewCpuAllocation.Reservation != mOrigCpuAllocation.Reservation)
               return true;
            if (mNewCpuAllocation.ExpandableReservation != mOrigCpuAllocation.ExpandableReservation)
               return true;
            if (mNewCpuAllocation.Shares.Level_ != mOrigCpuAllocation.Shares.Level_)
               return true;
            if (mNewCpuAllocation.Shares.Level_ == Vmomi.SharesInfo.Level.custom && 
               mNewCpuAllocation.Shares.Shares != mOrigCpuAllocation.Shares.Shares)
               return true;
         }
         return false;
      }


      /// <summary>
      /// Validates the active page, then applies changes in a fixed order: vService dependencies,
      /// then the resource config through UpdateConfig, then one combined UpdateVAppConfig. A
      /// failed server call shows the error and returns without setting DialogResult, so the form
      /// stays open, and any update already made before the failure stays applied.
      /// </summary>
      private void btOK_Click(object sender, System.EventArgs e)
		{

         if (mActivePage != null)
         {
            VpxDebug.Assert(mActivePage is IOptionsPage);
            IOptionsPage page = (IOptionsPage)mActivePage;
            if (!page.ValidatePage())
               return;
         }


			// The wait cursor is disposed in the finally block, including when a catch returns
			// early.
			HourglassCursor cursor = new HourglassCursor();

         try
         {
            mVServiceDependencyManager.ApplyChanges();

            // Resources
            bool mustUpdateResourceConfig = ResourceAllocationInfoDiff(mNewCpuAllocation, mOrigCpuAllocation);
            // The |= makes a change in either the CPU or the memory allocation trigger a single
            // UpdateConfig that carries both allocations.
            mustUpdateResourceConfig |= ResourceAllocationInfoDiff(mNewMemoryAllocation, mOrigMemoryAllocation);

            if (mustUpdateResourceConfig)
            {
               try
               {
                  // We need to explicitly set the cpuAllocation and the memoryAllocation
                  // because the ResourceConfigSpec that is returned from GetConfig can have
                  // a null value (while a null is not generally allowed to use as a 
                  // spec value).
                  Vmomi.ResourceConfigSpec resourceConfigSpec = new Vmomi.ResourceConfigSpec();
                  resourceConfigSpec.CpuAllocation = mNewCpuAllocation;
                  resourceConfigSpec.MemoryAllocation = mNewMemoryAllocation;
                  
                  mVirtualApp.UpdateConfig(null, resourceConfigSpec);
               }
               catch (Vmomi.Fault.NoPermission ex)
               {
                  Dialogs.ShowException(ex);
                  return;
               }
               catch (System.Exception ex)
               {
                  Dialogs.ShowException(ex);
                  return;
               }
            }


            // Startup
            Vmomi.VApp.VAppConfigSpec vAppConfigSpec = new Vmomi.VApp.VAppConfigSpec();
            // The spec carries only the sections that changed. If nothing changed,
            // UpdateVAppConfig is not called at all.
            bool mustUpdateVAppConfig = false;

            // Product
            Vmomi.VApp.ProductSpecArray productSpecArray = VAppTools.ProductArrayDiff(mOrigProductInfoArray, mNewProductInfoArray);
            // A null result and an empty diff are both treated as no product change.
            if (productSpecArray != null && productSpecArray.Count > 0)
            {
               vAppConfigSpec.Product = productSpecArray;
               mustUpdateVAppConfig = true;
            }

            if (this.IsRootVApp)
            {
               if (!VAppTools.AreIpAssignmentInfosEqual(mNewIPAssignmentInfo, mOrigIPAssignmentInfo))
               {
                  vAppConfigSpec.IpAssignment = mNewIPAssignmentInfo;
                  mustUpdateVAppConfig = true;
               }
            }

            Vmomi.VApp.EntityConfigInfoArray entityConfigInfoArray = mStartupOrder.EntityConfig;
            // The startup order comes from the Startup tab's control and is sent whenever it
            // compares unequal to the value read at construction.
            if (mOrigEntityConfig != entityConfigInfoArray)
            {
               vAppConfigSpec.EntityConfig = entityConfigInfoArray;
               mustUpdateVAppConfig = true;
            }

            // Properties
            Vmomi.VApp.PropertySpecArray propertySpecArray = VAppTools.PropertyArrayDiff(mOrigProperties, mNewProperties, false);
            if (propertySpecArray != null && propertySpecArray.Count > 0)
            {
               vAppConfigSpec.Property = propertySpecArray;
               mustUpdateVAppConfig = true;
            }

            if (mustUpdateVAppConfig)
            {
               try
               {
                  mVirtualApp.UpdateVAppConfig(vAppConfigSpec);
               }
               catch (Vmomi.Fault.NoPermission ex)
               {
                  Dialogs.ShowException(ex);
                  return;
               }
               catch (System.Exception ex)
               {
                  Dialogs.ShowException(ex);
                  return;
               }
            }
         }
         finally
         {
            cursor.Dispose();
         }

		   // This line is reached only when no update threw an exception.
		   DialogResult = DialogResult.OK;
			Close();
		}	

      /// <summary>
      /// When the Options tab is selected, the help topic is chosen from the type of the active
      /// page. Any other tab, including vServices, falls back to the startup topic.
      /// </summary>
      private void btHelp_Click(object sender, System.EventArgs e)
      {
         String helpStr;

         // Based on the selected tab, determine what help page to show.
         // for Option tab, it's defined in IOptionsPage.GetHelpDoc().
         // for all others second level tabs, default page is used now.

         if (tabControl.SelectedTab == tpOptions)
         {
            if (mActivePage is OPResources)          helpStr = "IDH_VSERVICE_EDIT_RESOURCE";
            else if (mActivePage is OPProperties)    helpStr = "IDH_VSERVICE_EDIT_PROPERTIES";
            else if (mActivePage is OPEulaInfo)      helpStr = "IDH_VSERVICE_EDIT_LICENSE";
            else if (mActivePage is OPNetworkConfiguration) helpStr = "IDH_VSERVICE_EDIT_NETWORK";
            else if (mActivePage is OPAdditionalMetadata) helpStr = "IDH_VSERVICE_EDIT_METADATA";
            else if (mActivePage is OPChildLinks)         helpStr = "IDH_VSERVICE_EDIT_LINKS";
            else if (mActivePage is OPAdvanced)           helpStr = "IDH_VSERVICE_ADVANCED";
            else
            {
               // If the active page matches none of the known page types, the assertion fires and
               // no help is shown.
               VpxDebug.Assert(false, "No active page, or unknown page selected.");
               return;
            }
         }
         else
         {
            helpStr = "IDH_VSERVICE_EDIT_STARTUP";
         }

         VmHelp.ShowHTMLHelp(helpStr);
      }

      /// <summary>
      /// Swaps the panel's content: the previous page is hidden and removed, then the node's page
      /// is added and docked to fill the panel. The cast throws if the node's Tag is not a
      /// UserControl.
      /// </summary>
      private void ShowPageForNode(TreeNode node)
      {
         VpxDebug.Assert(null != node);
         VpxDebug.Assert(null != node.Tag);
         VpxDebug.Assert(node.Tag is IOptionsPage);

         System.Windows.Forms.UserControl selected = (System.Windows.Forms.UserControl)node.Tag;

         if (mActivePage != null)
         {
            mActivePage.Hide();
            // Removal is guarded so that a page already taken out of the panel does not cause an
            // error.
            if (mOptionPanel.Controls.Contains(mActivePage))
            {
               mOptionPanel.Controls.Remove(mActivePage);
            }
         }

         mOptionPanel.Controls.Add(selected);
         mActivePage = selected;
         mActivePage.Dock = DockStyle.Fill;

         mActivePage.Show();
      }

      private void mOptions_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
      {
         this.ShowPageForNode(e.Node);
      }



      /// <summary>
      /// Cancelling here prevents AfterSelect, so an invalid page stays visible until it passes
      /// validation.
      /// </summary>
      private void mOptions_BeforeSelect(object sender, TreeViewCancelEventArgs e)
      {
         // Make sure that current settings are valid, if not,don't allow page switch.
         if (mActivePage != null)
         {
            VpxDebug.Assert(mActivePage is IOptionsPage);
            IOptionsPage page = (IOptionsPage)mActivePage;
            if (!page.ValidatePage())
               e.Cancel = true;
         }
      }

      #endregion



      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditVAppSettings));
         this.btCancel = new System.Windows.Forms.Button();
         this.btOK = new System.Windows.Forms.Button();
         this.tpStartup = new System.Windows.Forms.TabPage();
         this.mStartupOrder = new VpxClient.Voe.EditVApp.StartupOrderControl();
         this.tpOptions = new System.Windows.Forms.TabPage();
         this.mOptionPanel = new System.Windows.Forms.Panel();
         this.splitter = new System.Windows.Forms.Splitter();
         this.mOptions = new EvteTo.CustomControls.TreeViewEx();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.tpVServices = new System.Windows.Forms.TabPage();
         this.mVServiceDependencyManager = new VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab.VServiceDependencyManager();
         this.btHelp = new System.Windows.Forms.Button();
         this.tpStartup.SuspendLayout();
         this.tpOptions.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.tpVServices.SuspendLayout();
         this.SuspendLayout();
         // 
         // btCancel
         // 
         resources.ApplyResources(this.btCancel, "btCancel");
         this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btCancel.Name = "btCancel";
         this.btCancel.UseVisualStyleBackColor = true;
         // 
         // btOK
         // 
         resources.ApplyResources(this.btOK, "btOK");
         this.btOK.Name = "btOK";
         this.btOK.UseVisualStyleBackColor = true;
         this.btOK.Click += new System.EventHandler(this.btOK_Click);
         // 
         // tpStartup
         // 
         this.tpStartup.Controls.Add(this.mStartupOrder);
         resources.ApplyResources(this.tpStartup, "tpStartup");
         this.tpStartup.Name = "tpStartup";
         this.tpStartup.UseVisualStyleBackColor = true;
         // 
         // mStartupOrder
         // 
         resources.ApplyResources(this.mStartupOrder, "mStartupOrder");
         this.mStartupOrder.MinimumSize = new System.Drawing.Size(0, 326);
         this.mStartupOrder.Name = "mStartupOrder";
         // 
         // tpOptions
         // 
         this.tpOptions.Controls.Add(this.mOptionPanel);
         this.tpOptions.Controls.Add(this.splitter);
         this.tpOptions.Controls.Add(this.mOptions);
         resources.ApplyResources(this.tpOptions, "tpOptions");
         this.tpOptions.Name = "tpOptions";
         this.tpOptions.UseVisualStyleBackColor = true;
         // 
         // mOptionPanel
         // 
         resources.ApplyResources(this.mOptionPanel, "mOptionPanel");
         this.mOptionPanel.Name = "mOptionPanel";
         // 
         // splitter
         // 
         resources.ApplyResources(this.splitter, "splitter");
         this.splitter.Name = "splitter";
         this.splitter.TabStop = false;
         // 
         // mOptions
         // 
         this.mOptions.AntiAliasedText = false;
         this.mOptions.Cursor = System.Windows.Forms.Cursors.Default;
         this.mOptions.DisplayMessage = "";
         resources.ApplyResources(this.mOptions, "mOptions");
         this.mOptions.EnableRedrawOptimizations = true;
         this.mOptions.FireNodeAddedEvent = false;
         this.mOptions.IsSelectionOnly = true;
         this.mOptions.LabelEdit = true;
         this.mOptions.Loading = false;
         this.mOptions.MaxLengthInlineEditing = 80;
         this.mOptions.Name = "mOptions";
         this.mOptions.PropagateUp = true;
         this.mOptions.ShowLines = false;
         this.mOptions.ShowPlusMinus = false;
         this.mOptions.ShowRootLines = false;
         this.mOptions.TopLevelContextMenu = false;
         this.mOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mOptions_AfterSelect);
         this.mOptions.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.mOptions_BeforeSelect);
         // 
         // tabControl
         // 
         resources.ApplyResources(this.tabControl, "tabControl");
         this.tabControl.Controls.Add(this.tpOptions);
         this.tabControl.Controls.Add(this.tpStartup);
         this.tabControl.Controls.Add(this.tpVServices);
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         // 
         // tpVServices
         // 
         this.tpVServices.Controls.Add(this.mVServiceDependencyManager);
         resources.ApplyResources(this.tpVServices, "tpVServices");
         this.tpVServices.Name = "tpVServices";
         this.tpVServices.UseVisualStyleBackColor = true;
         // 
         // mVServiceDependencyManager
         // 
         resources.ApplyResources(this.mVServiceDependencyManager, "mVServiceDependencyManager");
         this.mVServiceDependencyManager.Name = "mVServiceDependencyManager";
         // 
         // btHelp
         // 
         resources.ApplyResources(this.btHelp, "btHelp");
         this.btHelp.Name = "btHelp";
         this.btHelp.UseVisualStyleBackColor = true;
         this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
         // 
         // EditVAppSettings
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btCancel;
         this.Controls.Add(this.btHelp);
         this.Controls.Add(this.btOK);
         this.Controls.Add(this.btCancel);
         this.Controls.Add(this.tabControl);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "EditVAppSettings";
         this.Load += new System.EventHandler(this.EditVAppSettings_Load);
         this.tpStartup.ResumeLayout(false);
         this.tpOptions.ResumeLayout(false);
         this.tabControl.ResumeLayout(false);
         this.tpVServices.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      /// <summary>
      /// The option tree built by Populate; its BeforeSelect and AfterSelect handlers drive page
      /// switching.
      /// </summary>
      private EvteTo.CustomControls.TreeViewEx mOptions;
      private System.Windows.Forms.Panel mOptionPanel;
      private System.Windows.Forms.Splitter splitter;
      private System.Windows.Forms.TabControl tabControl;
      private System.Windows.Forms.TabPage tpOptions;
      private System.Windows.Forms.TabPage tpStartup;
      /// <summary>
      /// Initialized with this form at the end of Populate; OK reads its EntityConfig value.
      /// </summary>
      private StartupOrderControl mStartupOrder;
      private System.Windows.Forms.Button btHelp;
      private System.Windows.Forms.TabPage tpVServices;
      /// <summary>
      /// Its ApplyChanges runs first inside OK's try block, before any resource or vApp config
      /// update.
      /// </summary>
      private VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab.VServiceDependencyManager mVServiceDependencyManager;
      #endregion
   }
}
