using System;
using System.Collections.Generic;
using System.Xml.Linq;
using QuabeVia;
using QuabeVia.Soap;
using QuabeVia.Utils;

namespace VmomiSupport {
   /// <summary>
   /// Converts between the API's types and the forms other services write them in: the wire
   /// (WSDL) name of a type, the API's text of an enum value, and an XML element holding a data
   /// object, as the query service's result documents hold them.
   /// </summary>
   public class TypeDomainConverter {
      private static readonly XNamespace XLinkNs = "http://www.w3.org/1999/xlink";
      private static readonly Dictionary<string, Type> sXsdTypes = new Dictionary<string, Type> {
         { "string", typeof(string) }, { "boolean", typeof(bool) }, { "int", typeof(int) },
         { "long", typeof(long) }, { "short", typeof(short) }, { "byte", typeof(sbyte) },
         { "float", typeof(float) }, { "double", typeof(double) }, { "dateTime", typeof(DateTime) },
      };
      private readonly Service mService;

      internal TypeDomainConverter(Service service) {
         mService = service;
      }

      /// <summary>
      /// The type the service's API names wsdlName, or the simple type its XML schema name names
      /// ("string", "int" ...); null for a name of neither.
      /// </summary>
      public Type FromWsdlNameToType(string wsdlName) {
         if (wsdlName == null) {
            return null;
         }
         Type xsdType;
         if (sXsdTypes.TryGetValue(wsdlName, out xsdType)) {
            return xsdType;
         }
         return mService.SoapServiceInfo.NameMap.TypeOf(wsdlName);
      }

      /// <summary>
      /// The name by which the service's API names type ("vim.event.TaskEvent").
      /// </summary>
      public string ToVmodlTypeName(Type type) {
         return type == null ? null : mService.SoapServiceInfo.NameMap.VmodlNameOf(type);
      }

      /// <summary>
      /// The wire (WSDL) name of type ("TaskEvent").
      /// </summary>
      public string ToWsdlTypeName(Type type) {
         return type == null ? null : mService.SoapServiceInfo.NameMap.WireNameOf(type);
      }

      /// <summary>
      /// The type named name: by the name the service's API gives it, else by its full name
      /// among the API's types.
      /// </summary>
      public Type FromVmodlNameToType(string name) {
         Type type = FromWsdlNameToType(name);
         if (type == null && name != null) {
            type = typeof(Vmomi.DynamicData).Assembly.GetType(name);
            for (int dot = name.LastIndexOf('.'); type == null && dot > 0; dot = name.LastIndexOf('.', dot - 1)) {
               type = typeof(Vmomi.DynamicData).Assembly.GetType(name.Substring(0, dot) + "+" + name.Substring(dot + 1).Replace('.', '+'));
            }
         }
         return type;
      }

      /// <summary>
      /// The value as one XML element named after its type, as FromXmlToObject reads it back.
      /// </summary>
      public string FromObjectToXml(object value) {
         return value == null ? null : new SoapSerializer(mService).WriteXml(value);
      }

      /// <summary>
      /// The API's text of an enum value, as a request writes it ("poweredOn").
      /// </summary>
      public string ToVmodlEnum(object value) {
         return value == null ? null : StringOps.UncapFirstChar(value.ToString());
      }

      /// <summary>
      /// Reads the element xml as type. A data object type (or an array of them, read as one of
      /// its elements) gives the data object with its fields, converted set true; its managed
      /// object fields, which the documents write as links, are left for the caller. A simple
      /// array type gives one element's value. Any other type gives null: the caller reads it.
      /// </summary>
      public object FromXmlToObject(string xml, Type type, out bool converted) {
         converted = false;
         Type elementType = typeof(ArrayObject).IsAssignableFrom(type) ? ArrayObject.GetElementType(type) : type;
         bool dataObject = typeof(DataObject).IsAssignableFrom(elementType)
            || typeof(MethodFault).IsAssignableFrom(elementType);
         if (!dataObject && elementType == type) {
            return null;
         }
         XElement e = XElement.Parse(xml);
         if (typeof(ManagedObject).IsAssignableFrom(elementType)) {
            return null;
         }
         if (dataObject) {
            RemoveLinks(e);
            converted = true;
         }
         return new SoapSerializer(mService).ReadElement(e, elementType);
      }

      /// <summary>
      /// Drops the empty elements that only link to a managed object (xlink:href).
      /// </summary>
      private static void RemoveLinks(XElement e) {
         List<XElement> links = new List<XElement>();
         foreach (XElement d in e.Descendants()) {
            if (!d.HasElements && d.Value.Length == 0 && d.Attribute(XLinkNs + "href") != null) {
               links.Add(d);
            }
         }
         foreach (XElement link in links) {
            link.Remove();
         }
      }
   }
}
