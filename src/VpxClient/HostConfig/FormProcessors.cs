/*
 * Shows a host's physical and logical processor counts with a hyper-threading checkbox, and
 * applies a changed setting through the CPU scheduler. Init stores the scheduler and the
 * hyper-threading info, then loads the checkbox and count labels. ApplyChanges, the base form's
 * hook, compares the checkbox with that stored info and calls enable or disable.
 * InitializeComponent builds the layout, reading most control properties from the form's
 * resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Vmomi.Host;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The HT or Hyper-threading form.
   /// </summary>
   public class FormProcessors : FormPropertiesBase
   {
      private System.Windows.Forms.TabControl mTab;
      private System.Windows.Forms.TabPage mTabGeneral;
      private System.Windows.Forms.GroupBox mGroupHT;
      private System.Windows.Forms.Label mLabelLogical;
      private System.Windows.Forms.Label mLabelPhysical;
      private System.Windows.Forms.CheckBox mCheckHT;
      private System.Windows.Forms.Label mPhysicalProcessors;
      private System.Windows.Forms.Label label2;
      private System.ComponentModel.Container components = null;
      private RebootWarning mRestartWarning;
      /// <summary>
      /// Target of the enable and disable calls; it is assigned only in Init.
      /// </summary>
      private Vmomi.Host.CpuSchedulerSystem mCpuScheduler;
      private System.Windows.Forms.Label mLogicalProcessors;
      /// <summary>
      /// Snapshot passed to Init; its Config is the baseline the checkbox is compared against, and
      /// its Available gates any scheduler call.
      /// </summary>
      private CpuSchedulerSystem.HyperThreadScheduleInfo mHTInfo;

      public FormProcessors()
      {
         InitializeComponent();

         Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mHelpID = "IDH_HOST_PROCESSORS_PROP";
      }


      /// <summary>
      /// Must run before ApplyChanges, because htInfo becomes the baseline the checkbox is compared
      /// against. When HT is not available, the box is disabled and keeps its designer state.
      /// </summary>
      public void Init(CpuSchedulerSystem cpuScheduler, CpuSchedulerSystem.HyperThreadScheduleInfo htInfo, 
                        string physicalProcessors, string logicalProcessors)
      {
         mCpuScheduler = cpuScheduler;
         mHTInfo = htInfo;

         if (!htInfo.Available)
         {
            mCheckHT.Enabled = false;
         }
         else
         {
            // Starting the box at the stored config means ApplyChanges sees no change until the
            // user toggles it.
            mCheckHT.Checked = mHTInfo.Config;
         }
         // The counts arrive as preformatted strings and are shown exactly as given.
         mPhysicalProcessors.Text = physicalProcessors;
         mLogicalProcessors.Text = logicalProcessors;
      }

      protected override void ApplyChanges()
      {
         // The scheduler is called only when HT is available and the box differs from the stored
         // config, so an unchanged dialog makes no call.
         try
         {
            // HT changed
            if (mHTInfo.Config != mCheckHT.Checked && mHTInfo.Available)
            {
               if (mCheckHT.Checked)
               {
                  mCpuScheduler.EnableHyperThreading();
               }
               else
               {
                  mCpuScheduler.DisableHyperThreading();
               }           
            }
         }
         catch (System.Exception e)
         {
            // Errors are shown here and not rethrown, so ApplyChanges returns normally even when
            // the change failed.
            Dialogs.ShowException(e);
         }
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Disposes the designer's component container before the base form's own disposal.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing )
         {
            if ( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Creates the tab, group box, labels, checkbox and restart-warning control, then sets their
      /// layout, text and accessibility values from the resource file between SuspendLayout and
      /// ResumeLayout, so relayout happens once at the end.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormProcessors));
         this.mTab = new System.Windows.Forms.TabControl();
         this.mTabGeneral = new System.Windows.Forms.TabPage();
         this.mRestartWarning = new VpxClient.HostConfig.RebootWarning();
         this.mGroupHT = new System.Windows.Forms.GroupBox();
         this.mLogicalProcessors = new System.Windows.Forms.Label();
         this.mPhysicalProcessors = new System.Windows.Forms.Label();
         this.mLabelLogical = new System.Windows.Forms.Label();
         this.mLabelPhysical = new System.Windows.Forms.Label();
         this.mCheckHT = new System.Windows.Forms.CheckBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mTab.SuspendLayout();
         this.mTabGeneral.SuspendLayout();
         this.mGroupHT.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTab
         // 
         this.mTab.AccessibleDescription = resources.GetString("mTab.AccessibleDescription");
         this.mTab.AccessibleName = resources.GetString("mTab.AccessibleName");
         this.mTab.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("mTab.Alignment")));
         this.mTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTab.Anchor")));
         this.mTab.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("mTab.Appearance")));
         this.mTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTab.BackgroundImage")));
         this.mTab.Controls.Add(this.mTabGeneral);
         this.mTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTab.Dock")));
         this.mTab.Enabled = ((bool)(resources.GetObject("mTab.Enabled")));
         this.mTab.Font = ((System.Drawing.Font)(resources.GetObject("mTab.Font")));
         this.mTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTab.ImeMode")));
         this.mTab.ItemSize = ((System.Drawing.Size)(resources.GetObject("mTab.ItemSize")));
         this.mTab.Location = ((System.Drawing.Point)(resources.GetObject("mTab.Location")));
         this.mTab.Name = "mTab";
         this.mTab.Padding = ((System.Drawing.Point)(resources.GetObject("mTab.Padding")));
         this.mTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTab.RightToLeft")));
         this.mTab.SelectedIndex = 0;
         this.mTab.ShowToolTips = ((bool)(resources.GetObject("mTab.ShowToolTips")));
         this.mTab.Size = ((System.Drawing.Size)(resources.GetObject("mTab.Size")));
         this.mTab.TabIndex = ((int)(resources.GetObject("mTab.TabIndex")));
         this.mTab.Text = resources.GetString("mTab.Text");
         this.mTab.Visible = ((bool)(resources.GetObject("mTab.Visible")));
         // 
         // mTabGeneral
         // 
         this.mTabGeneral.AccessibleDescription = resources.GetString("mTabGeneral.AccessibleDescription");
         this.mTabGeneral.AccessibleName = resources.GetString("mTabGeneral.AccessibleName");
         this.mTabGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTabGeneral.Anchor")));
         this.mTabGeneral.AutoScroll = ((bool)(resources.GetObject("mTabGeneral.AutoScroll")));
         this.mTabGeneral.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mTabGeneral.AutoScrollMargin")));
         this.mTabGeneral.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mTabGeneral.AutoScrollMinSize")));
         this.mTabGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTabGeneral.BackgroundImage")));
         this.mTabGeneral.Controls.Add(this.mRestartWarning);
         this.mTabGeneral.Controls.Add(this.mGroupHT);
         this.mTabGeneral.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTabGeneral.Dock")));
         this.mTabGeneral.Enabled = ((bool)(resources.GetObject("mTabGeneral.Enabled")));
         this.mTabGeneral.Font = ((System.Drawing.Font)(resources.GetObject("mTabGeneral.Font")));
         this.mTabGeneral.ImageIndex = ((int)(resources.GetObject("mTabGeneral.ImageIndex")));
         this.mTabGeneral.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTabGeneral.ImeMode")));
         this.mTabGeneral.Location = ((System.Drawing.Point)(resources.GetObject("mTabGeneral.Location")));
         this.mTabGeneral.Name = "mTabGeneral";
         this.mTabGeneral.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTabGeneral.RightToLeft")));
         this.mTabGeneral.Size = ((System.Drawing.Size)(resources.GetObject("mTabGeneral.Size")));
         this.mTabGeneral.TabIndex = ((int)(resources.GetObject("mTabGeneral.TabIndex")));
         this.mTabGeneral.Text = resources.GetString("mTabGeneral.Text");
         this.mTabGeneral.ToolTipText = resources.GetString("mTabGeneral.ToolTipText");
         this.mTabGeneral.Visible = ((bool)(resources.GetObject("mTabGeneral.Visible")));
         // 
         // mRestartWarning
         // 
         this.mRestartWarning.AccessibleDescription = resources.GetString("mRestartWarning.AccessibleDescription");
         this.mRestartWarning.AccessibleName = resources.GetString("mRestartWarning.AccessibleName");
         this.mRestartWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRestartWarning.Anchor")));
         this.mRestartWarning.AutoScroll = ((bool)(resources.GetObject("mRestartWarning.AutoScroll")));
         this.mRestartWarning.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mRestartWarning.AutoScrollMargin")));
         this.mRestartWarning.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mRestartWarning.AutoScrollMinSize")));
         this.mRestartWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRestartWarning.BackgroundImage")));
         this.mRestartWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRestartWarning.Dock")));
         this.mRestartWarning.Enabled = ((bool)(resources.GetObject("mRestartWarning.Enabled")));
         this.mRestartWarning.Font = ((System.Drawing.Font)(resources.GetObject("mRestartWarning.Font")));
         this.mRestartWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRestartWarning.ImeMode")));
         this.mRestartWarning.Location = ((System.Drawing.Point)(resources.GetObject("mRestartWarning.Location")));
         this.mRestartWarning.Name = "mRestartWarning";
         this.mRestartWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRestartWarning.RightToLeft")));
         this.mRestartWarning.Size = ((System.Drawing.Size)(resources.GetObject("mRestartWarning.Size")));
         this.mRestartWarning.TabIndex = ((int)(resources.GetObject("mRestartWarning.TabIndex")));
         this.mRestartWarning.Visible = ((bool)(resources.GetObject("mRestartWarning.Visible")));
         // 
         // mGroupHT
         // 
         this.mGroupHT.AccessibleDescription = resources.GetString("mGroupHT.AccessibleDescription");
         this.mGroupHT.AccessibleName = resources.GetString("mGroupHT.AccessibleName");
         this.mGroupHT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGroupHT.Anchor")));
         this.mGroupHT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGroupHT.BackgroundImage")));
         this.mGroupHT.Controls.Add(this.mLogicalProcessors);
         this.mGroupHT.Controls.Add(this.mPhysicalProcessors);
         this.mGroupHT.Controls.Add(this.mLabelLogical);
         this.mGroupHT.Controls.Add(this.mLabelPhysical);
         this.mGroupHT.Controls.Add(this.mCheckHT);
         this.mGroupHT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGroupHT.Dock")));
         this.mGroupHT.Enabled = ((bool)(resources.GetObject("mGroupHT.Enabled")));
         this.mGroupHT.Font = ((System.Drawing.Font)(resources.GetObject("mGroupHT.Font")));
         this.mGroupHT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGroupHT.ImeMode")));
         this.mGroupHT.Location = ((System.Drawing.Point)(resources.GetObject("mGroupHT.Location")));
         this.mGroupHT.Name = "mGroupHT";
         this.mGroupHT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGroupHT.RightToLeft")));
         this.mGroupHT.Size = ((System.Drawing.Size)(resources.GetObject("mGroupHT.Size")));
         this.mGroupHT.TabIndex = ((int)(resources.GetObject("mGroupHT.TabIndex")));
         this.mGroupHT.TabStop = false;
         this.mGroupHT.Text = resources.GetString("mGroupHT.Text");
         this.mGroupHT.Visible = ((bool)(resources.GetObject("mGroupHT.Visible")));
         // 
         // mLogicalProcessors
         // 
         this.mLogicalProcessors.AccessibleDescription = resources.GetString("mLogicalProcessors.AccessibleDescription");
         this.mLogicalProcessors.AccessibleName = resources.GetString("mLogicalProcessors.AccessibleName");
         this.mLogicalProcessors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLogicalProcessors.Anchor")));
         this.mLogicalProcessors.AutoSize = ((bool)(resources.GetObject("mLogicalProcessors.AutoSize")));
         this.mLogicalProcessors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLogicalProcessors.Dock")));
         this.mLogicalProcessors.Enabled = ((bool)(resources.GetObject("mLogicalProcessors.Enabled")));
         this.mLogicalProcessors.Font = ((System.Drawing.Font)(resources.GetObject("mLogicalProcessors.Font")));
         this.mLogicalProcessors.Image = ((System.Drawing.Image)(resources.GetObject("mLogicalProcessors.Image")));
         this.mLogicalProcessors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLogicalProcessors.ImageAlign")));
         this.mLogicalProcessors.ImageIndex = ((int)(resources.GetObject("mLogicalProcessors.ImageIndex")));
         this.mLogicalProcessors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLogicalProcessors.ImeMode")));
         this.mLogicalProcessors.Location = ((System.Drawing.Point)(resources.GetObject("mLogicalProcessors.Location")));
         this.mLogicalProcessors.Name = "mLogicalProcessors";
         this.mLogicalProcessors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLogicalProcessors.RightToLeft")));
         this.mLogicalProcessors.Size = ((System.Drawing.Size)(resources.GetObject("mLogicalProcessors.Size")));
         this.mLogicalProcessors.TabIndex = ((int)(resources.GetObject("mLogicalProcessors.TabIndex")));
         this.mLogicalProcessors.Text = resources.GetString("mLogicalProcessors.Text");
         this.mLogicalProcessors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLogicalProcessors.TextAlign")));
         this.mLogicalProcessors.Visible = ((bool)(resources.GetObject("mLogicalProcessors.Visible")));
         // 
         // mPhysicalProcessors
         // 
         this.mPhysicalProcessors.AccessibleDescription = resources.GetString("mPhysicalProcessors.AccessibleDescription");
         this.mPhysicalProcessors.AccessibleName = resources.GetString("mPhysicalProcessors.AccessibleName");
         this.mPhysicalProcessors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPhysicalProcessors.Anchor")));
         this.mPhysicalProcessors.AutoSize = ((bool)(resources.GetObject("mPhysicalProcessors.AutoSize")));
         this.mPhysicalProcessors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPhysicalProcessors.Dock")));
         this.mPhysicalProcessors.Enabled = ((bool)(resources.GetObject("mPhysicalProcessors.Enabled")));
         this.mPhysicalProcessors.Font = ((System.Drawing.Font)(resources.GetObject("mPhysicalProcessors.Font")));
         this.mPhysicalProcessors.Image = ((System.Drawing.Image)(resources.GetObject("mPhysicalProcessors.Image")));
         this.mPhysicalProcessors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPhysicalProcessors.ImageAlign")));
         this.mPhysicalProcessors.ImageIndex = ((int)(resources.GetObject("mPhysicalProcessors.ImageIndex")));
         this.mPhysicalProcessors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPhysicalProcessors.ImeMode")));
         this.mPhysicalProcessors.Location = ((System.Drawing.Point)(resources.GetObject("mPhysicalProcessors.Location")));
         this.mPhysicalProcessors.Name = "mPhysicalProcessors";
         this.mPhysicalProcessors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPhysicalProcessors.RightToLeft")));
         this.mPhysicalProcessors.Size = ((System.Drawing.Size)(resources.GetObject("mPhysicalProcessors.Size")));
         this.mPhysicalProcessors.TabIndex = ((int)(resources.GetObject("mPhysicalProcessors.TabIndex")));
         this.mPhysicalProcessors.Text = resources.GetString("mPhysicalProcessors.Text");
         this.mPhysicalProcessors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPhysicalProcessors.TextAlign")));
         this.mPhysicalProcessors.Visible = ((bool)(resources.GetObject("mPhysicalProcessors.Visible")));
         // 
         // mLabelLogical
         // 
         this.mLabelLogical.AccessibleDescription = resources.GetString("mLabelLogical.AccessibleDescription");
         this.mLabelLogical.AccessibleName = resources.GetString("mLabelLogical.AccessibleName");
         this.mLabelLogical.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelLogical.Anchor")));
         this.mLabelLogical.AutoSize = ((bool)(resources.GetObject("mLabelLogical.AutoSize")));
         this.mLabelLogical.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelLogical.Dock")));
         this.mLabelLogical.Enabled = ((bool)(resources.GetObject("mLabelLogical.Enabled")));
         this.mLabelLogical.Font = ((System.Drawing.Font)(resources.GetObject("mLabelLogical.Font")));
         this.mLabelLogical.Image = ((System.Drawing.Image)(resources.GetObject("mLabelLogical.Image")));
         this.mLabelLogical.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelLogical.ImageAlign")));
         this.mLabelLogical.ImageIndex = ((int)(resources.GetObject("mLabelLogical.ImageIndex")));
         this.mLabelLogical.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelLogical.ImeMode")));
         this.mLabelLogical.Location = ((System.Drawing.Point)(resources.GetObject("mLabelLogical.Location")));
         this.mLabelLogical.Name = "mLabelLogical";
         this.mLabelLogical.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelLogical.RightToLeft")));
         this.mLabelLogical.Size = ((System.Drawing.Size)(resources.GetObject("mLabelLogical.Size")));
         this.mLabelLogical.TabIndex = ((int)(resources.GetObject("mLabelLogical.TabIndex")));
         this.mLabelLogical.Text = resources.GetString("mLabelLogical.Text");
         this.mLabelLogical.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelLogical.TextAlign")));
         this.mLabelLogical.Visible = ((bool)(resources.GetObject("mLabelLogical.Visible")));
         // 
         // mLabelPhysical
         // 
         this.mLabelPhysical.AccessibleDescription = resources.GetString("mLabelPhysical.AccessibleDescription");
         this.mLabelPhysical.AccessibleName = resources.GetString("mLabelPhysical.AccessibleName");
         this.mLabelPhysical.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelPhysical.Anchor")));
         this.mLabelPhysical.AutoSize = ((bool)(resources.GetObject("mLabelPhysical.AutoSize")));
         this.mLabelPhysical.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelPhysical.Dock")));
         this.mLabelPhysical.Enabled = ((bool)(resources.GetObject("mLabelPhysical.Enabled")));
         this.mLabelPhysical.Font = ((System.Drawing.Font)(resources.GetObject("mLabelPhysical.Font")));
         this.mLabelPhysical.Image = ((System.Drawing.Image)(resources.GetObject("mLabelPhysical.Image")));
         this.mLabelPhysical.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelPhysical.ImageAlign")));
         this.mLabelPhysical.ImageIndex = ((int)(resources.GetObject("mLabelPhysical.ImageIndex")));
         this.mLabelPhysical.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelPhysical.ImeMode")));
         this.mLabelPhysical.Location = ((System.Drawing.Point)(resources.GetObject("mLabelPhysical.Location")));
         this.mLabelPhysical.Name = "mLabelPhysical";
         this.mLabelPhysical.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelPhysical.RightToLeft")));
         this.mLabelPhysical.Size = ((System.Drawing.Size)(resources.GetObject("mLabelPhysical.Size")));
         this.mLabelPhysical.TabIndex = ((int)(resources.GetObject("mLabelPhysical.TabIndex")));
         this.mLabelPhysical.Text = resources.GetString("mLabelPhysical.Text");
         this.mLabelPhysical.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelPhysical.TextAlign")));
         this.mLabelPhysical.Visible = ((bool)(resources.GetObject("mLabelPhysical.Visible")));
         // 
         // mCheckHT
         // 
         this.mCheckHT.AccessibleDescription = resources.GetString("mCheckHT.AccessibleDescription");
         this.mCheckHT.AccessibleName = resources.GetString("mCheckHT.AccessibleName");
         this.mCheckHT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckHT.Anchor")));
         this.mCheckHT.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckHT.Appearance")));
         this.mCheckHT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckHT.BackgroundImage")));
         this.mCheckHT.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckHT.CheckAlign")));
         this.mCheckHT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckHT.Dock")));
         this.mCheckHT.Enabled = ((bool)(resources.GetObject("mCheckHT.Enabled")));
         this.mCheckHT.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckHT.FlatStyle")));
         this.mCheckHT.Font = ((System.Drawing.Font)(resources.GetObject("mCheckHT.Font")));
         this.mCheckHT.Image = ((System.Drawing.Image)(resources.GetObject("mCheckHT.Image")));
         this.mCheckHT.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckHT.ImageAlign")));
         this.mCheckHT.ImageIndex = ((int)(resources.GetObject("mCheckHT.ImageIndex")));
         this.mCheckHT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckHT.ImeMode")));
         this.mCheckHT.Location = ((System.Drawing.Point)(resources.GetObject("mCheckHT.Location")));
         this.mCheckHT.Name = "mCheckHT";
         this.mCheckHT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckHT.RightToLeft")));
         this.mCheckHT.Size = ((System.Drawing.Size)(resources.GetObject("mCheckHT.Size")));
         this.mCheckHT.TabIndex = ((int)(resources.GetObject("mCheckHT.TabIndex")));
         this.mCheckHT.Text = resources.GetString("mCheckHT.Text");
         this.mCheckHT.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckHT.TextAlign")));
         this.mCheckHT.Visible = ((bool)(resources.GetObject("mCheckHT.Visible")));
         // 
         // label2
         // 
         this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
         this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
         this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
         this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
         this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
         this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
         this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
         this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
         this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
         this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
         this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
         this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
         this.label2.Name = "label2";
         this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
         this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
         this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
         this.label2.Text = resources.GetString("label2.Text");
         this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
         this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
         // 
         // FormProcessors
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mTab);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormProcessors";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Controls.SetChildIndex(this.mTab, 0);
         this.mTab.ResumeLayout(false);
         this.mTabGeneral.ResumeLayout(false);
         this.mGroupHT.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #endregion
   }
}
