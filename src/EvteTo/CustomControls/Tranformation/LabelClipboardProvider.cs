using System;
using System.Windows.Forms;

namespace EvteTo.CustomControls.Tranformation
{
   /// <summary>
   /// Lets the user copy a label's text: a context menu with a copy item that puts the text on
   /// the clipboard.
   /// </summary>
   public static class LabelClipboardProvider
   {
      public static void Apply(Label label)
      {
         if (label == null)
         {
            return;
         }
         ContextMenuStrip menu = new ContextMenuStrip();
         ToolStripMenuItem copy = new ToolStripMenuItem("Copy");
         copy.Click += delegate
         {
            if (!string.IsNullOrEmpty(label.Text))
            {
               Clipboard.SetText(label.Text);
            }
         };
         menu.Items.Add(copy);
         label.ContextMenuStrip = menu;
      }
   }
}
