/*
 * Shows events from an event history collector as list rows, with one column for each
 * EventColumnIndex value. AddItems builds a filter spec for the current managed object, or none in
 * Global scope, and creates the collector. OnUpdate passes every property change to OnChange,
 * which caches the first TaskEvent seen for each ChainId in m_taskEventDictionary before the base
 * class handles the update. AddSubItems fills each row and uses that cache so that task-related
 * events without their own entity references still get a task label and a target. SetTargetColumn
 * resolves the target's name, icon and link, and TopologyConstructed runs it again for target
 * cells that are still disabled.
 */
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Fault;
using Vmomi.Core;
using Vmomi.Event;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using VmomiSupport;

namespace VpxClient {
   public class EventList : VpxClientCommon.ListViewData {
      /// <summary>
      /// The columns of the list, in the order AddSubItems fills them.
      /// </summary>
      public enum EventColumnIndex {
         Description = 0,
         Type = 1,
         Time = 2,
         Task = 3,
         Target = 4,
         User = 5,
      }

      // Defect 796308 - added primary and secondary vm
      private const string PRIMARY_VM = @"\p";
      /// <summary>
      /// Both markers are matched as substrings of a VM's entity name by IsPrimaryVm and
      /// IsSecondaryVm to choose the primary, secondary or plain VM icon.
      /// </summary>
      private const string SECONDARY_VM = @"\s";

      private VpxClientCommon.CollectionScope mScope;
      [System.ComponentModel.Browsable(false)]
      public VpxClientCommon.CollectionScope Scope {
         get {
            return mScope;
         }

         // Only a switch to Global changes the page size here; for other scopes m_pageSize keeps
         // its old value until DoRefresh reads the normal page size again.
         set {
            if (value == VpxClientCommon.CollectionScope.Global) {
               m_pageSize = VpxClient.Common.Util.Helper.TasksEventsGlobalPageSize;
            }
            mScope = value;
         }
      }

      /// <summary>
      /// Maps a ChainId to the first TaskEvent seen with that chain. OnChange fills it, AddSubItems
      /// and SetTargetColumn read it, RemoveItem drops entries and AddItems clears it before each
      /// load.
      /// </summary>
      System.Collections.Specialized.HybridDictionary m_taskEventDictionary;

      public EventList() {
         RequestsPartialUpdates = true;
         ListsDataObjectArray = true;
         // Initial size 20 with case-insensitive lookup off; the keys are ChainId values, not
         // strings.
         m_taskEventDictionary = new System.Collections.Specialized.HybridDictionary(20, false);
      }

      public override void SaveHeaderProp() {
         // GetHeaderProp reads the same key, section and value name, so these must stay in step
         // for the column layout to survive between sessions.
         base.SaveHeaderProp((VpxClient.Common.Util.Helper.VpxClientKey.Preferences), "UI", "EventsHeaderColumnsProp");
      }

      public override void GetHeaderProp() {
         base.GetHeaderProp((VpxClient.Common.Util.Helper.VpxClientKey.Preferences), "UI", "EventsHeaderColumnsProp");
      }

      /// <summary>
      /// Falls back from the compute-resource template to the host template and then the VM
      /// template. If all three are null or empty, the result can still be null or empty.
      /// </summary>
      private string GetFormatOnComputeResource(Vmomi.Event.EventDescription.EventDetail ed) {
         string message;
         message = ed.FormatOnComputeResource;
         if (message == null || message.Length == 0) {
            message = ed.FormatOnHost;
            if (message == null || message.Length == 0) {
               message = ed.FormatOnVm;
            }
         }
         return message;
      }

      /// <summary>
      /// Adds the datacenter template in front of the compute-resource fallback chain.
      /// </summary>
      private string GetFormatOnDatacenter(Vmomi.Event.EventDescription.EventDetail ed) {
         string message;
         message = ed.FormatOnDatacenter;
         if (message == null || message.Length == 0) {
            message = GetFormatOnComputeResource(ed);
         }
         return message;
      }

      /// <summary>
      /// Extended events return the server's FullFormattedMessage, with only newline replacement.
      /// Other events get a template chosen by ManagedOwnerType, but only when the event's own
      /// entity of that kind is the displayed object. For example, viewing host H and an event
      /// whose Host is H gives FormatOnHost. An event about some other entity falls through to
      /// FullFormat.
      /// </summary>
      private string FormatEventDescription(Vmomi.Event.Event e, Vmomi.Event.EventDescription.EventDetail ed) {
         string message = "";
         // The platform cannnot format extended events
         if (e is Vmomi.Event.ExtendedEvent) {
            if (e.FullFormattedMessage != null) {
               message = e.FullFormattedMessage;
            }

            if (message.Length > 0)
               VpxClient.Common.Util.Helper.ReplaceNewLine(ref message, ' ');
            return message;
         }


         // if ed is null fetch message from description from the event argument.
         // called when event description is not available.
         if (ed == null) {
            // With no description, the server's preformatted message is used, and it still passes
            // through the helper formatting and newline replacement below.
            message = e.FullFormattedMessage;
         } else {
            switch (ManagedOwnerType) {
               case VpxClientCommon.Util.Inventory.Types.VirtualMachine:
                  if (e.Vm != null && e.Vm.Vm != null && e.Vm.Vm.Suid == ManagedObject.Suid)
                     message = ed.FormatOnVm;
                  break;
               case VpxClientCommon.Util.Inventory.Types.HostSystem:
                  if (e.Host != null && e.Host.Host != null && e.Host.Host.Suid == ManagedObject.Suid)
                     message = ed.FormatOnHost;
                  break;
               case VpxClientCommon.Util.Inventory.Types.ResourcePool:
                  if (e.ComputeResource != null && e.ComputeResource.ComputeResource != null && e.ComputeResource.ComputeResource.Suid == ManagedObject.Suid)
                     message = GetFormatOnComputeResource(ed);
                  break;
               case VpxClientCommon.Util.Inventory.Types.Datacenter:
                  if (e.Datacenter != null && e.Datacenter.Datacenter != null && e.Datacenter.Datacenter.Suid == ManagedObject.Suid)
                     message = GetFormatOnDatacenter(ed);
                  break;
               case VpxClientCommon.Util.Inventory.Types.Datastore:
                  // A datastore owner uses the datacenter template chain when the event's
                  // datastore is the displayed one.
                  if (e.Ds != null && (null != e.Ds.Datastore) && (e.Ds.Datastore.Suid == ManagedObject.Suid))
                     message = GetFormatOnDatacenter(ed);
                  break;
               // Folders and standalone compute resources have no owner-specific template, so
               // message stays empty and FullFormat is used.
               case VpxClientCommon.Util.Inventory.Types.ComputeResourceFolder:
               case VpxClientCommon.Util.Inventory.Types.StandAloneComputeResource:
                  break;
               default:
                  break;
            }

            if (message == null || message.Length == 0) {
               message = ed.FullFormat;
            }
         }

         // Only non-empty text is passed with the event and service to the helper.
         if (message != null && message.Length > 0) {
            message = VpxClient.Common.Util.Helper.FormatEventDescription(e, message, VimContext.Service);
         }
         // Null becomes empty, so callers always receive a string.
         if (message == null) {
            message = "";
         }
         // Newlines become spaces so the description fits on one list line.
         if (message.Length > 0) {
            VpxClient.Common.Util.Helper.ReplaceNewLine(ref message, ' ');
         }
         return message;
      }

      /// <summary>
      /// Picks the first matching source in a fixed order: task info, storage-pod EventEx (looked
      /// up by ObjectId), DVS, network, datastore, VM, host, compute resource, datacenter, then the
      /// cached TaskEvent of the same chain. A VM event that also names its host and datacenter
      /// therefore targets the VM.
      /// </summary>
      private void SetTargetColumn(ListViewItem item,
                                   Vmomi.Event.Event e,
                                   TextObject targetTxt) {
         Vmomi.ManagedEntity entity = null;
         string entityName = "";
         if (e is Vmomi.Event.TaskEvent) {
            Vmomi.Event.TaskEvent te = e as Vmomi.Event.TaskEvent;
            entity = te.Info.Entity;
            entityName = te.Info.EntityName;
         } else if (e is Vmomi.Event.EventEx && ((Vmomi.Event.EventEx)e).ObjectType == typeof(Vmomi.StoragePod)) {
            Vmomi.Event.EventEx eventEx = e as Vmomi.Event.EventEx;
            entity = VimContext.Service.ManagedObjects.GetObject<Vmomi.StoragePod>(eventEx.ObjectId);
            entityName = eventEx.ObjectName;
         } else if (e.Dvs != null && e.Dvs.Dvs != null) {
            entity = e.Dvs.Dvs;
            entityName = e.Dvs.Name;
         } else if (e.Net != null && e.Net.Network != null) {
            entity = e.Net.Network;
            entityName = e.Net.Name;
         } else if (e.Ds != null && e.Ds.Datastore != null) {
            entity = e.Ds.Datastore;
            entityName = e.Ds.Name;
         } else if (e.Vm != null && e.Vm.Vm != null) {
            entity = e.Vm.Vm;
            entityName = e.Vm.Name;
         } else if (e.Host != null && e.Host.Host != null) {
            entity = e.Host.Host;
            entityName = e.Host.Name;
         } else if (e.ComputeResource != null && e.ComputeResource.ComputeResource != null) {
            entity = e.ComputeResource.ComputeResource;
            entityName = e.ComputeResource.Name;
         } else if (e.Datacenter != null && e.Datacenter.Datacenter != null) {
            entity = e.Datacenter.Datacenter;
            entityName = e.Datacenter.Name;
         } else if (m_taskEventDictionary.Contains(e.ChainId)) {   // Defect 684913 - The event is related to task
                                                                 // local cache contains the task event for lookup
            Vmomi.Event.TaskEvent te = (Vmomi.Event.TaskEvent)m_taskEventDictionary[e.ChainId];
            entity = te.Info.Entity;
            entityName = te.Info.EntityName;
         }
         // The link is live only if the entity is non-null, is no longer flagged by
         // EntityStillNotInTopology, and is present in its service's topology.
         bool targetEntityExists = (entity != null)
                                    // Entity may have been pulled out of the topology! See the check in GetAllEvents
                                 && !(VpxClientCommon.Util.Helper.EntityStillNotInTopology(entity))
                                   // Or it may have been removed.
                                 && entity.Service.Inventory.Topology.Exists(entity);

         // The name text is set even when no live entity was found. It is also copied into the
         // ListViewItem's own sub-item 4 so that both hold the same string.
         targetTxt.TextList[0] = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(VpxClientCommon.Util.Helper.ExtractEntityName(entityName, e));
         item.SubItems[4].Text = targetTxt.TextList[0];

         if (targetEntityExists) {
            targetTxt.ImageIndex = GetTargetImageIndex(entity, entityName);

            targetTxt.LinkLabelText = entity.Guid;
            targetTxt.LinkLabelTextEx = entity.Guid;
            targetTxt.LinkData = entity;
         }

         // Disabled changes only when it disagrees with the existence check. For example, Disabled
         // true with an existing entity becomes false and the cell repaints; otherwise no repaint
         // happens.
         if (targetTxt.Disabled == targetEntityExists) {
            targetTxt.Disabled = !targetEntityExists;
            targetTxt.Invalidate();
         }
      }

      /// <summary>
      /// Fills the columns in EventColumnIndex order. Any exception, including a failed cast of
      /// item.Tag, is logged and false is returned.
      /// </summary>
      public override bool AddSubItems(ListViewItem item, object obj) {

         try {
            VcService vs = VimContext.Service as VcService;
            Vmomi.Event.Event e = (Vmomi.Event.Event)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
            Vmomi.Event.EventDescription.EventDetail ed = vs.EntityDescriptions.GetEventDescription(e);
            string message = null; // Keep this as null so that we can rely on this to check if message is not set.

            //If EventDescription is null build the message from EventArgument
            VpxClientCommon.Util.EventHelper.EventCategoryResult category = VpxClientCommon.Util.EventHelper.GetEventCategory(vs, e);

            // Without a description, the message falls back from FullFormattedMessage to Message
            // to EventTypeId for ExtendedEvent, and from FullFormattedMessage to EventTypeId for
            // EventEx.
            if (ed != null) {
               message = FormatEventDescription(e, ed);
            } else {

               if (e is ExtendedEvent) {
                  ExtendedEvent extendedEv = e as ExtendedEvent;
                  message = (extendedEv).FullFormattedMessage;
                  if (message == null) {
                     message = extendedEv.Message;
                  }
                  if (message == null) {
                     message = extendedEv.EventTypeId;
                  }
               } else if (e is EventEx) {
                  EventEx eventEx = e as EventEx;
                  message = (eventEx).FullFormattedMessage;
                  if (message == null) {
                     message = eventEx.EventTypeId;
                  }
               }
               // The runtime type name is the last resort, so the description cell is never null.
               if (message == null) {                 
                  message = e.GetType().ToString();
               }
            }

            TextObject to = AddTextSubItem(item, "", 0, message);
            to.ImageIndex = 0;
            to = AddTextSubItem(item, "", 1, category.Label);
            to.ImageIndex = GetTypeImageIndex(category.ID);
            // Passes both the display string and the raw CreatedTime value to AddSubItemEx.
            AddSubItemEx(item, e.CreatedTime.ToString(), e.CreatedTime);

            // The task cell starts empty and gets a label only when the event is a TaskEvent or
            // shares a ChainId with a cached one.
            to = AddTextSubItem(item, "", 3, "");
            Vmomi.Event.TaskEvent te = e as Vmomi.Event.TaskEvent;
            // A non-task event in a task's chain borrows the cached TaskEvent, so it shows the
            // same task label through DescriptionId.
            if (te == null && m_taskEventDictionary.Contains(e.ChainId)) {
               te = (Vmomi.Event.TaskEvent)m_taskEventDictionary[e.ChainId];
            }
            if (te != null) {
               to.TextList[0] = (VIService as VcService).TaskMetaData.GetTaskMetaDataLabel(te.Info.DescriptionId);
               item.SubItems[3].Text = to.TextList[0];
            }

            // The target cell is created empty, and SetTargetColumn fills its text, icon and link.
            to = AddTextSubItem(item, "", 4, "");
            SetTargetColumn(item, e, to);
            AddSimpleTextSubItem(item, "", 5, e.UserName);
            return true;
         } catch (System.Exception ex) {
            Log.Trace(ex, "listerror");
         }
         return false;
      }

      /// <summary>
      /// Disables the link instead of navigating when there is no application or the link data is
      /// not a ManagedObject. It does the same when the data is an entity that has left the
      /// topology.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject) {
         if (VpxClient.Common.Globals.TheApp == null || !(linkObject.LinkData is QuabeVia.ManagedObject)) {
            linkObject.Disabled = true;
            return;
         }

         QuabeVia.ManagedObject target = (QuabeVia.ManagedObject)linkObject.LinkData;
         if (target is Vmomi.ManagedEntity && !target.Service.Inventory.Topology.Exists(target as Vmomi.ManagedEntity)) {
            linkObject.Disabled = true;
            return;
         }
         // On a single host only the Summary view is requested; otherwise both the Events and
         // Summary view IDs are passed.
         if (mVimContext.Service.Inventory.IsSingleHost) {
            VpxClient.Common.Globals.TheApp.NavigateTo(target,
                                    ViewID.Summary, linkObject.LinkLabelTextEx);
         } else {
            VpxClient.Common.Globals.TheApp.NavigateTo(target,
                                    // Seems better that clicking this link
                                    // does not navigate away from the current tab.
                                    ViewID.Events,
                                    ViewID.Summary,
                                    linkObject.LinkLabelTextEx);
         }

      }

      /// <summary>
      /// A null category is treated as error. Info and user share the Info icon, warning maps to
      /// Warning, and anything else maps to Error.
      /// </summary>
      private static int GetTypeImageIndex(System.Nullable<Vmomi.Event.EventDescription.EventCategory> category) {
         switch (category ?? Vmomi.Event.EventDescription.EventCategory.error) {
            case Vmomi.Event.EventDescription.EventCategory.info:
            case Vmomi.Event.EventDescription.EventCategory.user:
               return (int)IssueImageIndex.Info;
            case Vmomi.Event.EventDescription.EventCategory.warning:
               return (int)IssueImageIndex.Warning;
            case Vmomi.Event.EventDescription.EventCategory.error:
            default:
               return (int)IssueImageIndex.Error;
         }
      }

      /// <summary>
      /// Returns -1 for a null entity or one that matches no branch. Order matters: the root folder
      /// is checked before Folder, ClusterComputeResource before ComputeResource, VirtualApp before
      /// plain ResourcePool, StoragePod inside Folder, and DVS port groups inside Network.
      /// </summary>
      private static int GetTargetImageIndex(Vmomi.ManagedEntity entity,
                                           string entityName) {
         EventImageIndex ndx = (EventImageIndex)(-1);
         if (entity == null)
            return (int)ndx;
         // The inventory's root folder gets the VirtualCenter icon, not the Folder icon.
         if (entity == entity.Service.Inventory.RootFolder)
            ndx = EventImageIndex.VirtualCenter;
         else if (entity is ClusterComputeResource)
            ndx = EventImageIndex.Cluster;
         else if (entity is HostSystem || entity is ComputeResource)
            ndx = EventImageIndex.Host;
         else if (entity is VirtualMachine) {
            // VM icons depend only on the event's entity name containing PRIMARY_VM or
            // SECONDARY_VM, and the primary marker is tested first.
            if (IsPrimaryVm(entityName)) {
               ndx = EventImageIndex.PrimaryVirtualMachine;
            } else if (IsSecondaryVm(entityName)) {
               ndx = EventImageIndex.SecondaryVirtualMachine;
            } else {
               ndx = EventImageIndex.VirtualMachine;
            }
         }  else if (entity is ResourcePool) {
            if (entity is Vmomi.VirtualApp)
               ndx = EventImageIndex.VApp;
            else {
               // A plain resource pool takes its parent's icon. A pool under a cluster shows
               // Cluster, one under another compute resource shows Host, and any other pool shows
               // ResourcePool.
               Vmomi.ManagedEntity parent = entity.Service.Inventory.Topology.ParentOf(entity);
               if (parent is ClusterComputeResource)
                  ndx = EventImageIndex.Cluster;
               else if (parent is ComputeResource)
                  ndx = EventImageIndex.Host;
               else
                  ndx = EventImageIndex.ResourcePool;
            }
         }  else if (entity is Datacenter)
            ndx = EventImageIndex.Datacenter;
         else if (entity is Folder) {
           if(entity is Vmomi.StoragePod)
              ndx = EventImageIndex.StoragePod;
            else 
              ndx = EventImageIndex.Folder;
         } else if (entity is Datastore)
            ndx = EventImageIndex.Datastore;
         else if (entity is DistributedVirtualSwitch)
            ndx = EventImageIndex.DVSwitch;
         else if (entity is Network) {
            // Uplink port groups and ordinary DVS port groups get separate icons; other networks
            // use Network.
            if (entity is Vmomi.Dvs.DistributedVirtualPortgroup) {
               Vmomi.Dvs.DistributedVirtualPortgroup portGroup = entity as Vmomi.Dvs.DistributedVirtualPortgroup;
               if (VpxClientCommon.Util.Helper.IsUplinkPortGroup(portGroup)) {
                  ndx = EventImageIndex.UplinkPortGroup;
               } else {
                  ndx = EventImageIndex.DVPortGroup;
               }
            } else
               ndx = EventImageIndex.Network;
         }
         return (int)ndx;
      }

      /// <summary>
      /// The item menu offers only clipboard entries, and the screen point is converted to client
      /// coordinates first, unlike DoDefaultContextMenu, which shows at pt unchanged.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt) {
         var contextMenu = new ContextMenuStripEx();

         AddClipboardContextMenu(contextMenu, null, false, false);

         contextMenu.Show(this, VpxClient.Common.Util.Helper.PointToClient(this, pt));
      }

      public override void DoDefaultContextMenu(Point pt) {
         var contextMenu = new ContextMenuStripEx();
         AddDefaultContextMenu(contextMenu);
         contextMenu.Show(this, pt);
      }

      /// <summary>
      /// Passes updateCache true to RemoveItems, which only forwards to the base class.
      /// </summary>
      public void DoRemoveItems() {
         RemoveItems(true);
      }

      /// <summary>
      /// Setting m_hierarchyChanged makes the next AddItems destroy the collector and build a new
      /// one. The page size is read again except in Global scope, which keeps the value set by
      /// Scope.
      /// </summary>
      public override void DoRefresh() {
         m_hierarchyChanged = true;
         if (Scope != VpxClientCommon.CollectionScope.Global) {
            m_pageSize = VpxClientCommon.Util.Helper.GetTasksEventsPageSize();
         }
         base.DoRefresh();
      }

      /// <summary>
      /// Forces hierarchy filtering on for host, standalone compute resource, datacenter and
      /// compute-resource folder owners; other owners defer to the base class.
      /// </summary>
      public override bool CanFilterHierarchy {
         get {
            if (ManagedOwnerType == VpxClientCommon.Util.Inventory.Types.HostSystem ||
                  ManagedOwnerType == VpxClientCommon.Util.Inventory.Types.StandAloneComputeResource ||
                  ManagedOwnerType == VpxClientCommon.Util.Inventory.Types.Datacenter ||
                  ManagedOwnerType == VpxClientCommon.Util.Inventory.Types.ComputeResourceFolder) {
               return true;
            }
            return base.CanFilterHierarchy;
         }
      }

      /// <summary>
      /// The item ID is the event Key as a string, so the tag must be an Event.
      /// </summary>
      public override object GetItemID(object tag) {
         var eventObj = tag as Vmomi.Event.Event;
         VpxDebug.Assert(eventObj != null);
         return eventObj.Key.ToString();
      }

      // Container objects tracked by EventHistoryCollectors contain the events associated with them on the "latestPage" property.
      protected override Vmomi.Core.PropertyCollector.PropertySpecArray PropertySpecs {
         // Only the collector's LatestPage property is requested.
         get {
            return new QuabeVia.PropertyPath[] {
               VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector.PropertyPath.LatestPage
            }.ToPropSpecs();
         }
      }

      /// <summary>
      /// The ChainId cache is cleared on every load. With no collector, one is created with a new
      /// filter; with an existing one, all rows are removed and the base reloads. Either failure
      /// path clears Loading, but ManagedObjectNotFound is only logged, while other errors show a
      /// dialog.
      /// </summary>
      public override void AddItems() {
         try {
            m_taskEventDictionary.Clear();
            if (m_hierarchyChanged) {
               DestroyHistoryCollector();
            }

            if (mHistoryCollector == null) {
               // Filter by the current ManagedObject.
               Vmomi.Event.EventFilterSpec espec = new Vmomi.Event.EventFilterSpec();

               // In Global scope espec has no Entity, so the collector is not limited to any
               // entity.
               if (Scope != VpxClientCommon.CollectionScope.Global) {
                  // If connected to a single host, and also if the managedobject is a host then it has
                  // its own root folder which is showing hostd events. Hence we need to filter the data
                  // based on root folder.
                  espec.Entity = new Vmomi.Event.EventFilterSpec.ByEntity();
                  if (ManagedObject.Service.Inventory.IsSingleHost && ManagedObject is Vmomi.HostSystem) {
                     espec.Entity.Entity = ManagedObject.Service.Inventory.RootFolder;
                  } else {
                     espec.Entity.Entity = (Vmomi.ManagedEntity)ManagedObject;
                  }
                  // The recursion depth comes from EventRecursionOption.
                  espec.Entity.Recursion = EventRecursionOption;
               }

               // Create new collector for Event data.
               Vmomi.Event.EventManager eventManager = VIService.ServiceInstanceContent.EventManager;
               CreateHistoryCollector(eventManager, espec);
            } else {
               RemoveItems(true);
               base.AddItems();
            }
         } catch (Vmomi.Fault.ManagedObjectNotFound e) {
            Log.Trace(e);
            Loading = false;
         } catch (System.Exception ex) {
            Loading = false;
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Every change goes through OnChange before the base handles the update, so the ChainId
      /// cache already holds this batch's task events when the base processes it.
      /// </summary>
      protected override void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates) {
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet) {
               foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet) {
                  OnChange(change);
               }
            }
         }

         base.OnUpdate(fUpdates);
      }

      // This function is used to get the Parent, and target column information for taskevents,
      // since the event does not contain the earlier information.
      // The logic is - the first taskEvent will always update entity icon.
      // A taskEvent will contain [Key, ChainId, Vm, Ds, Datacenter...], while a taskStart/taskEnd/taskHierarchyChanged
      // event will contain [Key, ChainId]
      void OnChange(Vmomi.Core.PropertyCollector.Change change) {
         // Only the first TaskEvent for a ChainId is kept, later ones with the same chain are
         // ignored, and change values of any other kind are skipped.
         if (change.Val is Vmomi.Event.EventArray) {
            // Initial set of Objects.
            foreach (Vmomi.Event.Event ev in (Vmomi.Event.EventArray)change.Val) {
               if (ev is TaskEvent && !m_taskEventDictionary.Contains(ev.ChainId)) {
                  m_taskEventDictionary.Add(ev.ChainId, ev);
               }
            }
         } else if (change.Val is TaskEvent) {  //Additional Events. Master scene.
            TaskEvent te = (TaskEvent)change.Val;
            if (!m_taskEventDictionary.Contains(te.ChainId)) {
               m_taskEventDictionary.Add(te.ChainId, te);
            }
         }
      }

      /// <summary>
      /// Removing any event row drops the cache entry for its ChainId, even when the row is not
      /// itself the TaskEvent.
      /// </summary>
      public override void RemoveItem(ListViewItem item, bool updateCache) {
         EvteTo.CustomControls.ItemInfo ii = item.Tag as EvteTo.CustomControls.ItemInfo;
         if (ii != null && ii.Tag != null) {
            Vmomi.Event.Event te = ii.Tag as Vmomi.Event.Event;
            if (m_taskEventDictionary.Contains(te.ChainId)) {
               m_taskEventDictionary.Remove(te.ChainId);
            }
         }
         base.RemoveItem(item, updateCache);
      }
      public override void RemoveItems(bool updateCache) {
         base.RemoveItems(updateCache);
      }

      /// <summary>
      /// Reruns SetTargetColumn only for target cells still disabled, between BeginUpdate and
      /// EndUpdate so the list redraws once.
      /// </summary>
      protected override void TopologyConstructed(VmomiSupport.Service service) {
         base.BeginUpdate();
         foreach (ListViewItem item in Items) {
            Vmomi.Event.Event te = (Vmomi.Event.Event)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
            TextObject to = GetObject(item.SubItems[4]) as TextObject;
            if (te != null && to != null && to.Disabled) {
               SetTargetColumn(item, te, to);
            }
         }
         base.EndUpdate();
      }

      /// <summary>
      /// Null or empty names are never primary; otherwise this is a plain substring test for
      /// PRIMARY_VM.
      /// </summary>
      private static bool IsPrimaryVm(string vmName) {
         if(string.IsNullOrEmpty(vmName)){
            return false;
         }
         if(vmName.Contains(PRIMARY_VM)){
            return true;
         }
         return false;
      }

      /// <summary>
      /// Same test as IsPrimaryVm, using SECONDARY_VM.
      /// </summary>
      private static bool IsSecondaryVm(string vmName) {
         if(string.IsNullOrEmpty(vmName)){
            return false;
         }
         if(vmName.Contains(SECONDARY_VM)){
            return true;
         }
         return false;
      }
   }
}
