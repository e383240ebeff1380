namespace EvteTo.CustomControls
{
   /// <summary>
   /// Result of checking the text of an input control.
   /// </summary>
   public enum InputCorrectness
   {
      Correct = 0,
      Valid = Correct,
      Incorrect = 1,
      Invalid = Incorrect,
      Violation = Incorrect,
      Empty = 2,
      BLANK = Empty,
      TooBig = 3
   }
}
