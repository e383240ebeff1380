/* **********************************************************
 *<p>
 * This file implements the sub-class of HtmlView that is used to
 * display the L1 tab for the root node, called the start
 * tab. Remember that we are launched into the start tab but are the
 * root folder at the same time.
 * </p>
 * <p>
 * The overrides of the HtmlView base class cause the user to be
 * redirected to a Getting Started page based on what kind of
 * inventory source he clicked on. Presumably the user does not know
 * what he is doing, so the navigation will put him through a
 * sequence of steps to discovery how to use the product.
 * </p>
 * <p>
 * To accomplish this we override appropriately from the base class
 * and provide appropriate RootNodeHtmlView specific logic to see where
 * the user has clicked and what is the target page.
 * </p>
 * <p>
 * When a user does navigate to a new target, we handle navigation
 * specially to detect when the user clicks on objects inside the
 * help page.
 * </p>
 */

using System.Windows.Forms;
using System;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon;
using QuabeVia;
using VpxClient.Common;

using Vmomi;

namespace VpxClient.GettingStarted {
    /// <summary>
    /// Shows Getting Started help pages for a folder node instead of an ordinary tab. The page is
    /// chosen from the current navigation tree style, whether the folder is the inventory root, the
    /// new-user mode flag and the inventory counts of datacenters and hosts. SetObject, visibility
    /// changes, tree style changes and user mode changes all lead into LoadHtml(TreeStyles), which
    /// hands off to one loader per style that calls NavigateTo. Clicks inside the page are caught
    /// in mHtmlView_Navigating by URL host name and turned into inventory commands, tab closing or
    /// a tree style switch. OnFirstVimContext subscribes to the nav view and to the shared
    /// user-mode listener list, and Dispose unsubscribes both at most once, guarded by mDisposed.
    /// </summary>
    public class RootNodeHtmlView : HtmlViewBase {
        /*
         * This boolean is used to track if we need to update our
         * settings based on the creation of objects. Only the
         * add_datacenter case sets it so far.
         */
        private bool mSkipNextUpdate = false;

        /*
         * Need to track whether or not we were disposed, since we
         * register a global callback for the user mode change
         * notifications that must be canceled.
         */
        private bool mDisposed = false;

        /**
         * This is the navigation tree filtering state active at the
         * moment - this will be kept in sync with the navigation tree
         * so we know how to navigate.
         */
        TreeStyles mTreeStyle = TreeStyles.Physical;

        /**
         * Default constructor just does the normal thing.
         */        
        public RootNodeHtmlView() {
            // Wires VisibleChanged, so the page is reloaded each time the view becomes visible.
            InitializeComponent();
        }

       /**
        * Override this version in order to register a callback to the
        * tree style change listener, and keep track of status so that
        * we can tell when the user is navigating into new pages.
        */
        public override void OnFirstVimContext() {
           base.OnFirstVimContext();
	 
	   /*
	    * Get the tree style and register a callback if possible.
	    */
	   if (Globals.TheNavView != null) {
               // Seeds the style from the nav view so the first load matches the tree already
               // shown; without a nav view the Physical default stays and no style events arrive.
               mTreeStyle = Globals.TheNavView.TreeStyle;
               Globals.TheNavView.TreeStyleChanged += new EventHandler(TheNavView_TreeStyleChanged);
	   }

	   /*
	    * Register us as having a listener to the user mode change
	    * static member, and do not forget to unregister when we are
	    * disposed.
	    */
	   HtmlViewBase.UserModeChangeListeners += new HtmlViewBase.OnUserModeChange(RootNodeHtmlView_UserModeChange);
	}

       /**
        * This override is included to signal that we need to know when
        * ths object changes, so we will get callbacks to our SetObject
        * method below.
        */
      public override DynamicPropertySpec VimContextSpec {
         get {
            // Asking for Folder properties makes the framework call SetObject again when the
            // folder object changes; a new spec is built on every read.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Folder));
            return spec;
         }
      }

      /**
       * This override is essentially the common entry point to the
       * class. When the object changes, it either gets reset after the
       * initialization, or takes the user to a different tab with a different
       * object in it. All paths after initial construction go to this point.
       */
      protected override void SetObject(QuabeVia.ManagedObject obj) {
	 base.SetObject(obj);
	  // A null object leaves the page unchanged; LoadHtml also returns early while ManagedObject
	  // is null.
	  if (obj == null) {
	      return;
	  }

          /* 
           * Load the html, taking into account what style of
           * navigation has been chosen, which is hosts and
           * clusters, vms and templates, datastores, etc.
           */
	  LoadHtml(mTreeStyle);
      }

      /**
       * This override gets us a chance to intervene in the
       * navigation. We need to catch the links to the datacenter and
       * folder creation commands.
       */
      protected override void mHtmlView_Navigating(WebBrowserNavigatingEventArgs e) {
          /*
           * Check the old tutorial style links, and try to move them along.
           */
          if (LaunchTutorialLegacy(e)) {
              // A legacy tutorial link is cancelled here, but the host checks below still run
              // against the same URL.
              e.Cancel = true;
          }
	  
         // Page links carry their action in the URL host, compared exactly and case-sensitively;
         // any other host lets the navigation proceed.
         if (e.Url.Host.Equals("add_datacenter")) {
             e.Cancel = true;

	     /*
	      * If we do not have an actual datacenter, we need to go to
	      * the help page that does not require one.
	      */
	     bool hadDatacenter = HtmlViewBase.NumDatacenters != 0;

	     /*
	      * If we did not already have a datacenter, we need to
	      * allow for another navigation, skipping by the check of
	      * the count in the user mode callback.
	      */
	     bool needsUpdate = !hadDatacenter;
	     // Example: with zero datacenters, hadDatacenter is false, so mSkipNextUpdate is set
	     // before the command runs and the congratulations page is shown; the next user-mode
	     // callback then clears the flag instead of reloading over that page. With one or more
	     // datacenters nothing is skipped and the page is left as it was.
	     if (needsUpdate)
		 mSkipNextUpdate = true;

	     // The new datacenter is created under the folder this view shows, cast from ManagedObject
	     // to Folder.
	     VpxClient.Common.UiCommands.Folder.CreateDatacenter((Vmomi.Folder)this.ManagedObject);

	     if (needsUpdate) {
		 // The count was read before CreateDatacenter ran, so this page appears only when the
		 // inventory started with no datacenter.
		 NavigateTo("Getting_Started\\gs_congratulations_datacenter.html");
	     }
	 }
	 else if (e.Url.Host.Equals("add_folder")) {
             e.Cancel = true;
             // Same pattern as add_datacenter but with no page change and no skip flag; any reload
             // comes from the usual callbacks.
             VpxClient.Common.UiCommands.Folder.CreateFolder((Vmomi.Folder)this.ManagedObject);
	 }
	 else if (e.Url.Host.Equals("close")) {
             e.Cancel = true;
	     // The root folder's tab is closed directly; a child folder's tab is closed by a type key
	     // built from this class's full name plus ".Folder.ObjectType".
	     if (this.VIService.Inventory.RootFolder == this.ManagedObject) {
	       CloseTab();
	     } else {
	       CloseTabForType(this.GetType().ToString() + ".Folder.ObjectType");
	     }
	 }
         else if (e.Url.Host.Equals("switch")) {
             //switch to the traditional view if the user clicks on the
             // 'switch to the traditional view'  link
             e.Cancel = true;
             // mTreeStyle is not changed here; it is only updated through
             // TheNavView_TreeStyleChanged.
             Globals.TheNavView.TreeStyle = TreeStyles.Physical;
         }
      }

       /**
        * Override the base class method that is called when the page
        * is to be redisplayed, mostly as a result of a tree style
        * change.
        */
      protected override void LoadHtml() {
	 // Redisplay always uses the cached mTreeStyle rather than reading the nav view again.
	 LoadHtml(mTreeStyle);
      }

      /**
       * This is the core method we use to render the root object html. It
       * is used to do the basic HTML navigation for the various states of
       * what links to show, based on objects in the inventory and treestyles
       * chosen.
       */
      private void LoadHtml(TreeStyles ts) {
	 // Visibility and style events can arrive before SetObject has supplied an object, so no page
	 // is loaded until one exists.
	 if (this.ManagedObject == null) {
	     return;
	 }

	 /*
	  * The set of statements following this is a complicated if
	  * statement granularity thing that we need to do
	  * several ways: root folder means use the tree style, otherwise
	  * we are a child folder and need to show that story, or
	  * inventory style. 
	  */

	 switch(ts) {
	 // Any other TreeStyles value matches no case and leaves the current page in place.
	 case TreeStyles.Physical:
	     LoadHtmlForHostsAndClusters();
	     break;
	 case TreeStyles.Virtual:
	     LoadHtmlForVMs();
	     break;
	 case TreeStyles.Datastores:
	     LoadHtmlForDatastores();
	     break;
	 case TreeStyles.Networks:
	     LoadHtmlForNetworks();
	     break;
	 }
      }

      /********************************************************
       * Selected individual treestyle load functions.  We need a different
       * flow/set of files to load for each one, plus the child folder
       * versus root folder is the first step at navigating.
       */

      /**
       * VMs and templates load htmls conditionally.
       */
      private void LoadHtmlForVMs() {
	 /*
	  * If this is not the root folder, redirect to the folder
	  * page.
	  */
	 if (this.VIService.Inventory.RootFolder != (Folder)this.ManagedObject) {
	    // Child folders get the same folder explanation page in every style; only the root folder
	    // goes on to the mode checks.
	    NavigateTo("Getting_Started\\gs_what_is_folder_dc.html");
	    return;
	 }

	 /*
	  * User wants to see vms
	  */
	 if (mNewUserMode) {
            // Here mNewUserMode selects the redirect page, the opposite sense from the hosts and
            // clusters loader, where new users get the guided steps.
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
	    return;
	 }

	 NavigateTo("Getting_Started\\gs_what_is_vm_template.html");
      }

      /**
       * Hosts and cluster load htmls based on user mode and tree style
       */
      private void LoadHtmlForHostsAndClusters() {
	 if (this.VIService.Inventory.RootFolder != (Folder)this.ManagedObject) {
	    NavigateTo("Getting_Started\\gs_what_is_folder_dc.html");
	    return;
	 }

	 /*
	  * User wants to see hosts
	  */
	 if (!mNewUserMode) {
	    // Users not in new-user mode skip the inventory counts entirely.
	    NavigateTo("Getting_Started\\gs_what_is_host_cluster.html");
	    return;
	 }

	 /*
	  * New user workflow.
	  */
	 bool hasDatacenter = !(HtmlViewBase.NumDatacenters == 0);
	 bool hasHost = !(HtmlViewBase.NumHosts == 0);

	 // The steps run in order: no datacenter gives gs_add_datacenter.html, a datacenter but no
	 // host gives gs_hostclusterview_host.html, and both present give gs_hostclusterview_vm.html.
	 // Example: NumDatacenters 1 and NumHosts 0 leads to gs_hostclusterview_host.html.
	 if (!hasDatacenter) {
	     NavigateTo("Getting_Started\\gs_add_datacenter.html");
	     return;
	 }

	 if (!hasHost) {
	     NavigateTo("Getting_Started\\gs_hostclusterview_host.html");
	     return;
	 }

	 NavigateTo("Getting_Started\\gs_hostclusterview_vm.html");
	 return;
      }

      /**
       * Datastore load a html in root, conditionally in child
       */
      private void LoadHtmlForDatastores() {
	 /*
	  * If this is not the root folder, redirect to the folder
	  * page.
	  */
	 if (this.VIService.Inventory.RootFolder != (Folder)this.ManagedObject) {
	     NavigateTo("Getting_Started\\gs_what_is_folder_dc.html");
	     return;
	 }

	 // Same shape as the VMs loader: root folder plus new-user mode redirects, otherwise the
	 // datastore view page is shown.
	 if (mNewUserMode) {
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
	    return;
	 }
	 
	 NavigateTo("Getting_Started\\gs_datastoreview.html");
      }

      /**
       * Network load a html in root, conditionally in child
       */
      private void LoadHtmlForNetworks() {
	 /*
	  * If this is not the root folder, redirect to the folder
	  * page.
	  */
	 if (this.VIService.Inventory.RootFolder != (Folder)this.ManagedObject) {
	     NavigateTo("Getting_Started\\gs_what_is_folder_dc.html");
	     return;
	 }

	 // Same shape again for networks: new users are redirected, others see the network view page.
	 if (mNewUserMode) {
            NavigateTo("Getting_Started\\gs_inventory_redirect.html");
	    return;
	 }
	 
	 NavigateTo("Getting_Started\\gs_what_is_networkview.html");
      }

      /*********************************************************
       * Various event hooks and cleanup methods.
       */

      private void RootNodeHtmlView_VisibleChanged(object sender, EventArgs e) {
         // Reloads only when the view becomes visible; hiding it does nothing.
         if (this.Visible) {
             LoadHtml(mTreeStyle);
	 }
      }

      /*
       * Callback to have the right things happen when the user mode changes.
       */
      private void RootNodeHtmlView_UserModeChange() {
	 /*
	  * Add datacenter will have already done the navigation.
	  */
	 if (!mSkipNextUpdate) {
	    // Example: after add_datacenter from an empty inventory, the first callback finds
	    // mSkipNextUpdate true, clears it and keeps the congratulations page; every later callback
	    // reloads normally.
	    LoadHtml(mTreeStyle);
	 } else {
	    mSkipNextUpdate = false;
	 }
      }

       /**
        * This callback is just here to keep mTreeStyle up to date
        * with whats in the nav view since we are the nav view
        * tree style listener.
        */
      private void TheNavView_TreeStyleChanged(Object sender, EventArgs e) {
         // The sender is cast to VimNavView, so this handler expects to be subscribed only to that
         // nav view; the new style is cached before the reload uses it.
         mTreeStyle = ((VimNavView)sender).TreeStyle;
         LoadHtml(mTreeStyle);
      }

       /***********************************************************
       * Boilerplate code below here for dispose pattern
       */
      protected override void Dispose(bool disposing) {
	  // components is disposed only on an explicit Dispose call, never from the finalizer path.
	  if (disposing && (components != null)) {
	      components.Dispose();
	  }

	  // mDisposed keeps the unsubscribing to a single run even if Dispose is called again;
	  // removing a new delegate for the same method and target removes the earlier subscription.
	  if(mDisposed == false) {
	      HtmlViewBase.UserModeChangeListeners -= new HtmlViewBase.OnUserModeChange(RootNodeHtmlView_UserModeChange);
	      if (Globals.TheNavView != null) {
	          Globals.TheNavView.TreeStyleChanged -= new EventHandler(TheNavView_TreeStyleChanged);
	      }
	      mDisposed = true;
	  }
          // The base class is disposed on every call, repeats included.
          base.Dispose(disposing);
      }

      /**
       * Also here to satisfy the compiler warnings re adding a
       * destructor after we add a Dispose above.
       */
     ~RootNodeHtmlView() {
	 // Takes the unsubscribing path with disposing false only when Dispose was never called.
	 if (mDisposed == false) {
	     Dispose(false);
	 }
     }
			   
      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RootNodeHtmlView));
          this.SuspendLayout();

          this.Name = "RootNodeHtmlView";

          resources.ApplyResources(this, "$this");

          this.VisibleChanged += new System.EventHandler(this.RootNodeHtmlView_VisibleChanged);
          this.ResumeLayout(false);
      }
      #endregion

/// <summary>
/// Designer container, released in Dispose only when disposing is true and it is non-null.
/// </summary>
private System.ComponentModel.IContainer components;
}
}
