namespace EvteTo.CustomControls
{
   /// <summary>
   /// How a row of a ListViewEx is drawn.
   /// </summary>
   public enum ItemStyle
   {
      Normal = 0,
      Default = Normal,
      none = Normal,
      Item = Normal,
      Control = Normal,
      RowSelect = Normal,
      FullRowSelect = Normal,
      MultipleStyle = Normal,
      Selected = Normal,
      Checked = Normal,
      RadioStyle = Normal,
      Odd = Normal,
      Small = Normal,
      Label = Normal,
      /// <summary>A heading row: bold, on a shaded band; its child rows sort under it.</summary>
      Category = 1,
      Group = Category,
      FirstCategory = Category,
      LastCategory = Category,
      Title = Category,
      Bold = 2,
      Italic = 3,
      ITALIC = Italic,
      /// <summary>Greyed text.</summary>
      Disabled = 4,
      NoEnable = Disabled,
      Gray = Disabled,
      SemiDisabled = Disabled,
      Readonly = Disabled,
      /// <summary>Greyed italic text.</summary>
      Inaccessible = 5,
      rpVmInaccessible = Inaccessible,
      MarkInvalid = Inaccessible,
      Highlighted = 6,
      Hidden = 7,
      CustomDrawText = 8,
      CustomDrawFont = 9
   }
}
