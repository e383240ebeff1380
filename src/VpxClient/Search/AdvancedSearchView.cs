/*
 * Wraps an AdvancedSearchControl so it can be hosted as a ManagedVimComponent and a
 * ContentSelectableView. Setting VimContext the first time registers well-known objects with the
 * results view, initializes the search control for the service, and removes autoscroll and size
 * limits from the search forms. Callers then fill in criteria with Initialize or run a search with
 * StartSearch. SelectedObjects maps the selected rows of the active results tab back to inventory
 * objects. Child-component members throw and AdmitsSubComponents is false, so the view has no
 * children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Results;
using VimSearchUI;
using VimSearchUI.Views;
using static QuabeVia.Utils.Logger;

namespace VpxClient.Search
{
    public class AdvancedSearchView 
        : System.Windows.Forms.UserControl
        , ManagedVimComponent, ContentSelectableView
    {
        /// <summary>
        /// Set only through the VimContext property.
        /// </summary>
        protected VimContext mVimContext;

        #region Private members
        /// <summary>
        /// Owner of this instance
        /// </summary>
        private VimComponent mOwner = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent. Every search, focus and selection call is passed on to
        /// it.
        /// </summary>
        private VimSearchUI.AdvancedSearchControl mAdvancedSearchControl;

        /// <summary>
        /// Stays true until one initialization succeeds. After that, a new context, even one for a
        /// different Service, does not re-register objects or re-initialize the control.
        /// </summary>
        private bool mFirstVimConext = true;
        #endregion

        #region Constructor

        public AdvancedSearchView()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #endregion
        
        #region Private functions

        /// <summary>
        /// If the first context, or its Service, is null, the calls throw before the flag is
        /// cleared, so the next assignment tries again.
        /// </summary>
        private void InitializeFromContext(VimContext vimContext)
        {
            if (mFirstVimConext)
            {
                VpxClient.Search.SearchUtils.RegisterWellKnownObjects(vimContext.Service, mAdvancedSearchControl.ResultsView);
                mAdvancedSearchControl.Initialize(vimContext.Service);

                // Disable autoscroll on search criteria widget so that it will always fit on my view
                mAdvancedSearchControl.RecalcAutoScrollMinSize = true;
                mAdvancedSearchControl.SearchPropertyContainerAutoScroll = false;
                mAdvancedSearchControl.SearchPropertyContainerMaximumSize = new System.Drawing.Size( 0, 0 );
                mAdvancedSearchControl.SearchFormMaximumSize = new System.Drawing.Size(0, 0);
            }           
            // Clearing the flag here turns every later call into a no-op.
            mFirstVimConext = false;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Only fills the criteria form; no search is started.
        /// </summary>
        public void Initialize(AdvancedSearchCriteria searchCriteria)
        {
            mAdvancedSearchControl.Populate (searchCriteria) ;
            
        }

        /// <summary>
        /// Start the new search
        /// </summary>
        /// <param name="searchCriteria"></param>
        public void StartSearch(AdvancedSearchCriteria searchCriteria)
        {
            // The form is populated first so it shows the same criteria the search runs with.
            Initialize(searchCriteria);
            mAdvancedSearchControl.StartSearch(searchCriteria);
        }

        #endregion

        #region ManagedVimComponent Members

        /// <summary>
        /// Set the focus on the advanced search tab
        /// </summary>
        public void SetFocus()
        {
            // SearchPropertyView sets the inital focus on his own 
            // -> only if the focus was applied on the advanced search control itself
            if(mAdvancedSearchControl != null
                && mAdvancedSearchControl.SearchFormView != null
                && mAdvancedSearchControl.SearchFormView.SearchWidgetView != null)
            {
                // Focus is passed on only when the whole chain of views exists; otherwise the call
                // does nothing.
                mAdvancedSearchControl.SearchFormView.SearchWidgetView.SetFocus();
            }
        }

        public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
        {
            // Children are not supported, which matches AdmitsSubComponents returning false.
            throw new Exception("The method or operation is not implemented.");
        }

        public DynamicPropertySpec ExpectedChildCustomizations
        {
            get
            {
                // Returns a new, empty set on each read.
                return new DynamicPropertySetImpl();
            }
        }

        public EvteTo.Vim.Ui.Framework.VimComponent Owner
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
            throw new Exception("The method or operation is not implemented.");
        }

        public VimContext VimContext
        {
            get
            {
                return mVimContext;
            }
            set
            {
                // Every assignment stores the context, but only the first one initializes the
                // control.
                mVimContext = value;
                InitializeFromContext(value);
            }
        }
        #endregion

        #region ContentSelectableView Members

        
        /// <summary>
        /// Always returns the view itself; assigned values are ignored.
        /// </summary>
        public object Content
        {
            get
            {
                return this;
            }
            set
            {
            }
        }

        #endregion
        
        #region ManagedVimComponent Members

        public void BeforeAdded(ManagedVimComponent parent)
        {

        }

        public bool AdmitsSubComponents
        {
            get { return false; }
        }

        public string Id
        {
            // This property, like SubComponents and VimContextSpec, throws on any read.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public List<VimComponent> SubComponents
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public DynamicPropertySpec VimContextSpec
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion
        /// <summary>
        /// Explicit interface implementation that forwards to the public Content property.
        /// </summary>
        object VimComponent.Content
        {
            get { return this.Content; }
        }

        public object[] SelectedObjects
        {
            get
            {
                // With no active tab there is nothing selected, so an empty array is returned
                // instead of null.
                ITabControl activeTab = mAdvancedSearchControl.ResultsView.TabContainerView.ActiveTab;
                if (activeTab == null)
                    return new object[0];

                IList<VimSearchUI.Result.SearchResultRow> selectedRows = activeTab.Result.SelectedRows;

                // Converts the selected result rows to inventory selection objects through the
                // inventory driver.
                return InventoryImpl.InventoryDriver.GetSelection(selectedRows).ToArray();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose. The wrapped search
            // control is a child control, so the base dispose handles it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mAdvancedSearchControl = new VimSearchUI.AdvancedSearchControl();
            this.SuspendLayout();
            // 
            // mAdvancedSearchControl
            // 
            this.mAdvancedSearchControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // AdvancedSearchView
            // 
            this.Controls.Add(this.mAdvancedSearchControl);
            this.ResumeLayout(false);
        }
        #endregion

    }

}
