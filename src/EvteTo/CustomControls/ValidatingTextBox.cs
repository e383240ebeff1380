/*
 * OnTextChanged checks each new text against InputFormat; a mismatch puts back mLastValid, the
 * last accepted text, and skips the base call, so TextChanged handlers see only accepted text.
 * FormatValid is checked only when called.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text box that refuses typing that makes its text stop matching InputFormat, and tells
   /// whether the finished text matches FinalFormat (FormatValid). An empty pattern allows
   /// anything.
   /// </summary>
   public class ValidatingTextBox : TextBox
   {
      private string mInputFormat = string.Empty;
      private string mFinalFormat = string.Empty;
      private string mLastValid = string.Empty;
      private bool mReverting;

      public ValidatingTextBox()
      {
      }

      public string InputFormat
      {
         get { return mInputFormat; }
         set { mInputFormat = value ?? string.Empty; }
      }

      public string FinalFormat
      {
         get { return mFinalFormat; }
         set { mFinalFormat = value ?? string.Empty; }
      }

      public bool FormatValid()
      {
         return mFinalFormat.Length == 0 || Regex.IsMatch(Text, mFinalFormat);
      }

      protected override void OnTextChanged(EventArgs e)
      {
         if (mReverting)
         {
            return;
         }
         if (mInputFormat.Length > 0 && Text.Length > 0 && !Regex.IsMatch(Text, mInputFormat))
         {
            // Moves the caret back by as many characters as the rejected edit added: last valid
            // "12", typing "a" gives "12a" with caret 3, so caret = 3 - (3 - 2) = 2.
            int caret = Math.Max(0, SelectionStart - (Text.Length - mLastValid.Length));
            // Setting Text re-enters OnTextChanged; this flag makes that call return at once.
            mReverting = true;
            try
            {
               Text = mLastValid;
               SelectionStart = Math.Min(caret, Text.Length);
            }
            finally
            {
               mReverting = false;
            }
            return;
         }
         mLastValid = Text;
         base.OnTextChanged(e);
      }
   }
}
