/*
 * Converts a page of search-result XML into ResultItem objects. Deserialize takes a window of
 * match nodes and resolves each one to a managed object by URI. ExtractProperties then walks the
 * match's child elements into PropertyValue entries, recursing into nested providers and building
 * values through ToCsObject. ToCsObject uses the VIM service's type converter and then replaces
 * managed-object references inside the converted data objects with objects looked up from
 * xlink:href URIs. PostProcessResults runs last on the page and records which property values
 * satisfy the query's simple property constraints.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search.Impl
{
   internal class DeserializerImpl : Deserializer
   {
      /// <summary>
      /// Supplies the search service, the query spec and the source used for every URI and service
      /// lookup.
      /// </summary>
      private readonly SearchInstanceInternal _searchInstance;
      /// <summary>
      /// Collects the MoId of every match that was turned into a result.
      /// </summary>
      private readonly Set<string> _matchedEntitiesExtracted = new Set<string>();

      public DeserializerImpl(SearchInstanceInternal searchInstance)
      {
         _searchInstance = searchInstance;
      }

      /// <summary>
      /// A node with no text is a reference: it becomes the managed object named by its xlink:href,
      /// or null when that attribute is missing. Otherwise the node is converted by the service
      /// registered for serverUuid, and only a null result falls back to ToSimpleCsObject.
      /// </summary>
      private object ToCsObject(XmlNode wsdlXml, Type type, string serverUuid)
      {
         if (wsdlXml == null) {
            return null;
         }

         if (String.IsNullOrEmpty(wsdlXml.InnerText))
         {
            XmlAttribute xlink = wsdlXml.Attributes["xlink:href"];
            if (xlink != null)
            {
               return Utils.GetMOFromUri(_searchInstance.Source, xlink.Value);
            }
            return null;
         }

         VmomiSupport.Service vimService = Utils.LookupVimService(serverUuid, _searchInstance.Source);

         bool convertedToVimdataobject;
         object result = vimService.TypeDomainConverter.FromXmlToObject(wsdlXml.OuterXml, type, out convertedToVimdataobject);
         // The managed-object fields of the converted object are set again from the xlink:href
         // attributes in the XML. Any other converted result is reported through the debug assert.
         if (convertedToVimdataobject)
         {
            Type responseType = result.GetType();

            if (typeof (IDataObject).IsAssignableFrom(responseType))
            {
                this.ResolveMORefsOfDataObject((IDataObject)result, responseType, wsdlXml);
            }
            else if (typeof (ArrayObject).IsAssignableFrom(responseType))
            {
                ArrayObject responseAsArrayObj = (ArrayObject) result;
                // Wrapped in a one-node list so that the array resolver pairs element 0 with this
                // node.
                List<XmlNode> nodeList = new List<XmlNode>(1);
                nodeList.Add(wsdlXml);

                this.ResolveMORefsOfDataObjectArray(responseAsArrayObj, nodeList);
            }
            else ((EvteTo.VimServices.SearchService2)_searchInstance.Source).StartupService.VIDebug.Assert(false, String.Format("Node:\n{0}\n couldn't be de-serialized.", wsdlXml.OuterXml));
         }

         if (result != null)
         {
            return result;
         }
         else
         {
            return ToSimpleCsObject(wsdlXml, type);
         }
      }

      /// <summary>
      /// Child elements and properties are matched by lower-cased name, so &lt;Host&gt; fills the
      /// property host. A managed-object property takes the object named by the first matching
      /// node's xlink:href, or null without that attribute. Data-object properties recurse into the
      /// value already set, and array properties pass all nodes of that name. Properties with no
      /// matching element stay as they are.
      /// </summary>
      private void ResolveMORefsOfDataObject(IDataObject objResult,
                                             Type objType,
                                             XmlNode xmlNode)
      {
          IDictionary<string, IList<XmlNode>> nameNodesMap = ToNodesByName(xmlNode);
          PropertyInfo[] childProps = objType.GetProperties();

          foreach (PropertyInfo childProp in childProps)
          {
              string childPropName = childProp.Name.ToLowerInvariant();

              if (typeof(ManagedObject).IsAssignableFrom(childProp.PropertyType))
              {
                  if (nameNodesMap.ContainsKey(childPropName))
                  {
                      XmlNode node = nameNodesMap[childPropName][0];
                      XmlAttribute xlink = node.Attributes["xlink:href"];
                      ManagedObject childMO = xlink == null? null: Utils.GetMOFromUri(_searchInstance.Source, xlink.Value);
                      childProp.SetValue(objResult, childMO, null);
                  }
              }

              else if (typeof(IDataObject).IsAssignableFrom(childProp.PropertyType))
              {
                  if (nameNodesMap.ContainsKey(childPropName))
                  {
                      IDataObject childDataObject = (IDataObject)childProp.GetValue(objResult, null);
                      XmlNode childNode = nameNodesMap[childPropName][0];
                      this.ResolveMORefsOfDataObject(childDataObject, childProp.PropertyType, childNode);
                  }
              }

              else if (typeof(ArrayObject).IsAssignableFrom(childProp.PropertyType))
              {
                 ArrayObject childArrayObject = (ArrayObject) childProp.GetValue(objResult, null);
                 if (nameNodesMap.ContainsKey(childPropName))
                 {
                     IList<XmlNode> childElementNodeList = nameNodesMap[childPropName];
                     this.ResolveMORefsOfDataObjectArray(childArrayObject, childElementNodeList);
                 }
              }
          }
      }

      /// <summary>
      /// Element i is paired with node i. The nodes and the array elements must be in the same
      /// order, and the array must hold at least as many elements as there are nodes. Arrays whose
      /// elements are not data objects are left alone.
      /// </summary>
      private void ResolveMORefsOfDataObjectArray(ArrayObject dataObjects, IList<XmlNode> xmlNodes)
      {
          if (typeof(IDataObject).IsAssignableFrom(dataObjects.ElementType))
          {
              for (int i = 0; i < xmlNodes.Count; i++)
              {
                  this.ResolveMORefsOfDataObject((IDataObject)dataObjects.GetElement(i), dataObjects.ElementType, xmlNodes[i]);
              }
          }
      }

      /// <summary>
      /// Groups every child node by lower-cased name, keeping document order within each list. Text
      /// nodes are grouped under "#text".
      /// </summary>
      private static IDictionary<string, IList<XmlNode>> ToNodesByName(XmlNode xmlNode)
      {
          Dictionary<string, IList<XmlNode>> map = new Dictionary<string, IList<XmlNode>>(xmlNode.ChildNodes.Count);

          foreach (XmlNode childNode in xmlNode.ChildNodes)
          {
              string nodeName = childNode.Name.ToLowerInvariant();
              if (!map.ContainsKey(nodeName))
              {
                  map.Add(nodeName, new List<XmlNode>());
              }
              map[nodeName].Add(childNode);
          }

          return map;
      }

      /// <summary>
      /// Strings are unescaped. Enums match a member name ignoring case, so "on" finds a member
      /// named On, and an unmatched name gives null. Other types go through Convert.ChangeType with
      /// the invariant culture, so "1.5" parses the same on every locale, and unconvertible text
      /// throws.
      /// </summary>
      private static object ToSimpleCsObject(XmlNode wsdlXml, Type type)
      {
          string value = wsdlXml.InnerText;
          
          if (type == typeof(string))
          {
              return Utils.UnescapeVimEntityNameSpecialChars(value);
          }
          if (typeof(Enum).IsAssignableFrom(type))
          {
              foreach (string enumName in Enum.GetNames(type))
              {
                  if (String.Compare(enumName, value, true) == 0)
                  {
                      object enumValue = Enum.Parse(type, enumName);
                      return enumValue;
                  }
              }

              return null;
          }

          return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
      }

      /// <summary>
      /// Returns null when the match is missing, names no MoType, or has a SourceId with no
      /// registered service. Otherwise it returns the type the service maps to that WSDL name.
      /// </summary>
      private Type PropertyProviderType(Match match)
      {
         if (match == null || String.IsNullOrEmpty(match.MoType))
         {
            return null;
         }

         VmomiSupport.Service vimService = Utils.LookupVimService(match.SourceId, _searchInstance.Source);
         if (vimService == null)
         {
            return null;
         }

         return vimService.TypeDomainConverter.FromWsdlNameToType(match.MoType);
      }

      /// <summary>
      /// The provider is the managed object at the match's URI. If none resolves but the match
      /// names an MoType, an empty list is returned. If neither holds, the element name is read as
      /// a type alias and a new data object of that type becomes the provider. That case needs
      /// tentativeServerUuid, and the top-level call passes null, so it happens only for nested
      /// elements.
      /// </summary>
      private ReadOnlyList<PropertyValue> ExtractProperties(Match matchedItem, ResultItemInternal result, string tentativeServerUuid)
      {

         SearchServiceInternal searchService = result.Search.Source;
         ConstraintSpaceInternal constraintSpace = searchService.ConstraintSpace;

         Type propProviderType;
         string sourceId;

         VIObject propProvider = Utils.GetMOFromUri(searchService, matchedItem.Uri);

         propProviderType = this.PropertyProviderType(matchedItem);

         if (propProvider != null)
         {
            sourceId = matchedItem.SourceId;
            if (propProviderType == null)
            {
               propProviderType = propProvider.GetType();
            }
         }
         else
         {
            if (propProviderType != null)
            {
               return new ImmutableList<PropertyValue>(new List<PropertyValue>(0));
            }

            Type matchType = constraintSpace.TypeByAlias(matchedItem.Content.Name);
            if (matchType == null || String.IsNullOrEmpty(tentativeServerUuid))
            {
               return new ImmutableList<PropertyValue>(new List<PropertyValue>(0));
            }
            propProviderType = matchType;
            sourceId = tentativeServerUuid;
            propProvider = DataObject.New(matchType);
         }

         // Maps each descriptor to its value, so repeated elements for one array-valued property
         // fill a single PropertyValue.
         int totalPropertyCount = result.Search.ResultPropertyDescriptors.Count;
         XmlNodeList nodeList = matchedItem.Content.ChildNodes;
         List<PropertyValue> properties = new List<PropertyValue>(nodeList.Count);
         Map<PropertyDescriptor, PropertyValueInternal> propMap =
            new Map<PropertyDescriptor, PropertyValueInternal>(totalPropertyCount);

         foreach (XmlNode propNode in nodeList)
         {
            string propName = propNode.Name;
            // Identifier elements, and nodes whose names start with '#' such as text and comments,
            // are not treated as properties.
            if (propName == "entityId" || propName == "vcId" || propName.StartsWith(""+'#'))
            {
               continue;
            }

            Match innerMatch = new Match(propNode);

            // Children tied to a source with no registered service are dropped.
            if (!String.IsNullOrEmpty(innerMatch.SourceId))
            {
               if (Utils.LookupVimService(innerMatch.SourceId, searchService) == null)
               {
                  continue;
               }
            }

            Type containedPropProviderType = this.PropertyProviderType(innerMatch);
            if (containedPropProviderType != null)
            {
               // A child that names its own provider type contributes that provider's properties.
               // If it yields none, it is handled below as a property of the current provider.
               ReadOnlyList<PropertyValue> innerProps = ExtractProperties(innerMatch, result, null);

               if (innerProps.Count > 0)
               {
                  properties.AddRange(innerProps);
                  continue;
               }
            }

            PropertyDescriptorInternal propDescInternal = constraintSpace.PropertyDescriptorFor(propProviderType, propName);
            if (propDescInternal == null)
            {
               // An element with no descriptor but with children is searched for nested
               // properties. sourceId is passed so that an aliased data object can be built for
               // it.
               if (propNode.ChildNodes.Count > 0)
               {
                  IEnumerable<PropertyValue> childProps = ExtractProperties(innerMatch, result, sourceId);
                  properties.AddRange(childProps);
               }
            }
            else
            {
               // A null here marks the first element seen for this descriptor.
               PropertyValueInternal propValue = propMap[propDescInternal];
               if (propValue == null)
               {
                  propValue = new PropertyValueImpl();
                  propValue.Descriptor = propDescInternal;
                  propValue.Provider = propProvider;
                  object newVal = ToCsObject(propNode, propDescInternal.ValueType, sourceId);

                  if (newVal != null)
                  {
                     // A single converted value for an array-typed descriptor is wrapped in a new
                     // array so that later elements can append to it. Example: two <tag> elements
                     // give [t1] and then [t1, t2].
                     if (!typeof(ArrayObject).IsAssignableFrom(newVal.GetType()) &&
                         typeof(ArrayObject).IsAssignableFrom(propDescInternal.ValueType))
                     {
                        ArrayObject arrayObj =
                           (ArrayObject) VIObject.ConstructObject(propDescInternal.ValueType);
                        arrayObj.Insert(0, newVal);
                        newVal = arrayObj;
                     }
                  }

                  propValue.Value = newVal;
                  propMap[propDescInternal] = propValue;
                  properties.Add(propValue);
               }
               else
               {
                  // Later elements append only when the first value is an array; otherwise they
                  // are ignored.
                  if (propValue.Value != null && typeof(ArrayObject).IsAssignableFrom(propValue.Value.GetType()))
                  {
                     ArrayObject arrayObj = (ArrayObject)propValue.Value;
                     object newVal = ToCsObject(propNode, arrayObj.ElementType, sourceId);
                     arrayObj.Insert(arrayObj.Count, newVal);
                  }
               }
            }
         }

         return new ImmutableList<PropertyValue>(properties);
      }

      /// <summary>
      /// Creates a regular expression from the given keywords as follows:
      /// <list type="bullet">
      /// <item><description>
      /// If the keywords list is quoted then make it a literal.
      /// </description></item>
      /// <item><description>
      /// Split the given list of keywords. (Since the spaces between the words were translated
      /// to xhive:fts() and replaced with quotation markes in CommonXQueryUtils.TokenTransform()
      /// splitting two quoted words (or more) by space means and AND operation)
      /// </description></item>
      /// <item><description>
      /// For each keyword do the following:
      /// <list type="bullet">
      /// <item><description>
      /// Escape the keyword.
      /// </description></item>
      /// <item><description>
      /// Check if the keyword starts with an asterisk (*) because escaping the keyword would make it \*.
      /// </description></item>
      /// <item><description>
      /// If there is no prefixing asterisk then replace the \* with * because we want the asterisk to work in the regex way.
      /// </description></item>
      /// <item><description>
      /// Otherwise, if the asterisk is present, then replace it with \w* because we need the regex way of doing the same thing.
      /// </description></item>
      /// </list>
      /// </description></item>
      /// <item><description>
      /// To express an OR operation, join all the sentences (keywords with all other special characters escaped) with a pipe sign.
      /// </description></item>
      /// </list>
      /// </summary>
      private static Regex ToTextuallyMatchingRegex(string keywords)
      {
         // keywords must contain a non-whitespace character, since the first character is read.
         // Example: "vm* *host" gives "vm*|\w*host", and "\"a.b\"" gives the literal a\.b.
         string regexString = keywords.Trim();

         if (regexString[0] == '"') //when no fts is used - multiple keywords are enveloped in quotes
         {
            regexString = regexString.Trim('"');
            regexString = Regex.Escape(regexString);
         }
         else
         {
            string[] words = regexString.Split(' ');

            for (int i = 0; i < words.Length; i++)
            {
               words[i] = Regex.Escape(words[i]);
               if (words[i].StartsWith(@"\*"))
               {
                  words[i] = words[i].Replace(@"\*", @"\w*");
               }
               else
               {
                  words[i] = words[i].Replace(@"\*", @"*");
               }
            }

            regexString = String.Join("|", words);
         }

         Regex regex = new Regex(regexString, RegexOptions.IgnoreCase);
         return regex;
      }

      //
      // This method performs a crude match between prop values and
      // a value in the craft of the comparison operator and the target
      // value. The cruddiness is due to the following considerations:
      //    - It is easier than having string/datetime/int64
      //      comparison being done in search service.
      //    - The current use case does not require this stuff
      //      to be happening at the search service level.
      //    - We're dreadfully short of time.
      //
      private static bool IsMatch(object value, ComparisonOperator comparisonOp, object[] comparativeVals)
      {
         // Only comparativeVals[0] is used. equals and notEquals use Object.Equals, so a boxed int
         // never equals a boxed long. contains and containsTight are case-insensitive ordinal
         // substring tests on strings, and fullText expects the Regex built by PostProcessResults.
         if (value == null || comparativeVals.Length == 0)
         {
            return false;
         }

         switch (comparisonOp)
         {
            case ComparisonOperator.equals:
               return Object.Equals(value, comparativeVals[0]);

            case ComparisonOperator.notEquals:
               return !Object.Equals(value, comparativeVals[0]);

            case ComparisonOperator.contains:
            case ComparisonOperator.containsTight:
               if (!(value is string) || !(comparativeVals[0] is string))
               {
                  return false;
               }
               return ((string)value).IndexOf((string)comparativeVals[0], StringComparison.OrdinalIgnoreCase) >= 0;

            case ComparisonOperator.fullText:
               if (!(value is string) || !(comparativeVals[0] is Regex))
               {
                  return false;
               }
               Regex stringRegEx = (Regex)comparativeVals[0];
               return stringRegEx.IsMatch((string)value);

            default:
               QuabeVia.Utils.Diagnostics.Unknown.Assert(false, "The operator not handled yet: " + comparisonOp);
               return false;
         }
      }

      /// <summary>
      /// Checks each simple property constraint in the query's constraint tree against every result
      /// on this page. A null SearchTarget or ObjectProperty matches any type or property. Each
      /// matching property's descriptor is added to the result's MatchedProperties.
      /// </summary>
      private void PostProcessResults(IEnumerable<ResultItem> results)
      {
         Constraint rootConstr = _searchInstance.QuerySpec.Constraint;

         SimplePropertyConstraint[] propConstraints =
            Utils.ConstraintsIncludedOfType<SimplePropertyConstraint>(rootConstr);

         foreach (SimplePropertyConstraint propConstr in propConstraints)
         {
            Type searchTargetType = propConstr.SearchTarget;

            object[] comparativeVals = propConstr.ComparativeValues;
            // The keyword string is compiled once per constraint and replaces the comparative
            // value, so IsMatch receives a Regex.
            if (propConstr.ComparisonOperator == ComparisonOperator.fullText)
            {
               Regex keywordsRegEx = ToTextuallyMatchingRegex((string)comparativeVals[0]);
               comparativeVals = new object[1] { keywordsRegEx };
            }

            foreach (ResultItemInternal result in results)
            {
               if (searchTargetType == null || searchTargetType.IsAssignableFrom(result.MatchedObject.GetType()))
               {
                  foreach (PropertyValue propValue in
                     result.Properties)
                  {
                     PropertyDescriptor propDescriptor = propValue.Descriptor;
                     if (propConstr.ObjectProperty == null || propDescriptor.PathSpec == propConstr.ObjectProperty)
                     {
                        if (IsMatch(propValue.Value, propConstr.ComparisonOperator, comparativeVals))
                        {
                           result.MatchedProperties.Add(propDescriptor);
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Example: with 10 matches, starIndex 8 and count 5 give indices 8 and 9, and a start past
      /// the end gives an empty page. Matches whose URI resolves to no managed object are dropped,
      /// so a page can hold fewer than count items.
      /// </summary>
      public IList<ResultItem> Deserialize(ResultSet resultSet, int starIndex, int count)
      {
         SearchServiceInternal searchService = _searchInstance.Source;
         IList<XmlNode> matchXmlNodes = resultSet.Results.Matches;
         int sizeMaxPossible = Math.Max(0, matchXmlNodes.Count - starIndex);
         int totalResultInPage = Math.Min(count, sizeMaxPossible);

         List<ResultItem> results = new List<ResultItem>(totalResultInPage);

         for (int i = starIndex; i < starIndex + totalResultInPage; i++)
         {
            XmlNode matchNode = matchXmlNodes[i];
            Match matchedItem = new Match(matchNode);
            ManagedObject moRef = Utils.GetMOFromUri(searchService, matchedItem.Uri);
            if (moRef != null)
            {
               ResultItemInternal result = new ResultItemImpl();
               result.Search = _searchInstance;

               result.MatchedObject = moRef;
               // Search is set first because ExtractProperties reaches the service and the result
               // descriptors through result.
               result.Properties = ExtractProperties(matchedItem, result, null);

               results.Add(result);

               _matchedEntitiesExtracted.Add(matchedItem.MoId);
            }
         }

         // Runs after every item on the page exists and looks only at the results of this page.
         this.PostProcessResults(results);

         return results;
      }
   }
}
