namespace VpxClientGraphics.DVS.Diagram.ZoomWidget
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Joins a diagram to its zoom widget. Reset brings the widget back to the full view.
   /// </summary>
   public class ZoomController
   {
      private readonly DVSDiagram mDiagram;
      private readonly ZoomWidgetControl mZoomWidget;

      public ZoomController(DVSDiagram diagram, ZoomWidgetControl zoomWidget)
      {
         mDiagram = diagram;
         mZoomWidget = zoomWidget;
      }

      public void Reset()
      {
         if (mZoomWidget != null)
         {
            mZoomWidget.MiniMapZoom = 1F;
            mZoomWidget.FirstCall = true;
         }
      }
   }
}
