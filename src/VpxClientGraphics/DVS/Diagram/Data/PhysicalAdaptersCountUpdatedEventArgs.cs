using System;

namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The number of a host's physical NICs on the switch's uplinks.
   /// </summary>
   public class PhysicalAdaptersCountUpdatedEventArgs : EventArgs
   {
      public PhysicalAdaptersCountUpdatedEventArgs(int adaptersCount)
      {
         AdaptersCount = adaptersCount;
      }

      public int AdaptersCount { get; private set; }
   }
}
