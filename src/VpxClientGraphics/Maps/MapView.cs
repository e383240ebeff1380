// Plain stand-in for the map renderer (the graphics library's map control, which no part holds):
// the members the callers use, drawing nothing beyond an empty control.
namespace VpxClientGraphics.Maps {
   using System.Windows.Forms;

   /// <summary>
   /// A map control: the client prints and exports what it shows.
   /// </summary>
   public class MapView : UserControl {
      /// <summary>
      /// Opens the export of the map (nothing here: the stand-in draws no map).
      /// </summary>
      public void CreateExportWindow() {
      }

      /// <summary>
      /// Opens the print window of the map (nothing here: the stand-in draws no map).
      /// </summary>
      public void CreatePrintWindow() {
      }

      /// <summary>
      /// Shows the print preview of the map (nothing here: the stand-in draws no map).
      /// </summary>
      public void PrintPreview() {
      }

      /// <summary>
      /// Prints the map (nothing here: the stand-in draws no map).
      /// </summary>
      public void PrintGraph() {
      }
   }
}
