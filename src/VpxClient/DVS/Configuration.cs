/*
 * Shows the configuration of a distributed virtual switch either as the built-in diagram or as a
 * web page supplied by the switch's extension, and keeps the action links in step with permission
 * changes. When the managed object is refreshed, an EvtetoDistributedVirtualSwitch goes straight
 * to the built-in diagram. Any other switch asks the extension manager for its extension, and the
 * asynchronous reply may switch the view to the browser. Every failure on that path falls back to
 * the built-in diagram. The view is the browser's scripting object, and its public Show* methods
 * forward to the diagram. Cleanup undoes the permission handler registered at refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientGraphics.DVS.Diagram.ZoomWidget;
using VpxClientGraphics.DVS.Diagram;
using VpxClientGraphics.DVS.Diagram.Data;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.DVS
{
   public class Configuration : CustomView
   {
      /// <summary>
      /// Set on each refresh and used by every link handler and by the permission check.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch mDVS;
      /// <summary>
      /// Created on the first built-in load and then reused, pointed at the current VimContext on
      /// each later load.
      /// </summary>
      private DVSDiagramAdapter mDiagramAdapter;
      private VpxClient.HostConfig.LinkButton mPropertiesLink;
      private VpxClient.HostConfig.LinkButton mRemoveLink;
      private VpxClient.HostConfig.LinkButton mAddHostLink;
      /// <summary>
      /// Built in the constructor from the diagram and zoom widget, so InitializeComponent must
      /// have run first.
      /// </summary>
      private readonly ZoomController mZoomController;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mPanelBottom;
      private System.Windows.Forms.Panel mPanelTop;
      private System.Windows.Forms.Splitter splitter1;
      private VpxClientGraphics.DVS.Diagram.ZoomWidget.ZoomWidgetControl mZoomWidget;
      private System.Windows.Forms.WebBrowser mWebBrowser;
      private VpxClient.HostConfig.LinkButton mNewPGLink;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      private VpxClient.HostConfig.LinkButton mManageHostsLink;
      private VpxClient.HostConfig.LinkButton mManagePGLink;
      private VpxClient.DVS.Diagram.DVSDiagramEx mDVSDiagram;

      /// <summary>
      /// mRemoveLink is wired here with Click; the other links get LinkClicked handlers in
      /// InitializeComponent.
      /// </summary>
      public Configuration()
      {
         InitializeComponent();
         mZoomController = new ZoomController(mDVSDiagram, mZoomWidget);

         mWebBrowser.ObjectForScripting = this;
         mRemoveLink.Click += new EventHandler(mRemoveLink_Click);
      }

      public override  EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.DistributedVirtualSwitch));
            return spec;
         }
      }

      /// <summary>
      /// Only a DVS managed object is handled. Its subtype decides the diagram source, and a
      /// permission handler is added on every refresh and removed again in
      /// CleanupManagedObjectRelatedData.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         if (mManagedObject != null && mManagedObject is Vmomi.DistributedVirtualSwitch)
         {
            mDVS = mManagedObject as Vmomi.DistributedVirtualSwitch;

            if (mDVS is Vmomi.Dvs.EvtetoDistributedVirtualSwitch)
               LoadEvtetoConfigDiagram();
            else
               Load3rdPartyConfigDiagram();

            VimContext.Service.PermissionsManager.AddHandler(mDVS, OnDisabledMethodChange);
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// The extension lookup replies asynchronously to OnExtensionReturn. An exception thrown
      /// while starting it falls back to the built-in diagram at once.
      /// </summary>
      private void Load3rdPartyConfigDiagram()
      {
         try
         {
            Vmomi.ServiceInstanceContent sic = VimContext.Service.ServiceInstanceContent;
            sic.ExtensionManager.FindExtension(GetExtensionKeyForDvs(mDVS), OnExtensionReturn);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            LoadEvtetoConfigDiagram();
         }
      }

      /// <summary>
      /// The first Server entry whose Type is "com.dvs.diagram" supplies the URL. For example, Url
      /// "U" with moref "m" navigates to "U?&amp;moref=m&amp;sessionId=...". A call error, a null
      /// return, no matching entry, an empty Url or an exception all reach the built-in diagram
      /// below.
      /// </summary>
      private void OnExtensionReturn(QuabeVia.MethodInvocation mi)
      {
         if (mi.Error == null && mi.ReturnValue != null)
         {
            try
            {
               Vmomi.Extension extension = mi.ReturnValue as Vmomi.Extension;

               string diagramUrl = "";
               foreach (Vmomi.Extension.ServerInfo si in extension.Server)
               {
                  if (si.Type == "com.dvs.diagram")
                  {
                     diagramUrl = si.Url;
                     break;
                  }
               }

               if (diagramUrl != "")
               {
                  String queryString = BuildQueryString(mVimContext.Service, mManagedObject.Suid);
                  mWebBrowser.Navigate(diagramUrl + queryString);
                  mWebBrowser.Visible = true;
                  mDVSDiagram.Visible = mZoomWidget.Visible = false;
                  return;
               }
            }
            catch (Exception e)
            {
               Log.Trace(e);
            }
         }

         LoadEvtetoConfigDiagram();
      }

      /// <summary>
      /// Double quotes are removed from the session cookie value before it is appended. For
      /// example, a cookie value of "\"s1\"" with moref "dvs-1" gives
      /// "?&amp;moref=dvs-1&amp;sessionId=s1&amp;locale=...&amp;serviceUrl=...".
      /// </summary>
      public static string BuildQueryString(VmomiSupport.Service svc, string moref)
      {
         string sessionId = svc.SessionCookie.Value.Replace("\"", "");
         string queryString = "?&moref=" + moref + "&sessionId=" + sessionId + "&locale=" + svc.ConnectionInfo.Locale + "&serviceUrl=" + svc.ConnectionInfo.Url.ToString();
         return queryString;
      }

      /// <summary>
      /// Returns the config's ExtensionKey as it stands. A null config returns String.Empty, and so
      /// does an exception, which is also shown in a dialog.
      /// </summary>
      public static String GetExtensionKeyForDvs(Vmomi.DistributedVirtualSwitch dvs)
      {
         try
         {
            var config = dvs.GetConfig();
            if (config != null)
            {
               return config.ExtensionKey;
            }
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }

         return String.Empty;
      }

      /// <summary>
      /// These forwarding methods are public, and the view is the browser's ObjectForScripting.
      /// </summary>
      public void ShowPopup(int portId)
      {
         mDVSDiagram.ShowPopup(portId);
      }

      public void ShowDvsPopup()
      {
         mDVSDiagram.ShowDvsPopup();
      }

      public void ShowPortgroupPopup(string portgroupName)
      {
         mDVSDiagram.ShowPortgroupPopup(portgroupName);
      }

      public void ShowVnicPopup(string hostName, string vnicDevice)
      {
         mDVSDiagram.ShowVnicPopup(hostName, vnicDevice);
      }

      public void ShowVMPopup(string vmName, string device)
      {
         mDVSDiagram.ShowVMPopup(vmName, device);
      }

      public void ShowPnicPopup(string hostName, string pnicDevice)
      {
         mDVSDiagram.ShowPnicPopup(hostName, pnicDevice);
      }

      public bool IsInitialized()
      {
         return mDVSDiagram.IsInitialized();
      }

      public void ExpandDvsDiagramItems()
      {
         mDVSDiagram.ExpandDvsDiagramItems();
      }

      /// <summary>
      /// The browser is hidden and the diagram and zoom widget are shown. AfterInitialized is
      /// subscribed and Loading is set before InitializeDVS starts, so DVSInitialized can clear
      /// Loading when the adapter reports completion.
      /// </summary>
      private void LoadEvtetoConfigDiagram()
      {
         mWebBrowser.Visible = false;
         mDVSDiagram.Visible = mZoomWidget.Visible = true;

         mDVSDiagram.DiagramAlignment = DiagramAlignment.TOP_LEFT;

         if (mDiagramAdapter == null)
         {
            mDiagramAdapter = new VpxClient.DVS.Diagram.Data.DVSDiagramAdapterEx(mDVSDiagram, VimContext);
         }
         else
         {
            mDiagramAdapter.VimContext = VimContext;
         }

         mDiagramAdapter.AfterInitialized += DVSInitialized;
         mDVSDiagram.Loading = true;
         mDiagramAdapter.InitializeDVS(mDVS);
      }

      /// <summary>
      /// Base cleanup runs first. The filter, diagram and zoom state are then reset, and the
      /// permission handler is removed for the same mDVS it was added for.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         base.CleanupManagedObjectRelatedData();
         if (mDiagramAdapter != null)
         {
            mDiagramAdapter.ResetFilter();
         }
         if (mDVSDiagram != null)
         {
            mDVSDiagram.Cleanup();
         }
         if (mZoomController != null)
         {
            mZoomController.Reset();
         }
         if (mDVS != null)
         {
            VimContext.Service.PermissionsManager.RemoveHandler(mDVS, OnDisabledMethodChange);
         }
      }

      /// <summary>
      /// The adapter is nulled after disposal, so a later built-in load creates a fresh one.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (mDiagramAdapter != null)
            {
               mDiagramAdapter.Dispose();
               mDiagramAdapter = null;
            }
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Each link is enabled only when its server method is not disabled and the helper allows the
      /// command for this switch. For example, if DisabledMethods contains Reconfigure, the
      /// add-host, manage-hosts, manage-portgroups and properties links turn off. New portgroup
      /// still depends on AddPortgroups, and Remove depends on Destroy.
      /// </summary>
      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         mAddHostLink.Enabled = !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
            && VpxClient.Common.Util.Helper.ShowAddHostCommandInDVS(mDVS);

         mManageHostsLink.Enabled = !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
            && VpxClient.Common.Util.Helper.ShowManageHostCommandInDVS(mDVS);

         mNewPGLink.Enabled = !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups)
            && VpxClient.Common.Util.Helper.ShowCreateDVPortGroupCommandInDVS(mDVS);

         mManagePGLink.Enabled =  !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
            && VpxClient.Common.Util.Helper.ShowManageDVPortGroupCommandInDvs(mDVS);

         mPropertiesLink.Enabled = !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)
            && VpxClient.Common.Util.Helper.ShowEditCommandInDVS(mDVS);

         mRemoveLink.Enabled = !e.DisabledMethods.Contains(MetaTypes.Vmomi.DistributedVirtualSwitch.Destroy)
            && VpxClientCommon.Util.Helper.ShowRemoveCommandInDVS(mDVS);

      }


      /// <summary>
      /// The handler removes itself, so the subscription made on each load is used only once.
      /// </summary>
      private void DVSInitialized(object sender, EventArgs e)
      {
         mDVSDiagram.Loading = false;
         mDiagramAdapter.AfterInitialized -= DVSInitialized;
      }

      private void mAddHostLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Common.UiCommands.DistributedVirtualSwitch.AddHost(mDVS);
      }

      private void mPropertiesLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The edit dialog is modal, and its result is not examined.
         FormEditDVS dlg = new FormEditDVS(mDVS);
         dlg.ShowDialog();

      }

      private void mRemoveLink_Click(object sender, EventArgs e)
      {
         VpxClient.Common.Util.Helper.DestroyManagedEntity(mDVS);
      }

      /// <summary>
      /// While the diagram is shown, its effective width follows the zoom widget's X position,
      /// which keeps the drawing to the left of the widget.
      /// </summary>
      private void mZoomWidget_LocationChanged(object sender, EventArgs e)
      {
         if (mDVSDiagram.Visible)
         {
            mDVSDiagram.EffectiveWidth = mZoomWidget.Location.X;
         }
      }

      private void mNewPGLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Common.UiCommands.DistributedVirtualSwitch.CreateDVPortGroup(mDVS);
      }

      private void mManageHostsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Common.UiCommands.DistributedVirtualSwitch.ManageHosts(mDVS);
      }

      private void mManagePGLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Common.UiCommands.DistributedVirtualSwitch.ManagePortGroups(mDVS);
      }

      /// <summary>
      /// Sizes, positions and texts come from the resource file. The panels are added to the form
      /// bottom first, then the splitter, then the top panel.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configuration));
         this.mPanelBottom = new System.Windows.Forms.Panel();
         this.mZoomWidget = new VpxClientGraphics.DVS.Diagram.ZoomWidget.ZoomWidgetControl();
         this.mDVSDiagram = new VpxClient.DVS.Diagram.DVSDiagramEx();
         this.mWebBrowser = new System.Windows.Forms.WebBrowser();
         this.mPanelTop = new System.Windows.Forms.Panel();
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this.mRemoveLink = new VpxClient.HostConfig.LinkButton();
         this.mAddHostLink = new VpxClient.HostConfig.LinkButton();
         this.mManageHostsLink = new VpxClient.HostConfig.LinkButton();
         this.mNewPGLink = new VpxClient.HostConfig.LinkButton();
         this.mPropertiesLink = new VpxClient.HostConfig.LinkButton();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.mManagePGLink = new VpxClient.HostConfig.LinkButton();
         this.mPanelBottom.SuspendLayout();
         this.mPanelTop.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelBottom
         // 
         this.mPanelBottom.Controls.Add(this.mZoomWidget);
         this.mPanelBottom.Controls.Add(this.mDVSDiagram);
         this.mPanelBottom.Controls.Add(this.mWebBrowser);
         resources.ApplyResources(this.mPanelBottom, "mPanelBottom");
         this.mPanelBottom.Name = "mPanelBottom";
         // 
         // mZoomWidget
         // 
         resources.ApplyResources(this.mZoomWidget, "mZoomWidget");
         this.mZoomWidget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
         this.mZoomWidget.CursorZoom = false;
         this.mZoomWidget.ExpandedPreview = true;
         this.mZoomWidget.FirstCall = true;
         this.mZoomWidget.IgnoreViewPortChange = false;
         this.mZoomWidget.MiniMapZoom = 1F;
         this.mZoomWidget.Name = "mZoomWidget";
         this.mZoomWidget.ZoomPosition = VpxClientGraphics.DVS.Diagram.ZoomWidget.ZoomWidgetControl.LabelPosition.LPos_CenterBottom;
         this.mZoomWidget.LocationChanged += new System.EventHandler(this.mZoomWidget_LocationChanged);
         // 
         // mDVSDiagram
         // 
         this.mDVSDiagram.AllowDragDrop = true;
         this.mDVSDiagram.AutoHideSelection = true;
         resources.ApplyResources(this.mDVSDiagram, "mDVSDiagram");
         this.mDVSDiagram.CanvasAutoSize = false;
         this.mDVSDiagram.DiagramAlignment = VpxClientGraphics.DVS.Diagram.DiagramAlignment.TOP_LEFT;
         this.mDVSDiagram.DVPortgroupsAvailable = true;
         this.mDVSDiagram.HorizontalScrollBarPolicy = VpxClientGraphics.DVS.Diagram.DvsScrollBarVisibility.NEVER;
         this.mDVSDiagram.Name = "mDVSDiagram";
         this.mDVSDiagram.SelectionEnabled = true;
         this.mDVSDiagram.ShowDetailsButtons = true;
         this.mDVSDiagram.ShowSecondaryVMs = false;
         this.mDVSDiagram.Switch = null;
         this.mDVSDiagram.SwitchEditMode = true;
         this.mDVSDiagram.X = 416F;
         this.mDVSDiagram.Y = 40F;
         // 
         // mWebBrowser
         // 
         resources.ApplyResources(this.mWebBrowser, "mWebBrowser");
         this.mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.mWebBrowser.Name = "mWebBrowser";
         // 
         // mPanelTop
         // 
         this.mPanelTop.Controls.Add(this.flowLayoutPanel1);
         resources.ApplyResources(this.mPanelTop, "mPanelTop");
         this.mPanelTop.Name = "mPanelTop";
         // 
         // flowLayoutPanel1
         // 
         resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
         this.flowLayoutPanel1.Controls.Add(this.mRemoveLink);
         this.flowLayoutPanel1.Controls.Add(this.mAddHostLink);
         this.flowLayoutPanel1.Controls.Add(this.mManageHostsLink);
         this.flowLayoutPanel1.Controls.Add(this.mNewPGLink);
         this.flowLayoutPanel1.Controls.Add(this.mManagePGLink);
         this.flowLayoutPanel1.Controls.Add(this.mPropertiesLink);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         // 
         // mRemoveLink
         // 
         resources.ApplyResources(this.mRemoveLink, "mRemoveLink");
         this.mRemoveLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRemoveLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRemoveLink.Name = "mRemoveLink";
         this.mRemoveLink.TabStop = true;
         this.mRemoveLink.UseCompatibleTextRendering = true;
         this.mRemoveLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         // 
         // mAddHostLink
         // 
         resources.ApplyResources(this.mAddHostLink, "mAddHostLink");
         this.mAddHostLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mAddHostLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAddHostLink.Name = "mAddHostLink";
         this.mAddHostLink.TabStop = true;
         this.mAddHostLink.UseCompatibleTextRendering = true;
         this.mAddHostLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAddHostLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAddHostLink_LinkClicked);
         // 
         // mManageHostsLink
         // 
         resources.ApplyResources(this.mManageHostsLink, "mManageHostsLink");
         this.mManageHostsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mManageHostsLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mManageHostsLink.Name = "mManageHostsLink";
         this.mManageHostsLink.TabStop = true;
         this.mManageHostsLink.UseCompatibleTextRendering = true;
         this.mManageHostsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mManageHostsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mManageHostsLink_LinkClicked);
         // 
         // mNewPGLink
         // 
         resources.ApplyResources(this.mNewPGLink, "mNewPGLink");
         this.mNewPGLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mNewPGLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mNewPGLink.Name = "mNewPGLink";
         this.mNewPGLink.TabStop = true;
         this.mNewPGLink.UseCompatibleTextRendering = true;
         this.mNewPGLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mNewPGLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mNewPGLink_LinkClicked);
         // 
         // mPropertiesLink
         // 
         resources.ApplyResources(this.mPropertiesLink, "mPropertiesLink");
         this.mPropertiesLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLink.Name = "mPropertiesLink";
         this.mPropertiesLink.TabStop = true;
         this.mPropertiesLink.UseCompatibleTextRendering = true;
         this.mPropertiesLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLink_LinkClicked);
         // 
         // splitter1
         // 
         resources.ApplyResources(this.splitter1, "splitter1");
         this.splitter1.Name = "splitter1";
         this.splitter1.TabStop = false;
         // 
         // mManagePGLink
         // 
         resources.ApplyResources(this.mManagePGLink, "mManagePGLink");
         this.mManagePGLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mManagePGLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mManagePGLink.Name = "mManagePGLink";
         this.mManagePGLink.TabStop = true;
         this.mManagePGLink.UseCompatibleTextRendering = true;
         this.mManagePGLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mManagePGLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mManagePGLink_LinkClicked);
         // 
         // Configuration
         // 
         this.Controls.Add(this.mPanelBottom);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.mPanelTop);
         this.Name = "Configuration";
         resources.ApplyResources(this, "$this");
         this.mPanelBottom.ResumeLayout(false);
         this.mPanelTop.ResumeLayout(false);
         this.mPanelTop.PerformLayout();
         this.flowLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
