using System.Collections.Generic;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A menu item with an Id and named data for its click handler, set when the menu is built
   /// (SetClickHandlerDataItem) and read when it is clicked (GetClickHandlerDataItem).
   /// </summary>
   public class ToolStripMenuItemEx : ToolStripMenuItem
   {
      private readonly Dictionary<string, object> mClickHandlerData = new Dictionary<string, object>();
      private int mId = -1;

      public ToolStripMenuItemEx()
      {
      }

      public ToolStripMenuItemEx(string text)
         : base(text)
      {
      }

      public ToolStripMenuItemEx(string text, System.Drawing.Image image, System.EventHandler onClick, int id)
         : base(text, image, onClick)
      {
         mId = id;
      }

      public ToolStripMenuItemEx(string text, System.Drawing.Image image, System.EventHandler onClick, string name)
         : base(text, image, onClick, name)
      {
      }

      public int Id
      {
         get { return mId; }
         set { mId = value; }
      }

      public void SetClickHandlerDataItem(string name, object value)
      {
         mClickHandlerData[name] = value;
      }

      /// <summary>
      /// The data stored under name, or null.
      /// </summary>
      public object GetClickHandlerDataItem(string name)
      {
         object value;
         return mClickHandlerData.TryGetValue(name, out value) ? value : null;
      }
   }
}
