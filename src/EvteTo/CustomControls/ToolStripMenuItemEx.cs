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

      public ToolStripMenuItemEx(string text, System.EventHandler onClick)
         : base(text, null, onClick)
      {
      }

      public ToolStripMenuItemEx(string text, System.Drawing.Image image)
         : base(text, image)
      {
      }

      public ToolStripMenuItemEx(string text, System.Drawing.Image image, System.EventHandler onClick)
         : base(text, image, onClick)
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

      /// <summary>
      /// Raised when the pointer comes onto the item, which highlights it.
      /// </summary>
      public event System.EventHandler ItemSelected;

      protected override void OnMouseEnter(System.EventArgs e)
      {
         base.OnMouseEnter(e);
         if (ItemSelected != null)
         {
            ItemSelected(this, e);
         }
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
