namespace EvteTo.CustomControls
{
   /// <summary>
   /// Result of checking the text of an input control.
   /// </summary>
   public enum InputCorrectness
   {
      Correct = 0,
      Valid = Correct,
      /// <summary>The text is not a number, or outside the range allowed.</summary>
      Violation = 1,
      Incorrect = Violation,
      Invalid = Violation,
      TooBig = Violation,
      /// <summary>The box is blank.</summary>
      Empty = 2,
      BLANK = Empty
   }
}
