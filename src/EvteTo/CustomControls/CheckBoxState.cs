namespace EvteTo.CustomControls
{
   /// <summary>
   /// State of the check box of a row, a cell or a column header.
   /// </summary>
   public enum CheckBoxState
   {
      /// <summary>No check box is shown.</summary>
      None = 0,
      NoCheckBox = None,
      Hidden = None,
      Invisible = None,
      NoBox = None,
      NoImage = None,
      Undefined = None,
      Unchecked = 1,
      UnChecked = Unchecked,
      NotChecked = Unchecked,
      UNCHECKED = Unchecked,
      Off = Unchecked,
      False = Unchecked,
      Uncheck = Unchecked,
      UnCheck = Unchecked,
      UncheckedNormal = Unchecked,
      UnCheckedNormal = Unchecked,
      UnCheckedEnabled = Unchecked,
      Unchecked_Enabled = Unchecked,
      CheckBoxUnchecked = Unchecked,
      CheckBoxUncheck = Unchecked,
      CheckBoxOff = Unchecked,
      AlwaysOff = Unchecked,
      DeterminateOff = Unchecked,
      Clear = Unchecked,
      UnSelected = Unchecked,
      NonTristate = Unchecked,
      NotTriState = Unchecked,
      CS_DEFAULT = Unchecked,
      Enabled = Unchecked,
      Checked = 2,
      Check = Checked,
      CheckedNormal = Checked,
      On = Checked,
      /// <summary>Some, not all, of the child rows are checked.</summary>
      Mixed = 3,
      PartialCheck = Mixed,
      PartiallyChecked = Mixed,
      Indeterminate = Mixed,
      MixedState = Mixed,
      /// <summary>Unchecked and greyed; clicks do not change it.</summary>
      Disabled = 4,
      FalseAndDisabled = Disabled,
      Grayed = Disabled,
      CheckBoxInactiveUnchecked = Disabled,
      /// <summary>Checked and greyed; clicks do not change it.</summary>
      CheckedStateDisable = 5
   }
}
