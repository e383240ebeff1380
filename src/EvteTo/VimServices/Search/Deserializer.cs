using System.Collections.Generic;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Interface to define contract for deserializing a ResultSet into Search Results.
   /// </summary>
   public interface Deserializer
   {
      /// <summary>
      /// Deserialize a target ResultSet into Search SDK query results.
      /// </summary>
      IList<ResultItem> Deserialize(ResultSet resultSet, int starIndex, int count);
   }
}
