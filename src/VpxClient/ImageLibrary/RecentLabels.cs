using System.Collections.Generic;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The labels the user gave media most recently, newest first, kept in the client's
   /// preferences (RecentLabels: label_0, label_1 …, at most 20, ended by the first empty one),
   /// where the recent-labels list of the audit trail reads them.
   /// </summary>
   public static class RecentLabels
   {
      private const string KEY_RECENT_LABELS = "RecentLabels";
      private const string KEY_LABEL_PREFIX = "label_";
      private const int NUMBER_OF_RECENT_LABELS = 20;

      /// <summary>
      /// Puts the label at the head of the list (moving it there if it is already in it).
      /// </summary>
      public static void AddToRecentLabelsList(string label)
      {
         if (string.IsNullOrEmpty(label))
         {
            return;
         }
         List<string> labels = new List<string>();
         labels.Add(label);
         for (int i = 0; i < NUMBER_OF_RECENT_LABELS; i++)
         {
            string stored = null;
            RegKey.GetProp(RegKey.ClientKeys.PREFERENCES, KEY_RECENT_LABELS, KEY_LABEL_PREFIX + i, ref stored);
            if (string.IsNullOrEmpty(stored))
            {
               break;
            }
            if (stored != label && labels.Count < NUMBER_OF_RECENT_LABELS)
            {
               labels.Add(stored);
            }
         }
         for (int i = 0; i < labels.Count; i++)
         {
            RegKey.SaveProp(RegKey.ClientKeys.PREFERENCES, KEY_RECENT_LABELS, KEY_LABEL_PREFIX + i, labels[i]);
         }
      }
   }
}
