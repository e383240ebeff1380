/*
 * Exposes the size, position, visibility, background colour and layout suspension of a visual
 * component, so other code can arrange views without depending on a concrete control class.
 */
using System.Drawing;
using System.ComponentModel;

namespace EvteTo.SearchControls.Views {
   /// <summary>
   /// Summary description for IControlView.
   /// </summary>
   public interface IControlView : IComponent {

      Size Size {
         get;
         set;
      }

      bool Visible {
         get;
         set;
      }

      Point Location {
         get;
         set;
      }

      int Width {
         get;
         set;
      }

      int Height {
         get;
         set;
      }

      Color BackColor {
         get;
         set;
      }

      void SuspendLayout();
      void ResumeLayout();
   }
}
