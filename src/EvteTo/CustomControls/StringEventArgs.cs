using System;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text a control reports, for example the value it corrected an entry to.
   /// </summary>
   public class StringEventArgs : EventArgs
   {
      private readonly string mText;

      public StringEventArgs(string text)
      {
         mText = text;
      }

      public string Text
      {
         get { return mText; }
      }
   }
}
