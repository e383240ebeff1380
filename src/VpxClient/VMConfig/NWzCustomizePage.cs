/*
 * Wizard page that sets the guest customization for a clone or deploy: none, an existing
 * server-side specification, or a new one. OnLoad calls EnableControls, then Initialize, which
 * gets the spec manager, applies privilege and guest-resource checks and sets the guest type. It
 * then calls FillSpecList, which lists only specs of that guest type, and only with read
 * privilege. While the existing-spec choice is active, the list selection drives the wizard's Next
 * button. ValidateData records power-on and calls ValidateDataHelper, which writes
 * OutCloneSpec.Customization, may overwrite or create specs on the server, checks NIC counts and
 * flags unknown name or IP generators.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.ImageCustomization;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.VMConfig
{
   public class NWzCustomizePage : TocWzPage
   {
      /// <summary>
      /// Only constructs the page; privilege, spec-manager and guest-type state are set later, in
      /// Initialize, when the page loads.
      /// </summary>
      public NWzCustomizePage(TocWizard wizard)
         : base(wizard)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         // Every other member reads wizard state through mNWz, so a wizard that is not an NWz
         // makes this cast throw and construction fail.
         mNWz = (NWz)wizard;

         // Initialize TocWzPage bits
         mTitle = Resource.GetString(ResourcePrefix + "Title");
         mSubtitle = Resource.GetString(ResourcePrefix + "SubTitle");
         mTocEntry = Resource.GetString(ResourcePrefix + "Toc");
         pictureBoxWarning.Image = Resource.GetImage("icons/warning");
         // Only Deploy gets the deploy help topic; every other mode, Clone included, gets the
         // clone topic.
         if (mNWz.Mode == NWzModes.Deploy)
         {
            mPageContextID = "IDH_DEPLOY_CUSTOM";
         }
         else
         {
            mPageContextID = "IDH_CLONE_VM_GUESTCSTM";
         }
      }

      #region Initialization and exit code

      /// <summary>
      /// Initialize must run before FillSpecList, because it sets mSpecMgr and, through
      /// CheckCustomizationResources, mSpecGuestType, which the list filter uses.
      /// </summary>
      private void Initialize()
      {
         Vmomi.ServiceInstanceContent srvContent = Service.ServiceInstanceContent;

         mSpecMgr = srvContent.CustomizationSpecManager;
         mLabelError.Visible = false;
         pictureBoxWarning.Visible = false;

         // The no-customization default is set before buttons may be disabled, so a user without
         // rights is left on the choice that yields a null customization.
         mNoCustBtn.Checked = true;
         bool custPriv = CheckCustomizePrivilege();
         if (custPriv)
         {
            // Resources are checked only with the customize privilege, so without it
            // mSpecGuestType is not set and no resource error is shown.
            custPriv = CheckCustomizationResources();
         }
         mUseSpecBtn.Enabled = custPriv;
         mNewSpecBtn.Enabled = custPriv;
         mNoCustBtn.Enabled = custPriv;
         mEditSpec.Visible = custPriv;
         mHeaderLabel.Enabled = custPriv;

         // check readcustspec priv
         if (!CheckReadCustSpecsPrivilege())
         {
            // Even with customize rights, existing specs cannot be chosen without read access,
            // since the list is not filled in that case.
            mUseSpecBtn.Enabled = false;
         }
      }

      /// <summary>
      /// Runs EnableControls, then Initialize, then the read-privilege gate. Initialize then
      /// overrides the edit checkbox visibility that EnableControls set.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         // Enable/Disable specs and other controls
         EnableControls();

         Initialize();

         // The same inventory-root privilege check as in Initialize decides whether the spec list
         // is read from the server at all.
         if (CheckReadCustSpecsPrivilege())
         {
            FillSpecList();
         }

         base.OnLoad(e);
      }

      /// <summary>
      /// Check if VM has customization resources
      /// 1. If customization is installed.
      /// </summary>
      /// <returns></returns>
      bool CheckCustomizationResources()
      {
         string guestId;
         // The guest type comes from the original VM's configured guest id; the page uses it to
         // filter listed specs and to type new ones.
         Vmomi.Vm.ConfigInfo cfg = mNWz.OriginalVM.GetConfig();
         guestId = cfg.GuestId;
         // A case-sensitive prefix test decides the type: "winXPProGuest" gives "Windows", while
         // "rhel7Guest", or any id not starting with "win", gives "Linux".
         mSpecGuestType = (guestId.StartsWith("win")) ? "Windows" : "Linux";

         // Check if VM has customization resources
         try
         {
            // CheckResources reports a problem only by throwing. Any exception is shown beside the
            // list and counts as missing resources, which disables the customization choices.
            mSpecMgr.CheckResources(guestId);
            // if no exception, then OK.
            return true;
         }
         catch (Exception ex)
         {
            ShowCheckResourcesError(ex);
            return false;
         }
      }

      /// <summary>
      /// Check for if the user has the customize privilege
      /// </summary>
      /// <returns></returns>
      bool CheckCustomizePrivilege()
      {
         // Fast path if mNWz is not initialized
         if (mNWz == null || mNWz.OriginalVM == null)
         {
            // Without a wizard VM there is nothing to check against, so the privilege counts as
            // held.
            return true;
         }
         // The customize privilege is checked on the source VM itself, not on the inventory root.
         VmomiSupport.PrivilegeId smpriv = VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.Customize;
         // else check if the user has the cutomize privilges
         return (Helper.CheckPrivilegeOnEntity(mNWz.OriginalVM, smpriv));
      }

      /// <summary>
      /// Read access to specs is checked on the inventory root object, not on the VM; the result of
      /// Helper.CheckPrivilegeOnEntity is passed straight through.
      /// </summary>
      bool CheckReadCustSpecsPrivilege()
      {
         // if privilege is missing do not enale managespecs checkbox
         if (Helper.CheckPrivilegeOnEntity(Service.Inventory.Root.ManagedObject, VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.ReadCustSpecs))
         {
            return true;
         }
         else
         {
            return false;
         }
      }

      void ShowCheckResourcesError(Exception ex)
      {
         mLabelError.Text = ex.Message;
         // A maximum height of 0 leaves height unlimited, so a long message wraps at the list's
         // width instead of widening the label.
         mLabelError.MaximumSize = new System.Drawing.Size(mSpecList.Width, 0);
         mLabelError.Visible = true;
         pictureBoxWarning.Visible = true;
      }


      /// <summary>
      /// Adds one summary row whose value depends on the checked radio button. SelectedItems[0]
      /// relies on Next being disabled while the list has no selection. If the existing-spec button
      /// is checked on another tab, the row gets no value.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {

         ListViewItem item = new ListViewItem(Resource.GetString("NWz.Summary.Customize"));
         if (mNewSpecBtn.Checked)
         {
            item.SubItems.Add(Resource.GetString("NWz.Summary.CustomizeCreateSpec"));
         }
         else if (mNoCustBtn.Checked)
         {
            item.SubItems.Add(Resource.GetString("NWz.Summary.CustomizeNone"));
         }
         else if (mUseSpecBtn.Checked && (mTabControl.SelectedTab == mTabSpecManager))
         {
            Vmomi.CustomizationSpecInfo srvSpec = (Vmomi.CustomizationSpecInfo)mSpecList.SelectedItems[0].Tag;
            item.SubItems.Add(srvSpec.Name);
         }
         list.Items.Add(item);
      }

      /// <summary>
      /// Get list of specs from ServiceContent. Call only if user has read permission
      /// </summary>
      /// <returns></returns>
      public void FillSpecList()
      {
         // parse all specs & fill spec list
         try
         {
            // Clearing first keeps repeated calls from duplicating rows.
            mSpecList.Items.Clear();
            Vmomi.CustomizationSpecInfoArray specs = mSpecMgr.GetInfo();
            foreach (Vmomi.CustomizationSpecInfo srvSpec in specs)
            {
               // Type is compared exactly with mSpecGuestType, so on a "Windows" page a spec typed
               // "Linux" is skipped.
               if (srvSpec.Type == mSpecGuestType)
               {
                  ListViewItem item = mSpecList.Items.Add(srvSpec.Name);
                  item.SubItems.Add(srvSpec.Type);
                  // Newlines become spaces so a multi-line description fits in one list cell.
                  string desc = srvSpec.Description.Replace('\n', ' ');
                  item.SubItems.Add(desc);
                  item.SubItems.Add(srvSpec.LastUpdateTime.ToString());
                  // The Tag keeps the server's spec info; AddSummaryItems and ValidateDataHelper
                  // read its Name from the selected row.
                  item.Tag = srvSpec;
               }
            }
         }
         catch (Exception ex)
         {
            // A failure while reading or filling is reported once; rows added before the failure
            // stay in the list.
            Helper.ConsumeException(ex);
            Dialogs.ShowError(Resource.GetString(ResourcePrefix + "ErrorReadingSpec"), mTitle);
         }
      }

      #endregion

      /// <summary>
      /// The power-on choice is copied before validation, so it is recorded even if validation then
      /// fails.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (mNWz.Mode == NWzModes.Clone || mNWz.Mode == NWzModes.Deploy)
         {
            mNWz.OutCloneSpec.PowerOn = mPowerOnCheckbox.Checked;
         }
         PageValidationResult result = PageValidationResult.Failure;
         try
         {
            result = ValidateDataHelper();
         }
         catch (Exception ex)
         {
            // Any exception from ValidateDataHelper is shown to the user, and the page reports
            // Failure because result keeps its initial value.
            Dialogs.ShowException(ex, mTitle);
         }
         return result;
      }

      public PageValidationResult ValidateDataHelper()
      {
         int numOfNics = 0;
         VpxDebug.Assert(mNWz.Mode == NWzModes.Clone || mNWz.Mode == NWzModes.Deploy);
         // The VM's NIC count is used to initialise new specs and is compared with the chosen
         // spec's NIC settings further down.
         numOfNics = Utilities.CountNics(mNWz.OriginalVM);

         if (mUseSpecBtn.Checked)
         {
            Vmomi.CustomizationSpecInfo specinfo = null;
            Vmomi.CustomizationSpecItem spec = null;
            if (mTabControl.SelectedTab == mTabSpecManager)
            {
               // Only the summary info is kept in the list, so the full spec item is fetched from
               // the manager by name.
               specinfo = (Vmomi.CustomizationSpecInfo)mSpecList.SelectedItems[0].Tag;
               spec = mSpecMgr.Get(specinfo.Name);
            }

            // The below block is for spec customers who do not want publicKey in specs.
            bool checkPublicKey = Utilities.CheckPublicKey(mSpecMgr, spec);
            // If CheckPublicKey fails and the user declines the error prompt, validation stops.
            // Accepting sets publicKeyDeleted, which forces the edit step and a server overwrite.
            bool publicKeyDeleted = false;
            if (false == checkPublicKey)
            {
               if (false == Utilities.DisplayPublicKeyError())
               {
                  return PageValidationResult.Failure;
               }
               publicKeyDeleted = true;
            }

            // Check if original spec has DeleteAccounts as true
            bool specChanged = false;
            // Exact type comparison means only WinOptions itself is inspected; No is the default
            // button, and answering No aborts. Yes clears DeleteAccounts and marks the spec
            // changed.
            Vmomi.Vm.Customization.Options mCustOptions = spec.Spec.Options;
            if (mCustOptions.GetType() == typeof(Vmomi.Vm.Customization.WinOptions))
            {
               if (((Vmomi.Vm.Customization.WinOptions)mCustOptions).DeleteAccounts == true)
               {
                  if (DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowWarning( Resource.GetString("ImageCustomization.CustomizationSpecificationManager.SpecWithDelAccnt"),
                                                                                    Resource.GetString("ImageCustomization.CustomizationSpecificationManager.ErrorCaption"),
                                                                                    MessageBoxButtons.YesNo,
                                                                                    MessageBoxDefaultButton.Button2))
                  {
                     ((Vmomi.Vm.Customization.WinOptions)mCustOptions).DeleteAccounts = false;
                     specChanged = true;
                  }
                  else
                  {
                     return PageValidationResult.Failure;
                  }
               }
            }

            // Edits alone are not written back: the overwrite runs only when a public key was
            // removed or DeleteAccounts was cleared. Otherwise the edited spec is used for this
            // clone only.
            if (mEditSpec.Checked || publicKeyDeleted || specChanged)
            {
               // Edit spec if required however don't allow NICs to be added/removed
               if (mEditSpec.Checked || publicKeyDeleted)
               {
                  // With AskToSave false, nothing is saved from this run; Run returning false
                  // aborts the page, and the using block disposes it either way.
                  using (WzCustomize wz = new WzCustomize(spec))
                  {
                     wz.VimContext = mWizard.VimContext;
                     wz.AskToSave = false;
                     if (wz.Run(mNWz) == false)
                     {
                        return PageValidationResult.Failure;
                     }
                  }
               }

               // overwrite modified spec
               if (publicKeyDeleted || specChanged)
               {
                  try
                  {
                     // Only a ConcurrentAccess fault is caught; any other failure reaches
                     // ValidateData, which shows it and fails the page.
                     mSpecMgr.Overwrite(spec);
                  }
                  catch (Vmomi.Fault.ConcurrentAccess concurErr)
                  {
                     Helper.ConsumeException(concurErr);
                     if (DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowWarning( Resource.GetString("ImageCustomization.CustomizationSpecificationManager.OverwriteWarning"),
                                                                                       Resource.GetString("ImageCustomization.CustomizationSpecificationManager.ErrorCaption"),
                                                                                       MessageBoxButtons.YesNo,
                                                                                       MessageBoxDefaultButton.Button2))
                     {
                        // On Yes, the overwrite is retried without the change version read
                        // earlier. On No, the server copy stays unchanged but the local spec is
                        // still used.
                        spec.Info.ChangeVersion = null;
                        mSpecMgr.Overwrite(spec);
                     }
                  }
               }
            }

            // The spec goes into the clone request whether or not it was edited or written back.
            mNWz.OutCloneSpec.Customization = spec.Spec;
         }
         else if (mNewSpecBtn.Checked)
         {
            // create new spec
            Vmomi.Vm.Customization.Specification srvSpec = new Vmomi.Vm.Customization.Specification();
            // The new spec starts with the page's guest type and the VM's NIC count, so the later
            // NIC-count check holds unless the spec is changed.
            Utilities.InitializeSpecification(srvSpec, mSpecGuestType, false, numOfNics);

            Vmomi.CustomizationSpecInfo srvSpecInfo = new Vmomi.CustomizationSpecInfo();
            Vmomi.CustomizationSpecItem spec = new Vmomi.CustomizationSpecItem();
            spec.Info = srvSpecInfo;
            // The new spec has an empty name and description; only its Type is set here.
            srvSpecInfo.Name = "";
            srvSpecInfo.Description = "";
            srvSpecInfo.Type = mSpecGuestType;

            spec.Spec = srvSpec;

            // Disposed in finally because early returns and exceptions both leave this block;
            // CanAddDeleteNIC is false so the NIC count matches the VM.
            WzCustomize wz = new WzCustomize(spec);
            try
            {
                wz.VimContext = mWizard.VimContext;
                wz.AskToSave = true;
                wz.SetGuestOS(mSpecGuestType);
                wz.CanAddDeleteNIC = false;

                if (wz.Run(mNWz) == true)
                {
                    // The customization is assigned before Create, so if Create throws,
                    // OutCloneSpec already holds it although the page reports Failure.
                    mNWz.OutCloneSpec.Customization = srvSpec;
                }
                else
                {
                    return PageValidationResult.Failure;
                }

                if (wz.Save)
                {
                    // The new spec is stored on the server only if Save is set after a successful
                    // Run.
                    mSpecMgr.Create(spec);
                }
            }
            finally
            {
                if (wz != null) wz.Dispose();
            }
        }
        else
        {
            // With no customization, skipCustomization stays true and the input page is skipped.
            mNWz.OutCloneSpec.Customization = null;
        }

        // Starts true and is cleared when any unknown name or IP generator is found, since those
        // values must then be asked for.
        bool skipCustomization = true;

        if (mNWz.OutCloneSpec.Customization != null)
        {
            Vmomi.Vm.Customization.Specification specFromServer = mNWz.OutCloneSpec.Customization;
            if (null != specFromServer)
            {
                Vmomi.Vm.Customization.NameGenerator unknownNamegenerator = null;
                // Exact types select the name generator: LinuxPrep gives HostName and Sysprep
                // gives UserData.ComputerName. Any other identity leaves it null, and
                // HasUnknownNameTypeGen keeps its previous value.
                if (specFromServer.Identity.GetType() == typeof(Vmomi.Vm.Customization.LinuxPrep))
                {
                    Vmomi.Vm.Customization.LinuxPrep linuxPrep = (Vmomi.Vm.Customization.LinuxPrep)specFromServer.Identity;
                    unknownNamegenerator = linuxPrep.HostName;
                }
                else if (specFromServer.Identity.GetType() == typeof(Vmomi.Vm.Customization.Sysprep))
                {
                    Vmomi.Vm.Customization.Sysprep sysPrep = (Vmomi.Vm.Customization.Sysprep)specFromServer.Identity;
                    unknownNamegenerator = sysPrep.UserData.ComputerName;
                }

                // Check if NIC settings are not consistent
                if (specFromServer.NicSettingMap.Count != numOfNics)
                {
                    // The message gets the spec's NIC count, then the VM's; a spec with 2 entries
                    // for a 1-NIC VM fails here.
                    string msg = Resource.GetString(ResourcePrefix + "IncompatibleNicSetting");
                    Dialogs.ShowError(string.Format(msg, specFromServer.NicSettingMap.Count, numOfNics), mTitle);
                    return PageValidationResult.Failure;
                }

                if (unknownNamegenerator != null)
                {
                    // Any other generator type clears the flag, so a previously chosen spec cannot
                    // leave it set.
                    if (unknownNamegenerator.GetType() == typeof(Vmomi.Vm.Customization.UnknownNameGenerator))
                    {
                        mNWz.HasUnknownNameTypeGen = true;
                        skipCustomization = false;
                    }
                    else
                    {
                        mNWz.HasUnknownNameTypeGen = false;
                    }
                }

                // UnknownIPTypeGens is indexed like NicSettingMap; a null entry leaves its slot
                // unchanged. The `is` test also accepts subclasses of UnknownIpGenerator.
                for (int i = 0; i < specFromServer.NicSettingMap.Count; ++i)
                {
                    if (specFromServer.NicSettingMap[i] != null)
                    {
                        if (specFromServer.NicSettingMap[i].Adapter.Ip is Vmomi.Vm.Customization.UnknownIpGenerator)
                        {
                            mNWz.UnknownIPTypeGens[i] = true;
                            skipCustomization = false;
                        }
                        else
                        {
                            mNWz.UnknownIPTypeGens[i] = false;
                        }
                    }
                }

            }
        }
        // Example: a Sysprep spec with a fixed computer name and fixed IPs on every NIC passes
        // true, so the input page is skipped.
        mNWz.SkipCustomizationInputPage(skipCustomization);

        return PageValidationResult.Success;
    }
      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The owning wizard; it holds the mode, privileges, the clone spec being built and the flags
      /// this page sets.
      /// </summary>
      private NWz mNWz;
      private System.Windows.Forms.RadioButton mNoCustBtn;
      private System.Windows.Forms.RadioButton mUseSpecBtn;
      private System.Windows.Forms.RadioButton mNewSpecBtn;
      /// <summary>
      /// Set by Initialize from the service content and used for every spec read, check, overwrite
      /// and create.
      /// </summary>
      private Vmomi.CustomizationSpecManager mSpecMgr;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.ListView mSpecList;
      private System.Windows.Forms.ColumnHeader mNameClm;
      private System.Windows.Forms.ColumnHeader mTypeClm;
      private System.Windows.Forms.ColumnHeader mDescriptionClm;
      private System.Windows.Forms.ColumnHeader mDateColm;
      private System.Windows.Forms.CheckBox mEditSpec;

      /// <summary>
      /// Either "Windows" or "Linux" once CheckCustomizationResources runs; it stays null without
      /// the customize privilege.
      /// </summary>
      private string mSpecGuestType;
      private System.Windows.Forms.Label mHeaderLabel;
      private System.Windows.Forms.Label mLabelError;
      private TabControl mTabControl;
      private TabPage mTabSpecManager;
      private System.Windows.Forms.PictureBox pictureBoxWarning;
      protected System.Windows.Forms.CheckBox mPowerOnCheckbox;
      private System.Windows.Forms.Panel mPowerOnPanel;
      private System.Windows.Forms.Panel mMainPanel;

      /// <summary>
      /// The getter is false outside Clone and Deploy whatever the checkbox shows; the setter
      /// asserts it is used only in those modes.
      /// </summary>
      public bool PowerOnAfter
      {
         get
         {
            return ((mNWz.Mode == NWzModes.Clone || mNWz.Mode == NWzModes.Deploy)
                                        && mPowerOnCheckbox.Checked);
         }
         set
         {
            VpxDebug.Assert(mNWz.Mode == NWzModes.Clone || mNWz.Mode == NWzModes.Deploy,
                         "PowerOnAfter misused!");
            mPowerOnCheckbox.Checked = value;
         }
      }
      /// <summary>
      /// Prefix for this page's resource string keys.
      /// </summary>
      private string ResourcePrefix = "NWz.NWzCustomizePage.";
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzCustomizePage));
         this.mNoCustBtn = new System.Windows.Forms.RadioButton();
         this.mUseSpecBtn = new System.Windows.Forms.RadioButton();
         this.mNewSpecBtn = new System.Windows.Forms.RadioButton();
         this.mSpecList = new System.Windows.Forms.ListView();
         this.mNameClm = new System.Windows.Forms.ColumnHeader();
         this.mTypeClm = new System.Windows.Forms.ColumnHeader();
         this.mDescriptionClm = new System.Windows.Forms.ColumnHeader();
         this.mDateColm = new System.Windows.Forms.ColumnHeader();
         this.mEditSpec = new System.Windows.Forms.CheckBox();
         this.mHeaderLabel = new System.Windows.Forms.Label();
         this.mLabelError = new System.Windows.Forms.Label();
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mTabSpecManager = new System.Windows.Forms.TabPage();
         this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
         this.mPowerOnCheckbox = new System.Windows.Forms.CheckBox();
         this.mPowerOnPanel = new System.Windows.Forms.Panel();
         this.mMainPanel = new System.Windows.Forms.Panel();
         this.mTabControl.SuspendLayout();
         this.mTabSpecManager.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
         this.mPowerOnPanel.SuspendLayout();
         this.mMainPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mNoCustBtn
         // 
         this.mNoCustBtn.Checked = true;
         resources.ApplyResources(this.mNoCustBtn, "mNoCustBtn");
         this.mNoCustBtn.Name = "mNoCustBtn";
         this.mNoCustBtn.TabStop = true;
         this.mNoCustBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mUseSpecBtn
         // 
         resources.ApplyResources(this.mUseSpecBtn, "mUseSpecBtn");
         this.mUseSpecBtn.Name = "mUseSpecBtn";
         this.mUseSpecBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mNewSpecBtn
         // 
         resources.ApplyResources(this.mNewSpecBtn, "mNewSpecBtn");
         this.mNewSpecBtn.Name = "mNewSpecBtn";
         this.mNewSpecBtn.CheckedChanged += new System.EventHandler(this.CheckedChanged);
         // 
         // mSpecList
         // 
         resources.ApplyResources(this.mSpecList, "mSpecList");
         this.mSpecList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameClm,
            this.mTypeClm,
            this.mDescriptionClm,
            this.mDateColm});
         this.mSpecList.FullRowSelect = true;
         this.mSpecList.HideSelection = false;
         this.mSpecList.MultiSelect = false;
         this.mSpecList.Name = "mSpecList";
         this.mSpecList.ShowItemToolTips = true;
         this.mSpecList.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mSpecList.UseCompatibleStateImageBehavior = false;
         this.mSpecList.View = System.Windows.Forms.View.Details;
         this.mSpecList.SelectedIndexChanged += new System.EventHandler(this.mSpecList_SelectedIndexChanged);
         // 
         // mNameClm
         // 
         resources.ApplyResources(this.mNameClm, "mNameClm");
         // 
         // mTypeClm
         // 
         resources.ApplyResources(this.mTypeClm, "mTypeClm");
         // 
         // mDescriptionClm
         // 
         resources.ApplyResources(this.mDescriptionClm, "mDescriptionClm");
         // 
         // mDateColm
         // 
         resources.ApplyResources(this.mDateColm, "mDateColm");
         // 
         // mEditSpec
         // 
         resources.ApplyResources(this.mEditSpec, "mEditSpec");
         this.mEditSpec.Name = "mEditSpec";
         // 
         // mHeaderLabel
         // 
         resources.ApplyResources(this.mHeaderLabel, "mHeaderLabel");
         this.mHeaderLabel.Name = "mHeaderLabel";
         // 
         // mLabelError
         // 
         resources.ApplyResources(this.mLabelError, "mLabelError");
         this.mLabelError.Name = "mLabelError";
         // 
         // mTabControl
         // 
         this.mTabControl.Controls.Add(this.mTabSpecManager);
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         // 
         // mTabSpecManager
         // 
         this.mTabSpecManager.Controls.Add(this.mSpecList);
         resources.ApplyResources(this.mTabSpecManager, "mTabSpecManager");
         this.mTabSpecManager.Name = "mTabSpecManager";
         this.mTabSpecManager.UseVisualStyleBackColor = true;
         // 
         // pictureBoxWarning
         // 
         resources.ApplyResources(this.pictureBoxWarning, "pictureBoxWarning");
         this.pictureBoxWarning.Name = "pictureBoxWarning";
         this.pictureBoxWarning.TabStop = false;
         // 
         // mPowerOnCheckbox
         // 
         resources.ApplyResources(this.mPowerOnCheckbox, "mPowerOnCheckbox");
         this.mPowerOnCheckbox.Name = "mPowerOnCheckbox";
         // 
         // mPowerOnPanel
         // 
         this.mPowerOnPanel.Controls.Add(this.mPowerOnCheckbox);
         resources.ApplyResources(this.mPowerOnPanel, "mPowerOnPanel");
         this.mPowerOnPanel.Name = "mPowerOnPanel";
         // 
         // mMainPanel
         // 
         this.mMainPanel.Controls.Add(this.mEditSpec);
         this.mMainPanel.Controls.Add(this.mNoCustBtn);
         this.mMainPanel.Controls.Add(this.mHeaderLabel);
         this.mMainPanel.Controls.Add(this.mTabControl);
         this.mMainPanel.Controls.Add(this.mLabelError);
         this.mMainPanel.Controls.Add(this.pictureBoxWarning);
         this.mMainPanel.Controls.Add(this.mUseSpecBtn);
         this.mMainPanel.Controls.Add(this.mNewSpecBtn);
         resources.ApplyResources(this.mMainPanel, "mMainPanel");
         this.mMainPanel.Name = "mMainPanel";
         // 
         // NWzCustomizePage
         // 
         this.Controls.Add(this.mMainPanel);
         this.Controls.Add(this.mPowerOnPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzCustomizePage";
         this.mTabControl.ResumeLayout(false);
         this.mTabSpecManager.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
         this.mPowerOnPanel.ResumeLayout(false);
         this.mMainPanel.ResumeLayout(false);
         this.mMainPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion //Windows Form Designer generated code

      /// <summary>
      /// The spec tab and edit checkbox show only for the existing-spec choice. Then Next follows
      /// the list selection through its handler, called with null arguments it does not read. Any
      /// other choice enables Next.
      /// </summary>
      public void EnableControls()
      {
         mTabControl.Visible = mUseSpecBtn.Checked;
         mEditSpec.Visible = mUseSpecBtn.Checked;
         if (mUseSpecBtn.Checked)
         {
            if (mTabControl.SelectedTab == mTabSpecManager)
            {
               mSpecList_SelectedIndexChanged(null, null);
            }
         }
         else
         {
            mNWz.NextEnabled = true;
         }
      }

      /// <summary>
      /// Handles all three radio buttons, so one switch fires it twice (one button unchecked, one
      /// checked); EnableControls gives the same result each time.
      /// </summary>
      private void CheckedChanged(object sender, System.EventArgs e)
      {
         EnableControls();
      }

      /// <summary>
      /// Next is enabled only while a spec row is selected; the method returns early, leaving Next
      /// alone, when another tab is selected.
      /// </summary>
      private void mSpecList_SelectedIndexChanged(object sender,
                                                  System.EventArgs e)
      {
         // Check if selected tab is specList and something is selected
         if (mTabControl.SelectedTab != mTabSpecManager)
         {
            return;
         }

         if (mSpecList.SelectedIndices.Count != 0)
         {
            mNWz.NextEnabled = true;
         }
         else
         {
            mNWz.NextEnabled = false;
         }
      }

      /// <summary>
      /// Controls are re-evaluated each time the page is shown. Without the PowerOn privilege the
      /// box is disabled and unchecked. In modes other than Deploy or Clone the whole power panel
      /// is hidden.
      /// </summary>
      public override void OnActivate()
      {
         EnableControls();
         mWizard.FocusNext();
         // currently, the power controls are only relevant for deploy/clone
         if (mNWz.Mode == NWzModes.Deploy || mNWz.Mode == NWzModes.Clone)
         {
            // power: OFF
            if (!mNWz.Privileges.PowerOn)
            {
               mPowerOnCheckbox.Enabled = false;
               mPowerOnCheckbox.Checked = false;
            }
         }
         else
         {
            mPowerOnPanel.Visible = false;
         }
      }
   }
}
