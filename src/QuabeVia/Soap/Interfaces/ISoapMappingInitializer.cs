using System.Reflection;

namespace QuabeVia.Soap.Interfaces {
   /// <summary>
   /// A name map: fills the type and method maps of the API whose types VmodlAssembly holds.
   /// </summary>
   public interface ISoapMappingInitializer {
      Assembly VmodlAssembly { get; }
      void FillNameMap(ISoapNameMap map);
      void FillMethodMap(ISoapMethodMap map);
   }
}
