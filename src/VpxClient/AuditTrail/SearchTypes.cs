namespace VpxClient.AuditTrail
{
   /// <summary>
   /// Defines the fields that can be searched.
   /// </summary>
   public enum SearchField
   {
      /// <summary>
      /// Fields that audit trail searches can filter on.
      /// </summary>
      Tag,
      UserName,
      State,
      Time,
      TimeStarted,
      TimeCompleted
   }

   /// <summary>
   /// Defines the search operators.
   /// </summary>
   public enum SearchOperator
   {
      /// <summary>
      /// On, Before and After go with time fields; Is goes with the rest.
      /// </summary>
      Is,
      On,
      Before,
      After
   }
}
