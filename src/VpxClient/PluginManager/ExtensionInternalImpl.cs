using System;
using VpxClientCommon;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
   /// <summary>
   /// Links an extension to its context and raises ContextChanged and Activated when the selection
   /// changes or an action runs.
   /// </summary>
   class ExtensionInternalImpl : ExtensionInternal, EvteTo.VIClient.Plugins.Extension
   {

      private object mLastNotifiedContext;
      private PluginContextInternal mPluginContext;      
      private bool mNotifyActivationOnContextChange;
      private CustomAttributeInfo mCustomAttribute;

      private string mPrivilegeId;

      #region events
      public event PluginEvent ContextChanged;
      public event PluginEvent Activated;
      #endregion

      #region helpers
      public CustomAttributeInfo CustomAttribute {
         get { return mCustomAttribute; }
         set { mCustomAttribute = value; }
      }
      public string PrivilegeId {
         get { return mPrivilegeId; }
         set { mPrivilegeId = value; }
      }
      #endregion helpers

      EvteTo.VIClient.Plugins.PluginContext Extension.Context {
         get { return this.Context; }
      }

      /// <summary>
      /// A default context is created on first read, so the getter never returns null.
      /// </summary>
      public PluginContextInternal Context
      {
         get {
            if (mPluginContext == null) {
               mPluginContext = new PluginContextImpl(this);
            }
            return mPluginContext;
         }
         set
         {
            //check to see if both value and the old mPluginContext is the same (so that source locator wouldn't have to refresh the tree too often)
            if (mPluginContext == value) {
               // Assigning the same context only returns early if it already belongs to this
               // extension; a context taken over from another extension is re-owned and triggers a
               // notification.
               if (value == null || value.AssociatedExtension == this) {
                  return;
               }
            }

            // Assigning null leaves the field null, and the following AssociatedExtension
            // assignment then throws.
            mPluginContext = value;

            //important : reset the value of the pluginContext upon setting the value
            //this is important as its possible that a pluginContext instance is passed around
            //from extension to extension, we need to reset this value to the default value
            mPluginContext.AssociatedExtension = this;
            NotifyContextChange();
         }
      }

      public bool NotifyActivationOnContextChange {
         get { return mNotifyActivationOnContextChange; }
         set { mNotifyActivationOnContextChange = value; }
      }

      //called when an extension has changed objects.
      public void NotifyContextChange() {

         //it is possible that somebody calls us just to delegate the right click menu item
         lock (this) {
            if (mPluginContext != null) {
               // Skips the events when the selected object is unchanged since the last
               // notification, so repeated sets do not refresh listeners.
               if (mPluginContext.Object == mLastNotifiedContext) {        
                  return;
               }
               mLastNotifiedContext = mPluginContext.Object;
            }
         }

         // Handlers run outside the lock.
         if (ContextChanged != null) {
            ContextChanged(this);
         }
         if (mNotifyActivationOnContextChange) {
            NotifyActivation();
         }
      }

      //called when an extension has performed some action.
      public void NotifyActivation() {
         // The overload without arguments always notifies synchronously.
         NotifyActivation(NotificationType.Blocking);
      }

      //called when an extension has performed some action.
      public void NotifyActivation(NotificationType type) {

         if (Activated == null) {
            return;
         }

         if (type == NotificationType.Async) {
            // Non-blocking posts the handler to the current synchronization context, so it runs
            // later on the UI thread; this requires SynchronizationContext.Current to be set on
            // the calling thread.
            System.Threading.SynchronizationContext.Current.Post(delegate(object obj) {
                                                                    Activated(this);
                                                                 }, null);

         }
         else {
            Activated(this);
         }
      }

   }


}
