using System;
using System.Globalization;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A numeric up-down box that tells when it corrected what was typed: an empty entry, or one
   /// outside Minimum and Maximum, is replaced by a valid value and ValueAutocorrected is raised
   /// with the text that was typed.
   /// </summary>
   public class NumericUpdownEx : NumericUpDown
   {
      public event StringEventHandler ValueAutocorrected;

      public NumericUpdownEx()
      {
      }

      protected override void ValidateEditText()
      {
         string typed = Text;
         bool edited = UserEdit;
         decimal value;
         bool valid = decimal.TryParse(typed, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                      && value >= Minimum && value <= Maximum;
         base.ValidateEditText();
         if (edited && !valid && ValueAutocorrected != null)
         {
            ValueAutocorrected(this, new StringEventArgs(typed.Trim()));
         }
      }
   }
}
