using System;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes a searchable property: its provider type, path and titles.
   /// </summary>
   public interface PropertyDescriptor
   {
      string Name { get; }
      Type ProviderType { get; }
      string FullTitle { get; }
      PropertyPath PathSpec { get; }
      Type ValueType { get; }
   }
}
