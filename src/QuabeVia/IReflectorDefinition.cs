namespace QuabeVia {
   /// <summary>
   /// A reflector map: registers the types of one API with a reflector.
   /// </summary>
   public interface IReflectorDefinition {
      void Define(IReflector r);
   }
}
