using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls.Win32;

namespace VpxClient
{
   /// <summary>
   /// Routes key presses and wheel scrolling before normal dispatch. Returning true consumes the
   /// message, false lets it continue.
   /// </summary>
   public class MainMessageFilter : IMessageFilter
   {
      Form1 mMainForm;


      #region IMessageFilter Members

      public MainMessageFilter(Form1 mainForm)
      {
         mMainForm = mainForm;
      }

      public bool PreFilterMessage(ref Message m)
      {
         if (m.Msg == (int)WindowsMessage.WM_KEYDOWN)
         {
            // Only the main form and FormPropView get key downs routed here. Other active forms
            // receive them through normal dispatch.
            if (Form.ActiveForm == mMainForm)
            {
               mMainForm.DoProcessKeyDown(ref m);
            }
            else if (Form.ActiveForm is FormPropView)
            {
               ((FormPropView)Form.ActiveForm).DoProcessKeyDown(ref m);
            }
         }
         else if (m.Msg == (int)WindowsMessage.WM_MOUSEWHEEL)
         {
            // WM_MOUSEWHEEL carries the cursor's screen position, x in the low 16 bits and y in
            // the high 16 bits. For example, 0x00C80064 gives (100, 200).
            Point cursorPos = new Point(m.LParam.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16);
            IntPtr hwndForMouseWheel = WinUserCall.WindowFromPoint(cursorPos);

            // In MCSL UI case, when MessageBox. Show is called, the parent just receives Mouse Wheel message.
            // In such case, hwndForMouseWheel will be zero and we should skip the message
            if (hwndForMouseWheel != IntPtr.Zero)
            {
               // If the window receiving mouse wheel message is not the parent form but some child window has been activated. then send message to the child window directly.
               if (hwndForMouseWheel != m.HWnd && Control.FromHandle(hwndForMouseWheel) != null)
               {
                  WinUserCall.SendMessage(hwndForMouseWheel, m.Msg, m.WParam, m.LParam);

                  // Need to return here. Otherwise, the message will be sent to the parent windows as well, thus results in two scrolls.
                  return true;
               }
            }
         }

         // Unhandled messages continue to their original target.
         return false;
      }

      #endregion
   }
}
