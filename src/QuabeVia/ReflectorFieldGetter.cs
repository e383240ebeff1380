namespace QuabeVia {
   /// <summary>
   /// Reads one field of src.
   /// </summary>
   public delegate object ReflectorFieldGetter(object src);
}
