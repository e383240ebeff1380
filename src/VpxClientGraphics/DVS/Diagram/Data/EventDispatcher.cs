using System;
using System.Collections.Generic;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Hands the switch's events to the views that register for an event type; one dispatcher a
   /// client context. The stand-in keeps the registrations and the switch watched; it reads no
   /// events from the server, so no event callback is called.
   /// </summary>
   public class EventDispatcher
   {
      private static readonly Dictionary<VimContext, EventDispatcher> sInstances = new Dictionary<VimContext, EventDispatcher>();

      private readonly Dictionary<Type, List<Action<Vmomi.Event.Event>>> mCallbacks = new Dictionary<Type, List<Action<Vmomi.Event.Event>>>();

      private EventDispatcher()
      {
      }

      /// <summary>
      /// The switch whose events are watched (set by InitializeFilterAsync).
      /// </summary>
      public Vmomi.DistributedVirtualSwitch Dvs { get; private set; }

      public static EventDispatcher GetInstance(VimContext vimContext)
      {
         EventDispatcher instance = null;
         if (vimContext != null)
         {
            lock (sInstances)
            {
               sInstances.TryGetValue(vimContext, out instance);
            }
         }
         return instance;
      }

      /// <summary>
      /// Makes a new dispatcher the one of vimContext.
      /// </summary>
      public static EventDispatcher Instantiate(VimContext vimContext)
      {
         EventDispatcher instance = new EventDispatcher();
         SetInstance(instance, vimContext);
         return instance;
      }

      /// <summary>
      /// Makes instance the dispatcher of vimContext.
      /// </summary>
      public static void SetInstance(EventDispatcher instance, VimContext vimContext)
      {
         if (vimContext == null)
         {
            return;
         }
         lock (sInstances)
         {
            sInstances[vimContext] = instance;
         }
      }

      public void RegisterEventCallback(Type eventType, Action<Vmomi.Event.Event> callback)
      {
         List<Action<Vmomi.Event.Event>> list;
         if (!mCallbacks.TryGetValue(eventType, out list))
         {
            list = new List<Action<Vmomi.Event.Event>>();
            mCallbacks[eventType] = list;
         }
         list.Add(callback);
      }

      public void RemoveEventCallback(Type eventType, Action<Vmomi.Event.Event> callback)
      {
         List<Action<Vmomi.Event.Event>> list;
         if (mCallbacks.TryGetValue(eventType, out list))
         {
            list.Remove(callback);
         }
      }

      /// <summary>
      /// Starts watching the switch's events; interval is the poll interval in milliseconds.
      /// completed (when given) is told once the watch is set up, whether events were read then
      /// (never, here).
      /// </summary>
      public void InitializeFilterAsync(Vmomi.DistributedVirtualSwitch dvs, int interval, Action<bool> completed)
      {
         Dvs = dvs;
         if (completed != null)
         {
            completed(false);
         }
      }

      /// <summary>
      /// Stops watching and drops the registrations and the switch.
      /// </summary>
      public void Clean()
      {
         mCallbacks.Clear();
         Dvs = null;
      }
   }
}
