using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text box for a whole number between Min and Max. It takes only digits (and a minus sign
   /// when Min is below zero). When the entry is left, or DoValidation is called, the text is
   /// checked: a blank box is reported Empty, a value outside Min..Max or not a number is reported
   /// Violation, and OnInputCompleted tells the result. Once left, a blank box shows Default
   /// (unless DontShowDefaultIfBlankText) and a number past Max shows Max; DoValidation puts a
   /// blank box at Default before its check.
   /// </summary>
   public class NumericTextBox<T> : TextBox where T : struct, IComparable<T>, IConvertible
   {
      private T mMin;
      private T mMax;
      private T mDefault;
      private bool mDontShowDefaultIfBlankText;

      public OnInputCompleted OnInputCompleted;

      public NumericTextBox()
      {
         mMin = Convert<long>(0);
         mMax = MaxOfType();
         mDefault = mMin;
      }

      private static T Convert<TFrom>(TFrom value)
      {
         return (T)System.Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
      }

      private static T MaxOfType()
      {
         return typeof(T) == typeof(long) ? Convert<long>(long.MaxValue) : Convert<long>(int.MaxValue);
      }

      public T Min
      {
         get { return mMin; }
         set { mMin = value; }
      }

      public T Max
      {
         get { return mMax; }
         set { mMax = value; }
      }

      /// <summary>
      /// The value of a blank box.
      /// </summary>
      public T Default
      {
         get { return mDefault; }
         set { mDefault = value; }
      }

      /// <summary>
      /// Leave a blank box blank rather than showing Default in it.
      /// </summary>
      public bool DontShowDefaultIfBlankText
      {
         get { return mDontShowDefaultIfBlankText; }
         set { mDontShowDefaultIfBlankText = value; }
      }

      /// <summary>
      /// The number typed, Default while the box is blank or does not hold a number.
      /// </summary>
      public T Value
      {
         get
         {
            T value;
            return TryParse(Text, out value) ? value : mDefault;
         }
         set { Text = System.Convert.ToString(value, CultureInfo.CurrentCulture); }
      }

      private static bool TryParse(string text, out T value)
      {
         long parsed;
         value = default(T);
         if (!long.TryParse((text ?? string.Empty).Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out parsed))
         {
            return false;
         }
         try
         {
            value = Convert<long>(parsed);
            return true;
         }
         catch (OverflowException)
         {
            return false;
         }
      }

      /// <summary>
      /// How the text stands against Min and Max.
      /// </summary>
      public InputCorrectness Check()
      {
         if (Text.Trim().Length == 0)
         {
            return InputCorrectness.Empty;
         }
         T value;
         if (!TryParse(Text, out value) || value.CompareTo(mMin) < 0 || value.CompareTo(mMax) > 0)
         {
            return InputCorrectness.Violation;
         }
         return InputCorrectness.Correct;
      }

      /// <summary>
      /// Checks the text, raises OnInputCompleted with the result and returns whether it is
      /// correct; a blank box takes Default first unless DontShowDefaultIfBlankText.
      /// </summary>
      public bool DoValidation()
      {
         if (Text.Trim().Length == 0 && !mDontShowDefaultIfBlankText)
         {
            Value = mDefault;
         }
         InputCorrectness result = Check();
         if (OnInputCompleted != null)
         {
            OnInputCompleted(this, result);
         }
         if (result != InputCorrectness.Correct && CanFocus)
         {
            Focus();
            SelectAll();
         }
         return result == InputCorrectness.Correct;
      }

      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         base.OnKeyPress(e);
         if (char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
         {
            return;
         }
         if (e.KeyChar == '-' && mMin.CompareTo(Convert<long>(0)) < 0 && SelectionStart == 0)
         {
            return;
         }
         e.Handled = true;
      }

      /// <summary>
      /// Tells the form how the text stands, then puts a blank box at Default (unless
      /// DontShowDefaultIfBlankText) and a number past Max at Max.
      /// </summary>
      protected override void OnValidating(CancelEventArgs e)
      {
         base.OnValidating(e);
         if (!e.Cancel && Enabled && Visible)
         {
            if (OnInputCompleted != null)
            {
               OnInputCompleted(this, Check());
            }
            T value;
            if (Text.Trim().Length == 0 && !mDontShowDefaultIfBlankText)
            {
               Value = mDefault;
            }
            else if (TryParse(Text, out value) && value.CompareTo(mMax) > 0)
            {
               Value = mMax;
            }
         }
      }
   }
}
