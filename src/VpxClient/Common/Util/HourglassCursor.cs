/*
 * Swaps the current cursor for a wait cursor, or for the given cursor. Dispose restores the cursor
 * saved at construction, so the swap lasts only for a using block.
 */
using System;
using System.Windows.Forms;

namespace VpxClient.Common.Util
{
   public class HourglassCursor : IDisposable
   {
      private Cursor mOld = null;

      public HourglassCursor() {
         mOld = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;
      }

      public HourglassCursor(Cursor cursor)
      {
         mOld = Cursor.Current;
         Cursor.Current = cursor;
      }

      #region IDisposable Members

      public void Dispose()
      {
         Cursor.Current = mOld;
      }

      #endregion
   }
}
