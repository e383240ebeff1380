/*
 * Edits a distributed virtual switch in a tabbed dialog whose tab controls all work from one
 * configuration and capability snapshot read from the switch in the constructor. The constructor
 * sets up the Properties tab and, when the capabilities allow it, the NetFlow and mirror tabs,
 * removing the unsupported ones. Switching tabs first validates the tab being left and then
 * initializes the new tab on its first visit. OK validates every remaining tab, lets four tab
 * controls write into one shared config spec, and starts an asynchronous reconfigure of the
 * switch.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;

namespace VpxClient.DVS
{
   public class FormEditDVS : Form
   {
      #region Private Members

      private Vmomi.DistributedVirtualSwitch mDvs = null;
      /// <summary>
      /// Holds the same object as mDvs when it is of this subtype, and stays null otherwise.
      /// </summary>
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch mVmwDvs = null;
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo mVmwCfgInfo = null;
      private Vmomi.DistributedVirtualSwitch.Capability mVmwCapInfo = null;

      /// <summary>
      /// Index into the current TabPages collection, so after the constructor removes tabs it
      /// counts only the pages that remain.
      /// </summary>
      private int mCurrentSelectedTabIndex = 0;

      /// <summary>
      /// The single spec the constructor creates and every tab control fills on OK; it stays null
      /// if the constructor fails before creating it.
      /// </summary>
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec mConfigSpec = null;

      #endregion

      #region Public Methods

      /// <summary>
      /// Builds only the designer layout, so every switch field stays null.
      /// </summary>
      public FormEditDVS()
      {
         InitializeComponent();
      }

      public FormEditDVS(Vmomi.DistributedVirtualSwitch dvs)
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mDvs = dvs;

         if (this.mDvs is Vmomi.Dvs.EvtetoDistributedVirtualSwitch)
         {
            mVmwDvs = mDvs as Vmomi.Dvs.EvtetoDistributedVirtualSwitch;
         }

         // The switch name comes from the inventory topology, is unescaped for display and is then
         // formatted into the localized title.
         string dvsName = Helper.UnescapeSpecialCharacters(this.mDvs.Service.Inventory.Topology.NameOf(this.mDvs));
         // With an empty name the title from the resources stays.
         if (dvsName != String.Empty)
         {
            Text = String.Format(VpxClient.Common.Localization.Resource.GetString("FormEditDVS.Properties"), dvsName);
         }

         try
         {
            // The as cast yields null for a config of another type, and then the spec is left
            // without a version.
            mVmwCfgInfo = this.mVmwDvs.GetConfig() as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo;
            mVmwCapInfo = this.mVmwDvs.GetCapability();
            this.mConfigSpec = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec.NewInstance();

            if (mVmwCfgInfo != null)
            {
               // The spec carries the version read here, tying the reconfigure to the
               // configuration this dialog was filled from.
               this.mConfigSpec.ConfigVersion = mVmwCfgInfo.ConfigVersion;
            }

            // Properties is page 0 and selected from the start, so it never raises
            // SelectedIndexChanged on first display and must be initialized here.
            this.mPropertiesControl.Init(this, mVmwDvs, this.mVmwCfgInfo, this.mVmwCapInfo);

            if (Util.IsNetFlowSupported(mVmwCapInfo))
            {
               this.mNetflowControl.Init(this, mVmwDvs, this.mVmwCfgInfo, this.mVmwCapInfo);
            }
            else
            {
               // Unsupported tabs are removed, so the tab loops never show, validate or initialize
               // them. Later tabs shift down one index.
               mTabControl.Controls.Remove(mTabNetFlow);
            }

            if (Util.IsDVMirrorSupported(mVmwCapInfo))
            {
               mDVMirrorControl.Init(this, mVmwDvs, mVmwCfgInfo, mVmwCapInfo);
            }
            else
            {
               mTabControl.Controls.Remove(mTabDVMirror);
            }
         }
         catch (Exception e)
         {
            // The error is shown and the dialog is still built. Tabs not reached here stay
            // uninitialized and are set up when first selected.
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Reads the policy held by the properties control, so the caller can still fetch it after
      /// the dialog closes.
      /// </summary>
      public Vmomi.DistributedVirtualSwitch.UplinkPortPolicy GetUplinkPortPolicy()
      {
         return this.mPropertiesControl.UplinkPortPolicy;
      }

      #endregion

      #region Private Methods
      
      private void mTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Putting the selection back at the validation failure below raises this event again, and
         // this check makes that second call return at once.
         if (mCurrentSelectedTabIndex 
              == this.mTabControl.SelectedIndex)
         {
            return;
         }

         // The tab being left must pass validation before the switch goes through. Otherwise the
         // selection goes back and the user stays on that tab.
         foreach(Control control in 
               this.mTabControl.TabPages[mCurrentSelectedTabIndex].Controls)
         {
            DVSTabUserControl tabControl = control as DVSTabUserControl;

            if (tabControl != null)
            {
               if (tabControl.ValidateChanges() == false)
               {
                  // Example: the user is on page 0 and clicks page 2, and page 0 fails validation.
                  // Setting the index back to 0 re-enters this handler, the check at the top
                  // returns at once, and the index stays 0.
                  this.mTabControl.SelectedIndex = mCurrentSelectedTabIndex;
                  return;
               }
            }
         }

         // This is updated only after validation passes, so it always names the last tab that was
         // accepted.
         this.mCurrentSelectedTabIndex = this.mTabControl.SelectedIndex;

         try
         {
            // These are the controls of the page just accepted, because the index was updated just
            // above.
            foreach (Control control in 
                 this.mTabControl.TabPages[mCurrentSelectedTabIndex].Controls)
            {
               DVSTabUserControl tabControl = control as DVSTabUserControl;

               if (tabControl != null)
               {
                  // Tabs not set up in the constructor are initialized the first time they are
                  // shown.
                  if (tabControl.Initialized == false)
                  {
                     tabControl.Init(this, this.mVmwDvs, this.mVmwCfgInfo, this.mVmwCapInfo);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // An initialization failure is only reported, and the new tab stays selected with the
            // index already updated.
            Dialogs.ShowException(ex);
         }
      }

      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         // Moving focus to the button makes the control being edited leave focus, so its pending
         // value is committed before the tabs are validated.
         this.mButtonOK.Focus();

         // Every remaining tab is validated, including tabs never visited. The first failure
         // returns without building or sending the spec, and the dialog stays open because
         // DialogResult is not set.
         foreach (TabPage tabPage in 
            this.mTabControl.TabPages)
         {
            // Only controls of type DVSTabUserControl take part, and any other child control is
            // skipped.
            foreach(Control control in tabPage.Controls)
            {
               DVSTabUserControl tabControl = control as DVSTabUserControl;

               if (tabControl != null)
               {
                  if (tabControl.ValidateChanges() == false)
                  {
                     return;
                  }
               }
            }
         }

         // The four controls write into one spec. The NetFlow and mirror controls are still called
         // when their tabs were removed, because the fields keep referring to them.
         this.mPropertiesControl.UpdateConfigSpec(mConfigSpec);
         this.mPvlanControl.UpdateConfigSpec(mConfigSpec);
         this.mDVMirrorControl.UpdateConfigSpec(mConfigSpec);
         this.mNetflowControl.UpdateConfigSpec(mConfigSpec);
         
         // Completion is reported through the handler, and the dialog result is set as soon as
         // this call returns.
         this.mDvs.Reconfigure(mConfigSpec,
            new MethodInvocationReturnHandler(AsyncError.Handler));

         // Setting DialogResult on a modal form closes it with OK, while the reconfigure may still
         // be running.
         this.DialogResult = DialogResult.OK;
      }

      protected override bool ProcessDialogKey(Keys keyData)
      {
         // On the PVLAN tab the list views see keys first. A key one of them handles is kept from
         // dialog processing, so it does not trigger the Accept (OK) or Cancel button.
         if (this.mTabControl.TabPages[mCurrentSelectedTabIndex] == this.mTabPvlan)
         {
            // Only direct children of the PVLAN control are checked, so a list view nested deeper
            // does not get the key here.
            foreach (Control control in this.mPvlanControl.Controls)
            {
               if (control is ListViewEx)
               {
                  ListViewEx lvw = control as ListViewEx;
                  if (lvw.DoProcessKey(keyData))
                  {
                     return true;
                  }
               }
            }
         }

         // Without the early return, the standard handling applies, where Enter presses the
         // AcceptButton (OK) and Escape presses the CancelButton.
         return base.ProcessDialogKey(keyData);
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         string helpId = String.Empty;
         // Pages are compared by reference, so this works after tabs were removed, and a removed
         // tab can never match.
         if (this.mTabControl.SelectedTab == this.mTabAdapters)
         {
            helpId = "IDH_DVS_PROP_NETWORK";
         }
         else if (this.mTabControl.SelectedTab == this.mTabPvlan)
         {
            helpId = "IDH_ADD_PVLAN";
         }
         else if (this.mTabControl.SelectedTab == this.mTabNetFlow)
         {
            helpId = "IDH_DVS_NETFLOW";
         }
         else if (this.mTabControl.SelectedTab == this.mTabDVMirror)
         {
            helpId = "IDH_DVMIRROR_DETAILS";
         }
         else
         {
            // Any other tab, including Properties, takes its help id from the properties control.
            helpId = this.mPropertiesControl.GetHelpId();
         }

         // The chosen id is handed to the help viewer even when it came from the properties
         // control.
         VmHelp.ShowHTMLHelp(helpId);
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Only a managed dispose releases the container, and base.Dispose then releases the form
         // and its child controls.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private IContainer components;
      private TabControl mTabControl;
      private Button mButtonCancel;
      private Button mButtonOK;
      private Button mButtonHelp;
      /// <summary>
      /// This page and mTabNetFlow may be taken out of the tab control by the constructor, but the
      /// fields still refer to them.
      /// </summary>
      private TabPage mTabDVMirror;
      private TabPage mTabAdapters;
      private TabPage mTabPvlan;
      private NetworkAdapters mNetworkAdapters;
      private PvlanControl mPvlanControl;
      private TabPage mTabNetFlow;
      private TabPage mTabProperties;
      private PropertiesControl mPropertiesControl;
      private NetFlowControl mNetflowControl;
      /// <summary>
      /// Of the tab controls, PropertiesControl, PvlanControl, NetFlowControl and this mirror
      /// control are the four whose specs are filled on OK.
      /// </summary>
      private VpxClient.DVS.DVMirror.DVMirrorSessionsControl mDVMirrorControl;
     
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditDVS));            
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mTabProperties = new System.Windows.Forms.TabPage();
         this.mPropertiesControl = new VpxClient.DVS.PropertiesControl();
         this.mTabAdapters = new System.Windows.Forms.TabPage();
         this.mNetworkAdapters = new VpxClient.DVS.NetworkAdapters();
         this.mTabPvlan = new System.Windows.Forms.TabPage();
         this.mPvlanControl = new VpxClient.DVS.PvlanControl();
         this.mTabNetFlow = new System.Windows.Forms.TabPage();
         this.mNetflowControl = new VpxClient.DVS.NetFlowControl();
         this.mTabDVMirror = new System.Windows.Forms.TabPage();
         this.mDVMirrorControl = new VpxClient.DVS.DVMirror.DVMirrorSessionsControl();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mTabControl.SuspendLayout();
         this.mTabProperties.SuspendLayout();
         this.mTabAdapters.SuspendLayout();
         this.mTabPvlan.SuspendLayout();
         this.mTabNetFlow.SuspendLayout();
         this.mTabDVMirror.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTabControl
         // 
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Controls.Add(this.mTabProperties);
         this.mTabControl.Controls.Add(this.mTabAdapters);
         this.mTabControl.Controls.Add(this.mTabPvlan);
         this.mTabControl.Controls.Add(this.mTabNetFlow);
         this.mTabControl.Controls.Add(this.mTabDVMirror);
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         this.mTabControl.SelectedIndexChanged += new System.EventHandler(this.mTabControl_SelectedIndexChanged);
         // 
         // mTabProperties
         // 
         this.mTabProperties.Controls.Add(this.mPropertiesControl);
         resources.ApplyResources(this.mTabProperties, "mTabProperties");
         this.mTabProperties.Name = "mTabProperties";
         this.mTabProperties.UseVisualStyleBackColor = true;
         // 
         // mPropertiesControl
         // 
         resources.ApplyResources(this.mPropertiesControl, "mPropertiesControl");
         this.mPropertiesControl.Name = "mPropertiesControl";
         // 
         // mTabAdapters
         // 
         this.mTabAdapters.Controls.Add(this.mNetworkAdapters);
         resources.ApplyResources(this.mTabAdapters, "mTabAdapters");
         this.mTabAdapters.Name = "mTabAdapters";
         this.mTabAdapters.UseVisualStyleBackColor = true;
         // 
         // mNetworkAdapters
         // 
         resources.ApplyResources(this.mNetworkAdapters, "mNetworkAdapters");
         this.mNetworkAdapters.Name = "mNetworkAdapters";
         // 
         // mTabPvlan
         // 
         this.mTabPvlan.Controls.Add(this.mPvlanControl);
         resources.ApplyResources(this.mTabPvlan, "mTabPvlan");
         this.mTabPvlan.Name = "mTabPvlan";
         this.mTabPvlan.UseVisualStyleBackColor = true;
         // 
         // mPvlanControl
         // 
         resources.ApplyResources(this.mPvlanControl, "mPvlanControl");
         this.mPvlanControl.Name = "mPvlanControl";
         // 
         // mTabNetFlow
         // 
         this.mTabNetFlow.Controls.Add(this.mNetflowControl);
         resources.ApplyResources(this.mTabNetFlow, "mTabNetFlow");
         this.mTabNetFlow.Name = "mTabNetFlow";
         this.mTabNetFlow.UseVisualStyleBackColor = true;
         // 
         // mNetflowControl
         // 
         resources.ApplyResources(this.mNetflowControl, "mNetflowControl");
         this.mNetflowControl.Name = "mNetflowControl";
         // 
         // mTabDVMirror
         // 
         resources.ApplyResources(this.mTabDVMirror, "mTabDVMirror");
         this.mTabDVMirror.Controls.Add(this.mDVMirrorControl);
         this.mTabDVMirror.Name = "mTabDVMirror";
         this.mTabDVMirror.UseVisualStyleBackColor = true;
         // 
         // mDVMirrorControl
         // 
         resources.ApplyResources(this.mDVMirrorControl, "mDVMirrorControl");
         this.mDVMirrorControl.Name = "mDVMirrorControl";
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // FormEditDVS
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mTabControl);
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormEditDVS";
         this.mTabControl.ResumeLayout(false);
         this.mTabProperties.ResumeLayout(false);
         this.mTabAdapters.ResumeLayout(false);
         this.mTabPvlan.ResumeLayout(false);
         this.mTabNetFlow.ResumeLayout(false);
         this.mTabDVMirror.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }
}
