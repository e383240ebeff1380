/*
 * Tool tip whose SetToolTip hides the base method and, while MultiLine is set, breaks the caption
 * at spaces into lines of about 80 characters before passing it on. Because the base method is
 * hidden rather than overridden, only calls made through a ToolTipEx reference wrap.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A tool tip that can show its text on several lines, wrapped at a readable width.
   /// </summary>
   public class ToolTipEx : ToolTip
   {
      private const int LINE_LENGTH = 80;

      public ToolTipEx()
      {
      }

      public ToolTipEx(IContainer container)
         : base(container)
      {
      }

      public bool MultiLine { get; set; }

      public new void SetToolTip(Control control, string caption)
      {
         base.SetToolTip(control, MultiLine ? Wrap(caption) : caption);
      }

      private static string Wrap(string text)
      {
         // Null, empty and short captions of 80 characters or fewer pass through unchanged.
         if (string.IsNullOrEmpty(text) || text.Length <= LINE_LENGTH)
         {
            return text;
         }
         System.Text.StringBuilder sb = new System.Text.StringBuilder();
         int column = 0;
         foreach (string word in text.Split(' '))
         {
            // A word that would push the line past 80 starts a new line. A word longer than 80
            // stays whole on its own line.
            if (column > 0 && column + word.Length + 1 > LINE_LENGTH)
            {
               sb.Append('\n');
               column = 0;
            }
            else if (column > 0)
            {
               sb.Append(' ');
               column++;
            }
            sb.Append(word);
            column += word.Length;
         }
         return sb.ToString();
      }
   }
}
