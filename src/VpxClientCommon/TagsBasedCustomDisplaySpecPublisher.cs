using System;

namespace VpxClientCommon
{
   /// <summary>
   /// Tells the code that shows inventory objects by tags-based display specs (installed by
   /// plug-ins) that the client's display preferences changed, so it applies them again.
   /// </summary>
   public static class TagsBasedCustomDisplaySpecPublisher
   {
      /// <summary>
      /// The subscribers, called on each refresh.
      /// </summary>
      public static event EventHandler Subscribers;

      public static void RefreshSubscribers()
      {
         EventHandler subscribers = Subscribers;
         if (subscribers != null)
         {
            subscribers(null, EventArgs.Empty);
         }
      }
   }
}
