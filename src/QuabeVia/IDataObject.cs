namespace QuabeVia {
   /// <summary>
   /// What the data objects of the bindings are: values read and written field by field.
   /// </summary>
   public interface IDataObject {
   }
}
