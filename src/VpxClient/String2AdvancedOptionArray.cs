/*
 * Defines a map type from string keys to lists of AdvancedOption values; one constructor passes an
 * initial capacity to the base map.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using QuabeVia.Utils;

namespace VpxClient
{
   public class String2AdvancedOptionArray : Map<string, List<AdvancedOption>>
   {
      public String2AdvancedOptionArray()
      {
      }

      public String2AdvancedOptionArray(int capacity)
         : base(capacity)
      {
      }
   }
}
