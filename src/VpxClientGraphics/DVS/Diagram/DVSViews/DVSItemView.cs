using System.Collections.Generic;

namespace VpxClientGraphics.DVS.Diagram.DVSViews
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// An item of the diagram known by its id and title, holding the items inside it.
   /// </summary>
   public class DVSItemView : IDVSItemView
   {
      private readonly List<IDVSItemView> mItems = new List<IDVSItemView>();

      public DVSItemView(string id, string title)
      {
         Id = id;
         Title = title;
      }

      public string Id { get; private set; }

      public string Title { get; private set; }

      public IList<IDVSItemView> Items
      {
         get { return mItems; }
      }
   }
}
