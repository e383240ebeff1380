/*
 * Wraps an OVF descriptor in an XmlDocument and offers lookups and edits on its References/File
 * and DiskSection/Disk elements. The constructor picks the envelope namespace once, either OVF_NS
 * or OVF_NS_OLD. Every instance method reads and writes OVF attributes in that namespace, while
 * the static GetAttr and RemoveAttr take the namespace from the caller. File hrefs are URL-decoded
 * when read as keys and URL-encoded when an href is written back. All edits change the document
 * that ToString serializes.
 */
namespace VpxClient.Ovf {
   using System;
   using System.Collections.Generic;
   using System.Text;
   using System.Web;
   using System.Xml;
   using Common.Localization;

   public class OvfParser {
      public const string OVF_NS = "http://schemas.dmtf.org/ovf/envelope/1";
      public const string OVF_NS_OLD = "http://www.evteto.com/schema/ovf/1/envelope";
      public const string XML_NS = "http://www.w3.org/XML/1998/namespace";

      private XmlDocument mXmlDoc;
      
      /// <summary>
      /// Envelope namespace chosen in the constructor; used by SelectNodes and by every instance
      /// attribute read and write.
      /// </summary>
      private string _mOvfNs;

      /// <summary>
      ///    Converts the node list to a list
      /// </summary>
      private List<XmlNode> ToList(XmlNodeList nodeList) {
         List<XmlNode> nodes = new List<XmlNode>();
         foreach (XmlNode node in nodeList) {
            nodes.Add(node);
         }

         return nodes;
      }

      /// <summary>
      ///    Filters a list of nodes. Selects those with the specified name
      ///    in the OVF namespace or in no namespace.
      /// </summary>
      private List<XmlNode> SelectNodes(string tag, List<XmlNode> nodes) {
         List<XmlNode> result = new List<XmlNode>();
         foreach (XmlNode childNode in nodes) {
            // XmlNode.Name includes any prefix, so the tag is compared against the qualified name;
            // an element written as ovf:File does not equal "File".
            if (childNode.Name == tag) {
               // An element with the same name in any other namespace is left out.
               if (childNode.NamespaceURI == _mOvfNs || childNode.NamespaceURI == "") {
               result.Add(childNode);
            }
         }
         }

         return result;
      }

      /// <param name="ovfDescriptor">The XML string that is the OVF descriptor</param>
      public OvfParser(string ovfDescriptor) {
         mXmlDoc = new XmlDocument();
         // With no resolver, external DTDs and entities named in the descriptor are not fetched.
         mXmlDoc.XmlResolver = null;
         // Whitespace nodes are kept so ToString reproduces the original layout; code that counts
         // children must skip them, as GetChildIndex does.
         mXmlDoc.PreserveWhitespace = true;
         mXmlDoc.LoadXml(ovfDescriptor);

         _mOvfNs = OVF_NS;
         string rootNs = GetRootElement().NamespaceURI;
         // The root namespace decides first; the version attribute is consulted only when the root
         // has no namespace at all.
         if (rootNs == OVF_NS_OLD) {
            _mOvfNs = OVF_NS_OLD;
            return;
         }

         if (rootNs == "") {
            // Looked up by the literal qualified name "ovf:version"; only the value "0.9" selects
            // OVF_NS_OLD.
            XmlAttribute _mOvfVersion = GetRootElement().Attributes["ovf:version"];
            if (_mOvfVersion != null && _mOvfVersion.InnerText == "0.9") {
               _mOvfNs = OVF_NS_OLD;
            }
         }
      }

      public static string GetAttr(string ns, string name, XmlNode node) {
         // A missing attribute gives null; node needs an attribute collection, as elements have.
         XmlAttribute attribute = node.Attributes[name, ns];
         if (attribute == null) { return null; }

         return attribute.Value;
      }

      /// <summary>
      ///    Sets the attribute if it already exists or adds it if it doesn't.
      /// </summary>
      public void SetAttr(string name, string value, XmlNode node) {
         XmlAttribute attribute = node.Attributes[name, _mOvfNs];
         if (attribute == null) {
            XmlElement el = (XmlElement) node;
            // Created in the detected namespace when missing, so repeated calls update one
            // attribute instead of adding another.
            attribute = el.SetAttributeNode(name, _mOvfNs);
         }

         attribute.Value = value;
      }

      public static void RemoveAttr(string ns, string name, XmlNode node) {
         // RemoveNamedItem does nothing when the attribute is absent.
         node.Attributes.RemoveNamedItem(name, ns);
      }

      /// <summary>
      ///    Selects child elements with the specified tag
      /// </summary>
      public List<XmlNode> SelectChildren(string tag, XmlNode parent) {
         // Only direct children are searched, not deeper descendants.
         return SelectNodes(tag, ToList(parent.ChildNodes));
      }

      public XmlElement GetRootElement() {
         return mXmlDoc.DocumentElement;
      }

      public List<XmlNode> GetAllFiles() {
         
         List<XmlNode> refNodes = 
            SelectChildren("References", GetRootElement());
         
         // Exactly one References element must exist under the root; none or several throw.
         if (refNodes.Count != 1) {
            throw new Exception(Resource.GetString("VpxClient.OvfParser.InvalidReferences"));
         }
         XmlNode refsNode = refNodes[0];
         if (refsNode == null) { return new List<XmlNode>(); }

         return SelectChildren("File", refsNode);
      }

      /// <returns>A dictionary of xml nodes identified by their url decoded hrefs</returns>
      public Dictionary<string, XmlNode> GetFileMap() {
         List<XmlNode> files = GetAllFiles();
         Dictionary<string, XmlNode> result = new Dictionary<string, XmlNode>();
         foreach (XmlNode file in files) {
            // Example: href "disk%201.vmdk" is keyed as "disk 1.vmdk"; UrlDecode also turns '+'
            // into a space.
            string decodedHref = HttpUtility.UrlDecode(GetAttr(_mOvfNs, "href", file));
            // Two Files whose hrefs decode to the same name fail, even if their encoded forms
            // differ.
            if (result.ContainsKey(decodedHref)) {
               throw new Exception(Resource.GetString("VpxClient.OvfParser.DuplicateFileIdentifier"));
            }

            result[decodedHref] = file;
         }

         return result;
      }

      /// <returns>A list of url decoded file paths in the descriptor</returns>
      public List<string> GetAllFilePaths() {
         List<XmlNode> files = GetAllFiles();
         List<string> result = new List<string>();
         foreach (XmlNode file in files) {
            // Same order as the File elements under References.
            string decodedHref = HttpUtility.UrlDecode(GetAttr(_mOvfNs, "href", file));
            result.Add(decodedHref);
         }

         return result;
      }


      /// <summary>
      ///    A reference to a file is an id. Corresponds to the fileRef attribute in a Disk node.
      /// </summary>
      /// <returns>Node corresponding to id, or null</returns>
      public XmlElement GetReferencedFile(string id) {
         List<XmlNode> files = GetAllFiles();
         foreach (XmlNode node in files) {
            // The first File whose id equals the argument wins; the file list is rebuilt on every
            // call, so each lookup scans all files.
            if (GetAttr(_mOvfNs, "id", node) == id) { return (XmlElement) node; }
         }

         return null;
      }

      /// <summary>
      ///    Set the specified attribute value for all file nodes.
      /// </summary>
      /// <param name="attrName">Name of the attribute</param>
      /// <param name="newValues">
      ///    The new values of the attribute per file. Will be in
      ///    the same order as the original files.
      /// </param>
      public void SetFileAttributes(
         string attrName, string[] newValues) {
         List<XmlNode> files = GetAllFiles();
         // Values are matched by position: newValues[i] goes to the i-th File under References.
         VpxDebug.Assert(newValues.Length == files.Count,
                         "Not the same number of elements");

         for (int i = 0; i < files.Count; i++) {
            XmlNode file = files[i];

            XmlAttribute fileAttr = file.Attributes[attrName, _mOvfNs];
            if (fileAttr == null) {
               XmlElement el = (XmlElement) file;
               fileAttr = el.SetAttributeNode(attrName, _mOvfNs);
            }

            fileAttr.Value = newValues[i];
         }
      }

      /// <summary>
      ///    Given a dictionary with href as key and the corresponding attribute as value,
      ///    update all the attributes of files that have that particular href
      /// </summary>
      public void SetFileAttributes(
         string attrName, Dictionary<string, string> dict) {
         List<XmlNode> files = GetAllFiles();
         foreach (XmlNode file in files) {
            // Every File must carry an href in the detected namespace, because its value is read
            // without a null test.
            string decodedHref = HttpUtility.UrlDecode(file.Attributes["href", _mOvfNs].Value);
            if (dict.ContainsKey(decodedHref)) {
               XmlAttribute fileAttr = file.Attributes[attrName, _mOvfNs];
               if (fileAttr == null) {
                  XmlElement el = (XmlElement) file;
                  fileAttr = el.SetAttributeNode(attrName, _mOvfNs);
               }
               if (attrName == "href") {
                  // href values in the dictionary are plain names and are URL-encoded on write,
                  // mirroring the decode on read; a space becomes '+'.
                  fileAttr.Value = HttpUtility.UrlEncode(dict[decodedHref]);
               } else {
                  fileAttr.Value = dict[decodedHref];
               }
               
            }
         }
      }

      public List<XmlNode> GetAllDisks() {
         
         List<XmlNode> discNodes = 
            SelectChildren("DiskSection", GetRootElement());

         // Exactly one DiskSection must exist under the root.
         if (discNodes.Count != 1) {
            throw new Exception(Resource.GetString("VpxClient.OvfParser.InvalidDisks"));
         }
         XmlNode disksNode = discNodes[0];
         if (disksNode == null) { return new List<XmlNode>(); }

         return SelectChildren("Disk", disksNode);
      }

      /// <summary>
      ///    Gets a map from fileref to a list of disks
      /// </summary>
      public Dictionary<string, List<XmlNode>> GetDiskFileMap() {
         List<XmlNode> disks = GetAllDisks();
         Dictionary<string, List<XmlNode>> result = 
            new Dictionary<string, List<XmlNode>>();
         foreach (XmlNode disk in disks) {
            string fileRef = GetAttr(_mOvfNs, "fileRef", disk);
            // Disks without a fileRef are left out; several Disks that share one fileRef end up in
            // the same list.
            if (fileRef != null) {
               if (!result.ContainsKey(fileRef)) {
                  result[fileRef] = new List<XmlNode>();
               }

               result[fileRef].Add(disk);
            }
         }

         return result;
      }

      /// <summary>
      ///    Get the disk capacity in bytes
      /// </summary>
      public long? GetDiskCapacity(XmlNode disk) {
         string sizeStr = GetAttr(_mOvfNs, "capacity", disk);
         if (sizeStr == null) { return null; }

         // long.Parse throws on a non-numeric capacity.
         long size = long.Parse(sizeStr);

         string units = GetAttr(_mOvfNs, "capacityAllocationUnits", disk);
         if (units != null) {
            // Example: capacity "4" with "byte * 2^30" gives 4294967296; without a units attribute
            // the value is already in bytes.
            if (units == "byte * 2^20") {
               size *= 1048576L;
            } else if (units == "byte * 2^30") {
               size *= 1073741824L;
            } else {
               // Any other units string, even an equivalent spelling, yields null instead of a
               // computed size.
               return null; // refuse to work with "strange sizes"
            }
         }

         return size;
      }

      /// <summary>
      ///    Sets the disk size (capacity) in bytes.
      /// </summary>
      public void SetDiskCapacity(XmlNode disk, long capacity) {
         // The largest unit that divides the capacity exactly is used: 3221225472 is written as 3
         // with "byte * 2^30", 5242880 as 5 with "byte * 2^20", and 1000 stays in bytes with the
         // units attribute removed.
         if (capacity%1073741824L == 0) {
            SetAttr("capacityAllocationUnits", "byte * 2^30", disk);
            capacity /= 1073741824L;
         } else if (capacity%1048576L == 0) {
            SetAttr("capacityAllocationUnits", "byte * 2^20", disk);
            capacity /= 1048576L;
         } else {
            RemoveAttr(_mOvfNs, "capacityAllocationUnits", disk);
         }

         SetAttr("capacity", capacity.ToString(), disk);
      }

      public override string ToString() {
         // Serializes the document as edited, whitespace included.
         return mXmlDoc.InnerXml;
      }
   }
}
