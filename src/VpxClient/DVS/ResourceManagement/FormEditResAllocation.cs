/*
 * Runs a modal dialog that creates or edits a network resource pool's name, description, shares,
 * limit and priority tag. The caller constructs the form and then calls Init with a getter for
 * existing pools, the pool to edit (null for a new one), a shares ceiling and a priority-tag flag;
 * Init picks the system or user-defined layout and fills the controls. The OK handler checks the
 * name and the limit and keeps the dialog open on failure. After an OK result the caller reads
 * NewConfigSpec, which rebuilds a spec from the controls and returns null when an existing pool is
 * unchanged. ComboItem pairs each shares level with its display text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Vmomi.Dvs;
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;
using QuabeVia.Utils;

namespace VpxClient.DVS.ResourceManagement
{
   public partial class FormEditResAllocation : Form
   {
      #region Public interface

      /// <summary>
      /// Called again at every use rather than once, so duplicate-name checks and unique-name
      /// generation see the pool list as it is at that moment.
      /// </summary>
      public delegate IEnumerable<NetworkResourcePool> ResourcePoolsGetter();

      public FormEditResAllocation()
      {
         this.InitializeComponent();
         // this needs to be done before our custom initialization (which depends on autoScaleBaseSize values)
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // Fills the shares combo and sets control ranges; Init depends on these items being
         // present, so it must run after the constructor.
         this.InitControls();

         this.mSharesNum.ValueAutocorrected 
            += new EvteTo.CustomControls.StringEventHandler(mSharesNum_ValueAutocorrected);
         this.mLimits.OnInputCompleted 
            += new EvteTo.CustomControls.OnInputCompleted(mLimits_OnInputCompleted);

         // mBtnOK carries no DialogResult: this handler sets OK once validation passes.
         this.mBtnOK.Click += new EventHandler(mBtnOK_Click);
      }

      /// <summary>
      /// Must be called once after construction and before the dialog is shown; a null resourcePool
      /// selects the new-pool path.
      /// </summary>
      public void Init(ResourcePoolsGetter existingResourcePools, NetworkResourcePool resourcePool, 
         int maxSharesCount, bool priorityTagSupported)
      {
         mExistingResourcePools = existingResourcePools;
         VpxDebug.Assert(mExistingResourcePools != null, "Getter for exising network resource pools is not specified.");
         // An empty-list fallback lets GetUniqueResourcePoolName and the duplicate-name check call
         // the getter without null checks.
         if (mExistingResourcePools == null)
            mExistingResourcePools = delegate { return new List<NetworkResourcePool>(); };

         mResourcePool = resourcePool;
         mMaxSharesCount = maxSharesCount;
         // The mode must be set before the ResPoolName and ResPoolDescription setters run, because
         // they write to either the label or the text box depending on mIsSystemResourcePool.
         SwitchSystemResourcePoolMode(Util.IsSystemResourcePool(mResourcePool));
         // Likewise set before the ResPoolPriorityTag setter, which ignores its value and selects
         // index 0 when tags are unsupported.
         SwitchPriorityTagSupport(priorityTagSupported);

         if (mResourcePool == null)
            InitForNewUserDefinedResourcePool();
         else
            InitForExistingResourcePool();
      }

      /// <summary>
      /// Built fresh from the controls on each read. For a new pool Key and ConfigVersion are left
      /// unset. Example: an existing pool with Limit 500, Normal shares and tag 2, read back
      /// unchanged with the same name and description, gives null.
      /// </summary>
      public NetworkResourcePool.ConfigSpec NewConfigSpec
      {
         get
         {
            NetworkResourcePool.AllocationInfo allocInfo = new NetworkResourcePool.AllocationInfo();

            allocInfo.Shares = new SharesInfo();
            // With no selected item, Shares stays a new SharesInfo whose level is never assigned
            // here.
            ComboItem item = (mSharesCombo.SelectedItem as ComboItem);
            if (item != null)
            {
               if ((SharesInfo.Level)item.Value == SharesInfo.Level.custom)
               {
                  allocInfo.Shares.Level_ = SharesInfo.Level.custom;
                  allocInfo.Shares.Shares = Convert.ToInt32(this.mSharesNum.Value);
               }
               else
               {
                  allocInfo.Shares.Level_ = (SharesInfo.Level)item.Value;
               }
            }
            // -1 encodes "unlimited"; InitForExistingResourcePool reads the same -1 back into the
            // checkbox.
            allocInfo.Limit = mUnlimitedChk.Checked ? -1 : Convert.ToInt64(this.mLimits.Value);
            allocInfo.PriorityTag = ResPoolPriorityTag;
            
            NetworkResourcePool.ConfigSpec spec = new NetworkResourcePool.ConfigSpec();
            spec.Name = ResPoolName;
            spec.Description = ResPoolDescription;
            spec.AllocationInfo = allocInfo;
            
            // Return null if the allocation details have not been changed
            if (this.mResourcePool != null && this.mResourcePool.AllocationInfo_ != null)
            {
               // Shares counts are compared only for the custom level, because other levels carry
               // no count from this form.
               if (this.mResourcePool.AllocationInfo_.Limit == allocInfo.Limit &&
                  this.mResourcePool.AllocationInfo_.Shares != null &&
                  this.mResourcePool.AllocationInfo_.Shares.Level_ == allocInfo.Shares.Level_ &&
                  (allocInfo.Shares.Level_ != SharesInfo.Level.custom ||
                  this.mResourcePool.AllocationInfo_.Shares.Shares == allocInfo.Shares.Shares) &&
                  this.mResourcePool.AllocationInfo_.PriorityTag == ResPoolPriorityTag &&
               !CheckResPoolNameChanged() && !CheckResPoolDescChanged())
               {
                  spec = null;
               }
               else
               {
                  // Setting the key and config version which is the minimum permissible.
                  spec.Key = mResourcePool.Key;
                  spec.ConfigVersion = mResourcePool.ConfigVersion;
               }
            }

            return spec;
         }
      }

      #endregion

      #region Event handlers

      /// <summary>
      /// Checks run in order and stop at the first failure; DialogResult.None keeps the form open.
      /// System pools skip both name checks because their name is a read-only label.
      /// </summary>
      private void mBtnOK_Click(object sender, EventArgs e)
      {
         if (!mIsSystemResourcePool && mResPoolNameTextBox.Text.Trim() == String.Empty)
         {
            Dialogs.ShowError(this,
               VpxClient.Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.ResourcePoolRequired"),
               Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Validation.ErrorTitle"));
            DialogResult = DialogResult.None;
         }
         //Check if resource pool name is duplicate only if user wants to change the name,
         // and not in the case when user only changed the allocations.
         else if (!mIsSystemResourcePool && CheckResPoolNameChanged()
            && Util.CheckForExistingResourcePoolName(mExistingResourcePools(), ResPoolName))
         {
            Dialogs.ShowError(this,
               VpxClient.Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.DuplicateResoucePoolName"),
               Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Validation.ErrorTitle"));
            DialogResult = DialogResult.None;
         }
         else if (!this.mLimits.DoValidation())
         {
            DialogResult = DialogResult.None;
         }
         else
         {
            DialogResult = DialogResult.OK;
         }
      }

      private void mUnlimitedChk_CheckedChanged(object sender, EventArgs e)
      {
         this.mLimits.Enabled = !this.mUnlimitedChk.Checked;
      }

      private void mSharesCombo_SelectedIndexChanged(object sender, EventArgs e)
      {
         ComboItem item = (mSharesCombo.SelectedItem as ComboItem);
         if (item != null)
         {
            this.mSharesNum.Visible = (SharesInfo.Level)item.Value == SharesInfo.Level.custom;
         }
      }

      /// <summary>
      /// Clamps typed values into [Min, Max]; with the 1..10000 range set in InitControls, typing 0
      /// becomes 1 and 20000 becomes 10000.
      /// </summary>
      private void mLimits_TextChanged(object sender, EventArgs e)
      {
         if (this.mLimits.Value < this.mLimits.Min)
         {
            this.mLimits.Value = this.mLimits.Min;
         }
         else if (this.mLimits.Value > this.mLimits.Max)
         {
            this.mLimits.Value = this.mLimits.Max;
         }
      }

      /// <summary>
      /// Raised by the shares control when it corrects an out-of-range entry; the message shows the
      /// current Minimum and Maximum.
      /// </summary>
      private void mSharesNum_ValueAutocorrected(object sender, EvteTo.CustomControls.StringEventArgs e)
      {
         Dialogs.ShowError(this, String.Format(Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Format_SharesValidation"),
            this.mSharesNum.Minimum, this.mSharesNum.Maximum),
            Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Validation.ErrorTitle"));
      }

      /// <summary>
      /// Only a too-large entry produces a message here; other corrections pass silently.
      /// </summary>
      private void mLimits_OnInputCompleted(Control inputCtrl, EvteTo.CustomControls.InputCorrectness corr)
      {
         if (corr == EvteTo.CustomControls.InputCorrectness.TooBig)
         {
            Dialogs.ShowError(this, String.Format(Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Format_LimitValidation"),
               this.mLimits.Min, this.mLimits.Max),
               Common.Localization.Resource.GetString("DVS.ResourceManagement.FormEditResAllocation.Validation.ErrorTitle"));
         }
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         if (mResourcePool == null)
            VmHelp.ShowHTMLHelp("IDH_VDSRESOURCE_ADD");
         else
            VmHelp.ShowHTMLHelp("IDH_VDSRESOURCE_EDIT");
      }

      #endregion

      #region Private helpers

      /// <summary>
      /// Overrides designer defaults: the limit range becomes 1..10000 and the checkbox starts
      /// unchecked. Combo order is custom, high, normal, low, each item carrying its
      /// SharesInfo.Level as Value.
      /// </summary>
      private void InitControls()
      {
         this.SwitchSystemResourcePoolMode(false);

         this.mSharesCombo.Items.Clear();
         this.mSharesCombo.Items.Add(new ComboItem(Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Custom"), SharesInfo.Level.custom));
         this.mSharesCombo.Items.Add(new ComboItem(Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.High"), SharesInfo.Level.high));
         this.mSharesCombo.Items.Add(new ComboItem(Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Normal"), SharesInfo.Level.normal));
         this.mSharesCombo.Items.Add(new ComboItem(Resource.GetString("DVS.ResourceManagement.ResourcePool.Shares.Low"), SharesInfo.Level.low));

         this.mSharesNum.Minimum = 1;
         this.mSharesNum.Maximum = Int32.MaxValue;
         // Maximum is widened here and narrowed later to mMaxSharesCount by the Init paths.
         this.mSharesNum.Value = this.mSharesNum.Maximum;

         this.mUnlimitedChk.Checked = false;
         this.mLimits.Min = 1;
         this.mLimits.Max = 10000;
         this.mLimits.Value = this.mLimits.Max;
      }

      // This initializations is only for the new resource pool.
      private void InitForNewUserDefinedResourcePool()
      {
         ResPoolName = Util.GetUniqueResourcePoolName(mExistingResourcePools());
         SetResourcePoolOriginLabel();
         ResPoolDescription = string.Empty;

         // The loop has no break, but only one item carries the normal level, so exactly that item
         // is selected.
         foreach (ComboItem item in mSharesCombo.Items)
         {
            if ((SharesInfo.Level)item.Value == SharesInfo.Level.normal)
            {
               mSharesCombo.SelectedItem = item;
            }
         }
         mSharesNum.Visible = false;
         // The shares ceiling comes from Init's maxSharesCount and is applied only after
         // selection, in both init paths.
         this.mSharesNum.Maximum = mMaxSharesCount;
         this.mUnlimitedChk.Checked = true;
         this.mLimits.Enabled = false;
         // Null selects combo index 0 through the ResPoolPriorityTag setter.
         ResPoolPriorityTag = null;
      }

      // This initializations is only for the existing resource pool.
      private void InitForExistingResourcePool()
      {
         ResPoolName = mResourcePool.Name;
         SetResourcePoolOriginLabel();
         ResPoolDescription = mResourcePool.Description;

         NetworkResourcePool.AllocationInfo allocInfo = mResourcePool.AllocationInfo_;
         // If the stored level matches no combo item, nothing is selected and the shares box keeps
         // its previous visibility.
         if (allocInfo.Shares != null)
         {
            foreach (ComboItem item in mSharesCombo.Items)
            {
               if (allocInfo.Shares.Level_ == (SharesInfo.Level)item.Value)
               {
                  mSharesCombo.SelectedItem = item;
                  if (allocInfo.Shares.Level_ == SharesInfo.Level.custom)
                  {
                     this.mSharesNum.Value = allocInfo.Shares.Shares;
                     this.mSharesNum.Visible = true;
                  }
                  else
                  {
                     this.mSharesNum.Visible = false;
                  }
                  break;
               }
            }
         }

         this.mSharesNum.Maximum = mMaxSharesCount;
         // A null Limit leaves the InitControls defaults: checkbox unchecked, value 10000.
         if (allocInfo.Limit != null)
         {
            if (allocInfo.Limit == -1)
            {
               this.mUnlimitedChk.Checked = true;
               this.mLimits.Enabled = false;
            }
            else
            {
               this.mLimits.Value = allocInfo.Limit.Value;
            }
         }

         ResPoolPriorityTag = allocInfo.PriorityTag;
      }

      /// <summary>
      /// Shows the read-only labels for system pools and the editable boxes otherwise; the stored
      /// flag drives every name and description accessor.
      /// </summary>
      private void SwitchSystemResourcePoolMode(bool isOn)
      {
         //Name and Desc toggle
         mResPoolNameLabel.Visible = isOn;
         mResPoolNameTextBox.Visible = !isOn;
         mResPoolDescLabel.Visible = isOn;
         mResPoolDescTextBox.Visible = !isOn;
         mIsSystemResourcePool = isOn;
      }

      private void SwitchPriorityTagSupport(bool isOn)
      {
         this.mPriorityTagCombo.Visible = isOn;
         this.staticPriorityTagLabel.Visible = isOn;
         this.mPriorityTagSupported = isOn;
      }

      /// <summary>
      /// The getter trims user input, so " Web " is read back as "Web"; the setter unescapes
      /// special characters before display.
      /// </summary>
      private string ResPoolName
      {
         get
         {
            if (mIsSystemResourcePool)
               return mResPoolNameLabel.Text;
            else
               return mResPoolNameTextBox.Text.Trim();
         }
         set
         {
            string name = Helper.UnescapeSpecialCharacters(value);
            if (mIsSystemResourcePool)
               mResPoolNameLabel.Text = name;
            else
               mResPoolNameTextBox.Text = name;
         }
      }

      private string ResPoolDescription
      {
         get
         {
            if (mIsSystemResourcePool)
               return mResPoolDescLabel.Text;
            else
               return mResPoolDescTextBox.Text.Trim();
         }
         set
         {
            string descr = Helper.UnescapeSpecialCharacters(value);
            if (mIsSystemResourcePool)
               mResPoolDescLabel.Text = descr;
            else
               mResPoolDescTextBox.Text = StringOps.ToCrLf(descr ?? string.Empty);
         }
      }

      /// <summary>
      /// The getter returns the combo index directly, so index 0 is reported as 0, not null, when
      /// tags are supported.
      /// </summary>
      private int? ResPoolPriorityTag
      {
         get
         {
            if (!mPriorityTagSupported)
               return null;

            return mPriorityTagCombo.SelectedIndex;
         }
         set
         {
            // Null, 0 and unsupported mode all select index 0; 1 to 7 select that index, e.g. 3
            // selects the fourth item; values outside 0..7, such as 9, leave the selection
            // unchanged.
            if (!mPriorityTagSupported || value == null || value == 0)
               mPriorityTagCombo.SelectedIndex = 0;
            else if ((value >= 1) 
               && (value <= 7))
               mPriorityTagCombo.SelectedIndex = (int) value;
         }
      }
      private void SetResourcePoolOriginLabel()
      {
         if (mIsSystemResourcePool)
            mResPoolOriginLabel.Text = Common.Localization.Resource.GetString("DVS.ResourceManagement.ResourcePool.Origin.System");
         else
            mResPoolOriginLabel.Text = Common.Localization.Resource.GetString("DVS.ResourceManagement.ResourcePool.Origin.UserDefined");
      }

      // returns true if the resource pool name is changed.
      private bool CheckResPoolNameChanged()
      {
         // A new pool always counts as changed. The stored name is trimmed before comparing, so a
         // stored " Web " matches a box holding "Web" and gives false.
         return this.mResourcePool == null
             || (this.mResourcePool.Name == null && (ResPoolName != String.Empty))
             || (this.mResourcePool.Name != null && this.mResourcePool.Name.Trim() != ResPoolName);
      }

      // returns true if the resource pool description is changed.
      private bool CheckResPoolDescChanged()
      {
         // Same rules as the name check; for a new pool it returns true, which only matters to
         // NewConfigSpec when a stored pool exists.
         return this.mResourcePool == null
             || (this.mResourcePool.Description == null && (ResPoolDescription != String.Empty))
             || (this.mResourcePool.Description != null && this.mResourcePool.Description.Trim() != ResPoolDescription);
      }

      #endregion

      #region Designer integration

      /// <summary>
      /// Releases designer-created components along with the form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (this.components != null))
            this.components.Dispose();
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditResAllocation));
         this.staticResPoolName = new System.Windows.Forms.Label();
         this.mResPoolAllocGroup = new System.Windows.Forms.GroupBox();
         this.mPriorityTagCombo = new System.Windows.Forms.ComboBox();
         this.staticPriorityTagLabel = new System.Windows.Forms.Label();
         this.mLimits = new EvteTo.CustomControls.Numeric64TextBox();
         this.staticLimitsMeasure = new System.Windows.Forms.Label();
         this.mSharesNum = new EvteTo.CustomControls.NumericUpdownEx();
         this.mSharesCombo = new System.Windows.Forms.ComboBox();
         this.mUnlimitedChk = new System.Windows.Forms.CheckBox();
         this.staticLimits = new System.Windows.Forms.Label();
         this.staticShares = new System.Windows.Forms.Label();
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mResPoolGeneralGroup = new System.Windows.Forms.GroupBox();
         this.mResPoolDescTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mResPoolDescLabel = new System.Windows.Forms.Label();
         this.mResPoolDescTextBox = new System.Windows.Forms.RichTextBox();
         this.mResPoolOriginLabel = new System.Windows.Forms.Label();
         this.mResPoolNameTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mResPoolNameTextBox = new System.Windows.Forms.TextBox();
         this.mResPoolNameLabel = new System.Windows.Forms.Label();
         this.staticResPoolDescription = new System.Windows.Forms.Label();
         this.staticResPoolOrigin = new System.Windows.Forms.Label();
         this.mResPoolAllocGroup.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSharesNum)).BeginInit();
         this.mResPoolGeneralGroup.SuspendLayout();
         this.mResPoolDescTableLayout.SuspendLayout();
         this.mResPoolNameTableLayout.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticResPoolName
         // 
         resources.ApplyResources(this.staticResPoolName, "staticResPoolName");
         this.staticResPoolName.Name = "staticResPoolName";
         // 
         // mResPoolAllocGroup
         // 
         this.mResPoolAllocGroup.Controls.Add(this.mPriorityTagCombo);
         this.mResPoolAllocGroup.Controls.Add(this.staticPriorityTagLabel);
         this.mResPoolAllocGroup.Controls.Add(this.mLimits);
         this.mResPoolAllocGroup.Controls.Add(this.staticLimitsMeasure);
         this.mResPoolAllocGroup.Controls.Add(this.mSharesNum);
         this.mResPoolAllocGroup.Controls.Add(this.mSharesCombo);
         this.mResPoolAllocGroup.Controls.Add(this.mUnlimitedChk);
         this.mResPoolAllocGroup.Controls.Add(this.staticLimits);
         this.mResPoolAllocGroup.Controls.Add(this.staticShares);
         resources.ApplyResources(this.mResPoolAllocGroup, "mResPoolAllocGroup");
         this.mResPoolAllocGroup.Name = "mResPoolAllocGroup";
         this.mResPoolAllocGroup.TabStop = false;
         // 
         // mPriorityTagCombo
         // 
         this.mPriorityTagCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mPriorityTagCombo.FormattingEnabled = true;
         this.mPriorityTagCombo.Items.AddRange(new object[] {
            resources.GetString("mPriorityTagCombo.Items"),
            resources.GetString("mPriorityTagCombo.Items1"),
            resources.GetString("mPriorityTagCombo.Items2"),
            resources.GetString("mPriorityTagCombo.Items3"),
            resources.GetString("mPriorityTagCombo.Items4"),
            resources.GetString("mPriorityTagCombo.Items5"),
            resources.GetString("mPriorityTagCombo.Items6"),
            resources.GetString("mPriorityTagCombo.Items7")});
         resources.ApplyResources(this.mPriorityTagCombo, "mPriorityTagCombo");
         this.mPriorityTagCombo.Name = "mPriorityTagCombo";
         // 
         // staticPriorityTagLabel
         // 
         resources.ApplyResources(this.staticPriorityTagLabel, "staticPriorityTagLabel");
         this.staticPriorityTagLabel.Name = "staticPriorityTagLabel";
         // 
         // mLimits
         // 
         this.mLimits.Default = ((long)(0));
         this.mLimits.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mLimits, "mLimits");
         this.mLimits.Max = ((long)(2147483647));
         this.mLimits.Min = ((long)(1));
         this.mLimits.Name = "mLimits";
         this.mLimits.Value = ((long)(1));
         this.mLimits.TextChanged += new System.EventHandler(this.mLimits_TextChanged);
         // 
         // staticLimitsMeasure
         // 
         resources.ApplyResources(this.staticLimitsMeasure, "staticLimitsMeasure");
         this.staticLimitsMeasure.Name = "staticLimitsMeasure";
         // 
         // mSharesNum
         // 
         resources.ApplyResources(this.mSharesNum, "mSharesNum");
         this.mSharesNum.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
         this.mSharesNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mSharesNum.Name = "mSharesNum";
         this.mSharesNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         // 
         // mSharesCombo
         // 
         this.mSharesCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mSharesCombo.FormattingEnabled = true;
         resources.ApplyResources(this.mSharesCombo, "mSharesCombo");
         this.mSharesCombo.Name = "mSharesCombo";
         this.mSharesCombo.SelectedIndexChanged += new System.EventHandler(this.mSharesCombo_SelectedIndexChanged);
         // 
         // mUnlimitedChk
         // 
         resources.ApplyResources(this.mUnlimitedChk, "mUnlimitedChk");
         this.mUnlimitedChk.Checked = true;
         this.mUnlimitedChk.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mUnlimitedChk.Name = "mUnlimitedChk";
         this.mUnlimitedChk.UseVisualStyleBackColor = true;
         this.mUnlimitedChk.CheckedChanged += new System.EventHandler(this.mUnlimitedChk_CheckedChanged);
         // 
         // staticLimits
         // 
         resources.ApplyResources(this.staticLimits, "staticLimits");
         this.staticLimits.Name = "staticLimits";
         // 
         // staticShares
         // 
         resources.ApplyResources(this.staticShares, "staticShares");
         this.staticShares.Name = "staticShares";
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mBtnCancel
         // 
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mBtnOK
         // 
         resources.ApplyResources(this.mBtnOK, "mBtnOK");
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         // 
         // mResPoolGeneralGroup
         // 
         resources.ApplyResources(this.mResPoolGeneralGroup, "mResPoolGeneralGroup");
         this.mResPoolGeneralGroup.Controls.Add(this.mResPoolDescTableLayout);
         this.mResPoolGeneralGroup.Controls.Add(this.mResPoolOriginLabel);
         this.mResPoolGeneralGroup.Controls.Add(this.mResPoolNameTableLayout);
         this.mResPoolGeneralGroup.Controls.Add(this.staticResPoolDescription);
         this.mResPoolGeneralGroup.Controls.Add(this.staticResPoolOrigin);
         this.mResPoolGeneralGroup.Controls.Add(this.staticResPoolName);
         this.mResPoolGeneralGroup.Name = "mResPoolGeneralGroup";
         this.mResPoolGeneralGroup.TabStop = false;
         // 
         // mResPoolDescTableLayout
         // 
         resources.ApplyResources(this.mResPoolDescTableLayout, "mResPoolDescTableLayout");
         this.mResPoolDescTableLayout.Controls.Add(this.mResPoolDescLabel, 0, 0);
         this.mResPoolDescTableLayout.Controls.Add(this.mResPoolDescTextBox, 1, 0);
         this.mResPoolDescTableLayout.Name = "mResPoolDescTableLayout";
         this.mResPoolDescTableLayout.TabStop = true;
         // 
         // mResPoolDescLabel
         // 
         this.mResPoolDescLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mResPoolDescLabel, "mResPoolDescLabel");
         this.mResPoolDescLabel.Name = "mResPoolDescLabel";
         // 
         // mResPoolDescTextBox
         // 
         resources.ApplyResources(this.mResPoolDescTextBox, "mResPoolDescTextBox");
         this.mResPoolDescTextBox.Name = "mResPoolDescTextBox";
         // 
         // mResPoolOriginLabel
         // 
         resources.ApplyResources(this.mResPoolOriginLabel, "mResPoolOriginLabel");
         this.mResPoolOriginLabel.Name = "mResPoolOriginLabel";
         // 
         // mResPoolNameTableLayout
         // 
         this.mResPoolNameTableLayout.Controls.Add(this.mResPoolNameTextBox, 1, 0);
         this.mResPoolNameTableLayout.Controls.Add(this.mResPoolNameLabel, 0, 0);
         resources.ApplyResources(this.mResPoolNameTableLayout, "mResPoolNameTableLayout");
         this.mResPoolNameTableLayout.Name = "mResPoolNameTableLayout";
         this.mResPoolNameTableLayout.TabStop = true;
         // 
         // mResPoolNameTextBox
         // 
         resources.ApplyResources(this.mResPoolNameTextBox, "mResPoolNameTextBox");
         this.mResPoolNameTextBox.Name = "mResPoolNameTextBox";
         // 
         // mResPoolNameLabel
         // 
         this.mResPoolNameLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mResPoolNameLabel, "mResPoolNameLabel");
         this.mResPoolNameLabel.Name = "mResPoolNameLabel";
         // 
         // staticResPoolDescription
         // 
         resources.ApplyResources(this.staticResPoolDescription, "staticResPoolDescription");
         this.staticResPoolDescription.MinimumSize = new System.Drawing.Size(0, 22);
         this.staticResPoolDescription.Name = "staticResPoolDescription";
         // 
         // staticResPoolOrigin
         // 
         resources.ApplyResources(this.staticResPoolOrigin, "staticResPoolOrigin");
         this.staticResPoolOrigin.Name = "staticResPoolOrigin";
         // 
         // FormEditResAllocation
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mResPoolGeneralGroup);
         this.Controls.Add(this.mBtnOK);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnHelp);
         this.Controls.Add(this.mResPoolAllocGroup);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormEditResAllocation";
         this.ShowInTaskbar = false;
         this.mResPoolAllocGroup.ResumeLayout(false);
         this.mResPoolAllocGroup.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSharesNum)).EndInit();
         this.mResPoolGeneralGroup.ResumeLayout(false);
         this.mResPoolGeneralGroup.PerformLayout();
         this.mResPoolDescTableLayout.ResumeLayout(false);
         this.mResPoolDescTableLayout.PerformLayout();
         this.mResPoolNameTableLayout.ResumeLayout(false);
         this.mResPoolNameTableLayout.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Label staticResPoolName;
      private System.Windows.Forms.GroupBox mResPoolAllocGroup;
      private System.Windows.Forms.ComboBox mSharesCombo;
      private System.Windows.Forms.CheckBox mUnlimitedChk;
      private System.Windows.Forms.Label staticLimits;
      private System.Windows.Forms.Label staticShares;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mBtnOK;
      /// <summary>
      /// Holds the custom shares count; visible only when the custom level is selected.
      /// </summary>
      private EvteTo.CustomControls.NumericUpdownEx mSharesNum;
      private System.Windows.Forms.Label staticLimitsMeasure;
      /// <summary>
      /// Holds the limit value, used in NewConfigSpec only while the unlimited checkbox is clear.
      /// </summary>
      private EvteTo.CustomControls.Numeric64TextBox mLimits;
      private System.Windows.Forms.GroupBox mResPoolGeneralGroup;
      private System.Windows.Forms.Label staticResPoolOrigin;
      private System.Windows.Forms.Label staticResPoolDescription;
      private System.Windows.Forms.Label mResPoolOriginLabel;
      private System.Windows.Forms.TextBox mResPoolNameTextBox;
      private System.Windows.Forms.TableLayoutPanel mResPoolDescTableLayout;
      private System.Windows.Forms.TableLayoutPanel mResPoolNameTableLayout;
      /// <summary>
      /// Has eight items, indexes 0 through 7, matching the range accepted by the
      /// ResPoolPriorityTag setter.
      /// </summary>
      private System.Windows.Forms.ComboBox mPriorityTagCombo;
      private System.Windows.Forms.Label staticPriorityTagLabel;
      private System.Windows.Forms.Label mResPoolNameLabel;
      private System.Windows.Forms.Label mResPoolDescLabel;
      private System.Windows.Forms.RichTextBox mResPoolDescTextBox;

      #endregion

      #region Member data

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Set in Init and never null afterwards, because of the empty-list fallback.
      /// </summary>
      private ResourcePoolsGetter mExistingResourcePools;
      /// <summary>
      /// Null while creating a new pool; several methods branch on this to tell add from edit.
      /// </summary>
      private NetworkResourcePool mResourcePool;
      /// <summary>
      /// Upper bound applied to the custom shares count after initialization.
      /// </summary>
      private int mMaxSharesCount;
      /// <summary>
      /// Set only by SwitchSystemResourcePoolMode and read by the name and description accessors
      /// and by validation.
      /// </summary>
      private bool mIsSystemResourcePool;
      /// <summary>
      /// When false, ResPoolPriorityTag reads as null, so NewConfigSpec sends a null PriorityTag.
      /// </summary>
      private bool mPriorityTagSupported;

      #endregion
   }
   #region COMBO

   /// <summary>
   /// A ComboBox without a DisplayMember shows items through ToString, so this shows mDisplayName
   /// while Value carries the boxed level that the form casts back to SharesInfo.Level.
   /// </summary>
   public class ComboItem
   {
      #region Construct/destruct

      public ComboItem(string displayName, object value)
      {
         this.mDisplayName = displayName;
         this.mValue = value;
      }

      #endregion

      #region Overrides
      public override string ToString()
      {
         return mDisplayName;
      }
      #endregion

      #region Public interface

      /// <summary>
      /// Returned as object; callers must cast it to the type they stored, here SharesInfo.Level.
      /// </summary>
      public object Value
      {
         get { return this.mValue; }
      }

      #endregion

      #region Member data

      private readonly string mDisplayName;
      private readonly object mValue;

      #endregion
   }

   #endregion
}
