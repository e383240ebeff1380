using System.Xml;

namespace VpxClient.Ovf.OvfConsumer
{
   /// <summary>
   /// Represents an unknown section. It keeps the original XML, namespace and namespace name.
   /// </summary>
   public class UnknownSection : Section
   {
      private string mNamespaceName;

      public UnknownSection(XmlElement node)
         : base(node)
      {
         //spara originalprefixet, normalt ska namnrymden deklareras i envelopen
         //med något prefix man får använda när man förekommer sektionen
         mNamespaceName = node.GetPrefixOfNamespace(Type.Namespace);
      }

      /// <summary>
      /// Name and namespace echo the parsed element, so the section is written back under the same
      /// qualified name.
      /// </summary>
      public override string GetSectionName()
      {
         return Type.Name;
      }

      public override string GetSectionNamespace()
      {
         return Type.Namespace;
      }

      public override string GetSectionNamespaceName()
      {
         return mNamespaceName;
      }
   }
}
