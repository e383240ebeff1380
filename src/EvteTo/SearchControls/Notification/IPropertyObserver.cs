using System;
using System.ComponentModel;
using EvteTo.SearchControls.Common;

namespace EvteTo.SearchControls.Notification {
   /// <summary>
   /// Summary description for IPropertyObserver.
   /// </summary>
   public interface IPropertyObserver: IComponent, IDisposable {
      /// <summary>
      /// Property information changed
      /// </summary>
      void PropertyInfoChanged (PropertyInfoEventArgs e);
   }
}
