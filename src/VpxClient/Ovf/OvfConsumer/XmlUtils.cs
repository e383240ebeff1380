/*
 * Helpers that search only the direct children of an XML node, never deeper descendants. They
 * match by local name and namespace URI, so the prefix does not matter. FindNode and FindElement
 * return the first match or null, and GetChildInnerText builds on FindNode to fall back to a
 * default value.
 */
using System.Collections.Generic;
using System.Xml;

namespace VpxClient.Ovf.OvfConsumer
{
   internal class XmlUtils
   {
      internal static XmlNode FindNode( XmlNode parent, string localName, string nameSpace )
      {
         foreach ( XmlNode node in parent.ChildNodes )
         {
            // Any node type with this name matches here, while FindElement also requires the node
            // to be an XmlElement.
            if ( node.LocalName == localName && node.NamespaceURI == nameSpace )
            {
               return node;
            }
         }
         return null;
      }

      internal static XmlElement FindElement( XmlNode parent, string localName, string nameSpace )
      {
         foreach ( XmlNode node in parent.ChildNodes )
         {
            if ( node is XmlElement && node.LocalName == localName && node.NamespaceURI == nameSpace )
            {
               return (XmlElement) node; 
            }
         }
         return null;
      }

      internal static List<XmlElement> GetChildElements( XmlNode node )
      {
         List<XmlElement> elements = new List<XmlElement>();
         // Text, comment and whitespace children are skipped, so a node with no element children
         // gives an empty list.
         foreach ( XmlNode child in node.ChildNodes )
         {
            if ( child is XmlElement )
            {
               elements.Add( (XmlElement) child );
            }
         }
         return elements;
      }

      internal static string GetChildInnerText( XmlNode parent, string name, string ns, string defaultText )
      {
         XmlNode candidate = FindNode( parent, name, ns );
         // Only a missing child gives defaultText; an empty child element returns its empty
         // InnerText instead.
         if ( candidate == null || candidate.InnerText == null )
         {
            return defaultText;
         }
         return candidate.InnerText;
      }
   }
}
