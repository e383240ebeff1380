using System;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A message a ListViewEx wants shown to the user, for example why an edit was refused.
   /// </summary>
   public class DisplayMessageEventArgs : EventArgs
   {
      private readonly string mText;

      public DisplayMessageEventArgs(string text)
      {
         mText = text;
      }

      public string Text
      {
         get { return mText; }
      }
   }
}
