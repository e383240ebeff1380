namespace VpxClient.AuditTrail
{
   /// <summary>
   /// Defines indexes for the audit trail search results list columns, in the order the list
   /// adds them (name, target, status, initiated by, change tag).
   /// </summary>
   public enum AuditTrailSearchResultsListColumns
   {
      TASK_NAME,
      TASK_TARGET,
      TASK_STATUS,
      TASK_REASON,
      TASK_CHANGE_TAG_ID,
   }
}
