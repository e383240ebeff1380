namespace VpxClientCommon
{
   /// <summary>
   /// The extended style bits a view is initialized with (the styleEx of Init): the border
   /// together with its sunken look is 513.
   /// </summary>
   public static class ViewStyle
   {
      public const long VIEW_BORDER = 0x1;
      public const long VIEW_SERIALIZE = 0x2;
      public const long VIEW_EDITLABEL = 0x4;
      public const long VIEW_TIMEOUT_IN_INIT = 0x8;
      public const long VIEW_SUNKENBORDER = 0x200;
   }
}
