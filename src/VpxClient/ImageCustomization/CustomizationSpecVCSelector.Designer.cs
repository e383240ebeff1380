using System;
using System.Windows.Forms;
using System.Drawing;
using VpxClientCommon;
using VpxClientCommon.Util;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClient.Admin.Controls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.ImageCustomization
{
    public class CustomizationSpecVCSelector : ViewData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label mLabelCurrentVC;
        private CustomizationSpecificationManager mView;
        private VcSelectorComboBox mVcChooser;
        private System.Windows.Forms.Label mDisconnectedVcLabel;

        #region Initialization

        /// <summary>
        /// Constructor
        /// </summary>    
        public CustomizationSpecVCSelector()
        {
            InitializeComponent();
            // defaults the manager control to be disabled
            mView.Enabled = false;
        }

        /// <summary>
        /// OnLoad override. VimContext has the relevant Service member set now.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            VpxDebug.Assert(this.mVimContext != null && this.mVimContext.Service != null, "VimContext not set!!!");
            
            if (DesignMode)
            {
                return;
            }

            //now the chooser is initialized with the specific VimContext 
            mVcChooser.Init(this.VimContext.Service);

            SetControlVisibility();

            mView.VimContext = this.VimContext;
         
        }

        #endregion Initialization

        #region Public methods

        /// <summary>
        /// View's VimContext member override. 
        /// Only setting the VimContext is overridden. VC selector should not be changing for this VC.
        /// Else the spec datacannot be traced to the right VC.
        /// </summary>
        public override EvteTo.Vim.Ui.Framework.VimContext VimContext
        {
            get
            {
                return base.VimContext;
            }
            set
            {
                // The context we are setting is from the WzCustomize, which is the clientside below
                // the top most CustomizationSpecVCSelector. Hence we don't really update the full view.
                mVimContext = value;
            }
        }
        #endregion Public methods

        #region Private methods & Event Handlers

        #region Event Handlers 
        
        private void SetControlVisibility()
        {
            bool connected = mVcChooser.SelectedVcConnected;

            ((Control)mView).Enabled = connected;
            ((Control)mView).Visible = connected;
            mDisconnectedVcLabel.Visible = !connected;
        }

        /// <summary>
        /// Update the VC info.
        /// </summary>
        private void mComboVC_SelectedVcChanged()
        {
            SetControlVisibility();
            VimContextImpl updatedImpl = new VimContextImpl();
            updatedImpl.Data = this.mVimContext.Data;
            updatedImpl.Service = (VmomiSupport.Service)this.mVcChooser.SelectedVc;
            mView.VimContext = updatedImpl;
        }

        #endregion Event Handlers 
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Private methods & Event Handlers

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizationSpecVCSelector));
            this.panel1 = new System.Windows.Forms.Panel();
            this.mVcChooser = new VcSelectorComboBox();
            this.mLabelCurrentVC = new System.Windows.Forms.Label();
            this.mView = new VpxClient.ImageCustomization.CustomizationSpecificationManager();
            this.mDisconnectedVcLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mVcChooser);
            this.panel1.Controls.Add(this.mLabelCurrentVC);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mVcChooser
            // 
            this.mVcChooser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.mVcChooser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mVcChooser.FormattingEnabled = true;
            resources.ApplyResources(this.mVcChooser, "mComboVC");
            this.mVcChooser.Name = "mVcChooser";
            this.mVcChooser.SelectedVcChanged += new VpxClient.Admin.Controls.VcSelectorComboBox.SelectedVcChangedDelegate(this.mComboVC_SelectedVcChanged);
            // 
            // mLabelCurrentVC
            // 
            resources.ApplyResources(this.mLabelCurrentVC, "mLabelCurrentVC");
            this.mLabelCurrentVC.Name = "mLabelCurrentVC";
            // 
            // mView
            // 
            this.mView.Active = false;
            this.mView.AutoArrangeButtons = true;
            this.mView.BackColor = System.Drawing.SystemColors.Control;
            this.mView.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mView.BottomSeparator = false;
            this.mView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Icons;
            this.mView.CanHideToolbar = false;
            this.mView.CanShowButtonsTextOptions = true;
            this.mView.Content = this.mView;
            this.mView.ControlIndex = 0;
            resources.ApplyResources(this.mView, "mView");
            this.mView.DockPaddingExtend = 6;
            this.mView.FilterableDataList = null;
            this.mView.FilterControl = null;
            this.mView.GapBetweenButtons = 0;
            this.mView.HasBorder = false;
            this.mView.InsertControl = false;
            this.mView.LeftSeparator = false;
            this.mView.Name = "mView";
            this.mView.Owner = null;
            this.mView.RightSeparator = false;
            this.mView.Serializable = false;
            this.mView.SlidingBtnText = "";
            this.mView.StyleEx = 0L;
            this.mView.TabStyleButtons = false;
            this.mView.ToolbarProp = "";
            this.mView.TopSeparator = false;
            this.mView.ViewID = ((uint)(0u));
            this.mView.ViewType = EvteTo.CustomControls.ViewType.Standard;
            this.mView.VimContext = null;
            // 
            // mDisconnectedVcLabel
            // 
            resources.ApplyResources(this.mDisconnectedVcLabel, "mDisconnectedVcLabel");
            this.mDisconnectedVcLabel.Name = "mDisconnectedVcLabel";
            // 
            // CustomizationSpecVCSelector
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mView);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mDisconnectedVcLabel);
            this.Name = "CustomizationSpecVCSelector";
            this.Views.Add(this.mView);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
