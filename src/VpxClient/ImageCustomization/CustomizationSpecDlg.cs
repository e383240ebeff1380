/*
 * Hosts a CustomizationSpecVCSelector view inside a Windows Forms dialog and presents the dialog
 * as a VimComponent leaf. The constructor runs designer setup first, then sets the localized
 * title, docks the view and applies shared display parameters. A VimContext assigned to the dialog
 * is stored and forwarded to the view as it is set. The dialog admits no sub-components.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using System.Collections.Generic;

namespace VpxClient.ImageCustomization
{
    /// <summary>
    /// Dialog hosting the customization specification manager.
    /// </summary>
    public class CustomizationSpecDlg : System.Windows.Forms.Form, ManagedVimComponent, VimComponent
    {
        private System.ComponentModel.Container components;
        private CustomizationSpecVCSelector mView;
        private VimComponent mOwner;
        private VimContext mVimContext;

        public CustomizationSpecDlg()
        {
            // Designer setup comes first so the title set on the next line replaces any form text
            // applied from the designer resources.
            InitializeComponent();
            Text = Resource.GetString("ImageCustomization.CustomizationSpecDlg.CustSpecManager");
            mView = new CustomizationSpecVCSelector();
            // Filling the client area makes the view resize with the dialog.
            mView.Dock = DockStyle.Fill;
            Controls.Add(mView);
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
        }

        #region ManagedVimComponent Members

        public object Content
        {
            get
            {
                // The dialog is its own content, and the setter ignores any value given.
                return this;
            }
            set
            {
            }
        }

        public void BeforeAdded(ManagedVimComponent parent)
        {
        }

        public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
        {
            throw new Exception("Method is not implemented.");
        }

        public DynamicPropertySpec ExpectedChildCustomizations
        {
            get { return null; }
        }

        public VimComponent Owner
        {
            get
            {
                return mOwner;
            }
            set
            {
                mOwner = value;
            }
        }

        public bool RemoveComponent(ManagedVimComponent child)
        {
            // Removal reports false because the dialog holds no children.
            return false;
        }

        public VimContext VimContext
        {
            get
            {
                return mVimContext;
            }
            set
            {
                mVimContext = value;
                // The view is created in the constructor, so it exists here and receives the same
                // context the dialog keeps.
                mView.VimContext = value;
            }
        }

        #endregion

        #region VimComponent Members

        public bool AdmitsSubComponents
        {
            get { return false; }
        }

        public string Id
        {
            // The Id is the full type name, so every instance of this dialog has the same Id.
            get { return this.GetType().ToString(); }
        }

        public List<VimComponent> SubComponents
        {
            get { return null; }
        }

        public DynamicPropertySpec VimContextSpec
        {
            get
            {
                // A new spec object is built on each read, and nothing is added to it.
                DynamicPropertySpecImpl tReq = new DynamicPropertySpecImpl();
                return tReq;
            }
        }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only when disposing is true, while base.Dispose runs
            // in both cases.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizationSpecDlg));
            this.SuspendLayout();
            // 
            // CustomizationSpecDlg
            // 
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizationSpecDlg";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
