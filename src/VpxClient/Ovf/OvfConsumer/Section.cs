/*
 * Base for OVF sections: reads the common type, required flag, id and Info from an XML element and
 * writes them back out as an XML fragment. FromXml parses a snippet and picks a concrete subclass
 * by the element's name and namespace, falling back to UnknownSection. Output goes through
 * SectionToInsantiationXml, which asks the virtual members for the element's prefix, name and
 * namespace, then writes attributes and then content, so subclasses can override each part.
 */
using System.Xml;
using System.Text;
using VpxClient.Ovf.OvfConsumer.vService;

namespace VpxClient.Ovf.OvfConsumer
{
   /// <summary>
   /// Abstract base class for OVF sections. Used as base class for specialized sections like
   /// the virtual hardware section.
   /// </summary>
   public abstract class Section
   {
      const string SECTION_NAMESPACE = "http://schemas.dmtf.org/ovf/envelope/1";
      const string SECTION_NAMESPACE_NAME = "ovf";
      const string REQUIRED_NAME = "required";
      const string ID_NAME = "id";

      private SectionType mType;
      private bool mRequired;
      private string mOvfId;
      private string mInfo;

      public SectionType Type
      {
         get { return mType; }
      }

      public bool Required
      {
         get { return mRequired; }
      }

      public string OvfId
      {
         get { return mOvfId; }
      }

      public string Info
      {
         get { return mInfo; }
      }

      protected Section(XmlElement node)
      {
         mType = new SectionType(node.LocalName, node.NamespaceURI);
         // Required is false only for the exact, case-sensitive value "false"; a missing attribute
         // reads as an empty string and so gives true.
         mRequired = (node.GetAttribute(REQUIRED_NAME, SECTION_NAMESPACE) == "false") ? false : true;
         // Empty when the element has no ovf:id attribute, which is what
         // AttributesToInstantiationXml checks before writing it back.
         mOvfId = node.GetAttribute(ID_NAME, SECTION_NAMESPACE);
         mInfo = XmlUtils.GetChildInnerText(node, "Info", SECTION_NAMESPACE, "");
      }

      /// <summary>
      /// Creates a section from an XML snippet.
      /// </summary>
      /// <param name="xml">
      /// A string with the XML for the section. The top element should be one of the
      /// element names of the derived section classes in the SectionNames class. It
      /// must be dmtf OVF 1.0 namespace qualified.
      /// </param>
      public static Section FromXml(string xml)
      {
         var doc = new XmlDocument();
         // A null resolver keeps the document from fetching external resources such as DTDs while
         // loading.
         doc.XmlResolver = null;
         doc.PreserveWhitespace = true;
         doc.LoadXml(xml);
         var node = doc.DocumentElement;

         var type = new SectionType(node.LocalName, node.NamespaceURI);

         //kolla alla kända sektioner
         if (type == vServiceDependencySection.GetSectionType())
         {
            return new vServiceDependencySection(node);
         }

         return new UnknownSection(node);
      }

      public override string ToString()
      {
         return mType.ToString();
      }

      public string GetInsantiatiatedXml()
      {
         var sb = new StringBuilder();
         var writerSettings = new XmlWriterSettings()
         {
            ConformanceLevel = ConformanceLevel.Fragment,
            Indent = true,
            IndentChars = new string(' ', 3),
            NewLineOnAttributes = true,
         };
         // The writer must be disposed before the builder is read, so that buffered output is
         // flushed into it.
         using (XmlWriter writer = XmlWriter.Create(sb, writerSettings))
         {
            SectionToInsantiationXml(writer);
         }
         return sb.ToString();
      }

      public virtual string GetSectionNamespace()
      {
         return SECTION_NAMESPACE;
      }

      public virtual string GetSectionNamespaceName()
      {
         return SECTION_NAMESPACE_NAME;
      }

      protected void SectionToInsantiationXml(XmlWriter writer)
      {
         writer.WriteStartElement(GetSectionNamespaceName(), GetSectionName(), GetSectionNamespace());

         // Attributes have to be written before any child content, since an XmlWriter cannot add
         // attributes once an element's content has started.
         AttributesToInstantiationXml(writer);
         ContentToInstantiationXml(writer);

         writer.WriteEndElement();
      }

      protected virtual void AttributesToInstantiationXml(XmlWriter writer)
      {
         // Required defaults to true when read, so only the non-default value is written, which
         // keeps parsing and output in step.
         if (!mRequired)
         {
            writer.WriteAttributeString(SECTION_NAMESPACE_NAME, REQUIRED_NAME, SECTION_NAMESPACE, "false");
         }

         if (mOvfId != string.Empty)
         {
            writer.WriteAttributeString(SECTION_NAMESPACE_NAME, ID_NAME, SECTION_NAMESPACE, OvfId);
         }
      }

      protected virtual void ContentToInstantiationXml(XmlWriter writer)
      {
         // The Info element is always written, even when its text is empty.
         writer.WriteStartElement(SECTION_NAMESPACE_NAME, "Info", SECTION_NAMESPACE);
         writer.WriteString(mInfo);
         writer.WriteEndElement();
      }

      public abstract string GetSectionName();
   }
}
