namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text box for a 32-bit whole number.
   /// </summary>
   public class NumericTextBox : NumericTextBox<int>
   {
      public NumericTextBox()
      {
      }
   }
}
