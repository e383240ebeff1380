/*
 * Turns off redrawing of a control for as long as a using block lasts. Dispose turns redrawing
 * back on, invalidates the control and its children, and repaints them at once.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.Common.Util {
   public class ControlSuspender : IDisposable {

      private Control mControl = null;

      public ControlSuspender(Control control) {
         mControl = control;
         // prevent Redrawing
         Helper.SetRedraw(mControl.Handle, 0);
      }

      #region IDisposable Members

      public void Dispose()
      {
         Helper.SetRedraw(mControl.Handle, 1);
         mControl.Invalidate(true);
         mControl.Update();
      }

      #endregion
   }
}
