/*
 * Builds XML element nodes for a script plugin configuration, using the same element names that
 * ScriptPluginExtensionsList reads back. One method builds the scriptConfiguration root, with an
 * optional version attribute and key and description children. Another turns a
 * PluginElementDescription into a command or view element with attributes and child elements.
 * Nodes are created in the given document but not attached to it, so the caller must append them.
 * Every element goes through CreateNode, which sets its text and attributes.
 */
namespace VpxClient.PluginManager
{
   using System.Xml;
   using System.Collections.Generic;

   public class ScriptPluginXmlWriter
   {
      /// <summary>
      /// Element and attribute names of the configuration format. ScriptPluginExtensionsList
      /// matches on COMMAND and VIEW, so changing a name changes what it finds when reading.
      /// </summary>
      public const string SCRIPT_CONFIGURATION   = "scriptConfiguration";
      public const string VERSION                = "version";
      public const string KEY                    = "key";
      public const string DESCRIPTION            = "description";
      public const string VIEW                   = "view";
      public const string COMMAND                = "command";
      public const string PARENT                 = "parent";
      public const string TITLE                  = "title";
      public const string LOCALE                 = "locale";
      public const string URL                    = "url";
      public const string CUSTOMATTRIBUTE        = "customAttribute";
      public const string CUSTOMATTRIBUTE_NAME   = "name";
      public const string TREESTYLE              = "treestyle";
      public const string DISPLAY                = "display";
      public const string ICON                   = "icon";
      public const string PRIVILEGE              = "privilege";

      /// <summary>
      /// A null version leaves the version attribute off. The key and description elements are
      /// always appended; a null value produces an empty element.
      /// </summary>
      public static XmlNode CreateScriptPluginRootNode(XmlDocument configDoc, string key, string description, string version)
      {
         Dictionary<string, string> attributesTable = null;

         if (null != version)
         {
            attributesTable = new Dictionary<string, string>();
            attributesTable.Add(VERSION, version);
         }

         XmlNode scriptConfigurationNode = CreateNode(configDoc, SCRIPT_CONFIGURATION, null, attributesTable);

         // Create key and description nodes
         scriptConfigurationNode.AppendChild(CreateNode(configDoc, KEY, key, null));
         scriptConfigurationNode.AppendChild(CreateNode(configDoc, DESCRIPTION, description, null));

         return scriptConfigurationNode;
      }

      /// <summary>
      /// A single dictionary is reused. First it holds the parent, treestyle and privilege
      /// attributes of the outer element, then it is cleared and refilled for each child. Reuse is
      /// possible because CreateNode builds the XmlAttribute objects before returning.
      /// </summary>
      public static XmlNode CreateMenuOrViewNode(XmlDocument configDoc, PluginElementDescription desc)
      {
         // Create attributes
         Dictionary<string, string> attributesTable = new Dictionary<string, string>();
         if (null != desc.Parent)
         {
            attributesTable.Add(PARENT, desc.Parent);
         }
         if (null != desc.TreeStyle)
         {
            attributesTable.Add(TREESTYLE, desc.TreeStyle);
         }
         if (null != desc.PrivilegeId)
         {
            attributesTable.Add(PRIVILEGE, desc.PrivilegeId);
         }

         XmlNode menuOrView = null;
         // Menu maps to a command element; every other type maps to a view element.
         if (PluginElementType.Menu == desc.Type)
         {
            menuOrView = CreateNode(configDoc, COMMAND, null, attributesTable);
         }
         else
         {
            menuOrView = CreateNode(configDoc, VIEW, null, attributesTable);
         }

         // One title element is written per locale, each with a locale attribute. For example, two
         // locales give two title children, in the dictionary's enumeration order.
         foreach (string locale in desc.TitleDictionary.Keys)
         {
            attributesTable.Clear();
            attributesTable.Add(LOCALE, locale);
            menuOrView.AppendChild(CreateNode(configDoc, TITLE, desc.TitleDictionary[locale], attributesTable));
         }

         // The display attribute is written only on the url element, so a Display value with a
         // null Url is not written.
         if (null != desc.Url)
         {
            attributesTable.Clear();
            if (null != desc.Display)
            {
               attributesTable.Add(DISPLAY, desc.Display);
            }
            menuOrView.AppendChild(CreateNode(configDoc, URL, desc.Url, attributesTable));
         }

         // The custom attribute's name goes in the name attribute and its value in the element
         // text.
         if (null != desc.CustomAttribute)
         {
            attributesTable.Clear();
            attributesTable.Add(CUSTOMATTRIBUTE_NAME, desc.CustomAttribute.Name);
            menuOrView.AppendChild(
               CreateNode(configDoc, CUSTOMATTRIBUTE, desc.CustomAttribute.Value, attributesTable));
         }

         if (null != desc.Icon)
         {
            menuOrView.AppendChild(CreateNode(configDoc, ICON, desc.Icon, null));
         }

         return menuOrView;
      }

      /// <summary>
      /// Creates an element with no namespace. A null value leaves it empty. Attributes are
      /// appended in dictionary enumeration order, and the dictionary's unique keys prevent
      /// duplicates.
      /// </summary>
      private static XmlNode CreateNode(
         XmlDocument configDoc, string name, string value, Dictionary<string, string> attributes)
      {
         XmlNode newNode = configDoc.CreateNode(XmlNodeType.Element, name, null);
         if (null != value)
         {
            // InnerText stores value as plain text, so characters such as "&" or "<" are
            // escaped when the document is written.
            newNode.InnerText = value;
         }

         if (null != attributes)
         {
            foreach (string key in attributes.Keys)
            {
               XmlAttribute newAttribute = configDoc.CreateAttribute(key);
               newAttribute.Value = attributes[key];
               newNode.Attributes.Append(newAttribute);
            }
         }

         return newNode;
      }
   }
}
