using System;
using System.Collections.Generic;
using Vmomi;

namespace QuabeVia.MetaData {
   /// <summary>
   /// What the server says of its tasks: the label of each task kind, by the description id a
   /// task's info carries (such as "VirtualMachine.powerOn"), read from the task manager's
   /// description on first use. An id the server describes not is its own label.
   /// </summary>
   public class Task {
      private readonly VmomiSupport.Service mService;
      private Dictionary<string, string> mLabels;

      public Task(VmomiSupport.Service service) {
         mService = service;
      }

      public string GetTaskMetaDataLabel(string descriptionId) {
         if (descriptionId == null) {
            return string.Empty;
         }
         string label;
         return Labels.TryGetValue(descriptionId, out label) ? label : descriptionId;
      }

      private Dictionary<string, string> Labels {
         get {
            lock (this) {
               if (mLabels == null) {
                  mLabels = new Dictionary<string, string>();
                  try {
                     TaskDescription description = mService.ServiceInstanceContent.TaskManager.GetDescription();
                     AddLabels(mLabels, description == null ? null : description.MethodInfo);
                  } catch (Exception e) {
                     Utils.Log.Trace("The task descriptions could not be read", e);
                  }
               }
               return mLabels;
            }
         }
      }

      /// <summary>
      /// Adds the label of each element by its key.
      /// </summary>
      internal static void AddLabels(Dictionary<string, string> labels, ElementDescriptionArray elements) {
         if (elements == null) {
            return;
         }
         foreach (ElementDescription e in elements) {
            if (e != null && e.Key != null) {
               labels[e.Key] = e.Label;
            }
         }
      }
   }
}
