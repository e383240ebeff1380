using System.Xml;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   /// <summary>
   /// Static XML-based configuration of index per term value.
   /// </summary>
   internal class ConfigSettings {
      /// <summary>
      /// The namespace from which to load all embedded Xml documents describing search service metadata.
      /// </summary>
      private const string METADATA_RES_NAMESPACE = "EvteTo.VimServices.Search.Impl";

      /// <summary>
      /// The Xml document referencing all other Xml search service metadata 
      /// embedded in the VimApi managed object searcher assembly.
      /// </summary>
      private static XmlDocument _doc = ResourceUtils.LoadXmlResource(METADATA_RES_NAMESPACE, "config");

      /// <summary>
      /// The relationship keys that the search service configuration document marks as internal.
      /// </summary>
      public static string[] InternalRelationships {
         get {
            // This selects key elements of settings whose value is 'internal' and whose key type
            // is 'relationship'.
            string settingConstraints = "value='internal' and key/@type='relationship'";
            string settingSpec = string.Format("./constraintSpace/setting[{0}]/key", settingConstraints);
            string[] result = LookupNodesThatSatisfy(settingSpec);
            return result;
         }
      }

      private static string[] LookupNodesThatSatisfy(string settingSpec) {
         // The path is relative to the document element. No match gives an empty array, and each
         // entry is the key's text.
         XmlNodeList nodes = _doc.DocumentElement.SelectNodes(settingSpec);
         string[] result = new string[nodes.Count];
         int i = 0;
         foreach(XmlNode node in nodes) {
            result[i++] = node.InnerText;
         }
         return result;
      }
   }
}
