namespace EvteTo.CustomControls
{
   /// <summary>
   /// Editor a column of a ListViewEx opens for in-place editing.
   /// </summary>
   public enum TextBoxType
   {
      /// <summary>No in-place editor.</summary>
      None = 0,
      NONE = None,
      NoTextBox = None,
      NoStyle = None,
      ReadOnly = None,
      NoChange = None,
      /// <summary>A text box.</summary>
      Normal = 1,
      TextBox = Normal,
      String = Normal,
      Text = Normal,
      NormalText = Normal,
      Default = Normal,
      Standard = Normal,
      Full = Normal,
      TextEdit = Normal,
      Regular = Normal,
      CharFilterless = Normal,
      PlainText = Normal,
      UserRestricted = Normal,
      Integer = Normal,
      RW = Normal,
      AllTypes = Normal,
      NormalTextBox = Normal,
      SingleLine = Normal,
      CT_TEXT = Normal,
      Numeric = Normal,
      IntegerRangeWithUnlimited = Normal,
      Alphanumeric = Normal,
      Multiline = Normal,
      MultiLine = Normal,
      Editable = Normal,
      ExpandableEditBox = Normal,
      Editbox = Normal,
      TextType = Normal,
      NullableNumericWithSuffix = Normal,
      DateTimePicker = Normal,
      /// <summary>A drop-down list of the values the row offers.</summary>
      ComboBox = 2,
      List = ComboBox,
      Selectable = ComboBox,
      Combo = ComboBox,
      ComboBoxDropDownList = ComboBox,
      TextWithCombo = ComboBox,
      CbNumericHaveUnlimited = ComboBox,
      CbNumericIntOnlyReadOnly = ComboBox,
      EditableList = ComboBox,
      ComboBoxType = ComboBox,
      DropDown = ComboBox,
      CustomCombo = ComboBox,
      ReadOnlyComboBox = ComboBox,
      /// <summary>A cell edited through a dialog: the list raises EllipsisTextBoxEdit.</summary>
      ButtonTextBox = 3
   }
}
