using System;
using System.Windows.Forms;

namespace VpxClient.Common.ControlBinding
{
   /// <summary>
   /// The class to bind the INumericalField together with a text box. DigitsBox is for inputing integar,
   /// e.g. port number
   /// </summary>
   internal class DigitsBoxBinder : IDigitsBoxBinder
   {
      /// <summary>
      /// the model that binded on the textbox
      /// </summary>
      private INumericalField mNumericalField;

      /// <summary>
      /// the textbox that binded with the model.
      /// </summary>
      private TextBox         mTextBox;

      /// <summary>
      /// the valid text user input.
      /// </summary>
      private string          mValidText;

      /// <summary>
      /// bind the model and the text box.
      /// </summary>
      /// <param name="numericalField">the model that binded with the numeric field</param>
      /// <param name="textBox">the text box to display and change the numerical field</param>
      public void Bind(INumericalField numericalField, TextBox textBox)
      {
         // assert condition
         VpxClient.VpxDebug.Assert(null!=numericalField);
         VpxClient.VpxDebug.Assert(null!=textBox);

         // core code
         mNumericalField = numericalField;
         mTextBox = textBox;
         // The text is set from the model first, and that text is saved as the last valid text.
         UpdateText();
         mValidText = textBox.Text;

         HookEvents();
      }

      /// <summary>
      /// hooks up to the necessary events
      /// </summary>
      private void HookEvents()
      {
         if (null != mTextBox && null != mNumericalField) {
            // KeyPress only filters typing, so pasted text still reaches Validating, where the
            // parse and the range check catch it.
            mTextBox.KeyPress += new KeyPressEventHandler(mTextBox_KeyPress);
            mTextBox.Validating += new System.ComponentModel.CancelEventHandler(mTextBox_Validating);
            mTextBox.Validated += new EventHandler(mTextBox_Validated);
            mNumericalField.ValueChanged += new EventHandler(mNumericalField_ValueChanged);
         }
      }

      /// <summary>
      /// unbind the binder to make it ready for the next bind. It's not good to create a new binder for the
      /// next bind because numeric need to be bind better seperately.
      /// </summary>
      public void Unbind()
      {
         UnhookEvents();
         mNumericalField = null;
         mTextBox = null;
      }

      /// <summary>
      /// unhooks the event handlers
      /// </summary>
      private void UnhookEvents()
      {
         if (null != mTextBox && null != mNumericalField) {
            mTextBox.KeyPress -= new KeyPressEventHandler(mTextBox_KeyPress);
            mTextBox.Validating -= new System.ComponentModel.CancelEventHandler(mTextBox_Validating);
            mTextBox.Validated -= new EventHandler(mTextBox_Validated);
            mNumericalField.ValueChanged -= new EventHandler(mNumericalField_ValueChanged);
         }
      }

      /// <summary>
      /// check to see whether the input is valid.
      /// </summary>
      /// <returns>check result</returns>
      protected virtual bool ValidateText()
      {
         try {
            // int.Parse throws on empty text, non-digits or values beyond the int range; the catch
            // turns each of these into invalid input.
            int value = int.Parse(mTextBox.Text);
            // Both bounds are inclusive; with Minimum 1 and Maximum 65535, "0" and "65536" fail
            // and "1" passes.
            bool lessThanMax = value <= mNumericalField.Maximum;
            bool greaterThanMin = value >= mNumericalField.Minimum;
            return lessThanMax && greaterThanMin;
         }catch(Exception) {
            return false;
         }
      }

      /// <summary>
      /// get the error message if the input is invalid.
      /// </summary>
      /// <returns>the error message</returns>
      private string GetErrorMessage()
      {
         string message = Localization.Resource.GetString("Implementation.TextBoxBinder.ValueBetweenParams");
         // The resource string is expected to take {0} as the minimum and {1} as the maximum.
         string formatedMessage = string.Format(message, mNumericalField.Minimum, mNumericalField.Maximum);
         return formatedMessage;
      }

      /// <summary>
      /// numerical field value changed
      /// </summary>
      /// <param name="sender">who effects the change</param>
      /// <param name="e">not used</param>
      private void mNumericalField_ValueChanged(object sender, EventArgs e)
      {
         UpdateText();
      }

      /// <summary>
      /// update the textbox to display the numerical field value
      /// </summary>
      private void UpdateText()
      {
         if (null != mNumericalField && null != mTextBox) {
            string modelString = mNumericalField.Value.ToString();
            if ( modelString != mTextBox.Text) {
               mTextBox.Text = modelString;
            }
         }
      }

      /// <summary>
      /// parse the text in the textbox and make it be the numerical field value
      /// </summary>
      private void ParseText()
      {
         if (null != mNumericalField && null != mTextBox) {
            
            string inputString = mTextBox.Text;
            // This runs only after Validating has passed, so the text is known to parse here.
            int value = int.Parse(inputString);
            if (value != mNumericalField.Value) {
               mNumericalField.Value = value;
             
            }
         }
      }

      /// <summary>
      /// text box validaing
      /// </summary>
      /// <param name="sender">who effect the validation</param>
      /// <param name="e">the extra event arg</param>
      private void mTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
      {
         bool isValid = ValidateText();
         if (!isValid) {
            string error = GetErrorMessage();
            VpxClientCommon.Util.Dialogs.ShowError(error);
            // Cancel keeps focus in the text box, so Validated does not run and the model keeps
            // its old value.
            e.Cancel = true;
         }
      }

      /// <summary>
      /// text box is validated, modifiy the numerical value
      /// </summary>
      /// <param name="sender">who effect the validation</param>
      /// <param name="e">the extra event arg</param>
      private void mTextBox_Validated(object sender, EventArgs e)
      {
         ParseText();
      }

      /// <summary>
      /// only allow typing digits.
      /// </summary>
      /// <param name="sender">who sends this event</param>
      /// <param name="e">the extra key pressed event arg</param>
      private void mTextBox_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Control characters such as Backspace are let through so that editing keys still work.
         if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar)) {
            e.Handled = true;
         }
      }
   }
}
