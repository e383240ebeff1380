using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The main menu strip of the client.
   /// </summary>
   public class MenuStripEx : MenuStrip
   {
      public MenuStripEx()
      {
      }
   }
}
