/*
 * Tracks work in progress in a single process-wide list of tickets. GetTicket creates and
 * registers a ticket, and disposing the ticket removes it. IsWorkInProgress reports the
 * descriptions of the registered tickets. Abort raises each ticket's Abort event and then empties
 * the list.
 */
using System;
using System.Collections.Generic;

namespace VpxClient.Common.Util
{
   public class Watcher
   {
       static private readonly Watcher mInstance = new Watcher();
       private List<Ticket> mTickets;

       private Watcher()
           : base()
       {
           mTickets = new List<Ticket>();
       }

       private static Watcher Instance
       {
           get { return mInstance; }
       }

       public static Ticket GetTicket(string description)
       {
           Ticket t = new Ticket( description );
           Instance.mTickets.Add( t );
           return t;
       }

       public static void Remove(Ticket ticket)
       {
           // List.Remove does nothing for a ticket that is not in the list, so disposing a ticket
           // twice is harmless.
           Instance.mTickets.Remove( ticket );
       }

       /// <summary>
       /// With two registered tickets this returns true and their two descriptions in registration
       /// order; with none it returns false and null.
       /// </summary>
       public static bool IsWorkInProgress(out string[] description)
       {
           List<Ticket> tickets = Instance.mTickets;

           if (tickets.Count > 0)
           {
               description = new string[ tickets.Count ];
               for (int i = 0; i < tickets.Count; i++)
               {
                   description[i] = tickets[i].Description;
               }
               return true;
           }
           else
           {
               description = null;
               return false;
           }
       }

       public static void Abort()
       {
           // Abort iterates a copy because a handler may dispose its ticket, and removing it from
           // mTickets during enumeration would throw.
           List<Ticket> tickets = new List<Ticket>( Instance.mTickets );
           foreach (Ticket t in tickets)
           {
               t.OnAbort();
           }
           // Clearing after raising the events also drops tickets whose handlers did not dispose
           // them.
           Instance.mTickets.Clear();
       }
   }

   public class Ticket : IDisposable
   {
       private string mDescription = null;
       private EventHandler mAbort = null;

       public string Description
       {
           get { return mDescription; }
       }

       public Ticket(string description)
       {
           mDescription = description;
       }

       public event EventHandler Abort
       {
           add { mAbort += value; }
           remove { mAbort -= value; }
       }

       #region IDisposable Members

       public void Dispose()
       {
           Watcher.Remove( this );
       }

       #endregion

       public void OnAbort()
       {
           // mAbort is null when nothing has subscribed.
           if (mAbort != null)
               mAbort( this, EventArgs.Empty );
       }
   }
}
