using System.Collections.Generic;

namespace VpxClientGraphics.DVS.Diagram.DVSViews
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// A portgroup drawn in the diagram, with the ports of virtual NICs and VMs placed under it.
   /// </summary>
   public class DVPortGroupView
   {
      private readonly List<string> mSubItems = new List<string>();

      public DVPortGroupView(string key, string name)
      {
         Key = key;
         Name = name;
      }

      public string Key { get; private set; }

      public string Name { get; private set; }

      /// <summary>
      /// Display names of the items under the portgroup.
      /// </summary>
      public List<string> SubItems
      {
         get { return mSubItems; }
      }
   }
}
