namespace QuabeVia {
   /// <summary>
   /// Creates an empty instance of one registered type.
   /// </summary>
   public delegate object ReflectorConstructor();
}
