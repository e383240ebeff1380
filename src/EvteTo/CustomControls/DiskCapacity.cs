using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// Shows how much of a disk is used: a bar split into the used part (UsedColor) and the free
   /// part (FreeColor), with the capacity, used and free texts beside it.
   /// </summary>
   public class DiskCapacity : UserControl
   {
      public DiskCapacity()
      {
         UsedColor = Color.SteelBlue;
         FreeColor = Color.LightSteelBlue;
         DoubleBuffered = true;
      }

      public float MaxCapacity { get; set; }
      public float UsedCapacity { get; set; }
      public float FreeCapacity { get; set; }
      public string MaxCapacityString { get; set; }
      public string UsedCapacityString { get; set; }
      public string FreeCapacityString { get; set; }
      public string Units { get; set; }
      public Color UsedColor { get; set; }
      public Color FreeColor { get; set; }

      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);
         int lineHeight = Font.Height + 2;
         Rectangle bar = new Rectangle(2, 2, Math.Max(0, Width - 4), Math.Max(4, lineHeight));
         using (Brush free = new SolidBrush(FreeColor))
         using (Brush used = new SolidBrush(UsedColor))
         {
            e.Graphics.FillRectangle(free, bar);
            if (MaxCapacity > 0)
            {
               int width = (int)(bar.Width * Math.Min(1f, Math.Max(0f, UsedCapacity / MaxCapacity)));
               e.Graphics.FillRectangle(used, bar.X, bar.Y, width, bar.Height);
            }
         }
         e.Graphics.DrawRectangle(SystemPens.ControlDark, bar);
         string[] lines = { MaxCapacityString, UsedCapacityString, FreeCapacityString };
         int y = bar.Bottom + 4;
         foreach (string line in lines)
         {
            if (!string.IsNullOrEmpty(line))
            {
               // The texts come with their unit (Format.Storage gives it).
               TextRenderer.DrawText(e.Graphics, line, Font, new Point(2, y), ForeColor);
               y += lineHeight;
            }
         }
      }
   }
}
