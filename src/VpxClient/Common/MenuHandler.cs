/*
 * Maps menu item ids to handler methods, and keeps a small registry of message subscribers.
 * MenuHandler is a singleton created on first use. Its private constructor fills a static table
 * from id strings to handlers that take a VimContext. Invoke looks up an id, logs the method it
 * chose and calls it; VerifyIfMethodExists lets callers test an id first. Most handlers ignore the
 * context passed in. They read the current selection or active view through Globals.TheApp, then
 * hand off to UiCommands, Helper or a dialog. MessageMap keeps, for each message id,
 * MessageCallSpec entries that pair a handler with an optional publisher filter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using System.Collections;
using EvteTo.Vim.Ui.Framework;
using System.Management;
using VpxClient.Alarm;
using VpxClientCommon;
using VpxClientGraphics.Maps;
using VpxClient.Common.Util;
using VpxClient.VM;
using VpxClient.VCConfig;
using VpxClient.Maps;
using VpxClient.Cluster;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Common.Localization;
using VpxClient.Common.UICommands;

namespace VpxClient.Common
{
   internal class MenuHandler
   {
       private const string OVF_PLUGIN_SUPPORT = "OvfPluginSupport";
       /// <summary>
       /// The table is static, so every reference to it sees the same dictionary. The constructor
       /// replaces it with a new one each time it runs. Keys use the default comparer, so ids are
       /// case-sensitive.
       /// </summary>
       public static Dictionary<String, NotifyHandler<VimContext>> _menuIdToMethodMap;
      public static MenuHandler _instance;


      /// <summary>
      /// Creates the instance on the first read and returns that same instance afterwards. The null
      /// check takes no lock.
      /// </summary>
      public static MenuHandler Instance{
        get{
          if (_instance == null) {
              _instance = new MenuHandler();
          }
          return _instance;   
        }
      }

      /// <summary>
      /// Dictionary.Add throws ArgumentException on a repeated key, so each id may be registered
      /// only once. Several ids may share one handler: miSettings and VcSettings both open
      /// OnSettings.
      /// </summary>
      private  MenuHandler() {
         _menuIdToMethodMap = new Dictionary<String, NotifyHandler<VimContext>>();

            
            _menuIdToMethodMap.Add("miNewDatacenter", new NotifyHandler<VimContext>(miNewDatacenter_Click));
            _menuIdToMethodMap.Add("miNewVM", new NotifyHandler<VimContext>(OnNewVM));
            _menuIdToMethodMap.Add("miNewFolder", new NotifyHandler<VimContext>(OnNewFolder));

            _menuIdToMethodMap.Add("miNewCluster", new NotifyHandler<VimContext>(OnNewCluster));

            _menuIdToMethodMap.Add("miNewResourceGroup", new NotifyHandler<VimContext>(OnNewResourceGroup));

            _menuIdToMethodMap.Add("miAddHost", new NotifyHandler<VimContext>(OnNewAddHost));
            _menuIdToMethodMap.Add("miNewVApp", new NotifyHandler<VimContext>(OnNewVApp));

            _menuIdToMethodMap.Add("miNewAlarm", new NotifyHandler<VimContext>(OnNewAlarm));

            _menuIdToMethodMap.Add("miNewScheduledTask", new NotifyHandler<VimContext>(OnNewScheduledTask));

            _menuIdToMethodMap.Add("miAddPermission", new NotifyHandler<VimContext>(OnNewAddPermission));


            // There are two deploy entries. This one works from the current selection. The
            // PluginSupport variant below deploys from the VimContext the caller supplies.
            _menuIdToMethodMap.Add("miDeployOVFTemplate", new NotifyHandler<VimContext>(miDeployOvfTemplate_Click));

            _menuIdToMethodMap.Add("miDeployOVFTemplateOvfPluginSupport", new NotifyHandler<VimContext>(miDeployOvfTemplate_PluginInvoke));

            _menuIdToMethodMap.Add("miExportOVFTemplate", new NotifyHandler<VimContext>(miExportOvfTemplate_Click));

            _menuIdToMethodMap.Add("miExportEvents", new NotifyHandler<VimContext>(OnExportEvents));

            _menuIdToMethodMap.Add("miExportList", new NotifyHandler<VimContext>(OnExportList));

            _menuIdToMethodMap.Add("miExportMaps", new NotifyHandler<VimContext>(miExportMaps_Click));

            _menuIdToMethodMap.Add("miExportDiagnosticData", new NotifyHandler<VimContext>(miFileExportDiagnosticData_Click));

            _menuIdToMethodMap.Add("miPrintMapsPreview", new NotifyHandler<VimContext>(miPrintMapsPreview_Click));

            _menuIdToMethodMap.Add("miPrintExecute", new NotifyHandler<VimContext>(miPrintExecute_Click));

            _menuIdToMethodMap.Add("miReportHostSummary", new NotifyHandler<VimContext>(miReportHostSummary_Click));

            _menuIdToMethodMap.Add("miReportPerformance", new NotifyHandler<VimContext>(miReportPerformance_Click));

            _menuIdToMethodMap.Add("miBrowseVAMarketplace", new NotifyHandler<VimContext>(miBrowseVAMarketplace_Click));


            _menuIdToMethodMap.Add("miRemove", new NotifyHandler<VimContext>(OnRemove));
            _menuIdToMethodMap.Add("miRename", new NotifyHandler<VimContext>(OnRename));


            _menuIdToMethodMap.Add("miCustomAttribs", new NotifyHandler<VimContext>(OnCustomAttributes));

            _menuIdToMethodMap.Add("miSettings", new NotifyHandler<VimContext>(OnSettings));
            // This entry and miExportDiagnosticData reach the same GenerateDiagnosticsLogs call.
            // The only difference is the boolean: true here, false from the other entry.
            _menuIdToMethodMap.Add("miDiagnostics", new NotifyHandler<VimContext>(miAdminExportDiagnosticData_Click));

            _menuIdToMethodMap.Add("miTerminateSession", new NotifyHandler<VimContext>(miTerminateSession_Click));
            _menuIdToMethodMap.Add("VcSettings", new NotifyHandler<VimContext>(OnSettings));

      }

      /// <summary>
      /// An unknown id, or an id mapped to null, raises a debug assertion and returns without
      /// calling anything. Otherwise the handler's method name is logged before the call.
      /// Exceptions from the handler are not caught here, so they reach the caller unless the
      /// handler catches them itself.
      /// </summary>
      public void Invoke(String menuId, VimContext vimContext) {
          if (!_menuIdToMethodMap.ContainsKey(menuId) || _menuIdToMethodMap[menuId] == null) {
              VpxDebug.Assert(false, "Method not found for : " + menuId);
              return;
          }
          AssemblySpecficUtils.Log("MenuHandler invoking method " + _menuIdToMethodMap[menuId].Method.Name + " for " + menuId);
          _menuIdToMethodMap[menuId](vimContext);
      }
      
      /// <summary>
      /// Only checks that the key is present. Unlike Invoke, it returns true even when the stored
      /// handler is null.
      /// </summary>
      public bool VerifyIfMethodExists(String componentId) {
          return _menuIdToMethodMap.ContainsKey(componentId);
      }


      /// <summary>
      /// The as cast gives null when the first selected object is not a Folder, and that null is
      /// passed on to CreateDatacenter.
      /// </summary>
      private void miNewDatacenter_Click(VimContext vimContext) {
          UiCommands.Folder.CreateDatacenter(Globals.TheApp.GetFirstSelectedObject() as Vmomi.Folder);
      }

      /// <summary>
      /// Creates the folder under a selected Datacenter or Folder. Any other selection, including
      /// none, does nothing.
      /// </summary>
      public void OnNewFolder(VimContext vimContext) {
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          if (mo is Vmomi.Datacenter)
              UiCommands.Datacenter.CreateFolder((Vmomi.Datacenter)mo);
          else if (mo is Vmomi.Folder)
              UiCommands.Folder.CreateFolder((Vmomi.Folder)mo);
      }

      /// <summary>
      /// Same dispatch as OnNewFolder: a Datacenter or Folder parent gets a cluster, and anything
      /// else is ignored.
      /// </summary>
      public void OnNewCluster(VimContext vimContext) {
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          if (mo is Vmomi.Datacenter)
              UiCommands.Datacenter.CreateCluster((Vmomi.Datacenter)mo);
          else if (mo is Vmomi.Folder)
              UiCommands.Folder.CreateCluster((Vmomi.Folder)mo);
      }

      /// <summary>
      /// Opens the resource pool editor on whatever Helper.GetRootResPool returns for the
      /// selection. The two null arguments are passed through unchanged.
      /// </summary>
      public void OnNewResourceGroup(VimContext vimContext) {
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          UiCommands.ResourcePool.EditResourcePool(Helper.GetRootResPool(mo) as Vmomi.ResourcePool, null, null);
      }

      /// <summary>
      /// Besides a Datacenter or Folder, a cluster may also receive the host; other selections do
      /// nothing.
      /// </summary>
      public void OnNewAddHost(VimContext vimContext) {
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          if (mo is Vmomi.Datacenter)
              UiCommands.Datacenter.AddHost((Vmomi.Datacenter)mo);
          else if (mo is Vmomi.Folder)
              UiCommands.Folder.AddHost((Vmomi.Folder)mo);
          else if (mo is Vmomi.ClusterComputeResource)
              UiCommands.Cluster.AddHost((Vmomi.ClusterComputeResource)mo, null);
      }

      public void OnNewVM(VimContext vimContext) {
          Helper.DoNewVM(Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
      }
      public void OnNewVApp(VimContext vimContext) {
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          Helper.DoNewVApp(mo);
      }
      /// <summary>
      /// Unlike most handlers here, this one passes the whole selection list rather than only its
      /// first object.
      /// </summary>
      public void OnNewAlarm(VimContext vimContext) {
          ArrayList entities = Globals.TheApp.SelectedObjects;
          AlarmHelper.DoNewAlarm(entities);          
      }

      public void OnNewScheduledTask(VimContext vimContext) {
          DoNewScheduledTask();
      }

      /// <summary>
      /// Makes ScheduledTasks the main view and also its active inner view, then starts
      /// TaskScheduler.AddSchedule with the application's current service.
      /// </summary>
      private void DoNewScheduledTask() {
          VimView view = Globals.TheApp.MainView.SetActiveView(ViewID.ScheduledTasks) as VimView;
          VpxDebug.Assert(view != null);
          view.SetActiveVimView(ViewID.ScheduledTasks);
          Common.Util.TaskScheduler.AddSchedule(Globals.TheApp, Globals.TheApp.VimContext.Service);
      }

      public void OnNewAddPermission(VimContext vimContext) {
          DoNewAddPermission(GetPermissionsSelection());
      }

      /// <summary>
      /// Only element 0 is examined and replaced. A null or empty selection is returned as it is.
      /// </summary>
      private System.Collections.ArrayList GetPermissionsSelection() {
          System.Collections.ArrayList selection = Globals.TheApp.SelectedObjects;

          //if client is connected directly to host, then change the 
          //selection from host to root folder
          if ((Globals.TheApp.VimContext.Service.Inventory.IsSingleHost) &&
              (selection != null) &&
              (selection.Count > 0) &&
              (selection[0] is Vmomi.ComputeResource)) {
              selection[0] = Globals.TheApp.VimContext.Service.ServiceInstanceContent.RootFolder;
          }
          return selection;
      }

      /// <summary>
      /// Shows the Authorization tab of the inventory property view, then opens the add-permission
      /// flow for every object in the selection.
      /// </summary>
      public void DoNewAddPermission(System.Collections.ArrayList selection) {
          Globals.TheApp.SetInventoryPropViewActiveView(ViewID.Authorization);
          VpxClient.Common.Util.Wizards.Authorization.AddAclMulti(Globals.TheApp, selection,
                                                                 Globals.TheApp.VimContext.Service);
      }

      /// <summary>
      /// The deploy target comes from the first selection. A Folder counts only if its inventory
      /// node's FolderType is VirtualMachine. A host, compute resource or resource pool is used
      /// directly. Anything else gives a null target, and then the application's current service is
      /// used instead of the entity's own. For example, a folder holding hosts yields null and
      /// Globals.TheApp.VimContext.Service.
      /// </summary>
      private void miDeployOvfTemplate_Click(VimContext vimContext)
      {
          Vmomi.ManagedEntity me;
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          if(mo is Vmomi.Folder) {
              VmomiSupport.FolderNode node = (VmomiSupport.FolderNode)mo.Service.Inventory.GetNode(mo);
              me = node.FolderType == typeof(Vmomi.VirtualMachine) ? (Vmomi.ManagedEntity)mo : null;
          } else if(mo is Vmomi.HostSystem || mo is Vmomi.ComputeResource || mo is Vmomi.ResourcePool) {
              me = mo as Vmomi.ManagedEntity;
          } else {
              me = null;
          }
          UiCommands.VirtualMachine.DeployOvfTemplate(me, false, me != null ? me.Service : Globals.TheApp.VimContext.Service);
      }

      /// <summary>
      /// Any exception from the export is shown in an exception dialog instead of propagating. The
      /// assertion expects the first selection to be a managed entity.
      /// </summary>
      private void miExportOvfTemplate_Click(VimContext vimContext) {
          object obj = Globals.TheApp.GetFirstSelectedObject();
          VpxDebug.Assert(obj is Vmomi.ManagedEntity);
          try {
              Vmomi.ManagedEntity me = obj as Vmomi.ManagedEntity;
              VpxClient.Ovf.Export.OvfExport.Export(me);
          }catch (Exception e) {
              VpxClientCommon.Util.Dialogs.ShowException(Globals.TheApp, e);
          }
      }

      /// <summary>
      /// Public so it can be called outside the menu table. Opens the events export dialog modally
      /// for the current service, passing false to the dialog's constructor.
      /// </summary>
      public void ExportEvents() {
          VpxClient.ExportEventsDlg dlg = new VpxClient.ExportEventsDlg(Globals.TheApp.VimContext.Service, false);
          dlg.ShowDialog();
      }

      private void OnExportEvents(VimContext vimContext) {
          ExportEvents();
      }

      /// <summary>
      /// Acts only when the active view is a VimView. The view's selectable control is expected to
      /// be a ListViewEx, and that control performs the export.
      /// </summary>
      private void OnExportList(VimContext vimContext) {
          VimView view = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (view != null) {
              ListViewEx listView = view.Selectable(false) as ListViewEx;
              VpxDebug.Assert(listView != null);
              listView.OnExportList();
          }
      }

      /// <summary>
      /// Finds the current map in one of two places. One is a top-level Maps view. The other is the
      /// Maps tab of the inventory property view, reached through the ViewData and the
      /// GraphManagerView it holds. In any other view nothing happens.
      /// </summary>
      private void miExportMaps_Click(VimContext vimContext) {

          VimView curView = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (curView == null)
              return;

          if (curView.ViewID == ViewID.Maps) {
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)((VpxClient.Maps.MapsPropView)Globals.TheApp.MainView.GetActiveView()).CurrentMap;
              curMapView.CreateExportWindow();
          } else if (curView.ViewID == ViewID.Inventory && Globals.TheApp.MainView.InventoryView.PropView.ActiveViewID == ViewID.Maps) {
              ViewData currentVimViewPropView = (ViewData) Globals.TheApp.MainView.InventoryView.PropView.GetActiveVimView();
              VpxClient.Maps.GraphManagerView gmView = (VpxClient.Maps.GraphManagerView)currentVimViewPropView.GetActiveVimView();
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)gmView.CurrentMap;
              curMapView.CreateExportWindow();
          }
      }

      /// <summary>
      /// Passes true to GenerateDiagnosticsLogs; the File menu variant below passes false.
      /// </summary>
      private void miAdminExportDiagnosticData_Click(VimContext vimContext) {
          UiCommands.Admin.GenerateDiagnosticsLogs(Globals.TheApp.VimContext.Service, true);
      }

      private void miFileExportDiagnosticData_Click(VimContext vimContext) {
          UiCommands.Admin.GenerateDiagnosticsLogs(Globals.TheApp.VimContext.Service, false);
      }

      /// <summary>
      /// Uses the same two-way map lookup as the export handler, then opens a print preview of that
      /// map.
      /// </summary>
      private void miPrintMapsPreview_Click(VimContext vimContext) {
          VimView curView = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (curView == null)
              return;

          if (curView.ViewID == ViewID.Maps) {
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)((VpxClient.Maps.MapsPropView)Globals.TheApp.MainView.GetActiveView()).CurrentMap;
              curMapView.PrintPreview();
          } else if (curView.ViewID == ViewID.Inventory && Globals.TheApp.MainView.InventoryView.PropView.ActiveViewID == ViewID.Maps) {
              ViewData currentVimViewPropView = (ViewData)Globals.TheApp.MainView.InventoryView.PropView.GetActiveVimView();
              VpxClient.Maps.GraphManagerView gmView = (VpxClient.Maps.GraphManagerView)currentVimViewPropView.GetActiveView();
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)gmView.CurrentMap;
              curMapView.PrintPreview();
          }
      }

      /// <summary>
      /// Uses the same lookup again, then calls PrintGraph on the current map.
      /// </summary>
      private void miPrintExecute_Click(VimContext vimContext) {
          VimView curView = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (curView == null)
              return;

          if (curView.ViewID == ViewID.Maps) {
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)((VpxClient.Maps.MapsPropView)Globals.TheApp.MainView.GetActiveView()).CurrentMap;
              curMapView.PrintGraph();
          } else if (curView.ViewID == ViewID.Inventory && Globals.TheApp.MainView.InventoryView.PropView.ActiveViewID == ViewID.Maps) {
              ViewData currentVimViewPropView = (ViewData)Globals.TheApp.MainView.InventoryView.PropView.GetActiveVimView();
              VpxClient.Maps.GraphManagerView gmView = (VpxClient.Maps.GraphManagerView)currentVimViewPropView.GetActiveView();
              VpxClientGraphics.Maps.MapView curMapView = (VpxClientGraphics.Maps.MapView)gmView.CurrentMap;
              curMapView.PrintGraph();
          }
      }

      /// <summary>
      /// A selected ComputeResource, including a cluster, is replaced by the entity
      /// Inventory.HostFor gives for it before the summary is made. Any other entity is passed on
      /// as selected.
      /// </summary>
      private void miReportHostSummary_Click(VimContext vimContext) {
          Vmomi.ManagedEntity me = (Vmomi.ManagedEntity)Globals.TheApp.GetFirstSelectedObject();
          if (me is Vmomi.ComputeResource) {
              me = me.Service.Inventory.HostFor[(Vmomi.ComputeResource)me];
          }
          Helper.DoReportHostSummary(me);
      }

      /// <summary>
      /// Unlike the host summary, clusters are left out of the HostFor mapping. A cluster is
      /// reported as itself, while a standalone compute resource becomes its host.
      /// </summary>
      private void miReportPerformance_Click(VimContext vimContext) {
          Vmomi.ManagedEntity me = (Vmomi.ManagedEntity)Globals.TheApp.GetFirstSelectedObject();
          if (me is Vmomi.ComputeResource && !(me is Vmomi.ClusterComputeResource)) {
              me = me.Service.Inventory.HostFor[(Vmomi.ComputeResource)me];
          }
          Helper.DoReportPerformance(me);
      }

      /// <summary>
      /// Picks the target exactly as miDeployOvfTemplate_Click does. It then passes true as the
      /// second argument and always uses the application's current service, even when the target is
      /// an entity.
      /// </summary>
      private void miBrowseVAMarketplace_Click(VimContext vimContext) {
          Vmomi.ManagedEntity me;
          QuabeVia.ManagedObject mo = (Globals.TheApp.GetFirstSelectedObject() as QuabeVia.ManagedObject);
          if (mo is Vmomi.Folder) {
              VmomiSupport.FolderNode node = (VmomiSupport.FolderNode)mo.Service.Inventory.GetNode(mo);
              me = node.FolderType == typeof(Vmomi.VirtualMachine) ? (Vmomi.ManagedEntity)mo : null;
          } else if (mo is Vmomi.HostSystem || mo is Vmomi.ComputeResource || mo is Vmomi.ResourcePool) {
              me = mo as Vmomi.ManagedEntity;
          } else {
              me = null;
          }
          UiCommands.VirtualMachine.DeployOvfTemplate(me, true, Globals.TheApp.VimContext.Service);
      }

      /// <summary>
      /// Remove and rename are delegated to the active VimView, which decides what they apply to.
      /// Views of any other type are ignored.
      /// </summary>
      private void OnRemove(VimContext vimContext) {
          VimView view = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (view != null)
              view.DoRemove();
      }
      private void OnRename(VimContext vimContext) {
          VimView view = Globals.TheApp.MainView.GetActiveView() as VimView;
          if (view != null)
              view.DoRename();
      }

      /// <summary>
      /// Builds a new context holding the current service. When that service is connected, the
      /// context also carries its custom field definitions as a dynamic property; otherwise the
      /// property set stays empty. The dialog is shown modally and disposed by the using block.
      /// </summary>
      void OnCustomAttributes(VimContext vimContext) {
          using (FormCustomAttributes dlg = new FormCustomAttributes(false)) { 
              VimContextImpl vimContextImpl = new VimContextImpl();
              vimContextImpl.Service = Globals.TheApp.VimContext.Service;
              DynamicPropertySetImpl dps = new DynamicPropertySetImpl();
              if(vimContextImpl.Service.Connected) {
                  dps.AddProperty((vimContextImpl.Service as VmomiSupport.VcService).CustomFields);
              }
              vimContextImpl.Data = dps;
              dlg.VimContext = vimContextImpl;
              dlg.ShowDialog(Globals.TheApp);
          }
      }

      /// <summary>
      /// Unlike most handlers, this one passes the caller's VimContext on to the settings form. Any
      /// exception while creating or showing the form is shown in a dialog.
      /// </summary>
      void OnSettings(VimContext vimContext) {
          try {
              using(FrameServerSettings frmFrameSoapSettings = new FrameServerSettings()) {
                  frmFrameSoapSettings.VimContext = vimContext;
                  frmFrameSoapSettings.ShowDialog(Globals.TheApp);
              }
          } catch (Exception ex) {
              VpxClientCommon.Util.Dialogs.ShowException(Globals.TheApp, ex);
          }
      }

      /// <summary>
      /// Acts only when the active admin view is a ViewEx, and then treats it as a SessionsView. It
      /// ends the sessions selected there, using that view's own service.
      /// </summary>
      private void miTerminateSession_Click(VimContext vimContext) {
         ViewEx view = Globals.TheApp.GetActiveAdminView() as ViewEx;
         if(view != null) {
            VpxClient.Common.UICommands.SessionManagement.TerminateSessions(((VpxClient.Admin.SessionsView)view).VimContext.Service,
                  ((VpxClient.Admin.SessionsView)view).SelectedSessions);
         }
      }

      /// <summary>
      /// Deploys from the VimContext supplied by the caller instead of the selection. A null
      /// context does nothing.
      /// </summary>
      private void miDeployOvfTemplate_PluginInvoke(VimContext vimContext)
      {
          if (vimContext != null)
          {
              UiCommands.VirtualMachine.DeployOvfTemplate(vimContext);
          }
      }
   }

   /// <summary>
   /// Keeps subscriptions per message id in the order they were added. Nothing removes duplicates,
   /// so a handler added twice is returned twice.
   /// </summary>
   internal class MessageMap
    {
        Dictionary<String, List<MessageCallSpec>> _map;

        public MessageMap(){
            _map = new Dictionary<String, List<MessageCallSpec>>();
        }

        /// <summary>
        /// A null caller subscribes to the message from any publisher.
        /// </summary>
        public void AddSubscriber(String messageId, MessageHandler handler, Object caller) {
            MessageCallSpec spec = new MessageCallSpec();
            spec.Handler = handler;
            spec.Publisher = caller;
            if (!_map.ContainsKey(messageId)) {
                _map[messageId] = new List<MessageCallSpec>();
            }
            _map[messageId].Add(spec);
        }

        /// <summary>
        /// Returns an empty list for an unknown id. Publishers are compared with == on object,
        /// which is reference equality, so a distinct but equal object does not match.
        /// </summary>
        public List<MessageHandler> GetSubscribers(String messageId, object publisher) {
            List<MessageHandler> retVal = new List<MessageHandler>();
            if (_map.ContainsKey(messageId)) {
                foreach (MessageCallSpec mcSpec in _map[messageId]) {
                    //if caller is null, then it means that message is interested in listening to all messages.
                    if (mcSpec.Publisher == null || mcSpec.Publisher == publisher) {
                        retVal.Add(mcSpec.Handler);
                    }
                }
            }
            return retVal;
        }
    }

   /// <summary>
   /// Publisher null means the handler has no publisher filter.
   /// </summary>
   internal class MessageCallSpec
    {
       public Object Publisher;
       public MessageHandler Handler;
    }
}
