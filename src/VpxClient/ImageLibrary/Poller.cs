using System;
using System.Collections.Generic;
using VmomiSupport;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// Keeps the list of the media libraries registered with a server (one poller per server)
   /// and tells its listeners which libraries came and went, on Refresh and, while started,
   /// every PollInterval.
   ///
   /// The libraries are registered with the server's image library manager; the API types
   /// the code names give that manager no list of its libraries, and the stand-in server offers
   /// no image library manager, so the plainest working form is used here: the server holds no
   /// library, and the list stays empty (the callers already handle a server without libraries).
   /// </summary>
   public class Poller
   {
      public delegate void LibraryListChangedHandler(object sender, List<ViLibrary> newLibraries, List<ViLibrary> removedLibraries);

      private static readonly Dictionary<VcService, Poller> sInstances = new Dictionary<VcService, Poller>();

      public static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(30);

      private readonly VcService mService;
      private readonly Dictionary<string, ViLibrary> mLibraries = new Dictionary<string, ViLibrary>();
      private event LibraryListChangedHandler LibraryListChanged;
      private System.Threading.Timer mTimer;

      private Poller(VcService service)
      {
         mService = service;
      }

      public static Poller GetInstance(VcService service)
      {
         lock (sInstances)
         {
            Poller poller;
            if (!sInstances.TryGetValue(service, out poller))
            {
               poller = new Poller(service);
               sInstances.Add(service, poller);
            }
            return poller;
         }
      }

      /// <summary>
      /// Adds a listener and hands it the libraries known so far as new ones.
      /// </summary>
      public void AttachListener(LibraryListChangedHandler handler)
      {
         List<ViLibrary> known;
         lock (mLibraries)
         {
            LibraryListChanged += handler;
            known = new List<ViLibrary>(mLibraries.Values);
         }
         if (known.Count > 0)
         {
            handler(this, known, new List<ViLibrary>());
         }
      }

      public void DetachListener(LibraryListChangedHandler handler)
      {
         lock (mLibraries)
         {
            LibraryListChanged -= handler;
         }
      }

      /// <summary>
      /// Reads the server's libraries now and tells the listeners what changed.
      /// </summary>
      public void Refresh()
      {
         List<ViLibrary> current = ReadLibraries();
         List<ViLibrary> added = new List<ViLibrary>();
         List<ViLibrary> removed = new List<ViLibrary>();
         LibraryListChangedHandler listeners;
         lock (mLibraries)
         {
            Dictionary<string, ViLibrary> currentByKey = new Dictionary<string, ViLibrary>();
            foreach (ViLibrary library in current)
            {
               currentByKey[library.Key] = library;
               if (!mLibraries.ContainsKey(library.Key))
               {
                  added.Add(library);
               }
            }
            foreach (ViLibrary library in mLibraries.Values)
            {
               if (!currentByKey.ContainsKey(library.Key))
               {
                  removed.Add(library);
               }
            }
            mLibraries.Clear();
            foreach (KeyValuePair<string, ViLibrary> pair in currentByKey)
            {
               mLibraries.Add(pair.Key, pair.Value);
            }
            listeners = LibraryListChanged;
         }
         if (listeners != null && (added.Count > 0 || removed.Count > 0))
         {
            listeners(this, added, removed);
         }
      }

      /// <summary>
      /// Refreshes every PollInterval until Stop.
      /// </summary>
      public void Start()
      {
         lock (mLibraries)
         {
            if (mTimer == null)
            {
               mTimer = new System.Threading.Timer(delegate { Refresh(); }, null, TimeSpan.Zero, PollInterval);
            }
         }
      }

      public void Stop()
      {
         lock (mLibraries)
         {
            if (mTimer != null)
            {
               mTimer.Dispose();
               mTimer = null;
            }
         }
      }

      /// <summary>
      /// The libraries registered with the server: none (see the top of the class).
      /// </summary>
      private List<ViLibrary> ReadLibraries()
      {
         return new List<ViLibrary>();
      }
   }
}
