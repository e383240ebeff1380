namespace QuabeVia.Soap.Interfaces {
   /// <summary>
   /// Receives the SOAP operation of each method of an API. methodPath is the declaring type's
   /// full name and the method name, such as "Vsm.VServiceManager.Bind".
   /// </summary>
   public interface ISoapMethodMap {
      void AddMethod(string methodPath, string operation);
   }
}
