using System;
using System.Collections.Generic;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Event;

namespace VmomiSupport {
   /// <summary>
   /// What the server says of its events, privileges and tasks, read from its managers'
   /// descriptions on first use: the detail of each event type, the label and summary of each
   /// privilege and privilege group by id, the label of each task kind.
   /// </summary>
   public class VimDescriptions {
      private readonly VcService mService;
      private Dictionary<Type, EventDescription.EventDetail> mEvents;
      private Dictionary<string, ElementDescription> mPrivileges;

      internal VimDescriptions(VcService service) {
         mService = service;
      }

      /// <summary>
      /// The detail the server gives the event's type, or the type it derives from nearest;
      /// null when it describes none.
      /// </summary>
      public EventDescription.EventDetail GetEventDescription(Event e) {
         if (e == null) {
            return null;
         }
         Dictionary<Type, EventDescription.EventDetail> events = Events;
         for (Type t = e.GetType(); t != null; t = t.BaseType) {
            EventDescription.EventDetail detail;
            if (events.TryGetValue(t, out detail)) {
               return detail;
            }
         }
         return null;
      }

      /// <summary>
      /// The label of the privilege or privilege group id; the id itself when the server gives none.
      /// </summary>
      public string GetPrivLabel(string id) {
         ElementDescription d = Privilege(id);
         return d == null || d.Label == null ? id : d.Label;
      }

      /// <summary>
      /// The summary of the privilege or privilege group id; empty when the server gives none.
      /// </summary>
      public string GetPrivSummary(string id) {
         ElementDescription d = Privilege(id);
         return d == null || d.Summary == null ? string.Empty : d.Summary;
      }

      public string GetTaskMetaDataLabel(string descriptionId) {
         return mService.TaskMetaData.GetTaskMetaDataLabel(descriptionId);
      }

      private ElementDescription Privilege(string id) {
         if (id == null) {
            return null;
         }
         ElementDescription d;
         return Privileges.TryGetValue(id, out d) ? d : null;
      }

      private Dictionary<Type, EventDescription.EventDetail> Events {
         get {
            lock (this) {
               if (mEvents == null) {
                  mEvents = new Dictionary<Type, EventDescription.EventDetail>();
                  try {
                     EventDescription description = mService.ServiceInstanceContent.EventManager.GetDescription();
                     if (description != null && description.EventInfo != null) {
                        foreach (EventDescription.EventDetail detail in description.EventInfo) {
                           if (detail != null && detail.Key != null) {
                              mEvents[detail.Key] = detail;
                           }
                        }
                     }
                  } catch (Exception ex) {
                     Log.Trace("The event descriptions could not be read", ex);
                  }
               }
               return mEvents;
            }
         }
      }

      private Dictionary<string, ElementDescription> Privileges {
         get {
            lock (this) {
               if (mPrivileges == null) {
                  mPrivileges = new Dictionary<string, ElementDescription>();
                  try {
                     AuthorizationManager.AuthorizationDescription description =
                        mService.ServiceInstanceContent.AuthorizationManager.GetDescription();
                     if (description != null) {
                        Add(description.PrivilegeGroup);
                        Add(description.Privilege);
                     }
                  } catch (Exception ex) {
                     Log.Trace("The privilege descriptions could not be read", ex);
                  }
               }
               return mPrivileges;
            }
         }
      }

      private void Add(ElementDescriptionArray elements) {
         if (elements == null) {
            return;
         }
         foreach (ElementDescription e in elements) {
            if (e != null && e.Key != null) {
               mPrivileges[e.Key] = e;
            }
         }
      }
   }
}
