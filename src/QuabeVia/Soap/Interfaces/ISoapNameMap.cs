using System;

namespace QuabeVia.Soap.Interfaces {
   /// <summary>
   /// Receives the wire name of each type of an API, as a name map fills it.
   /// </summary>
   public interface ISoapNameMap {
      void AddTypeMap(Type type, string wireName);
   }
}
