using System.Windows.Forms;

namespace VpxClientGraphics.DVS.Diagram.ZoomWidget
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The zoom widget beside the diagram: an empty control holding the settings the view makes.
   /// </summary>
   public class ZoomWidgetControl : UserControl
   {
      /// <summary>
      /// Where the zoom label sits on the widget.
      /// </summary>
      public enum LabelPosition
      {
         LPos_CenterBottom
      }

      public bool CursorZoom { get; set; }

      public bool ExpandedPreview { get; set; }

      public bool FirstCall { get; set; }

      public bool IgnoreViewPortChange { get; set; }

      public float MiniMapZoom { get; set; } = 1F;

      public LabelPosition ZoomPosition { get; set; }
   }
}
