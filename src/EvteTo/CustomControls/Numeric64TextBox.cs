namespace EvteTo.CustomControls
{
   /// <summary>
   /// A text box for a 64-bit whole number.
   /// </summary>
   public class Numeric64TextBox : NumericTextBox<long>
   {
      public Numeric64TextBox()
      {
      }
   }
}
