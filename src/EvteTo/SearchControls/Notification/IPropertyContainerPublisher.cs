using System;

namespace EvteTo.SearchControls.Notification {
   /// <summary>
   /// Summary description for IPropertyContainerPublisher.
   /// </summary>
   public interface IPropertyContainerPublisher {
      /// <summary>
      /// Signals a property has been added
      /// </summary>
      event EventHandler<EventArgs> PropertyAdded;

      /// <summary>
      /// Signals a property has been removed
      /// </summary>
      event EventHandler<EventArgs> PropertyRemoved;

      /// <summary>
      /// Signals properties have been removed
      /// </summary>
      event EventHandler<EventArgs> PropertiesCleared;
   }
}
