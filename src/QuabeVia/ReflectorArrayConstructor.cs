namespace QuabeVia {
   /// <summary>
   /// Creates an empty typed array of one registered array type, with room for capacity elements.
   /// </summary>
   public delegate object ReflectorArrayConstructor(int capacity);
}
