/*
 * Shows a summary page for one virtual app, with product and run-state details, CPU and memory
 * quick stats, datastores and networks, the annotation, linked children, the managing extension
 * and a list of power and edit commands. RefreshManagedObjectRelatedData sets everything up: it
 * starts a quick-stats poller, registers for permission changes and creates a property filter.
 * OnUpdates then routes each changed property to its refresh method. Each summary refresh also
 * starts an async vApp-config query, and its callback fills the notes only if it belongs to the
 * latest request. CleanupManagedObjectRelatedData undoes the handler and the poller. Resize
 * handlers keep the slide panels stacked vertically.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VmomiSupport;
using VpxClient.Common.Controls;
using VpxClientCommon.DatastoreBrowserClient;
using VpxClient.DatastoreBrowserUtils;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using VpxClient.Ovf;
using Vmomi;
using VApp = Vmomi.VApp;
using Log = QuabeVia.Utils.Log;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using EvteTo.CustomControls;
using System.Text;

namespace VpxClient.Voe
{
   /// <summary>
   /// The base view drives the lifecycle through the overridden hooks
   /// RefreshManagedObjectRelatedData, OnUpdates and CleanupManagedObjectRelatedData.
   /// </summary>
   public class VAppSummary : VpxClientCommon.ViewData
   {
      /// <summary>Pixel spacing between slide panels in the summary tab.</summary>
      private const int SLIDE_PANELS_TOP_PADDING = 8;

      // command tags
      private const string POWER_ON_VAPP = "PowerOnVApp";
      /// <summary>
      /// These tags are stored on the command items and compared in OnCommandListItemClicked to
      /// pick which UI command runs.
      /// </summary>
      private const string POWER_OFF_VAPP = "PowerOffVApp";
      private const string SUSPEND_VAPP = "SuspendVApp";
      private const string EDIT_VAPP = "EditVApp";

      // Command list icon indexes
      private const byte VAPP_IMAGE_INDEX = 0;
      private const byte VM_IMAGE_INDEX = 1;

      /// <summary>
      /// Last summary received in OnUpdates; RefreshDisplayService reads its quick stats, so it
      /// must be assigned before the display refresh is called.
      /// </summary>
      private Vmomi.VirtualApp.Summary mVirtualAppSummary = null;
      /// <summary>
      /// Set from the ManagedBy property change; null hides the managed-by panel, and
      /// OnSolutionLinkClicked refuses to navigate while it is null.
      /// </summary>
      private Vmomi.Ext.ManagedByInfo mManagedBy;

      #region Command items

      /// <summary>
      /// Kept as fields so OnDisabledMethodChange can toggle their visibility and
      /// RefreshDisplayService can retitle the power-on item.
      /// </summary>
      private CommandListItem mCommandPowerOnVApp;
      private CommandListItem mCommandPowerOffVApp;
      private CommandListItem mCommandSuspendVApp;
      private CommandListItem mCommandEditVApp;
      #endregion

      /// <summary>
      /// Shows the full annotation text on hover, since the notes box may not show all of it.
      /// </summary>
      private ToolTipEx mToolTipNotes;
      /// <summary>
      /// The pending GetVAppConfig call; AsyncGetVAppConfig ignores any callback whose invocation
      /// is not this one, so only the newest request writes the notes.
      /// </summary>
      private PropertyInvocation mQueryAnnotation = null;

      #region "Variables for Service"
      /// <summary>
      /// Stored so cleanup can remove the very same handler instance that was registered.
      /// </summary>
      private NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> mDisabledMethodHandler;
      #endregion
      /// <summary>
      /// Cached titles for the power-on command; RefreshDisplayService picks one per summary
      /// update.
      /// </summary>
      private string mPowerOnString, mResumeString, mInstallBootPowerOnString;

      /// <summary>
      /// InitializeComponent has to run first because every later statement touches
      /// designer-created controls.
      /// </summary>
      public VAppSummary()
         : base()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
         mGeneralSlidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.General");
         mCommandSlidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.Commands");
         mResourceSidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.Resources");
         mAnnotationSidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.Annotation");
         mLinksSlidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.LinkedChildren");
         mManagedBySlidePanel.HeaderText = Resource.GetString("vpxClient.vAppSummary.ManagedBy");
         // Stays hidden until a non-null ManagedBy value reaches UpdateManagedByPanel.
         mManagedBySlidePanel.Visible = false;

         mPowerOnString = Resource.GetString("vpxClient.vAppSummary.PowerOnVApp");
         mResumeString = Resource.GetString("vpxClient.vAppSummary.ResumeVApp");
         mInstallBootPowerOnString = Resource.GetString("vpxClient.vAppSummary.InstallBootVApp");

         mPictureBoxEdit.Image = Resource.GetImage("icons/edit");
         mToolTipNotes = new ToolTipEx();
         mToolTipNotes.MultiLine = true;

         mQueryAnnotation = null;

         // The disk partition info may be very long. So let the DatastoreView auto resize itself.
         mDatastoreView.AutoResizeVertical = true;
         // Hides the datastore list columns at indexes 3 and 7.
         mDatastoreView.List.HideColumn(3, true);
         mDatastoreView.List.HideColumn(7, true);

         mDatastoreView.DockPadding.All = 0;
         mDatastoreView.List.ColumnsEx[0].Text = Resource.GetString("vpxClient.vAppSummary.Datastore");
         mDatastoreView.Resize += new EventHandler(mDatastoreView_Resize);

         // The datastore and network views are added to the base class's IndirectlyNestedViews
         // collection.
         IndirectlyNestedViews.Add(mDatastoreView);

         // The network view may be very long. So let the NetworkView auto resize itself.
         mNetworkView.AutoResizeVertical = true;

         mNetworkView.DockPadding.All = 0;
         mNetworkView.Resize += new EventHandler(mNetworkView_Resize);

         IndirectlyNestedViews.Add(mNetworkView);

         // Fills the command item fields that OnDisabledMethodChange and RefreshDisplayService
         // later rely on.
         InitCommandList();

         // Clears the designer text so no placeholder shows before the first summary update
         // arrives.
         mServiceStatus.Text = string.Empty;
         mServiceUrl.Text = string.Empty;
         mProductName.Text = string.Empty;
         mProductUrl.Text = string.Empty;
         mVersion.Text = string.Empty;
         mVendor.Text = string.Empty;
         mVendorUrl.Text = string.Empty;
         mParentVAppLinkLabel.Text = string.Empty;

         // The order matters: image 0 is the vApp icon and image 1 the VM icon, matching the
         // ImageIndex values set in RefreshChildLinks.
         mNameColumn.AddColumnImage(Resource.GetImage("icons/VAppIcon"));
         mNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
      }

      /// <summary>
      /// Keeps the network view directly under the datastore view. For example, a datastore bottom
      /// of 200 puts the network view's top at 208.
      /// </summary>
      void mDatastoreView_Resize(object sender, EventArgs e)
      {
         mNetworkView.Location = new Point(mDatastoreView.Left, mDatastoreView.Bottom + SLIDE_PANELS_TOP_PADDING);
         // Shrinks or grows the resource panel so its bottom meets the network view's bottom.
         // For example, a height of 300 with the view's bottom at 240 gives a trim of 60 and a new
         // height of 240. A negative trim grows the panel instead.
         int heightTrim = mResourceSidePanel.Height - mNetworkView.Bottom;
         mResourceSidePanel.Height -= heightTrim;
      }

      /// <summary>
      /// The network view's own resize changes its Bottom, so only the resource panel height needs
      /// refitting here.
      /// </summary>
      void mNetworkView_Resize(object sender, EventArgs e)
      {
         int heightTrim = mResourceSidePanel.Height - mNetworkView.Bottom;
         mResourceSidePanel.Height -= heightTrim;
      }

      /// <summary>
      /// Images are added in the order power on, power off, suspend and edit, so they sit at
      /// indexes 0 to 3, which are the indexes the items below pass.
      /// </summary>
      protected void InitCommandList()
      {
         ImageList images = new ImageList();

         images.ImageSize = new Size(16, 16);
         images.ColorDepth = ColorDepth.Depth16Bit;

         images.Images.Add(Resource.GetImage("icons/vm-poweron"));
         images.Images.Add(Resource.GetImage("icons/vm-poweroff"));
         images.Images.Add(Resource.GetImage("icons/vm-suspend"));
         images.Images.Add(Resource.GetImage("icons/VAppEditIcon"));

         mCommandList.ImageList = images;

         // VAPP_IMAGE_INDEX is 0, which is the power-on image added first above.
         mCommandPowerOnVApp = mCommandList.Items.Add(Resource.GetString("vpxClient.vAppSummary.PowerOnVApp"), VAPP_IMAGE_INDEX, POWER_ON_VAPP);
         mCommandPowerOffVApp = mCommandList.Items.Add(Resource.GetString("vpxClient.vAppSummary.PowerOffVApp"), (byte)1, POWER_OFF_VAPP);
         mCommandSuspendVApp = mCommandList.Items.Add(Resource.GetString("vpxClient.vAppSummary.SuspendVApp"), (byte)2, SUSPEND_VAPP);
         mCommandEditVApp = mCommandList.Items.Add(Resource.GetString("vpxClient.vAppSummary.EditVApp"), (byte)3, EDIT_VAPP);
         // ShrinkWrap runs after all four items exist, so the panel fits them.
         mCommandList.ItemClicked += new CommandList.CommandListItemClickedEventHandler(OnCommandListItemClicked);
         mCommandSlidePanel.ShrinkWrap();
      }

      #region Overriden Functions

      /// <summary>
      /// Polls only while the view is visible. The poller is null before setup and after cleanup,
      /// which is why it is checked.
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         if (null != mQuickstatPoll)
         {
            mQuickstatPoll.Enabled = this.Visible;
         }
         base.OnVisibleChanged(e);
      }

      /// <summary>
      /// Exceptions from enabling the poller are swallowed so first activation always completes.
      /// </summary>
      public override void OnFirstActive()
      {
         base.OnFirstActive();
         try
         {
            if (null != mQuickstatPoll)
            {
               mQuickstatPoll.Enabled = true;
            }
         }
         catch { }
      }

      /// <summary>
      /// Does nothing unless the managed object is a VirtualApp. Any failure during setup is shown
      /// in an exception dialog instead of propagating.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         VirtualApp vapp = mManagedObject as VirtualApp;
         if (null == vapp)
         {
            return;
         }

         try
         {
            CreateQuickstatsPoll();

            // register for authz notification
            mDisabledMethodHandler = new NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange);
            // The handler fires OnDisabledMethodChange, which sets command visibility from the
            // disabled methods and privileges.
            mVimContext.Service.PermissionsManager.AddHandler(vapp, mDisabledMethodHandler);

              // Each path appended here must equal one of the names compared in OnUpdates, or its
              // changes are silently ignored. The summary path is reached through the ResourcePool
              // meta type.
              PropertyPathArray ppa = new PropertyPathArray();
              ppa.Append(((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_);
              ppa.Append(VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ParentVApp);
              ppa.Append(VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ChildLink);
              ppa.Append(VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.VAppConfig.ManagedBy);
              CreateFilter(mManagedObject, ppa);
              // The base call comes after the filter is created.
              base.RefreshManagedObjectRelatedData();
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Setting a non-null context also registers datastore callbacks and the shared clipboard on
      /// the datastore view; setting null skips that.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            base.VimContext = value;
            if (null != mVimContext)
            {
               DatastoreCallbacks.RegisterAllCallbacksAndClipboard(mDatastoreView, DatastoreBrowserClipboard.Instance);
            }
         }
      }

      /// <summary>
      /// Created by CreateQuickstatsPoll and destroyed in cleanup; OnVisibleChanged and
      /// OnFirstActive toggle it.
      /// </summary>
      private PropertyPoller<Vmomi.Core.PropertyCollector.ObjectContentArray> mQuickstatPoll = null;

      /// <summary>
      /// Builds a property-collector spec for this one object that asks only for overall CPU usage
      /// and host memory usage. OnQuickstatPoll receives the results, and the poller is enabled at
      /// once.
      /// </summary>
      private void CreateQuickstatsPoll()
      {
         Vmomi.Core.PropertyCollector.FilterSpec spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec os = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         os.Obj = mManagedObject;
         spec.ObjectSet.Append(os);
         Vmomi.Core.PropertyCollector.PropertySpec ps = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         ps.Type = typeof(VirtualApp);
         ps.PathSet.Append(((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_.QuickStats_.OverallCpuUsage);
         ps.PathSet.Append(((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_.QuickStats_.HostMemoryUsage);
         spec.PropSet.Append(ps);
         mQuickstatPoll = new PropertyPoller_PCImpl(20000, spec, new NotifyHandler<Vmomi.Core.PropertyCollector.ObjectContentArray>(OnQuickstatPoll), false);
         mQuickstatPoll.Enabled = true;
      }

      /// <summary>
      /// Walks every returned object and property. Null values are skipped, so a label keeps its
      /// last shown value.
      /// </summary>
      private void OnQuickstatPoll(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr)
         {
            Vmomi.DynamicPropertyArray dynAry = oc.PropSet;

            foreach (Vmomi.DynamicProperty dyn in dynAry)
            {
               if (null != dyn.Val)
               {
                  // The names are matched against the same paths requested in
                  // CreateQuickstatsPoll; both values are unboxed as long.
                  if (dyn.Name == ((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_.QuickStats_.OverallCpuUsage)
                  {
                     UpdateCpuUsage((long)dyn.Val);
                  }
                  else if (dyn.Name == ((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_.QuickStats_.HostMemoryUsage)
                  {
                     UpdateMemoryUsage((long)dyn.Val);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Dispatches each change by property name, and names that match none are ignored. An
      /// exception stops processing of the remaining changes and is shown in a dialog.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fu in fUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate obu in fu.ObjectSet)
               {
                  foreach (Vmomi.Core.PropertyCollector.Change chg in obu.ChangeSet)
                  {
                     if (chg.Name == ((VmomiSupport.MetaTypes.Vmomi.ResourcePool)VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath).Summary_)
                     {
                        // summary got changed
                        mVirtualAppSummary = chg.Val as Vmomi.VirtualApp.Summary;
                        // A value that is not a Summary, such as null, leaves the field null and
                        // skips the refresh.
                        if (null != mVirtualAppSummary)
                        {
                           RefreshDisplay(mVirtualAppSummary);
                        }
                     }
                     else if (chg.Name == VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ParentVApp)
                     {
                        // The value may be null or a non-vApp entity; RefreshParentVAppLink hides
                        // the parent row in that case.
                        ManagedEntity parentVAppArray = chg.Val as ManagedEntity;
                        RefreshParentVAppLink(parentVAppArray);
                     }
                     else if (chg.Name == VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ChildLink)
                     {
                        // A null or empty array hides the links panel in RefreshChildLinks.
                        VirtualApp.LinkInfoArray linkInfoArray = chg.Val as VirtualApp.LinkInfoArray;
                        RefreshChildLinks(linkInfoArray);
                     }
                     else if(chg.Name == VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.VAppConfig.ManagedBy)
                     {
                        // A direct cast, so a null value hides the panel, while a value of any
                        // other type throws and is reported by the catch below.
                        mManagedBy = (Vmomi.Ext.ManagedByInfo)chg.Val;
                        UpdateManagedByPanel();
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Rebuilds the list from scratch each time. With no links, the panel is hidden and the
      /// managed-by panel moves up under the resource panel; a resource bottom of 400 puts it at
      /// 408.
      /// </summary>
      private void RefreshChildLinks(VirtualApp.LinkInfoArray links)
      {
         mChildLinksList.Items.Clear();
         bool fVisible = links != null && links.Count > 0;
         if(fVisible)
         {
            foreach (VirtualApp.LinkInfo info in links)
            {
               ManagedEntity target = info.Key;
               // Names come from the client inventory; the entity itself goes into the item's Tag
               // for double-click navigation.
               string name = mVimContext.Service.Inventory.GetName(target);

               ListViewItem lvi = new ListViewItem();
               lvi.Tag = target;

               TextObject tObj = mChildLinksList.AddTextSubItem(lvi, "", 0, name);
               if (target is VirtualApp)
               {
                  tObj.ImageIndex = 0;
               }
               else if (target is VirtualMachine)
               {
                  tObj.ImageIndex = 1;
               }
               else
               {
                  // Targets of any other type trigger the assert, but the item is still added with
                  // no image set.
                  VpxDebug.Assert(false, "Unknown child link target: " + target.GetType());
               }
               mChildLinksList.Items.Add(lvi);
            }

            // NameColumn Width should be autoresized everytime
            // new item is added.
            mNameColumn.Width = -2;

            // The managed-by panel is placed below the now-visible links panel.
            mManagedBySlidePanel.Top = mLinksSlidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;
         }
         else
         {
            mManagedBySlidePanel.Top = mResourceSidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;
         }

         mLinksSlidePanel.Visible = fVisible;
      }

      /// <summary>
      /// Only delegates; kept as the single entry point that OnUpdates calls.
      /// </summary>
      private void RefreshDisplay(Vmomi.VirtualApp.Summary summary)
      {
         RefreshDisplayService(summary);
      }

      /// <summary>
      /// Returns early when Product is null, and then nothing below updates: status, product
      /// fields, quick stats and the power-on title all keep their old values. A null VAppState
      /// counts as stopped.
      /// </summary>
      private void RefreshDisplayService(Vmomi.VirtualApp.Summary summary)
      {
         if (null == summary.Product)
         {
            return;
         }

         VApp.ProductInfo product = summary.Product;
         VirtualApp.VAppState state = summary.VAppState ?? VirtualApp.VAppState.stopped;
         if(mManagedObject as VirtualApp != null)
         {
            VirtualApp vapp = mManagedObject as VirtualApp;
            // Starts a fresh config query on every summary refresh. Storing the invocation lets
            // the callback drop answers from older requests.
            mQueryAnnotation = vapp.GetVAppConfig(new PropertyInvocationReturnHandler(AsyncGetVAppConfig));
         }
         String progressString = null;
         // The started state shows either the app link or "Running"; every other state sets a
         // progress string, and the Suspended flag chooses between each pair. For example,
         // stopping with Suspended true gives "Suspending".
         switch (state)
         {
            case VirtualApp.VAppState.started:      // running
               // Only an absolute, well-formed URL becomes a link; a relative or malformed AppUrl
               // falls back to the plain "Running" status.
               if (!string.IsNullOrEmpty(product.AppUrl) &&
                  System.Uri.IsWellFormedUriString(product.AppUrl, UriKind.Absolute))
               {
                  string availability = Resource.GetString("vpxClient.vAppSummary.Available");
                  mServiceUrl.Text = availability;
                  mServiceUrl.Links.Clear();
                  // The link spans the whole label text and carries the URL as LinkData, which
                  // url_LinkClicked opens.
                  LinkLabel.Link serviceUrl = new LinkLabel.Link(0, mServiceUrl.Text.Length, product.AppUrl);
                  mServiceUrl.Links.Add(serviceUrl);
                  mToolTip.SetToolTip(mServiceUrl, product.AppUrl);

                  mServiceUrl.Visible = true;
                  mServiceStatus.Visible = false;
               }
               else
               {
                  string running = Resource.GetString("vpxClient.vAppSummary.Running");
                  mServiceStatus.Text = running;
                  mServiceStatus.Visible = true;
                  mServiceUrl.Visible = false;
               }
               break;
            case VirtualApp.VAppState.stopped:      // poweredOff
               if (summary.Suspended ?? false)
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Suspended");
               }
               else
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Stopped");
               }
               break;
            case VirtualApp.VAppState.stopping:     // poweringOff or suspending
               if (summary.Suspended ?? false)
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Suspending");
               }
               else
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Stopping");
               }
               break;
            case VirtualApp.VAppState.starting:     // poweringOn or resuming
               if (summary.Suspended ?? false)
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Resuming");
               }
               else
               {
                  progressString = Resource.GetString("vpxClient.vAppSummary.Starting");
               }
               break;
         }

         // The string stays null only after the started branch, or for a state that matches no
         // case, in which case the status controls are left as they are.
         if (progressString != null)
         {
            mServiceStatus.Text = progressString;
            mServiceStatus.Visible = true;
            mServiceUrl.Visible = false;
         }

         // Product Name
         DisplayLinkOrLabel(product.ProductUrl, product.Name, mProductUrl, mProductName);

         // Version
         mVersion.Text = product.Version;

         // Vendor
         DisplayLinkOrLabel(product.VendorUrl, product.Vendor, mVendorUrl, mVendor);

         // Current CPU Usage
         this.UpdateCpuUsage(mVirtualAppSummary.QuickStats_.OverallCpuUsage ?? 0);

         // Current Memory Usage
         this.UpdateMemoryUsage(mVirtualAppSummary.QuickStats_.HostMemoryUsage ?? 0);

         // Update vApp state dependant commands
         if (summary.InstallBootRequired ?? false)
         {
            // The install-boot title takes precedence over the resume and power-on titles.
            mCommandPowerOnVApp.Text = mInstallBootPowerOnString;
         }
         else
         {
            mCommandPowerOnVApp.Text = (summary.Suspended ?? false) ? mResumeString : mPowerOnString;
         }
      }

      /// <summary>
      /// Looks the extension key up only when the service is a VcService. An extension shown in the
      /// solution manager becomes a link whose Tag holds the key. Otherwise a plain label shows the
      /// extension's label, or the raw key when no extension was found.
      /// </summary>
      private void UpdateManagedByPanel()
      {
         if (mManagedBy == null)
         {
            mManagedBySlidePanel.Visible = false;
            return;
         }


         mManagedBySlidePanel.Visible = true;
         Vmomi.Extension extension = null;
         string extnKey = mManagedBy.ExtensionKey;

         VcService vcService = ManagedObject.Service as VcService;
         if (vcService != null)
         {
            VcExtensionManager extMgr = VcExtensionManager.GetExtensionManager(vcService);
            if (extMgr != null)
            {
               extension = extMgr.GetExtension(extnKey);
            }
         }
         // A missing ShownInSolutionManager value counts as false.
         if (extension != null && extension.ShownInSolutionManager.HasValue && extension.ShownInSolutionManager.Value)
         {
            mSolutionLinkLabel.Text = extension.Description.Label;
            mSolutionLinkLabel.Tag = extension.Key;
            mSolutionLinkLabel.Visible = true;
            mSolutionNameLabel.Visible = false;
         }
         else
         {
            // The null check means the raw key is shown when the extension lookup failed or was
            // skipped.
            mSolutionNameLabel.Text = extension == null ? extnKey : extension.Description.Label;
            mSolutionNameLabel.Visible = true;
            mSolutionLinkLabel.Visible = false;
         }
      }

      /// <summary>
      /// The mismatch return happens outside the try, so a stale callback touches neither the notes
      /// nor mQueryAnnotation. Every return inside the try passes through finally, which writes the
      /// notes (empty on error or when there is no annotation) and clears the pending query.
      /// </summary>
      private void AsyncGetVAppConfig(PropertyInvocation pi)
      {
         string notes = string.Empty;

         if (pi != mQueryAnnotation)
         {
            Log.Trace("Async QueryIpPools mismatch");
            return;
         }

         try
         {
            if (null != pi.Error)
            {
               Log.Trace(pi.Error);
               return;
            }
            Vmomi.VApp.VAppConfigInfo vAppConfigInfo = pi.ReturnValue as Vmomi.VApp.VAppConfigInfo;
            if (vAppConfigInfo == null || string.IsNullOrEmpty(vAppConfigInfo.Annotation))
            {
               return;
            }
            // The annotation passes through StringOps.ToCrLf before it is shown.
            notes = QuabeVia.Utils.StringOps.ToCrLf(vAppConfigInfo.Annotation);
         }
         finally
         {
            mTextBoxNotesValue.Text = notes;
            mToolTipNotes.SetToolTip(mTextBoxNotesValue, mTextBoxNotesValue.Text);

            mQueryAnnotation = null;
         }
      }

      /// <summary>
      /// Fills the localized MHz format string with the value; the poll and the summary refresh
      /// both call this.
      /// </summary>
      private void UpdateCpuUsage(long mhz)
      {
         string CPUUSAGE = Resource.GetString("vpxClient.ResourceSummary.MHzVar");

         mCurrCPUUsage.Text = string.Format(CPUUSAGE, mhz);
      }

      /// <summary>
      /// Any parent that is not a VirtualApp, including null, hides both parent labels. The old
      /// text and Tag are left in place but hidden.
      /// </summary>
      private void RefreshParentVAppLink(ManagedEntity parent)
      {
         bool isParentVApp = parent is VirtualApp;
         if (isParentVApp)
         {
            string name = mVimContext.Service.Inventory.GetName(parent);

            mParentVAppLinkLabel.Text = name;
            // The link area covers the full name so that the whole label is clickable.
            mParentVAppLinkLabel.LinkArea = new LinkArea(0, mParentVAppLinkLabel.Text.Length);
            mParentVAppLinkLabel.Tag = parent;
         }

         staticParentVAppLabel.Visible = isParentVApp;
         mParentVAppLinkLabel.Visible = isParentVApp;
      }

      /// <summary>
      /// Formatting of the megabyte value is left to Helper.MByteToMByteLabel.
      /// </summary>
      private void UpdateMemoryUsage(long mb)
      {
         mCurrMemUsage.Text = Helper.MByteToMByteLabel(mb);
      }

      /// <summary>
      /// Validates the trimmed URL but stores the untrimmed url as link data and tooltip. Exactly
      /// one of the two controls ends up visible.
      /// </summary>
      private void DisplayLinkOrLabel(string url, string text, LinkLabel linkLabel, Label label)
      {
         if (!string.IsNullOrEmpty(url) && System.Uri.IsWellFormedUriString(url.Trim(), UriKind.Absolute))
         {
            linkLabel.Text = text;
            linkLabel.Links.Clear();
            LinkLabel.Link serviceUrl = new LinkLabel.Link(0, linkLabel.Text.Length, url);
            linkLabel.Links.Add(serviceUrl);
            mToolTip.SetToolTip(linkLabel, url);

            linkLabel.Visible = true;
            label.Visible = false;
         }
         else
         {
            label.Text = text;
            label.Visible = true;
            linkLabel.Visible = false;
         }
      }
      #endregion


      /// <summary>
      /// The ControlSuspender wraps the whole batch. LayoutItems and ShrinkWrap must follow the
      /// visibility changes so hidden items leave no gaps and the panel fits its contents.
      /// </summary>
      protected virtual void OnDisabledMethodChange(VmomiSupport.EntityDisabilityUpdateArgs e)
      {
         VirtualApp vapp = mManagedObject as VirtualApp;

         VpxDebug.Assert(vapp != null);

         using (new ControlSuspender(mCommandList))
         {
            mCommandPowerOnVApp.Visible = Helper.HasPrivilege(vapp, e.DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOn, PrivilegeIds.VApp.PowerOn);
            mCommandPowerOffVApp.Visible = Helper.HasPrivilege(vapp, e.DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOff, PrivilegeIds.VApp.PowerOff);
            mCommandSuspendVApp.Visible = Helper.HasPrivilege(vapp, e.DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.Suspend, PrivilegeIds.VApp.Suspend);
            mCommandEditVApp.Enabled = true; // Unconditionally enabled to handle IP Allocation Change.
            mCommandList.LayoutItems();
            mCommandSlidePanel.ShrinkWrap();
            // The annotation edit link is enabled from UpdateVAppConfig together with the Rename
            // privilege.
            mButtonEdit.Enabled = Helper.HasPrivilege(vapp, e.DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualApp.UpdateVAppConfig, PrivilegeIds.VApp.Rename);
         }
      }

      /// <summary>
      /// Selects the action by the item's string tag. vapp is null when the managed object is not a
      /// VirtualApp and is passed on as it is; failures are shown in a dialog.
      /// </summary>
      private void OnCommandListItemClicked(object sender, CommandListItem item)
      {
         try
         {
            VirtualApp vapp = mManagedObject as VirtualApp;

            if ((string)item.Tag == POWER_ON_VAPP)
            {
               VpxClient.Common.UiCommands.VirtualApp.PowerOn(vapp);
            }
            else if ((string)item.Tag == POWER_OFF_VAPP)
            {
               VpxClient.Common.UiCommands.VirtualApp.PowerOff(vapp);
            }
            else if ((string)item.Tag == SUSPEND_VAPP)
            {
               VpxClient.Common.UiCommands.VirtualApp.Suspend(vapp);
            }
            else if ((string)item.Tag == EDIT_VAPP)
            {
               VpxClient.Common.UiCommands.VirtualApp.EditSettings(vapp);
            }
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Shared by the service, product and vendor links. If launching fails, a localized error
      /// shows the URL in quotes.
      /// </summary>
      private void url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            OvfUtils.LaunchUrl(e.Link.LinkData.ToString());
         }
         catch (Exception)
         {
            string urlCannotBeOpened = VpxClient.Common.Localization.Resource.GetString("vpxClient.ServiceSummary.UnableToOpenUrl");
            string formattedText = string.Format(urlCannotBeOpened, "\"" + e.Link.LinkData.ToString() + "\"");
            VpxClientCommon.Util.Dialogs.ShowError(formattedText);
         }
      }

      /// <summary>
      /// Opens the annotation editor modally for the current vApp.
      /// </summary>
      private void mButtonEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         VirtualApp vapp = (mManagedObject as VirtualApp);
         FormVAppAnnotation formEdit = new FormVAppAnnotation(vapp);
         formEdit.ShowDialog();
      }

      /// <summary>
      /// Does nothing when no managed object is set. It removes the same permission handler that
      /// was added, destroys the poller so no more poll callbacks arrive, and blanks the usage
      /// labels before the base cleanup runs.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (null == mManagedObject)
         {
            return;
         }

         mVimContext.Service.PermissionsManager.RemoveHandler(mManagedObject as ManagedEntity, mDisabledMethodHandler);

         if (null != mQuickstatPoll)
         {
            mQuickstatPoll.Destroy();
            mQuickstatPoll = null;
         }

         mCurrCPUUsage.Text = string.Empty;
         mCurrMemUsage.Text = string.Empty;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Wired to the General, Commands and Annotation panels; it stacks Commands under General and
      /// Annotation under Commands. A General bottom of 120 puts Commands at 128.
      /// </summary>
      private void SlidePanel_Resize(object sender, EventArgs e)
      {
         mCommandSlidePanel.Top = mGeneralSlidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;
         mAnnotationSidePanel.Top = mCommandSlidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;
      }

      /// <summary>
      /// Ignores clicks when the Tag is not a managed object, for example before any parent vApp
      /// has been set.
      /// </summary>
      private void mParentVAppLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (!(sender is LinkLabel))
            return;

         LinkLabel linkLabel = (LinkLabel)sender;
         if( !(linkLabel.Tag is QuabeVia.ManagedObject))
            return;

         QuabeVia.ManagedObject managedObject = (QuabeVia.ManagedObject)linkLabel.Tag;

         // Let outer app knows that it needs to navigate to the specified managed object.
         Globals.TheApp.NavigateTo(managedObject);
      }

      /// <summary>
      /// Moves the links panel under the resource panel. A hidden links panel gives its top to the
      /// managed-by panel, so no gap is left.
      /// </summary>
      private void mResourceSidePanel_Resize(object sender, EventArgs e)
      {
         mLinksSlidePanel.Top = mResourceSidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;

         if (mLinksSlidePanel.Visible)
         {
            mManagedBySlidePanel.Top = mLinksSlidePanel.Bottom + SLIDE_PANELS_TOP_PADDING;
         }
         else
         {
            mManagedBySlidePanel.Top = mLinksSlidePanel.Top;
         }

      }

      /// <summary>
      /// MultiSelect is off, so the first selected item is the only one. Items whose Tag is not an
      /// entity are ignored.
      /// </summary>
      private void mChildLinksList_DoubleClick(object sender, EventArgs e)
      {
         ListView.SelectedListViewItemCollection selectItems = mChildLinksList.SelectedItems;
         if (selectItems.Count < 1)
         {
            return;
         }

         ListViewItem lvi = selectItems[0];
         if (!(lvi.Tag is ManagedEntity))
         {
            return;
         }
         
         // Let outer app knows that it needs to navigate to the specified managed object.
         ManagedEntity selectedEntity = (ManagedEntity)lvi.Tag;
         Globals.TheApp.NavigateTo(selectedEntity);
      }

      /// <summary>
      /// Requires both a managed-by value and a VcService. The Tag string set in
      /// UpdateManagedByPanel is passed as the extension key, and Globals.TheApp is cast to Form1
      /// for the navigation call.
      /// </summary>
      void OnSolutionLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         LinkLabel solnLinkLabel = sender as LinkLabel;
         if (solnLinkLabel == null)
            return;

         if (mManagedBy == null)
            return;

         VcService vcService = ManagedObject.Service as VcService;
         if (vcService == null)
            return;

         ((Form1)Globals.TheApp).NavigateToServiceManager(vcService,
                             solnLinkLabel.Tag as string,
                             EvteTo.CustomControls.ViewID.SolutionManager,
                             base.ManagedObject);
      }

      #region "Windows Form Designer generated code"
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private EvteTo.CustomControls.SlidePanel mResourceSidePanel;
      private System.Windows.Forms.Label staticMemoryHeader;
      private System.Windows.Forms.Label staticCpuHeader;
      private System.Windows.Forms.Label mCurrCPUUsage;
      private System.Windows.Forms.Label mCurrMemUsage;
      private EvteTo.CustomControls.SlidePanel mCommandSlidePanel;
      private EvteTo.CustomControls.SlidePanel mGeneralSlidePanel;
      private EvteTo.CustomControls.CommandList mCommandList;
      private System.Windows.Forms.Label mServiceStatus;
      private System.Windows.Forms.Label staticServiceStatusLabel;
      private System.Windows.Forms.Label staticVersionLabel;
      private System.Windows.Forms.Label staticVendorLabel;
      private System.Windows.Forms.Label staticNameLabel;
      private System.Windows.Forms.Label mVersion;
      private System.Windows.Forms.Label mVendor;
      private System.Windows.Forms.Label mProductName;
      private EvteTo.CustomControls.LinkLabelEx mProductUrl;
      private EvteTo.CustomControls.LinkLabelEx mServiceUrl;
      private VpxClientCommon.DatastoreView mDatastoreView;
      private VpxClient.NetworkView mNetworkView;
      private EvteTo.CustomControls.LinkLabelEx mVendorUrl;
      private EvteTo.CustomControls.SlidePanel mAnnotationSidePanel;
      private System.Windows.Forms.PictureBox mPictureBoxEdit;
      private VpxClient.HostConfig.LinkButton mButtonEdit;
      private System.Windows.Forms.ToolTip mToolTip;
      private System.Windows.Forms.Label staticParentVAppLabel;
      private EvteTo.CustomControls.LinkLabelEx mParentVAppLinkLabel;
      private EvteTo.CustomControls.SlidePanel mLinksSlidePanel;
      private System.Windows.Forms.Panel mLinksPanel;
      private EvteTo.CustomControls.ListViewEx mChildLinksList;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;
      private System.Windows.Forms.TextBox mTextBoxNotesValue;
      private EvteTo.CustomControls.SlidePanel mManagedBySlidePanel;
      private System.Windows.Forms.Label staticSolutionLabel;
      private EvteTo.CustomControls.LabelEx mSolutionNameLabel;
      private EvteTo.CustomControls.LinkLabelEx mSolutionLinkLabel;

      /// <summary>
      ///  Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // components owns mToolTip, which was created with this container, so disposing it
            // releases the tooltip as well.
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VAppSummary));
         this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
         this.mManagedBySlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.staticSolutionLabel = new System.Windows.Forms.Label();
         this.mSolutionNameLabel = new EvteTo.CustomControls.LabelEx();
         this.mSolutionLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.mLinksSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mLinksPanel = new System.Windows.Forms.Panel();
         this.mChildLinksList = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAnnotationSidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mTextBoxNotesValue = new System.Windows.Forms.TextBox();
         this.mPictureBoxEdit = new System.Windows.Forms.PictureBox();
         this.mButtonEdit = new VpxClient.HostConfig.LinkButton();
         this.mResourceSidePanel = new EvteTo.CustomControls.SlidePanel();
         this.staticMemoryHeader = new System.Windows.Forms.Label();
         this.staticCpuHeader = new System.Windows.Forms.Label();
         this.mCurrCPUUsage = new System.Windows.Forms.Label();
         this.mCurrMemUsage = new System.Windows.Forms.Label();
         this.mDatastoreView = new VpxClientCommon.DatastoreView();
         this.mNetworkView = new VpxClient.NetworkView();
         this.mCommandSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mCommandList = new EvteTo.CustomControls.CommandList();
         this.mGeneralSlidePanel = new EvteTo.CustomControls.SlidePanel();
         this.mParentVAppLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         this.staticParentVAppLabel = new System.Windows.Forms.Label();
         this.mVendorUrl = new EvteTo.CustomControls.LinkLabelEx();
         this.mServiceUrl = new EvteTo.CustomControls.LinkLabelEx();
         this.mProductUrl = new EvteTo.CustomControls.LinkLabelEx();
         this.staticVersionLabel = new System.Windows.Forms.Label();
         this.mVersion = new System.Windows.Forms.Label();
         this.mVendor = new System.Windows.Forms.Label();
         this.mProductName = new System.Windows.Forms.Label();
         this.staticVendorLabel = new System.Windows.Forms.Label();
         this.staticNameLabel = new System.Windows.Forms.Label();
         this.mServiceStatus = new System.Windows.Forms.Label();
         this.staticServiceStatusLabel = new System.Windows.Forms.Label();
         this.mManagedBySlidePanel.SuspendLayout();
         this.mLinksSlidePanel.SuspendLayout();
         this.mLinksPanel.SuspendLayout();
         this.mAnnotationSidePanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).BeginInit();
         this.mResourceSidePanel.SuspendLayout();
         this.mCommandSlidePanel.SuspendLayout();
         this.mGeneralSlidePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mManagedBySlidePanel
         // 
         this.mManagedBySlidePanel.BackColor = System.Drawing.Color.White;
         this.mManagedBySlidePanel.Controls.Add(this.staticSolutionLabel);
         this.mManagedBySlidePanel.Controls.Add(this.mSolutionNameLabel);
         this.mManagedBySlidePanel.Controls.Add(this.mSolutionLinkLabel);
         this.mManagedBySlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mManagedBySlidePanel.HeaderLink = null;
         this.mManagedBySlidePanel.HeaderText = "Managed by";
         this.mManagedBySlidePanel.Loading = false;
         resources.ApplyResources(this.mManagedBySlidePanel, "mManagedBySlidePanel");
         this.mManagedBySlidePanel.MinimumSize = new System.Drawing.Size(352, 0);
         this.mManagedBySlidePanel.Name = "mManagedBySlidePanel";
         this.mManagedBySlidePanel.SlideDownOnCollapse = false;
         // 
         // staticSolutionLabel
         // 
         resources.ApplyResources(this.staticSolutionLabel, "staticSolutionLabel");
         this.staticSolutionLabel.Name = "staticSolutionLabel";
         // 
         // mSolutionNameLabel
         // 
         this.mSolutionNameLabel.AntiAliasedText = false;
         this.mSolutionNameLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mSolutionNameLabel, "mSolutionNameLabel");
         this.mSolutionNameLabel.MaximumSize = new System.Drawing.Size(176, 13);
         this.mSolutionNameLabel.MinimumSize = new System.Drawing.Size(176, 13);
         this.mSolutionNameLabel.Name = "mSolutionNameLabel";
         // 
         // mSolutionLinkLabel
         // 
         this.mSolutionLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
         this.mSolutionLinkLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mSolutionLinkLabel, "mSolutionLinkLabel");
         this.mSolutionLinkLabel.MaximumSize = new System.Drawing.Size(176, 13);
         this.mSolutionLinkLabel.MinimumSize = new System.Drawing.Size(176, 13);
         this.mSolutionLinkLabel.Name = "mSolutionLinkLabel";
         this.mSolutionLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
         this.mSolutionLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSolutionLinkClicked);
         // 
         // mLinksSlidePanel
         // 
         this.mLinksSlidePanel.BackColor = System.Drawing.Color.White;
         this.mLinksSlidePanel.Controls.Add(this.mLinksPanel);
         this.mLinksSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mLinksSlidePanel.HeaderLink = null;
         this.mLinksSlidePanel.HeaderText = "Linked child VMs and vApps";
         this.mLinksSlidePanel.Loading = false;
         resources.ApplyResources(this.mLinksSlidePanel, "mLinksSlidePanel");
         this.mLinksSlidePanel.Name = "mLinksSlidePanel";
         this.mLinksSlidePanel.SlideDownOnCollapse = false;
         // 
         // mLinksPanel
         // 
         this.mLinksPanel.Controls.Add(this.mChildLinksList);
         resources.ApplyResources(this.mLinksPanel, "mLinksPanel");
         this.mLinksPanel.Name = "mLinksPanel";
         // 
         // mChildLinksList
         // 
         this.mChildLinksList.AllowColumnReorder = true;
         this.mChildLinksList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mChildLinksList.AntiAliasedText = false;
         this.mChildLinksList.ApplyMultiSelectionChanges = false;
         this.mChildLinksList.AutoResizeVertical = false;
         this.mChildLinksList.AutoSizeColumn = false;
         this.mChildLinksList.AutoSizeLastCol = false;
         this.mChildLinksList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mChildLinksList.CacheFilteredItems = false;
         this.mChildLinksList.CanSelectColumn = true;
         this.mChildLinksList.CanSelectSubItem = true;
         this.mChildLinksList.CanShowHeaderContextMenu = true;
         this.mChildLinksList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mChildLinksList.CenterDraw = true;
         this.mChildLinksList.ChangeSelectionOnRightClick = true;
         this.mChildLinksList.CollapseExpandColumn = null;
         this.mChildLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn});
         this.mChildLinksList.ColumnsEx.Add(this.mNameColumn);
         this.mChildLinksList.ComboBoxAutoSuggest = false;
         this.mChildLinksList.DefaultFilterColumns = null;
         this.mChildLinksList.DefaultImageColumn = 0;
         this.mChildLinksList.DefaultImageColumnIndex = -1;
         this.mChildLinksList.DefaultInlineEditColumnIndex = -1;
         this.mChildLinksList.DefaultShowFiltering = false;
         this.mChildLinksList.DesignProp = true;
         this.mChildLinksList.DisplayMessage = "";
         resources.ApplyResources(this.mChildLinksList, "mChildLinksList");
         this.mChildLinksList.DoubleBuffer = true;
         this.mChildLinksList.DrawGrid = false;
         this.mChildLinksList.EnableClipboardCopying = true;
         this.mChildLinksList.EnableContextMenu = true;
         this.mChildLinksList.EnableDelete = false;
         this.mChildLinksList.EnableDrag = true;
         this.mChildLinksList.EnableRename = true;
         this.mChildLinksList.EnableSetRedraw = true;
         this.mChildLinksList.EnableShowInView = false;
         this.mChildLinksList.EnableShowInViewColor = false;
         this.mChildLinksList.EnableSubitemSelection = false;
         this.mChildLinksList.EndDrag = false;
         this.mChildLinksList.EndTrack = false;
         this.mChildLinksList.EscapeEdit = false;
         this.mChildLinksList.FullRowSelect = true;
         this.mChildLinksList.HasEmbeddedControls = false;
         this.mChildLinksList.HasFilterControl = false;
         this.mChildLinksList.HeaderColumnsWidthProp = "";
         this.mChildLinksList.HeaderControlHeight = 0;
         this.mChildLinksList.HeaderControlIntegral = 0;
         this.mChildLinksList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mChildLinksList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mChildLinksList.HideSelection = false;
         this.mChildLinksList.InitialExpandState = true;
         this.mChildLinksList.InsertItems = false;
         this.mChildLinksList.IntegralHeight = false;
         this.mChildLinksList.ItemHeight = 17;
         this.mChildLinksList.Loading = false;
         this.mChildLinksList.MatrixView = false;
         this.mChildLinksList.MaxLengthInlineEditing = 80;
         this.mChildLinksList.MultiSelect = false;
         this.mChildLinksList.Name = "mChildLinksList";
         this.mChildLinksList.PropagateCheckboxStates = true;
         this.mChildLinksList.RemoveSelectionOnClick = true;
         this.mChildLinksList.RemovingItems = false;
         this.mChildLinksList.SavePropWhenDestroyed = false;
         this.mChildLinksList.SavePropWhenModified = true;
         this.mChildLinksList.ShowLines = false;
         this.mChildLinksList.SortedColumnProp = "";
         this.mChildLinksList.SubitemSelectionIndex = -1;
         this.mChildLinksList.TopLevelContextMenu = true;
         this.mChildLinksList.UseCompatibleStateImageBehavior = false;
         this.mChildLinksList.UseDefaultLinkColor = true;
         this.mChildLinksList.UseHeaderFont = true;
         this.mChildLinksList.UseInitialExpandState = true;
         this.mChildLinksList.View = System.Windows.Forms.View.Details;
         this.mChildLinksList.DoubleClick += new System.EventHandler(this.mChildLinksList_DoubleClick);
         // 
         // mNameColumn
         // 
         this.mNameColumn.AllowDuplicateText = true;
         this.mNameColumn.AntiAliasedText = false;
         this.mNameColumn.CanCollapseExpand = false;
         this.mNameColumn.CanDisposeFont = true;
         this.mNameColumn.CanDrag = true;
         this.mNameColumn.CanEdit = false;
         this.mNameColumn.CanEditMultiSelect = false;
         this.mNameColumn.CanResize = true;
         this.mNameColumn.CanShowHide = true;
         this.mNameColumn.CanSort = true;
         this.mNameColumn.CheckBoxImage = null;
         this.mNameColumn.CheckBoxImageCount = 5;
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mNameColumn.Custom = false;
         this.mNameColumn.Disabled = false;
         this.mNameColumn.HasCheckBox = false;
         this.mNameColumn.HasMultiLineText = false;
         this.mNameColumn.HasRadioButton = false;
         this.mNameColumn.HdrColumnImageCount = 1;
         this.mNameColumn.HdrImageIndex = 0;
         this.mNameColumn.HeaderImage = null;
         this.mNameColumn.Hidden = false;
         this.mNameColumn.ImageOffset = 4;
         this.mNameColumn.IntegralHeight = false;
         this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumn.LinkLabel = false;
         this.mNameColumn.RadioButtonImage = null;
         this.mNameColumn.RadioButtonImageCount = 6;
         this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.Selected = false;
         this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumn.TagEx = null;
         resources.ApplyResources(this.mNameColumn, "mNameColumn");
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = null;
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 404;
         // 
         // mAnnotationSidePanel
         // 
         this.mAnnotationSidePanel.BackColor = System.Drawing.Color.White;
         this.mAnnotationSidePanel.Controls.Add(this.mTextBoxNotesValue);
         this.mAnnotationSidePanel.Controls.Add(this.mPictureBoxEdit);
         this.mAnnotationSidePanel.Controls.Add(this.mButtonEdit);
         this.mAnnotationSidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mAnnotationSidePanel.HeaderLink = null;
         this.mAnnotationSidePanel.HeaderText = "Annotation";
         this.mAnnotationSidePanel.Loading = false;
         resources.ApplyResources(this.mAnnotationSidePanel, "mAnnotationSidePanel");
         this.mAnnotationSidePanel.Name = "mAnnotationSidePanel";
         this.mAnnotationSidePanel.SlideDownOnCollapse = false;
         this.mAnnotationSidePanel.Resize += new System.EventHandler(this.SlidePanel_Resize);
         // 
         // mTextBoxNotesValue
         // 
         resources.ApplyResources(this.mTextBoxNotesValue, "mTextBoxNotesValue");
         this.mTextBoxNotesValue.BackColor = System.Drawing.SystemColors.Window;
         this.mTextBoxNotesValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mTextBoxNotesValue.Name = "mTextBoxNotesValue";
         this.mTextBoxNotesValue.ReadOnly = true;
         // 
         // mPictureBoxEdit
         // 
         resources.ApplyResources(this.mPictureBoxEdit, "mPictureBoxEdit");
         this.mPictureBoxEdit.Name = "mPictureBoxEdit";
         this.mPictureBoxEdit.TabStop = false;
         // 
         // mButtonEdit
         // 
         resources.ApplyResources(this.mButtonEdit, "mButtonEdit");
         this.mButtonEdit.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mButtonEdit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.Name = "mButtonEdit";
         this.mButtonEdit.TabStop = true;
         this.mButtonEdit.UseCompatibleTextRendering = true;
         this.mButtonEdit.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mButtonEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mButtonEdit_LinkClicked);
         // 
         // mResourceSidePanel
         // 
         this.mResourceSidePanel.BackColor = System.Drawing.Color.White;
         this.mResourceSidePanel.Controls.Add(this.staticMemoryHeader);
         this.mResourceSidePanel.Controls.Add(this.staticCpuHeader);
         this.mResourceSidePanel.Controls.Add(this.mCurrCPUUsage);
         this.mResourceSidePanel.Controls.Add(this.mCurrMemUsage);
         this.mResourceSidePanel.Controls.Add(this.mDatastoreView);
         this.mResourceSidePanel.Controls.Add(this.mNetworkView);
         this.mResourceSidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mResourceSidePanel.HeaderLink = null;
         this.mResourceSidePanel.HeaderText = "Resources";
         this.mResourceSidePanel.Loading = false;
         resources.ApplyResources(this.mResourceSidePanel, "mResourceSidePanel");
         this.mResourceSidePanel.Name = "mResourceSidePanel";
         this.mResourceSidePanel.SlideDownOnCollapse = false;
         this.mResourceSidePanel.Resize += new System.EventHandler(this.mResourceSidePanel_Resize);
         // 
         // staticMemoryHeader
         // 
         resources.ApplyResources(this.staticMemoryHeader, "staticMemoryHeader");
         this.staticMemoryHeader.Name = "staticMemoryHeader";
         // 
         // staticCpuHeader
         // 
         resources.ApplyResources(this.staticCpuHeader, "staticCpuHeader");
         this.staticCpuHeader.Name = "staticCpuHeader";
         // 
         // mCurrCPUUsage
         // 
         resources.ApplyResources(this.mCurrCPUUsage, "mCurrCPUUsage");
         this.mCurrCPUUsage.Name = "mCurrCPUUsage";
         // 
         // mCurrMemUsage
         // 
         resources.ApplyResources(this.mCurrMemUsage, "mCurrMemUsage");
         this.mCurrMemUsage.Name = "mCurrMemUsage";
         // 
         // mDatastoreView
         // 
         this.mDatastoreView.Active = false;
         this.mDatastoreView.AutoArrangeButtons = true;
         this.mDatastoreView.AutoResizeVertical = false;
         this.mDatastoreView.BackColor = System.Drawing.Color.White;
         this.mDatastoreView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mDatastoreView.BottomSeparator = false;
         this.mDatastoreView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mDatastoreView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnly;
         this.mDatastoreView.CanEditStorageIOControl = false;
         this.mDatastoreView.CanHideToolbar = true;
         this.mDatastoreView.CanShowButtonsTextOptions = true;
         this.mDatastoreView.Clipboard = null;
         this.mDatastoreView.Content = this.mDatastoreView;
         this.mDatastoreView.ControlIndex = 0;
         this.mDatastoreView.DockPaddingExtend = 6;
         this.mDatastoreView.ExportMediaCallback = null;
         this.mDatastoreView.FilterableDataList = null;
         this.mDatastoreView.FilterControl = null;
         this.mDatastoreView.GapBetweenButtons = 4;
         this.mDatastoreView.HasBorder = false;
         this.mDatastoreView.ImportMediaCallback = null;
         this.mDatastoreView.InsertControl = false;
         this.mDatastoreView.LeftSeparator = false;
         resources.ApplyResources(this.mDatastoreView, "mDatastoreView");
         this.mDatastoreView.Name = "mDatastoreView";
         this.mDatastoreView.Owner = null;
         this.mDatastoreView.RegisterVMCallback = null;
         this.mDatastoreView.RightSeparator = false;
         this.mDatastoreView.Serializable = false;
         this.mDatastoreView.SlidingBtnText = "";
         this.mDatastoreView.StyleEx = ((long)(0));
         this.mDatastoreView.TabStyleButtons = false;
         this.mDatastoreView.ToolbarProp = "";
         this.mDatastoreView.TopSeparator = false;
         this.mDatastoreView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mDatastoreView.ViewType = EvteTo.CustomControls.ViewType.Default;
         this.mDatastoreView.VimContext = null;
         // 
         // mNetworkView
         // 
         this.mNetworkView.Active = false;
         this.mNetworkView.AutoArrangeButtons = true;
         this.mNetworkView.AutoResizeVertical = false;
         this.mNetworkView.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
         this.mNetworkView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNetworkView.BottomSeparator = false;
         this.mNetworkView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNetworkView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnly;
         this.mNetworkView.CanHideToolbar = true;
         this.mNetworkView.CanShowButtonsTextOptions = true;
         this.mNetworkView.Content = this.mNetworkView;
         this.mNetworkView.ControlIndex = 0;
         this.mNetworkView.DockPaddingExtend = 6;
         this.mNetworkView.FilterableDataList = null;
         this.mNetworkView.FilterControl = null;
         this.mNetworkView.GapBetweenButtons = 4;
         this.mNetworkView.HasBorder = false;
         this.mNetworkView.InsertControl = false;
         this.mNetworkView.LeftSeparator = false;
         resources.ApplyResources(this.mNetworkView, "mNetworkView");
         this.mNetworkView.Name = "mNetworkView";
         this.mNetworkView.Owner = null;
         this.mNetworkView.RightSeparator = false;
         this.mNetworkView.Serializable = false;
         this.mNetworkView.SlidingBtnText = "";
         this.mNetworkView.StyleEx = ((long)(0));
         this.mNetworkView.TabStyleButtons = false;
         this.mNetworkView.ToolbarProp = "";
         this.mNetworkView.TopSeparator = false;
         this.mNetworkView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mNetworkView.ViewType = EvteTo.CustomControls.ViewType.Default;
         this.mNetworkView.VimContext = null;
         // 
         // mCommandSlidePanel
         // 
         this.mCommandSlidePanel.BackColor = System.Drawing.Color.White;
         this.mCommandSlidePanel.Controls.Add(this.mCommandList);
         this.mCommandSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mCommandSlidePanel.HeaderLink = null;
         this.mCommandSlidePanel.HeaderText = "Commands";
         this.mCommandSlidePanel.Loading = false;
         resources.ApplyResources(this.mCommandSlidePanel, "mCommandSlidePanel");
         this.mCommandSlidePanel.Name = "mCommandSlidePanel";
         this.mCommandSlidePanel.SlideDownOnCollapse = false;
         this.mCommandSlidePanel.Resize += new System.EventHandler(this.SlidePanel_Resize);
         // 
         // mCommandList
         // 
         this.mCommandList.BackColor = System.Drawing.Color.White;
         this.mCommandList.ImageList = null;
         resources.ApplyResources(this.mCommandList, "mCommandList");
         this.mCommandList.Name = "mCommandList";
         // 
         // mGeneralSlidePanel
         // 
         resources.ApplyResources(this.mGeneralSlidePanel, "mGeneralSlidePanel");
         this.mGeneralSlidePanel.BackColor = System.Drawing.Color.White;
         this.mGeneralSlidePanel.Controls.Add(this.mParentVAppLinkLabel);
         this.mGeneralSlidePanel.Controls.Add(this.staticParentVAppLabel);
         this.mGeneralSlidePanel.Controls.Add(this.mVendorUrl);
         this.mGeneralSlidePanel.Controls.Add(this.mServiceUrl);
         this.mGeneralSlidePanel.Controls.Add(this.mProductUrl);
         this.mGeneralSlidePanel.Controls.Add(this.staticVersionLabel);
         this.mGeneralSlidePanel.Controls.Add(this.mVersion);
         this.mGeneralSlidePanel.Controls.Add(this.mVendor);
         this.mGeneralSlidePanel.Controls.Add(this.mProductName);
         this.mGeneralSlidePanel.Controls.Add(this.staticVendorLabel);
         this.mGeneralSlidePanel.Controls.Add(this.staticNameLabel);
         this.mGeneralSlidePanel.Controls.Add(this.mServiceStatus);
         this.mGeneralSlidePanel.Controls.Add(this.staticServiceStatusLabel);
         this.mGeneralSlidePanel.Cursor = System.Windows.Forms.Cursors.Default;
         this.mGeneralSlidePanel.HeaderLink = null;
         this.mGeneralSlidePanel.HeaderText = "General";
         this.mGeneralSlidePanel.Loading = false;
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.SlideDownOnCollapse = false;
         this.mGeneralSlidePanel.Resize += new System.EventHandler(this.SlidePanel_Resize);
         // 
         // mParentVAppLinkLabel
         // 
         resources.ApplyResources(this.mParentVAppLinkLabel, "mParentVAppLinkLabel");
         this.mParentVAppLinkLabel.Name = "mParentVAppLinkLabel";
         this.mParentVAppLinkLabel.TabStop = true;
         this.mToolTip.SetToolTip(this.mParentVAppLinkLabel, resources.GetString("mParentVAppLinkLabel.ToolTip"));
         this.mParentVAppLinkLabel.UseMnemonic = false;
         this.mParentVAppLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mParentVAppLinkLabel_LinkClicked);
         // 
         // staticParentVAppLabel
         // 
         resources.ApplyResources(this.staticParentVAppLabel, "staticParentVAppLabel");
         this.staticParentVAppLabel.Name = "staticParentVAppLabel";
         // 
         // mVendorUrl
         // 
         resources.ApplyResources(this.mVendorUrl, "mVendorUrl");
         this.mVendorUrl.Name = "mVendorUrl";
         this.mVendorUrl.TabStop = true;
         this.mToolTip.SetToolTip(this.mVendorUrl, resources.GetString("mVendorUrl.ToolTip"));
         this.mVendorUrl.UseMnemonic = false;
         this.mVendorUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // mServiceUrl
         // 
         resources.ApplyResources(this.mServiceUrl, "mServiceUrl");
         this.mServiceUrl.Name = "mServiceUrl";
         this.mServiceUrl.TabStop = true;
         this.mToolTip.SetToolTip(this.mServiceUrl, resources.GetString("mServiceUrl.ToolTip"));
         this.mServiceUrl.UseMnemonic = false;
         this.mServiceUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // mProductUrl
         // 
         resources.ApplyResources(this.mProductUrl, "mProductUrl");
         this.mProductUrl.Name = "mProductUrl";
         this.mProductUrl.TabStop = true;
         this.mToolTip.SetToolTip(this.mProductUrl, resources.GetString("mProductUrl.ToolTip"));
         this.mProductUrl.UseMnemonic = false;
         this.mProductUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.url_LinkClicked);
         // 
         // staticVersionLabel
         // 
         resources.ApplyResources(this.staticVersionLabel, "staticVersionLabel");
         this.staticVersionLabel.Name = "staticVersionLabel";
         // 
         // mVersion
         // 
         this.mVersion.AutoEllipsis = true;
         resources.ApplyResources(this.mVersion, "mVersion");
         this.mVersion.Name = "mVersion";
         this.mVersion.UseMnemonic = false;
         // 
         // mVendor
         // 
         this.mVendor.AutoEllipsis = true;
         resources.ApplyResources(this.mVendor, "mVendor");
         this.mVendor.Name = "mVendor";
         this.mVendor.UseMnemonic = false;
         // 
         // mProductName
         // 
         this.mProductName.AutoEllipsis = true;
         resources.ApplyResources(this.mProductName, "mProductName");
         this.mProductName.Name = "mProductName";
         this.mProductName.UseMnemonic = false;
         // 
         // staticVendorLabel
         // 
         resources.ApplyResources(this.staticVendorLabel, "staticVendorLabel");
         this.staticVendorLabel.Name = "staticVendorLabel";
         // 
         // staticNameLabel
         // 
         resources.ApplyResources(this.staticNameLabel, "staticNameLabel");
         this.staticNameLabel.Name = "staticNameLabel";
         // 
         // mServiceStatus
         // 
         this.mServiceStatus.AutoEllipsis = true;
         resources.ApplyResources(this.mServiceStatus, "mServiceStatus");
         this.mServiceStatus.Name = "mServiceStatus";
         this.mServiceStatus.UseMnemonic = false;
         // 
         // staticServiceStatusLabel
         // 
         resources.ApplyResources(this.staticServiceStatusLabel, "staticServiceStatusLabel");
         this.staticServiceStatusLabel.Name = "staticServiceStatusLabel";
         // 
         // VAppSummary
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mManagedBySlidePanel);
         this.Controls.Add(this.mLinksSlidePanel);
         this.Controls.Add(this.mAnnotationSidePanel);
         this.Controls.Add(this.mResourceSidePanel);
         this.Controls.Add(this.mCommandSlidePanel);
         this.Controls.Add(this.mGeneralSlidePanel);
         this.Name = "VAppSummary";
         this.mManagedBySlidePanel.ResumeLayout(false);
         this.mManagedBySlidePanel.PerformLayout();
         this.mLinksSlidePanel.ResumeLayout(false);
         this.mLinksPanel.ResumeLayout(false);
         this.mAnnotationSidePanel.ResumeLayout(false);
         this.mAnnotationSidePanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxEdit)).EndInit();
         this.mResourceSidePanel.ResumeLayout(false);
         this.mCommandSlidePanel.ResumeLayout(false);
         this.mGeneralSlidePanel.ResumeLayout(false);
         this.mGeneralSlidePanel.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion


   }
}
