/*
 * Rewrites a configuration whose root holds command and view elements into the extension-element
 * form that ScriptPlugin reads. Adapt walks the top-level nodes and hands commands and views to
 * ConvertNode. ConvertNode copies each one into a new extension element, converts nested commands
 * first, and remaps the parent attribute through UpdateParent and FetchParent. A view attached to
 * the datacenter folder also gets a second copy attached to the root folder. The result is
 * returned as an XML string, and errors inside ConvertNode are logged rather than thrown.
 */
using System.Xml;
using EvteTo.VIClient.Plugins;
using EvteTo.VIClient.Plugins2;
using VpxClient.Common.Localization;

namespace VpxClient.Plugins
{
    /// <summary>
    /// This class is used to provide script plug-in compatibility with VC.
    /// Previously custom script plugins adhered to a different schema than
    /// plug-in framework plugins. This class will convert the script plugin
    /// config to the new format while preserving how the plug-ins are loaded.
    /// That way customers do not loose custom plug-ins between upgrades
    /// </summary>
    public class ScriptPluginAdapter
    {
        private const string EXTENSION = "extension";
        private const string COMMAND = "command";
        private const string VIEW = "view";
        private const string PARENT = "parent";

        // These are the old strings that would be stored in the parent
        private const string INVENTORY = "Inventory.";
        private const string CONTEXT_MENU = "ContextMenus.";
        private const string INVENTORY_MENU = "InventoryMenus.";
        private const string INVENTORY_VIEW = "InventoryView.";
        private const string TOOLBAR = "Toolbars.";

        /// <summary>
        /// Convert a script plugin config to a valid plug-in config
        /// </summary>
        public static string Adapt(string inputXml)
        {
            // create a new document from the inputXml that we will update with
            // the right xml schema
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(inputXml);

            // ChildNodes is a live list. ReplaceChild keeps each node's position, so index i stays
            // aligned. Copies appended for datacenter views are visited at the end, but their name
            // is extension, so they are skipped.
            XmlNodeList nodes = doc.DocumentElement.ChildNodes;
            XmlNode convertedNode;

            // enumerate through all top level nodes
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlNode tlNode = nodes[i];

                // if the node is a command or view node
                if (tlNode.Name == COMMAND || tlNode.Name == VIEW)
                {
                    convertedNode = ConvertNode(doc, tlNode, false);
                    if (convertedNode != null)
                    {
                        // add modified node to document
                        doc.DocumentElement.ReplaceChild(convertedNode, tlNode);
                        // tlNode is now detached, but ConvertNode has already rewritten its parent
                        // attribute, and this check reads the rewritten value.
                        AddNodeIfRequiredForParentDatacenterFolder(doc, tlNode);
                    }
                }
            }

            return doc.OuterXml;
        }

        /// <summary>
        /// Recursive function to descend the xml elements and update the parent 
        /// attribute and sibling extension name
        /// </summary>
        public static XmlNode ConvertNode(XmlDocument doc, XmlNode oldNode, bool isChild)
        {
            XmlNode node = null;
            try
            {
                node = doc.CreateNode(XmlNodeType.Element, EXTENSION, null);

                if (oldNode.Name == COMMAND)
                {
                    // Fix up the parent if this is the top level node
                    if (!isChild)
                    {
                        // This is a menu item
                        UpdateParent(oldNode, PluginElementType.Menu);
                    }

                    // ReplaceChild keeps positions, so indexing stays valid; children that are not
                    // commands are copied unchanged.
                    for (int i = 0; i < oldNode.ChildNodes.Count; i++)
                    {
                        XmlNode childNode = oldNode.ChildNodes[i];
                        if (childNode.Name == COMMAND)
                        {
                            XmlNode convertedNode = ConvertNode(doc, childNode, true);
                            if (convertedNode != null)
                            {
                                // add modified node
                                oldNode.ReplaceChild(convertedNode, childNode);
                            }
                        }

                    }
                }
                else if (oldNode.Name == VIEW)
                {
                    UpdateParent(oldNode, PluginElementType.View);
                }

                // Set the new node values
                node.InnerXml = oldNode.InnerXml;
                foreach (XmlAttribute attrib in oldNode.Attributes)
                {
                    // clone the attribute otherwise you end up nesting it with the
                    // nested document
                    node.Attributes.Append(attrib.Clone() as XmlAttribute);
                }
            }
            catch (System.Exception ex)
            {
                QuabeVia.Utils.Log.Trace(ex);
            }
            return node;
        }

        /// <summary>
        /// Update the parent strings since they had a different meaning before.
        /// </summary>
        public static void UpdateParent(XmlNode node, PluginElementType type)
        {
            string currentValue = string.Empty;
            // A node without a parent attribute throws XmlException with a localized message; when
            // this is called from ConvertNode, the exception is logged there.
            XmlNode parent = node.Attributes.GetNamedItem(PARENT);
            if (parent != null)
            {
                currentValue = parent.InnerText;
            }
            else
            {
                throw new XmlException(Resource.GetString("ScriptPlugin.ParentError"));
            }

            parent.InnerXml = FetchParent(currentValue, type);
        }

        /// <summary>
        /// Update the parent strings for providing the new parent.
        /// </summary>
        public static void UpdateParent(XmlNode node, string parent)
        {
            XmlNode xParent = node.Attributes.GetNamedItem(PARENT);
            if (xParent != null)
            {
                xParent.InnerXml = parent;
            }
            else
            {
                throw new XmlException(Resource.GetString("ScriptPlugin.ParentError"));
            }
        }
        /// <summary>
        /// Get the parent string of the node.
        /// </summary>
        public static string GetParent(XmlNode node, PluginElementType type)
        {
            string currentValue = string.Empty;
            XmlNode parent = node.Attributes.GetNamedItem(PARENT);
            if (parent != null)
            {
                currentValue = parent.InnerText;
            }
            return currentValue;
        }

        
        /// <summary>
        /// For a view, the global and admin inventory strings map to fixed home extension points,
        /// and other values have every Inventory. replaced, e.g. Inventory.VirtualMachine becomes
        /// InventoryView.VirtualMachine. For a menu the same value becomes
        /// InventoryMenus.VirtualMachine, and ContextMenus.Host becomes InventoryMenus.Host. For a
        /// toolbar button, Inventory. becomes Toolbars. Other values and types come back unchanged.
        /// </summary>
        public static string FetchParent(string parent, PluginElementType type)
        {
            string adaptedParent = parent;

            if (type == PluginElementType.View)
            {
                if (parent == TypeStrings.Inventory.Global)
                {
                    adaptedParent = ExtensionPoints.Views.Home.Applications;
                }
                else if (parent == TypeStrings.Inventory.Admin)
                {
                    adaptedParent = ExtensionPoints.Views.Home.Administration;
                }
                else if (parent.Contains(INVENTORY))
                {
                    adaptedParent = parent.Replace(INVENTORY, INVENTORY_VIEW);
                }
            }
            else if (type == PluginElementType.Menu)
            {
                // Inventory. is tested before ContextMenus., so a value containing both has only
                // the first kind replaced.
                if (parent.Contains(INVENTORY))
                {
                    adaptedParent = parent.Replace(INVENTORY, INVENTORY_MENU);
                }
                else if (parent.Contains(CONTEXT_MENU))
                {
                    adaptedParent = parent.Replace(CONTEXT_MENU, INVENTORY_MENU);
                }
            }
            else if (type == PluginElementType.ToolbarButton)
            {
                if (parent.Contains(INVENTORY))
                {
                    adaptedParent = parent.Replace(INVENTORY, TOOLBAR);
                }
            }

            return adaptedParent;
        }

        /// <summary>
        /// Only view nodes whose parent equals the datacenter folder point qualify. They get a
        /// second extension element appended to the document root with the root folder point as
        /// parent. Failures are logged and add nothing.
        /// </summary>
        public static void AddNodeIfRequiredForParentDatacenterFolder(XmlDocument doc, XmlNode node)
        {
            if (node.Name != VIEW) return;

            try
            {
                string parent = GetParent(node, PluginElementType.View);
                if (string.IsNullOrEmpty(parent) || parent != 
                    ExtensionPoints.Views.Inventory.DatacenterFolder)
                    return;

                // Whatever parent ConvertNode sets on this copy is overwritten below with the root
                // folder point.
                XmlNode convertedNode = ConvertNode(doc, node, false);

                // Update the new node to be root folder
                parent = ExtensionPoints.Views.Inventory.RootFolder;

                if (convertedNode != null)
                {
                    // add modified node to document
                    ScriptPluginAdapter.UpdateParent(convertedNode, parent);
                    doc.DocumentElement.AppendChild(convertedNode);
                }
            }
            catch (System.Exception ex)
            {
                QuabeVia.Utils.Log.Trace(ex);
            }
        }
    }
}
