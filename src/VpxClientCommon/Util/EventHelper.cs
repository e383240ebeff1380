using System;
using Vmomi;
using Vmomi.Event;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What the event and task lists show of an event or a task: the event's category (from the
   /// detail the server gives the event's type), the task's description and its target.
   /// </summary>
   public static class EventHelper
   {
      /// <summary>
      /// An event's category: its value (null when the server gives none or one the client does
      /// not know) and its label, the category as the server names it.
      /// </summary>
      public class EventCategoryResult
      {
         private EventDescription.EventCategory? mId;
         private string mLabel;

         public EventCategoryResult(EventDescription.EventCategory? id, string label)
         {
            mId = id;
            mLabel = label;
         }

         public EventDescription.EventCategory? ID
         {
            get { return mId; }
         }

         public string Label
         {
            get { return mLabel; }
         }
      }

      public static EventCategoryResult GetEventCategory(Service service, Event e)
      {
         VcService vs = service as VcService;
         EventDescription.EventDetail detail = vs == null ? null : vs.EntityDescriptions.GetEventDescription(e);
         string category = detail == null ? null : detail.Category;
         EventDescription.EventCategory value;
         if (category != null && Enum.TryParse(category, out value))
         {
            return new EventCategoryResult(value, category);
         }
         return new EventCategoryResult(null, category ?? string.Empty);
      }

      /// <summary>
      /// The task's description: the text it carries, or else the label of its kind.
      /// </summary>
      public static string GetTaskDescription(TaskInfo info)
      {
         if (info == null)
         {
            return string.Empty;
         }
         if (info.Description != null && !string.IsNullOrEmpty(info.Description.Message))
         {
            return info.Description.Message;
         }
         VcService vs = info.Task == null ? null : info.Task.Service as VcService;
         if (vs != null)
         {
            return vs.TaskMetaData.GetTaskMetaDataLabel(info.DescriptionId);
         }
         return info.DescriptionId ?? string.Empty;
      }

      /// <summary>
      /// The entity a task's target link goes to, and the name it shows: the task's entity,
      /// named by its name in the inventory when it stands there, else by the name the task gives.
      /// </summary>
      public static ManagedEntity RemapEntityForLinkDisplay(TaskInfo info, out string entityName)
      {
         entityName = info == null || info.EntityName == null ? string.Empty : info.EntityName;
         ManagedEntity entity = info == null ? null : info.Entity;
         if (entity != null && entity.Service != null && entity.Service.Inventory != null
             && entity.Service.Inventory.Topology.Exists(entity))
         {
            InventoryTreeNode node = entity.Service.Inventory.GetNode(entity);
            if (node != null && !string.IsNullOrEmpty(node.Name))
            {
               entityName = node.Name;
            }
         }
         return entity;
      }
   }
}
