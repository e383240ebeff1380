using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// NumericUpDownBinder is used to bind a model with a numeric up down control
   /// </summary>

   internal class NumericUpDownBinder : INumericUpDownBinder
   {
      /// <summary>
      /// the numerical data mode used to be binded to the up dow binder
      /// </summary>
      private INumericalField      mNumericalField;

      /// <summary>
      /// the up down control binded to the numerical field.
      /// </summary>
      private System.Windows.Forms.NumericUpDown mNumericUpDown;

      /// <summary>
      /// bind the numerical field with the up down control.
      /// </summary>
      /// <param name="numericalField">the field holds the numerical info</param>
      /// <param name="numericUpDown">the up down control binded with the model</param>
      public void Bind(INumericalField numericalField, System.Windows.Forms.NumericUpDown numericUpDown)
      {
         // assert condition
         VpxClient.VpxDebug.Assert(null!=numericalField);
         VpxClient.VpxDebug.Assert(null!=numericUpDown);

         // core code
         mNumericalField = numericalField;
         mNumericUpDown = numericUpDown;
         
         // Maximum is set before Minimum and Value. NumericUpDown throws
         // ArgumentOutOfRangeException if Value falls outside the range, so the model value must
         // lie within its bounds.
         mNumericUpDown.Maximum = numericalField.Maximum;
         mNumericUpDown.Minimum = numericalField.Minimum;
         mNumericUpDown.Value = mNumericalField.Value;

         HookEvents();
      }

      /// <summary>
      /// hooks up to the necessary events.
      /// </summary>
      private void HookEvents()
      {
         // The instance handler and the static RestrictInput share one static method, so both can
         // be attached to the same control at once.
         mNumericUpDown.KeyPress += new KeyPressEventHandler(OnNumericUpDownKeyPress);
         mNumericUpDown.ValueChanged += new EventHandler(mNumericUpDown_ValueChanged);
         mNumericalField.ValueChanged += new EventHandler(mNumericalField_ValueChanged);
      }

      /// <summary>
      /// unhooks events
      /// </summary>
      private void UnhookEvents()
      {
         mNumericUpDown.KeyPress -= new KeyPressEventHandler(OnNumericUpDownKeyPress);
         mNumericUpDown.ValueChanged -= new EventHandler(mNumericUpDown_ValueChanged);
         mNumericalField.ValueChanged -= new EventHandler(mNumericalField_ValueChanged);
      }

      /// <summary>
      /// unbind the binder to make it ready for the next bind. It's not good to create a new binder for the
      /// next bind because numeric need to be bind better seperately.
      /// </summary>
      public void Unbind()
      {
         UnhookEvents();
         mNumericalField = null;
         mNumericUpDown = null;
      }

      /// <summary>
      /// only allow input digit in the up down control.
      /// </summary>
      /// <param name="upDown">the up down control</param>
      public static void RestrictInput(System.Windows.Forms.NumericUpDown upDown)
      {
         upDown.KeyPress += new KeyPressEventHandler(OnNumericUpDownKeyPress);
      }

      /// <summary>
      /// Enable the up down control to allows any letters, symbols and punctuations.
      /// </summary>
      /// <param name="upDown">the up down control to be unrestricted</param>
      public static void UnRestrictInput(System.Windows.Forms.NumericUpDown upDown)
      {
         upDown.KeyPress -= new KeyPressEventHandler(OnNumericUpDownKeyPress);
      }

      /// <summary>
      /// the numeric up down key presssed event, we only allow digit is entered in the text box.
      /// </summary>
      /// <param name="sender">the up down control</param>
      /// <param name="e">the extra key pressed event args</param>
      private static void OnNumericUpDownKeyPress(object sender, KeyPressEventArgs e)
      {
         // Digits, control keys and other characters (such as some separators) pass; letters,
         // punctuation, symbols and whitespace are blocked. This also blocks '-' and '.', so
         // negative or decimal values cannot be typed.
         if (Char.IsLetter(e.KeyChar) || Char.IsPunctuation(e.KeyChar) || 
             Char.IsSymbol(e.KeyChar) || Char.IsWhiteSpace(e.KeyChar))
         {
            e.Handled = true;
         }
      }

      /// <summary>
      /// numeric up down control's value changed
      /// </summary>
      /// <param name="sender">who effect the change</param>
      /// <param name="e">the extra event args</param>
      private void mNumericUpDown_ValueChanged(object sender, EventArgs e)
      {
         if (null != mNumericalField && mNumericUpDown != null)
         {
            // The cast drops any decimal part. The model ignores equal values, which ends the echo
            // between the two ValueChanged handlers.
            mNumericalField.Value = (int)mNumericUpDown.Value;
         }
      }

      /// <summary>
      /// numerical filed value changed
      /// </summary>
      /// <param name="sender">who effect the change</param>
      /// <param name="e">the extra event args</param>
      private void mNumericalField_ValueChanged(object sender, EventArgs e)
      {
         if (null != mNumericalField && mNumericUpDown != null)
         {
            // This throws if the model value is outside the control's range, because later changes
            // to the model bounds are not copied to the control.
            mNumericUpDown.Value = mNumericalField.Value;
         }
      }
   } // end of NumericUpDownBinder

} // end of namespce VpxClient.ControlBinding
