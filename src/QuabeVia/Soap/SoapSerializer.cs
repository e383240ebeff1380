using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using QuabeVia.Utils;

namespace QuabeVia.Soap {
   /// <summary>
   /// Writes and reads the SOAP 1.1 messages of one service, both the calling side's (request
   /// out, reply in) and the serving side's (request in, reply or fault out). An operation is an
   /// element in the service's namespace holding _this, the managed object called, as
   /// &lt;_this type="WireType"&gt;id&lt;/_this&gt;, then each argument as an element named
   /// by its parameter; a reply holds the result as returnval elements, one per element of an
   /// array. Data objects are written field by field in wire order through the reflector maps,
   /// arrays as repeated elements, managed objects as their reference, enums by the server's
   /// name of the value (TypeOps); xsi:type names the type wherever it differs from the declared one.
   /// </summary>
   public class SoapSerializer {
      private const string EnvelopeNs = "http://schemas.xmlsoap.org/soap/envelope/";
      private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
      private const string XsdNs = "http://www.w3.org/2001/XMLSchema";
      private static readonly XName XsiType = XName.Get("type", XsiNs);
      private static readonly XName XsiNil = XName.Get("nil", XsiNs);

      private static readonly Dictionary<Type, string> sXsdNames = new Dictionary<Type, string> {
         { typeof(string), "string" }, { typeof(bool), "boolean" }, { typeof(int), "int" },
         { typeof(long), "long" }, { typeof(short), "short" }, { typeof(sbyte), "byte" },
         { typeof(float), "float" }, { typeof(double), "double" }, { typeof(DateTime), "dateTime" },
      };

      private readonly VmomiSupport.Service mService;
      private readonly SoapNameMap mNames;
      private readonly Reflector mReflector;
      private readonly string mNs;

      public SoapSerializer(VmomiSupport.Service service) {
         mService = service;
         mNames = service.SoapServiceInfo.NameMap;
         mReflector = service.SoapServiceInfo.Reflector;
         mNs = service.SoapServiceInfo.Namespace;
      }

      /// <summary>
      /// Reads a request envelope on the serving side.
      /// </summary>
      public SoapRequest ReadRequest(string envelope) {
         XElement call = FirstBodyElement(envelope);
         XElement self = Child(call, "_this");
         if (self == null) {
            throw new XmlException("The request " + call.Name.LocalName + " names no _this");
         }
         ManagedObject target = ReadManagedObject(self, typeof(ManagedObject));
         string operation = call.Name.LocalName;
         MethodInfo method = MethodOf(operation, target.GetType());
         if (method == null) {
            return new SoapRequest(operation, target, null, new object[0]);
         }
         ParameterInfo[] parameters = method.GetParameters();
         object[] args = new object[parameters.Length];
         for (int i = 0; i < parameters.Length; i++) {
            args[i] = ReadValues(Children(call, parameters[i].Name), parameters[i].ParameterType);
         }
         return new SoapRequest(operation, target, method, args);
      }

      /// <summary>
      /// Writes the reply to request on the serving side; returnValue is written as the request's
      /// method declares its result.
      /// </summary>
      public string WriteResponse(SoapRequest request, object returnValue) {
         Type declared = request.Method == null ? typeof(object) : request.Method.ReturnType;
         return Envelope(delegate(XmlWriter w) {
            w.WriteStartElement(request.Operation + "Response", mNs);
            WriteValue(w, "returnval", returnValue, declared);
            w.WriteEndElement();
         });
      }

      /// <summary>
      /// Writes fault as a SOAP fault on the serving side: its message as the fault string and
      /// the fault object, with its fields, as the detail.
      /// </summary>
      public string WriteFault(MethodFault fault) {
         return Envelope(delegate(XmlWriter w) {
            w.WriteStartElement("soapenv", "Fault", EnvelopeNs);
            w.WriteElementString("faultcode", "ServerFaultCode");
            w.WriteElementString("faultstring", fault.Message);
            w.WriteStartElement("detail");
            string wireName = mNames.WireNameOf(fault.GetType());
            w.WriteStartElement(wireName + "Fault", mNs);
            w.WriteAttributeString("xsi", "type", XsiNs, wireName);
            WriteFields(w, fault);
            w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
         });
      }

      /// <summary>
      /// Writes the request for operation on target; args are in parameter order, and a null
      /// argument is left out.
      /// </summary>
      internal string WriteRequest(string operation, ManagedObject target, ParameterInfo[] parameters, object[] args) {
         if (args == null || args.Length != parameters.Length) {
            throw new ArgumentException(operation + " takes " + parameters.Length + " arguments", "args");
         }
         return Envelope(delegate(XmlWriter w) {
            w.WriteStartElement(operation, mNs);
            WriteElement(w, "_this", target, target.GetType());
            for (int i = 0; i < parameters.Length; i++) {
               WriteValue(w, parameters[i].Name, args[i], parameters[i].ParameterType);
            }
            w.WriteEndElement();
         });
      }

      /// <summary>
      /// Reads a reply on the calling side as returnType: a typed array of all returnval elements
      /// for an array type, empty when there are none (an empty array has no elements on the
      /// wire, and callers count and walk the result); else null when it holds no value. A fault
      /// is thrown as the exception of its fault type.
      /// </summary>
      internal object ReadResponse(string envelope, Type returnType) {
         XElement first = FirstBodyElement(envelope);
         if (IsFault(first)) {
            throw ReadFault(first);
         }
         if (returnType == typeof(void)) {
            return null;
         }
         List<XElement> values = Children(first, "returnval");
         if (values.Count == 0 && IsArrayType(returnType)) {
            return mReflector.ConstructArray(returnType);
         }
         return ReadValues(values, returnType);
      }

      /// <summary>
      /// Reads one element, as a reply's returnval is read, as the declared type.
      /// </summary>
      internal object ReadElement(XElement e, Type declared) {
         return ReadValue(e, declared);
      }

      /// <summary>
      /// The value as one XML element named after its type, with its xsi:type, as a reply
      /// would carry it: a data object with its fields, an array as ArrayOfX with its elements.
      /// </summary>
      internal string WriteXml(object value) {
         Type type = value is Type ? typeof(Type) : value.GetType();
         string name = value is ArrayObject
            ? "ArrayOf" + StringOps.CapFirstChar(ElementNameOf(((ArrayObject)value).ElementType))
            : ElementNameOf(type);
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.OmitXmlDeclaration = true;
         StringBuilder text = new StringBuilder();
         using (XmlWriter w = XmlWriter.Create(text, settings)) {
            w.WriteStartElement("root");
            w.WriteAttributeString("xmlns", "xsd", null, XsdNs);
            w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
            WriteElement(w, name, value, typeof(object));
            w.WriteEndElement();
         }
         foreach (XElement e in XElement.Parse(text.ToString()).Elements()) {
            return e.ToString(SaveOptions.DisableFormatting);
         }
         return null;
      }

      /// <summary>
      /// Whether text is a SOAP envelope whose body is a fault.
      /// </summary>
      internal static bool IsFault(string text) {
         try {
            return IsFault(FirstBodyElement(text));
         } catch (XmlException) {
            return false;
         }
      }

      /// <summary>
      /// The value of the field of obj with the given wire name.
      /// </summary>
      internal object FieldValue(object obj, string name) {
         foreach (KeyValuePair<ReflectorFieldInfo, Type> f in mReflector.FieldsOf(obj.GetType())) {
            if (f.Key.Name == name) {
               return f.Key.Getter(obj);
            }
         }
         throw new MissingMemberException(obj.GetType().FullName, name);
      }

      // ---- writing

      private string Envelope(Action<XmlWriter> writeBody) {
         XmlWriterSettings settings = new XmlWriterSettings();
         settings.Encoding = new UTF8Encoding(false);
         using (MemoryStream stream = new MemoryStream()) {
            using (XmlWriter w = XmlWriter.Create(stream, settings)) {
               w.WriteStartDocument();
               w.WriteStartElement("soapenv", "Envelope", EnvelopeNs);
               w.WriteAttributeString("xmlns", "xsd", null, XsdNs);
               w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
               List<KeyValuePair<string, string>> headers = mService.Headers.Entries;
               headers.AddRange(mService.ThreadLocalHeaders.Entries);
               if (headers.Count > 0) {
                  w.WriteStartElement("soapenv", "Header", EnvelopeNs);
                  foreach (KeyValuePair<string, string> h in headers) {
                     w.WriteElementString(h.Key, h.Value);
                  }
                  w.WriteEndElement();
               }
               w.WriteStartElement("soapenv", "Body", EnvelopeNs);
               writeBody(w);
               w.WriteEndElement();
               w.WriteEndElement();
               w.WriteEndDocument();
            }
            return Encoding.UTF8.GetString(stream.ToArray());
         }
      }

      /// <summary>
      /// Writes value as an element named name; an array where an array is declared becomes one
      /// element per array element.
      /// </summary>
      private void WriteValue(XmlWriter w, string name, object value, Type declared) {
         ArrayObject array = value as ArrayObject;
         if (array != null && declared != typeof(object)) {
            Type elementType = IsArrayType(declared) ? ArrayObject.ElementTypeOf(declared) : array.ElementType;
            foreach (object element in array) {
               WriteElement(w, name, element, elementType);
            }
            return;
         }
         WriteElement(w, name, value, declared);
      }

      private void WriteElement(XmlWriter w, string name, object value, Type declared) {
         if (value == null) {
            return;
         }
         declared = Nullable.GetUnderlyingType(declared) ?? declared;
         Type type = value is Type ? typeof(Type) : value is PropertyPath ? typeof(PropertyPath) : value.GetType();
         ManagedObject mo = value as ManagedObject;
         bool typed = declared == typeof(object)
            || type != declared && !(mo != null && typeof(ManagedObject).IsAssignableFrom(declared));
         w.WriteStartElement(name, mNs);
         if (value is ArrayObject) {
            Type elementType = ((ArrayObject)value).ElementType;
            string elementName = ElementNameOf(elementType);
            w.WriteAttributeString("xsi", "type", XsiNs, "ArrayOf" + StringOps.CapFirstChar(elementName));
            foreach (object element in (ArrayObject)value) {
               WriteElement(w, elementName, element, elementType);
            }
         } else if (mo != null) {
            if (mo.MoRef == null) {
               throw new InvalidOperationException(type.FullName + " is not bound to a service");
            }
            if (typed) {
               w.WriteAttributeString("xsi", "type", XsiNs, "ManagedObjectReference");
            }
            w.WriteAttributeString("type", mo.MoRef.Type);
            w.WriteString(mo.MoRef.Value);
         } else if (value is DataObject || value is MethodFault) {
            if (typed) {
               w.WriteAttributeString("xsi", "type", XsiNs, mNames.WireNameOf(type));
            }
            WriteFields(w, value);
         } else {
            if (typed) {
               w.WriteAttributeString("xsi", "type", XsiNs, XsiNameOf(type));
            }
            w.WriteString(ToText(value));
         }
         w.WriteEndElement();
      }

      private void WriteFields(XmlWriter w, object obj) {
         foreach (KeyValuePair<ReflectorFieldInfo, Type> f in mReflector.FieldsOf(obj.GetType())) {
            WriteValue(w, f.Key.Name, f.Key.Getter(obj), f.Value);
         }
      }

      private string XsiNameOf(Type type) {
         string xsd;
         if (sXsdNames.TryGetValue(type, out xsd)) {
            return "xsd:" + xsd;
         }
         if (type == typeof(Type)) {
            return "TypeName";
         }
         if (type == typeof(PropertyPath) || type == typeof(MethodName)) {
            return type.Name;
         }
         return mNames.WireNameOf(type);
      }

      /// <summary>
      /// The name of the elements of an ArrayOfX, X itself: "string", "ManagedObjectReference",
      /// or the element type's wire name.
      /// </summary>
      private string ElementNameOf(Type elementType) {
         if (typeof(ManagedObject).IsAssignableFrom(elementType)) {
            return "ManagedObjectReference";
         }
         string name = XsiNameOf(elementType);
         return name.StartsWith("xsd:") ? name.Substring(4) : name;
      }

      private string ToText(object value) {
         if (value is string) {
            return (string)value;
         }
         if (value is bool) {
            return XmlConvert.ToString((bool)value);
         }
         if (value is DateTime) {
            return DateTimeOps.ToString((DateTime)value);
         }
         if (value is Enum) {
            return TypeOps.ServerGivenEnumName((Enum)value);
         }
         if (value is Type) {
            // A type's name as the wire names types: an xsd type by its own name, an array ArrayOfX.
            Type t = (Type)value;
            string xsd;
            return sXsdNames.TryGetValue(t, out xsd) ? xsd : IsArrayType(t)
               ? "ArrayOf" + StringOps.CapFirstChar(ElementNameOf(ArrayObject.ElementTypeOf(t))) : mNames.WireNameOf(t);
         }
         if (value is MethodName) {
            return ((MethodName)value).WireName;
         }
         if (value is IFormattable) {
            return ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
         }
         return value.ToString();
      }

      // ---- reading

      private static XElement FirstBodyElement(string envelope) {
         XElement root = XDocument.Parse(envelope).Root;
         if (root.Name != XName.Get("Envelope", EnvelopeNs)) {
            throw new XmlException("Not a SOAP envelope: " + root.Name);
         }
         XElement body = root.Element(XName.Get("Body", EnvelopeNs));
         if (body != null) {
            foreach (XElement first in body.Elements()) {
               return first;
            }
         }
         throw new XmlException("The SOAP envelope has an empty body");
      }

      private static bool IsFault(XElement e) {
         return e.Name == XName.Get("Fault", EnvelopeNs);
      }

      private static XElement Child(XElement parent, string localName) {
         List<XElement> children = Children(parent, localName);
         return children.Count == 0 ? null : children[0];
      }

      private static List<XElement> Children(XElement parent, string localName) {
         List<XElement> children = new List<XElement>();
         foreach (XElement c in parent.Elements()) {
            if (c.Name.LocalName == localName) {
               children.Add(c);
            }
         }
         return children;
      }

      private Exception ReadFault(XElement fault) {
         XElement faultString = Child(fault, "faultstring");
         string message = faultString == null ? "" : faultString.Value;
         XElement detail = Child(fault, "detail");
         XElement content = null;
         if (detail != null) {
            foreach (XElement c in detail.Elements()) {
               content = c;
               break;
            }
         }
         if (content != null) {
            string wireName = (string)content.Attribute(XsiType);
            if (wireName != null) {
               wireName = LocalName(wireName);
            } else {
               wireName = content.Name.LocalName;
               if (wireName.EndsWith("Fault")) {
                  wireName = wireName.Substring(0, wireName.Length - "Fault".Length);
               }
            }
            Type type = mNames.TypeOf(wireName);
            if (type != null && typeof(MethodFault).IsAssignableFrom(type)) {
               MethodFault f = (MethodFault)mReflector.Construct(type);
               ReadFields(f, content);
               f.FaultText = message;
               f.Service = mService;
               return f;
            }
         }
         MethodFault plain = new MethodFault(message);
         plain.Service = mService;
         return plain;
      }

      /// <summary>
      /// Reads the elements that carry one value of the declared type: all of them into a typed
      /// array for an array type, else the first; null when there are none.
      /// </summary>
      private object ReadValues(List<XElement> elements, Type declared) {
         if (elements.Count == 0) {
            return null;
         }
         if (IsArrayType(declared) && !(elements.Count == 1 && elements[0].Attribute(XsiType) != null
               && IsArrayType(XsiTypeOf(elements[0], declared)))) {
            ArrayObject array = mReflector.ConstructArray(declared);
            Type elementType = array.ElementType;
            foreach (XElement e in elements) {
               array.Append(ReadValue(e, elementType));
            }
            return array;
         }
         return ReadValue(elements[0], declared);
      }

      private object ReadValue(XElement e, Type declared) {
         if ((string)e.Attribute(XsiNil) == "true") {
            return null;
         }
         Type type = XsiTypeOf(e, Nullable.GetUnderlyingType(declared) ?? declared);
         if (IsArrayType(type)) {
            ArrayObject array = mReflector.ConstructArray(type);
            Type elementType = array.ElementType;
            foreach (XElement c in e.Elements()) {
               array.Append(ReadValue(c, elementType));
            }
            return array;
         }
         if (typeof(ManagedObject).IsAssignableFrom(type)) {
            return ReadManagedObject(e, type);
         }
         if (typeof(DataObject).IsAssignableFrom(type) || typeof(MethodFault).IsAssignableFrom(type)) {
            // A data object's arrays the reply leaves out are empty, as in a new one.
            object obj = typeof(DataObject).IsAssignableFrom(type) ? DataObject.New(type) : mReflector.Construct(type);
            ReadFields(obj, e);
            PropertyCollectorOps.TypeArrays(obj);
            return obj;
         }
         return FromText(e.Value, type);
      }

      /// <summary>
      /// The type the element's xsi:type names, or the declared type when it has none.
      /// </summary>
      private Type XsiTypeOf(XElement e, Type declared) {
         string xsiType = (string)e.Attribute(XsiType);
         if (xsiType == null) {
            return declared;
         }
         string name = LocalName(xsiType);
         if (name.StartsWith("ArrayOf")) {
            Type elementType = TypeOfWireName(name.Substring("ArrayOf".Length), true);
            if (elementType == null) {
               throw new XmlException("Unknown array type " + xsiType);
            }
            if (IsArrayType(declared) && ArrayObject.ElementTypeOf(declared).IsAssignableFrom(elementType)) {
               return declared;
            }
            return mReflector.ArrayTypeOf(elementType);
         }
         Type type = TypeOfWireName(name, xsiType.StartsWith("xsd:"));
         if (type == null) {
            throw new XmlException("Unknown type " + xsiType);
         }
         return type;
      }

      private Type TypeOfWireName(string name, bool mayBeXsd) {
         if (mayBeXsd) {
            foreach (KeyValuePair<Type, string> x in sXsdNames) {
               if (string.Equals(x.Value, name, StringComparison.OrdinalIgnoreCase)) {
                  return x.Key;
               }
            }
         }
         switch (name) {
            case "ManagedObjectReference":
               return typeof(ManagedObject);
            case "TypeName":
               return typeof(Type);
            case "PropertyPath":
               return typeof(PropertyPath);
            case "MethodName":
               return typeof(MethodName);
         }
         return mNames.TypeOf(name);
      }

      private static string LocalName(string qualifiedName) {
         int colon = qualifiedName.IndexOf(':');
         return colon < 0 ? qualifiedName : qualifiedName.Substring(colon + 1);
      }

      /// <summary>
      /// The managed object named by the element's type attribute and text, from the service's
      /// table; a wire type the maps do not know is taken as the declared type.
      /// </summary>
      private ManagedObject ReadManagedObject(XElement e, Type declared) {
         string wireType = (string)e.Attribute("type");
         if (wireType == null) {
            throw new XmlException("The managed object reference " + e.Name.LocalName + " has no type");
         }
         Type type = mNames.TypeOf(wireType);
         if (type == null || !typeof(ManagedObject).IsAssignableFrom(type)) {
            type = declared;
         }
         return mService.ManagedObjects.Get(type, wireType, e.Value);
      }

      /// <summary>
      /// Sets the fields of obj from the element's children, matched by wire name; children of an
      /// array field are gathered into one typed array. Unknown children are skipped.
      /// </summary>
      private void ReadFields(object obj, XElement e) {
         Dictionary<string, KeyValuePair<ReflectorFieldInfo, Type>> fields =
            new Dictionary<string, KeyValuePair<ReflectorFieldInfo, Type>>();
         foreach (KeyValuePair<ReflectorFieldInfo, Type> f in mReflector.FieldsOf(obj.GetType())) {
            fields[f.Key.Name] = f;
         }
         Dictionary<string, List<XElement>> values = new Dictionary<string, List<XElement>>();
         List<string> order = new List<string>();
         foreach (XElement c in e.Elements()) {
            string name = c.Name.LocalName;
            if (!fields.ContainsKey(name)) {
               continue;
            }
            if (!values.ContainsKey(name)) {
               values[name] = new List<XElement>();
               order.Add(name);
            }
            values[name].Add(c);
         }
         foreach (string name in order) {
            KeyValuePair<ReflectorFieldInfo, Type> f = fields[name];
            f.Key.Setter(obj, ReadValues(values[name], f.Value));
         }
      }

      private object FromText(string text, Type type) {
         if (type == typeof(string) || type == typeof(object)) {
            return text;
         }
         if (type == typeof(bool)) {
            return XmlConvert.ToBoolean(text);
         }
         if (type == typeof(int)) {
            return XmlConvert.ToInt32(text);
         }
         if (type == typeof(long)) {
            return XmlConvert.ToInt64(text);
         }
         if (type == typeof(short)) {
            return XmlConvert.ToInt16(text);
         }
         if (type == typeof(sbyte)) {
            return XmlConvert.ToSByte(text);
         }
         if (type == typeof(float)) {
            return XmlConvert.ToSingle(text);
         }
         if (type == typeof(double)) {
            return XmlConvert.ToDouble(text);
         }
         if (type == typeof(DateTime)) {
            return DateTimeOps.FromString(text);
         }
         if (type.IsEnum) {
            return Enum.Parse(type, text, true);
         }
         if (type == typeof(Type)) {
            Type element = text.StartsWith("ArrayOf") ? TypeOfWireName(text.Substring("ArrayOf".Length), true) : null;
            return element != null ? mReflector.ArrayTypeOf(element) : TypeOfWireName(text, true);
         }
         if (type == typeof(PropertyPath)) {
            return new PropertyPath(null, text);
         }
         if (type == typeof(MethodName)) {
            return new MethodName(null, StringOps.CapFirstChar(text), text);
         }
         throw new XmlException("Cannot read a value of type " + type.FullName);
      }

      // ---- shared

      private static bool IsArrayType(Type type) {
         return typeof(ArrayObject).IsAssignableFrom(type);
      }

      /// <summary>
      /// The blocking method of targetType that operation stands for: the one the method map
      /// gives that operation, or else the unmapped method named like the operation. Several
      /// types may map the same operation (Destroy, Reconfigure), so the target's type decides.
      /// </summary>
      private MethodInfo MethodOf(string operation, Type targetType) {
         foreach (MethodInfo m in targetType.GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
            if (m.IsDefined(typeof(AsyncAttribute), false)) {
               continue;
            }
            string mapped = mNames.OperationOf(MethodName.PathOf(m));
            if (mapped == operation || mapped == null && m.Name == operation) {
               return m;
            }
         }
         return null;
      }
   }
}
