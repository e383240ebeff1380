namespace QuabeVia {
   /// <summary>
   /// Writes one field of dst; the setter casts fieldValue to the field's type.
   /// </summary>
   public delegate void ReflectorFieldSetter(object dst, object fieldValue);
}
